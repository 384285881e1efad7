/*
 * Gives FluentMigrator's version table for the billing migrations its own name and unique index
 * name, both built by PrefixoDaMigrationCobranca. This keeps their applied versions apart from
 * other migration sets.
 */
using FluentMigrator.Runner.VersionTableInfo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [VersionTableMetaData]
    public class VersionTableCobranca : DefaultVersionTableMetaData
    {
        public override string TableName => ExtencoesParaObjetosDoBancoDeDados.PrefixoDaMigrationCobranca("Version");

        public override string UniqueIndexName => ExtencoesParaObjetosDoBancoDeDados.PrefixoDaMigrationCobranca("UC_Version");
    }
}
