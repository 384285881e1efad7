/*
 * Replaces the view IV_IB_View_ParcelaBaixadaDoSap by dropping it and then running the embedded
 * create script that matches the current database, SQL Server or HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20191023151010, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20191023151010_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20191023151010_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20191023151010_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";

        public override void Up()
        {
            // The drop runs on every provider, before the create scripts, so neither script meets
            // an existing view of that name.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaBaixadaDoSap\"");
            // IfDatabase gates each script, so only the script for the current provider runs.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
