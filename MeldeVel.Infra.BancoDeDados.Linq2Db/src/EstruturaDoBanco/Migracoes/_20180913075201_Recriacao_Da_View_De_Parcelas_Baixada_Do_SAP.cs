/*
 * Replaces the view IV_IB_View_ParcelaBaixadaDoSap. It drops the view unconditionally, then
 * recreates it from an embedded SQL script picked by database type. Only the IfDatabase branch
 * that matches the current processor runs, so exactly one of the two scripts reaches a SQL Server
 * or HANA database.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180913075201L, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20180913075201_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        /// <summary>
        /// These names must match embedded resources in this assembly, one for each database
        /// dialect.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180913075201_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180913075201_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";

        public override void Up()
        {
            // This runs on every database type, before either branch. DROP VIEW has no existence
            // check here, so the view must already exist or the migration stops.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaBaixadaDoSap\"");

            var sql = IfDatabase(ConstantesDoBancoDados.SqlServerForMigration);
            sql.Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            // The SQL Server branch above is skipped on HANA, and this branch is skipped on SQL
            // Server.
            var hana = IfDatabase(ConstantesDoBancoDados.HanaForMigration);
            hana.Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
