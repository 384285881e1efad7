/*
 * Renames the FluentMigrator version table and its unique index by passing both through
 * PrefixoDeTabela.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner.VersionTableInfo;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [VersionTableMetaData]
    public class VersionTable : DefaultVersionTableMetaData
    {
        public override string TableName => ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Version");

        /// <summary>
        /// Prefixes the library's default index name rather than replacing it.
        /// </summary>
        public override string UniqueIndexName => ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(base.UniqueIndexName);
    }
}
