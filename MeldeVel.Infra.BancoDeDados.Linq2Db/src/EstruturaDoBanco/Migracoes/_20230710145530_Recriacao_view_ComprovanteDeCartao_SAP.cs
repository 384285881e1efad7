/*
 * Rebuilds the view IV_IB_View_ComprovanteDeCartaoSap. It drops the current view, then runs the
 * embedded SQL script that matches the database provider, one for SQL Server and one for HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230710145530, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20230710145530_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql    = "_20230710145530_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana   = "_20230710145530_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            // The drop is unconditional, so Up fails if the view does not exist. The double-quoted
            // name works on HANA and on SQL Server with quoted identifiers on.
            Execute.Sql("DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");

            // IfDatabase runs only the branch for the active provider, so exactly one of these two
            // scripts executes.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_20230710145530_Recriacao_view_ComprovanteDeCartao_SAP.NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_20230710145530_Recriacao_view_ComprovanteDeCartao_SAP.NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        public override void Down()
        {
            
        }
    }
}
