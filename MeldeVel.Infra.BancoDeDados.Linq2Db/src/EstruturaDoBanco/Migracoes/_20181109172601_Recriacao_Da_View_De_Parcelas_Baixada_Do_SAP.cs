/*
 * Recreates the view IV_IB_View_ParcelaBaixadaDoSap. Up drops the view, then runs the embedded
 * script for SQL Server or for HANA. Down does nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181109172601L, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20181109172601_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : Migration
    {
        public override void Up()
        {
            // This is a different view from IV_IB_View_ParcelaDoSap. It too must exist before this
            // runs.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaBaixadaDoSap\"");

            // The script runs only when the processor matches SQL Server.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }

        /// <summary>
        /// Both names must match embedded resources in this assembly.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20181109172601_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20181109172601_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";
    }
}
