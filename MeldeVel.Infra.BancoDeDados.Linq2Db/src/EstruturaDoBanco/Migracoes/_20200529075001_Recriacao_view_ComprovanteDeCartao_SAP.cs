/*
 * Drops the view IV_IB_View_ComprovanteDeCartaoSap and recreates it from the embedded script for
 * the engine in use. It uses its own pair of script files, named after this migration's number.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200529075001, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20200529075001_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20200529075001_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20200529075001_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            // Up assumes the view exists, since this DROP has no existence check.
            Execute.Sql("DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");

            // Only the script whose IfDatabase matches the current engine runs. The two file names
            // differ only in their Sql or Hana suffix.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);

        }

        public override void Down()
        {
        }
    }
}
