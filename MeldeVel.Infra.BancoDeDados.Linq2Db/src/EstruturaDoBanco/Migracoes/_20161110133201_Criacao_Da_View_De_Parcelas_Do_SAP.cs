/*
 * Creates the IV_IB_View_ParcelaDoSap view by running one embedded SQL script on SQL Server or on
 * HANA. Down drops that view.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20161110133201, "Criacao Da View De Parcelas Do SAP")]
    public class _20161110133201_Criacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        /// <summary>
        /// The same embedded script name is used for both databases, so the script must run under
        /// both.
        /// </summary>
        readonly string _nomeDoArquivoDeScriptParaCriacaoDaView = "Criacao_da_view_de_Parcela_de_Pagamento_SAP_Para_SqlServer_e_Hana.sql";

        public override void Up()
        {
            // Each IfDatabase call limits the script to its own database, so any other provider
            // runs nothing in Up.
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaCriacaoDaView);

            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaCriacaoDaView);
        }

        public override void Down()
        {
            // Unlike Up, this drop is not limited by IfDatabase. It names the view with the table
            // prefix written out in full.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");
        }

    }
}
