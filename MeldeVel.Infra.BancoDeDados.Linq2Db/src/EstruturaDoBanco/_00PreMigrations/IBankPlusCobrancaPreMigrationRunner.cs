namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations
{
    /// <summary>
    /// Applies or reverts the collection module's pre-migrations, run before the other migrations.
    /// </summary>
    public interface IBankPlusCobrancaPreMigrationRunner
    {
        void MigrateUpAll();
        void MigrateDownAll();
        bool TherIsMigrationWithoutRun();
    }
}
