/*
 * Replaces the view IV_IB_View_ParcelaBaixadaDoSap by dropping it and then running an embedded SQL
 * script chosen by database provider. Down is empty, so rollback leaves the recreated view in
 * place.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200930074601, "Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP")]
    public class _20200930074601_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP : FluentMigrator.Migration
    {
        public override void Up()
        {
            // This DROP is not wrapped in IfDatabase, so it runs on every provider, and it comes
            // before the scripts because a view must be gone before one with the same name can be
            // created. It fails if the view does not exist.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaBaixadaDoSap\"");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }

        /// <summary>
        /// These are manifest resource names that Execute.EmbeddedScript looks up; field
        /// initializers run at construction, so they are set before Up runs even though they are
        /// declared after it.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20200930074601_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20200930074601_Recriacao_Da_View_De_Parcelas_Baixada_Do_SAP_Hana.sql";
    }

}
