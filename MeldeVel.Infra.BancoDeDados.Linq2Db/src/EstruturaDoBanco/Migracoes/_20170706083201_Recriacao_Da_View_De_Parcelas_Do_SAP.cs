/*
 * Rebuilds the parcel view in two steps. It first drops the view with SQL that runs on every
 * engine. It then recreates the view from an embedded script chosen by engine, one for SQL Server
 * and one for HANA.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ConstantesDoBancoDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170706083201, "Recriação da View de Parcelas do SAP - Ajustar para rodar em SAP 9.0")]
    public class _20170706083201_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20170706083201_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20170706083201_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop runs on every engine and has no existence check, so the view must already
            // be there. Of the two script lines below, only the one matching the current engine
            // runs.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");
            IfDatabase(SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
