/*
 * Recreates the view IV_IB_View_ComprovanteDeCartaoSap. It drops the view on every engine, then
 * runs an embedded script selected by engine: one for SQL Server and one for HANA. Down is empty,
 * so a rollback leaves the recreated view in place.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230525173455, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20230525173455_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        /// <summary>
        /// Both names must exactly match script files embedded as resources, because EmbeddedScript
        /// looks scripts up by name.
        /// </summary>
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20230525173455_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20230525173455_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            // The view must already exist, since a plain DROP VIEW with no existence check raises
            // an error otherwise. The name is double-quoted so the same statement can serve both
            // engines.
            this.Execute.Sql("DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");
            // Only the IfDatabase branch that matches the current processor runs, so one script
            // follows the drop.
            this.IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
            this.IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        public override void Down() { }
    }
}
