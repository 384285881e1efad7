/*
 * Repeats the steps of migration 20190121135401 with this migration's own script files: it drops
 * IV_IB_View_ParcelaBaixadaDoSap, then runs the _Sql or _Hana embedded script according to the
 * engine. Down is empty, so a rollback leaves the view as the script made it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190222111101, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20190222111101_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20190222111101_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20190222111101_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";
        public override void Up()
        {
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaBaixadaDoSap""");

            // IfDatabase runs the chained script only when the current processor matches the given
            // engine, so on a given engine only the matching line runs.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
            //Nao faz nada
        }
    }
}
