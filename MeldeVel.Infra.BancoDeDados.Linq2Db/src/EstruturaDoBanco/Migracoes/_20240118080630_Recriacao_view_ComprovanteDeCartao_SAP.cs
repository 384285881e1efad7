/*
 * Replaces the view IV_IB_View_ComprovanteDeCartaoSap. Up drops the view and then runs the
 * embedded script for the database in use: one script for SQL Server and one for HANA.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240118080630, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20240118080630_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = 
            "_20240118080630_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana =
            "_20240118080630_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            // The DROP runs on every database and before either script, so the view must already
            // exist, and the script can then create it again under the same name.
            Execute.Sql("DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");

            IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        /// <summary>
        /// Down has no steps, so a rollback leaves the view as Up left it.
        /// </summary>
        public override void Down()
        {
        }
    }
}
