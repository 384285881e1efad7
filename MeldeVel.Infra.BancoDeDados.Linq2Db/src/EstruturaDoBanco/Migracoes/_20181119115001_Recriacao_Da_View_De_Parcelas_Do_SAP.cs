/*
 * Drops IV_IB_View_ParcelaDoSap, then creates it again from the embedded SQL Server or HANA script
 * that matches the engine. Down has no body.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181119115001L, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20181119115001_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            // The view must exist when this runs, because the drop is unconditional.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            // On any other engine, neither IfDatabase block runs, and the view stays dropped.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }

        /// <summary>
        /// This migration's version prefix picks its own script files.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20181119115001_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20181119115001_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";
    }
}
