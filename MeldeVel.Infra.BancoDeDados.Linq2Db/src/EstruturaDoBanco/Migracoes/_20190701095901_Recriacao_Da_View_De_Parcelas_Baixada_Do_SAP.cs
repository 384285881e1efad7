/*
 * Recreates the view IV_IB_View_ParcelaBaixadaDoSap by dropping it and then running a
 * database-specific embedded SQL script, one for SQL Server and one for HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190701095901, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20190701095901_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20190701095901_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20190701095901_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop runs on every database and has no existence guard, so the view must already
            // exist. Only after it is gone does the matching IfDatabase branch below rebuild it.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaBaixadaDoSap""");

            // Each script is an embedded resource looked up by file name, so renaming a .sql file
            // means updating the matching field above.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }
    }
}
