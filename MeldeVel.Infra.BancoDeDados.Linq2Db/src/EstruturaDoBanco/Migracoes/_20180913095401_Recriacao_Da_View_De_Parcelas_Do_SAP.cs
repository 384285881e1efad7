/*
 * Replaces the view IV_IB_View_ParcelaDoSap by dropping it and then running an embedded script for
 * the current database. The SQL Server and HANA scripts are both registered, but IfDatabase lets
 * only the one matching the active processor run.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180913095401L, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20180913095401_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        /// <summary>
        /// Resource names of the embedded scripts; each must exist in the assembly for its branch
        /// to work.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180913095401_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180913095401_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop is shared by both databases and runs first. The view must exist beforehand.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            var sql = IfDatabase(ConstantesDoBancoDados.SqlServerForMigration);
            sql.Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            var hana = IfDatabase(ConstantesDoBancoDados.HanaForMigration);
            hana.Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
