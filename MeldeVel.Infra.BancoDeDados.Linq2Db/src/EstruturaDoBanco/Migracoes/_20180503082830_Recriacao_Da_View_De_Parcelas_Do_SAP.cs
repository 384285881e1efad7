/*
 * Drops the IV_IB_View_ParcelaDoSap view, then runs an embedded script chosen by the target
 * database, one for SQL Server and one for HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180503082830, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20180503082830_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            // This raw statement runs on every database type and comes first; if it fails, the
            // migration stops before either script runs.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute
                .EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute
                .EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        /// <summary>
        /// Down is empty, so rolling back this version leaves the view as Up left it.
        /// </summary>
        public override void Down()
        {

        }

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180503082830_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180503082830_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

    }
}
