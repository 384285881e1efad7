/*
 * Drops IV_IB_View_ParcelaDoSap and recreates it from an engine-specific embedded script, so SQL
 * Server and Hana each get their own definition.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170531152130, "Recriação da View de Parcelas do SAP - Ajuste na Busca Valor Boleto Alternativo")]
    public class _20170531152130_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        /// <summary>
        /// The resource names carry this migration's number, so each rebuild of the view loads its
        /// own pair of scripts.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20170531152130_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20170531152130_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop is plain SQL issued for every engine. The double-quoted identifier is read
            // as a name by both Hana and SQL Server, and the drop must succeed before the script
            // runs.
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
