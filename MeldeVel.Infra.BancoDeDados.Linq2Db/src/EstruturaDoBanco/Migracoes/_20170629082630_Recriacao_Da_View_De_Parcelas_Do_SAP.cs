/*
 * Drops IV_IB_View_ParcelaDoSap and recreates it by running whichever embedded script matches the
 * current engine.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170629082630, "Recriação da View de Parcelas do SAP - Ajustar Tipo de documento das parcelas com previsao vinculada")]
    public class _20170629082630_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        /// <summary>
        /// The resource names carry this migration's number, so they select this migration's
        /// version of the view.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20170629082630_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20170629082630_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop is issued unconditionally and must complete first. If the view is missing,
            // DROP VIEW errors and neither script runs.
            Execute.Sql($"DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration)
                 .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration)
                   .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
