/*
 * Drops the view IV_IB_View_ParcelaBaixadaDoSap, then runs one embedded script chosen by database
 * engine: the _Sql file for SQL Server and the _Hana file for HANA. Down does nothing, so a
 * rollback keeps whatever the script left.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190121135401, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20190121135401_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20190121135401_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20190121135401_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";
        public override void Up()
        {
            // Runs on every engine, unlike the script calls below, which IfDatabase limits to one
            // engine each.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaBaixadaDoSap""");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
            //Nao faz nada
        }
    }
}
