/*
 * Drops the view IV_IB_View_ParcelaBaixadaDoSap and recreates it from an embedded script picked by
 * provider, SQL Server or HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190425115947, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20190425115947_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        /// <summary>
        /// Must match embedded resource names in the assembly for EmbeddedScript to find them.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20190425115947_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20190425115947_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";

		public override void Up()
        {
            // No existence check, so the view must already exist or Up stops here.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaBaixadaDoSap\"");
            // Only the branch matching the running provider executes.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }
    }
}
