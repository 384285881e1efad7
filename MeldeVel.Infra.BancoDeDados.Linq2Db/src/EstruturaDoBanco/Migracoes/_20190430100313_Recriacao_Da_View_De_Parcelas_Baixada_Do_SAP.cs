/*
 * Drops the view IV_IB_View_ParcelaBaixadaDoSap again and rebuilds it from this migration's own
 * embedded scripts, one per provider, SQL Server or HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190430100313, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20190430100313_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        /// <summary>
        /// Names must match embedded resources in the assembly or EmbeddedScript fails.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20190430100313_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20190430100313_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";

		public override void Up()
        {
            // The view must exist, as there is no existence check before the drop.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaBaixadaDoSap\"");
            // Only the branch for the running provider executes.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }
    }
}
