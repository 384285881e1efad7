/*
 * Drops IV_IB_View_ParcelaDoSap and recreates it a third time with the same steps as migrations
 * 20180123170530 and 20180125135730, so the view ends up as this migration's scripts define it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180207154701, "Recriacao_Da_View_De_Parcelas_Do_SAP")]

    public class _20180207154701_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        /// <summary>
        /// These names must match resources embedded in the assembly, or EmbeddedScript cannot find
        /// the scripts.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180207154701_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180207154701_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }
        /// <summary>
        /// Empty, so a rollback leaves the view unchanged.
        /// </summary>
        public override void Down()
        {

        }


    }
}
