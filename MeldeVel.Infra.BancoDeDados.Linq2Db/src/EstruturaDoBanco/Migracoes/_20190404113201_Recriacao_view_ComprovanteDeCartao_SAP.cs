/*
 * Drops the IV_IB_View_ComprovanteDeCartaoSap view and runs the embedded script that matches the
 * target database, SQL Server or HANA; Down does nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190404113201, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20190404113201_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        public override void Up()
        {
            // The drop is one SQL statement run on both databases before the scripts; if it fails,
            // neither script runs.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ComprovanteDeCartaoSap""");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute
                .EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute
                .EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        public override void Down()
        {

        }

        /// <summary>
        /// Both names are const, fixed at compile time, and each must match an embedded resource
        /// name for EmbeddedScript to find it.
        /// </summary>
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20190404113201_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";

        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20190404113201_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

    }
}
