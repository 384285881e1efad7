/*
 * Rebuilds the IV_IB_View_ParcelaDoSap view. It drops the view, then runs an embedded script
 * chosen by database engine.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170522101901, "Recriação da View de Parcelas do SAP - Colocar o campo Observacao na Parcela do Boleto")]
    public class _20170522101901_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        /// <summary>
        /// These names are looked up among the assembly's embedded resources. Each must match a
        /// compiled resource, or the script call fails at run time.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20170522101901_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20170522101901_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop runs on every engine and before either script. If no view of that name
            // exists, DROP VIEW raises an error and the migration stops before a script runs.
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
