/*
 * Rebuilds the view IV_IB_View_ParcelaDoSap by dropping it and then running an embedded script
 * that creates it again. The drop runs unconditionally, while each engine gets its own script.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170214114901, "Recriação da View de Parcelas do SAP - Tratar % Desconto na Parcela do Boleto")]
    public class _20170214114901_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            // Only the IfDatabase branch matching the running engine executes, and the file name
            // must match a script embedded in this assembly.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL =  "_20170214114901_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20170214114901_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

    }
}
