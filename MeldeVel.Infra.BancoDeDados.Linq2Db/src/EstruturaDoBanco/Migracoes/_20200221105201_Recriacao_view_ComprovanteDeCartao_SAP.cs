/*
 * Migration that rebuilds the ComprovanteDeCartaoSap view. It drops the view, then runs the
 * embedded script that fits the current provider. The drop runs first because both scripts create
 * the view again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
	[Migration(20200221105201, "Recriação da View View_ComprovanteDeCartaoSap")]
	public class _20200221105201_Recriacao_view_ComprovanteDeCartao_SAP : Migration
	{
		private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20200221105201_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
		private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20200221105201_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

		public override void Up()
		{
			// This DROP is not wrapped in IfDatabase, so it runs on every provider. It names the
			// view directly, without PrefixoDeTabela, and it fails if no view of that name exists.
			Execute.Sql(@"DROP VIEW ""IV_IB_View_ComprovanteDeCartaoSap""");
			// Only the script whose IfDatabase condition matches the current database runs. The
			// other script is skipped, so each database gets its own SQL or HANA version.
			IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
			IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
		}

		public override void Down()
		{
		}
	}
}
