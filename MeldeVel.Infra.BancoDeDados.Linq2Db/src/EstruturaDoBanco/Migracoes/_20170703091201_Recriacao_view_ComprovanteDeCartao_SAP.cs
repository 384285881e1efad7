/*
 * Drops IV_IB_View_ComprovanteDeCartaoSap and recreates it from an embedded script chosen by
 * database engine.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170703091201, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20170703091201_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        public override void Up()
        {
            // The drop precedes both engine branches and runs on every engine. If the view is
            // absent, the statement errors and the migration stops.
            Execute.Sql($"DROP VIEW \"IV_IB_View_ComprovanteDeCartaoSap\"");

            // Interpolating the constant produces the same string as the constant itself.
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration)
           .Execute.EmbeddedScript($"{NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql}");

            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration)
                           .Execute.EmbeddedScript($"{NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana}");
        }

        public override void Down()
        {
        }

        #region Campos
        /// <summary>
        /// These constants are declared after Up but are resolved at compile time, so where they
        /// are declared makes no difference to the calls above.
        /// </summary>
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql = "_20170703091201_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana = "_20170703091201_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";
        #endregion
    }
}
