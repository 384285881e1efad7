/*
 * Replaces the view IV_IB_View_ParcelaDoSap by dropping it and then recreating it from an embedded
 * SQL script chosen by database type, with one script for SQL Server and one for HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180123170530, "Recriacao_Da_View_De_Parcelas_Do_SAP")]

    public class _20180123170530_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180123170530_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180123170530_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // This drop is not inside IfDatabase, so it runs on both databases, and because it has
            // no IF EXISTS it fails when the view is absent.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }
        /// <summary>
        /// Left empty, so a rollback leaves the recreated view in place.
        /// </summary>
        public override void Down()
        {

        }


    }
}
