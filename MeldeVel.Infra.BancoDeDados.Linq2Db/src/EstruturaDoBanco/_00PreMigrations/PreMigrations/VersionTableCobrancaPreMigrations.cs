/*
 * Keeps FluentMigrator's default version-table layout but renames the table and its unique index
 * through PrefixoDaMigrationCobranca, keeping pre-migration history separate.
 */
using FluentMigrator.Runner.VersionTableInfo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations.PreMigrations
{

    [VersionTableMetaData]
    public class VersionTableCobrancaPreMigrations : DefaultVersionTableMetaData
    {
        public override string TableName => "Version".PrefixoDaMigrationCobranca();
        public override string UniqueIndexName => "UC_Version".PrefixoDaMigrationCobranca();
    }
}
