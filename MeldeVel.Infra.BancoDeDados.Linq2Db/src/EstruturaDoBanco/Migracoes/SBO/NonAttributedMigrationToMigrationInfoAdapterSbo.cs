/*
 * Wraps a migration that lacks version metadata so it can be handled as an IMigrationInfoSbo.
 * Version is fixed at -1, there are no traits, Description stays null, and GetName returns the
 * migration's type name. The constructor rejects a null migration.
 */
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

public class NonAttributedMigrationToMigrationInfoAdapterSbo : IMigrationInfoSbo
{
    public NonAttributedMigrationToMigrationInfoAdapterSbo(IMigrationSbo migration)
    {
        if (migration == null) throw new ArgumentNullException("migration");

        Migration = migration;
    }

    public string Description { get; private set; }

    public long Version
    {
        get { return -1; }
    }

    public IMigrationSbo Migration { get; private set; }

    public object Trait(string name)
    {
        return null;
    }

    public bool HasTrait(string name)
    {
        return false;
    }

    public string GetName()
    {
        return string.Format("{0}", Migration.GetType().Name);
    }
}
