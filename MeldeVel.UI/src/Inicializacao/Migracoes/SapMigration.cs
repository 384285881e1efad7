/*
 * Applies pending database migrations from two runners, one general and one for the billing
 * structures, and then calls back. Both runners are checked together, so a pending migration in
 * either one makes both run their full upgrade.
 */
using System;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

namespace MeldeVel.UI.Inicializacao.Migracoes;

public class SapMigration
{
    private readonly IMeldeVelMigrationRunner _ecfMigrationRunner;
    private readonly IMeldeVelCobrancaMigrationRunner _meldeVelCobrancaMigrationRunner;

    public SapMigration(IMeldeVelMigrationRunner ecfMigrationRunner, IMeldeVelCobrancaMigrationRunner meldeVelCobrancaMigrationRunner)
    {
        _ecfMigrationRunner = ecfMigrationRunner;
        _meldeVelCobrancaMigrationRunner = meldeVelCobrancaMigrationRunner;
    }

    public void RunMigrationUp(Action<bool> runAfter)
    {
        // Fast path: when neither runner reports unrun migrations, nothing is migrated and the
        // callback still runs with true.
        if (!_ecfMigrationRunner.TherIsMigrationWithoutRun() && !_meldeVelCobrancaMigrationRunner.TherIsMigrationWithoutRun())
        {
            runAfter(true);
            return;
        }
        // The general runner goes first, then the billing runner. If either throws, the callback
        // is not reached.
        _ecfMigrationRunner.MigrateUpAll();
        _meldeVelCobrancaMigrationRunner.MigrateUpAll();
        runAfter(true);
    }
}
