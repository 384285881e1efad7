/*
 * Drops IV_IB_View_ComprovanteDeCartaoSap and rebuilds it from dialect-specific embedded scripts.
 * At version 20170417160001 it runs after the same drop and rebuild at version 20170302103501, so
 * these scripts define the view that remains.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170417160001, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20170417160001_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20170417160001_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20170417160001_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ComprovanteDeCartaoSap""");

            // Only the branch that matches the target database runs. Each constant must name an
            // embedded .sql resource, or the script lookup fails.
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration)
                .Execute
                .EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);

            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration)
                .Execute
                .EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        public override void Down()
        {
        }
    }
}
