/*
 * Replaces a view. Up first drops it by name, then runs the embedded SQL Server or HANA script
 * that matches the engine.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
   
    [Migration(20180806141701, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20180806141701_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180806141701_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180806141701_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // This DROP is outside IfDatabase, so it runs on both engines before either script. If
            // the view is missing, the statement fails and the migration halts.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
