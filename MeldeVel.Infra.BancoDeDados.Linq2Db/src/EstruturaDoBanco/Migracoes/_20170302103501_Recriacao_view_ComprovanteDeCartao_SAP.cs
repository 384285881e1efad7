/*
 * Drops the view IV_IB_View_ComprovanteDeCartaoSap and rebuilds it from an embedded SQL script
 * chosen by database type, one script for SQL Server and one for HANA. FluentMigrator applies it
 * at version 20170302103501, and Down does nothing.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170302103501, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20170302103501_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20170302103501_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20170302103501_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            // This runs on every database, before either branch. DROP VIEW without IF EXISTS fails
            // when the view is missing, so the view must already exist.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ComprovanteDeCartaoSap""");

            // Only the branch that matches the target database runs. Each file name must match an
            // embedded .sql resource in the assembly, or the script lookup fails.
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
