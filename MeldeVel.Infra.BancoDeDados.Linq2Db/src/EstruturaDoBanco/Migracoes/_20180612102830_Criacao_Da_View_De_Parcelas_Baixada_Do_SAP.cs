/*
 * Creates a view on SQL Server or HANA by running the embedded SQL script named for that engine.
 * The view name itself comes from the script. Down drops a view by a fixed name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180612102830, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20180612102830_Criacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180612102830_Criacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180612102830_Criacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";

        public override void Up()
        {
            // IfDatabase limits each script to its own engine, so on a database that is neither
            // engine neither script runs.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
            // The drop is not wrapped in IfDatabase, so it runs on every engine. The double-quoted
            // identifier is taken exactly as written, case included.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaBaixadaDoSap""");
        }
    }
}
