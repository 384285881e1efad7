/*
 * Replaces the view IV_IB_View_ParcelaDoSap. Up drops the current view, then runs the one embedded
 * script that matches the engine in use. Down does nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180914153201L, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20180914153201_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            // This runs on every engine before either script, so the view must already exist. The
            // double quotes keep the name's mixed case.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            // IfDatabase runs the chained expression only when the migration processor matches
            // this engine.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }

        /// <summary>
        /// These names must match the embedded resource names of the .sql files.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180914153201_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180914153201_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";
    }
}
