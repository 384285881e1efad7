/*
 * Creates the ComprovanteDeCartaoSap view from an embedded SQL script chosen by database provider.
 * SQL Server runs one script and HANA runs the other, so on any other provider Up does nothing.
 * Down drops the view by its quoted, prefixed name without checking the provider.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(20170118103001, "Criaçao da View View_ComprovanteDeCartaoSap")]
    public class _20170118103001_Criacao_view_ComprovanteDeCartao_SAP : Migration
    {
        /// <summary>
        /// These names must match the embedded resource file names exactly, because EmbeddedScript
        /// looks the script up by that name.
        /// </summary>
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20170118103001_Criacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20170118103001_Criacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        public override void Down()
        {
            // The view name is written out with its IV_IB_ prefix here, not built by the prefix
            // helper.
            Execute.Sql("DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");
        }
    }
}
