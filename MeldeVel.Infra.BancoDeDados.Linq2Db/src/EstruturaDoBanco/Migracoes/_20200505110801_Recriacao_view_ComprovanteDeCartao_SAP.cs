/*
 * Replaces the view IV_IB_View_ComprovanteDeCartaoSap. Up drops the current view and then runs the
 * embedded creation script for the engine in use.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200505110801, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20200505110801_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20200505110801_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20200505110801_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            // The view must exist when Up runs, because this DROP has no existence check and fails
            // otherwise. It runs before either script, so the recreation never collides with the
            // old view.
            Execute.Sql("DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");

            // IfDatabase limits each script to its engine, so only one of the two runs.
            // EmbeddedScript finds the script among embedded resources by file name.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);




        }

        public override void Down()
        {

        }
    }
}
