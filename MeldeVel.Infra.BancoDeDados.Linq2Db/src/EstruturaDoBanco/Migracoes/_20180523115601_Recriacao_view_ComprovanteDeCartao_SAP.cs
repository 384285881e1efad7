/*
 * Drops the view IV_IB_View_ComprovanteDeCartaoSap and recreates it from an embedded script picked
 * by database provider, SQL Server or HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180523115601, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20180523115601_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20180523115601_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20180523115601_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";
		public override void Up()
        {
            // There is no existence check, so the view must already exist or Up fails here before
            // any script runs.
            Execute.Sql("DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");
            // Only the branch matching the running provider executes, so each database gets
            // exactly one of the two scripts.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        public override void Down()
        {

        }
    }
}
