namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca
{
    /// <summary>
    /// Applies or reverts the collection module's migrations.
    /// </summary>
    public interface IMeldeVelCobrancaMigrationRunner
    {
        void MigrateUpAll();
        void MigrateDownAll();
        bool TherIsMigrationWithoutRun();
    }
}
