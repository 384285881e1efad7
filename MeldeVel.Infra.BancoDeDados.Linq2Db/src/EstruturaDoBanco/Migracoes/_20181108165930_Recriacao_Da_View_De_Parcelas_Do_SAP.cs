/*
 * Recreates the view IV_IB_View_ParcelaDoSap. Up first drops the view unconditionally, then runs
 * the embedded script for SQL Server or for HANA, whichever matches the current engine. Down has
 * no body.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181108165930L, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20181108165930_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            // This fails if the view is missing. It relies on an earlier migration having created
            // the view.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            // Only one of these two blocks takes effect on a given database.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }

        /// <summary>
        /// These resource names must line up with the embedded .sql files that carry this
        /// migration's version prefix.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20181108165930_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20181108165930_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";
    }
}
