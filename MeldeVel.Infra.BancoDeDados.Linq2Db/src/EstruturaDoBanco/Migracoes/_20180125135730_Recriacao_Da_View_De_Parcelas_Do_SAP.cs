/*
 * Drops IV_IB_View_ParcelaDoSap again and recreates it from this migration's own SQL Server or
 * HANA embedded script, replacing the definition set by migration 20180123170530.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180125135730, "Recriacao_Da_View_De_Parcelas_Do_SAP")]

    public class _20180125135730_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180125135730_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180125135730_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            // Only the IfDatabase branch that matches the current database runs, so each script
            // must create the whole view on its own for its engine.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }
        /// <summary>
        /// Empty, so a rollback does not restore the earlier view definition.
        /// </summary>
        public override void Down()
        {

        }


    }
}
