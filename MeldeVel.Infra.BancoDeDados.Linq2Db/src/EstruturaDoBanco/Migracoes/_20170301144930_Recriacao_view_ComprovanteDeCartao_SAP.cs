/*
 * Replaces the view IV_IB_View_ComprovanteDeCartaoSap. It drops the view and then runs the
 * embedded script that matches the database type in use: one script for SQL Server and one for
 * HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170301144930, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20170301144930_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20170301144930_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20170301144930_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            // This drop sits outside any IfDatabase block, so it runs for every database type. The
            // view must exist, or DROP VIEW fails.
            Execute.Sql($"DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");

            // Only the block whose database type matches the current one runs.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        /// <summary>
        /// Down makes no changes.
        /// </summary>
        public override void Down()
        {
        }
    }
}
