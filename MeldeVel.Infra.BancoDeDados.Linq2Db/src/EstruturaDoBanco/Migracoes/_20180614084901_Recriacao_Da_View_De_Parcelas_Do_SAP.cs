/*
 * Replaces a view. Up drops it, then runs the embedded script that matches the engine, either SQL
 * Server or HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180614084901, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20180614084901_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180614084901_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180614084901_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop runs first and on every engine. If the script creates the same view name,
            // this order avoids a name clash. If no such view exists, DROP VIEW fails and the
            // migration stops.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
