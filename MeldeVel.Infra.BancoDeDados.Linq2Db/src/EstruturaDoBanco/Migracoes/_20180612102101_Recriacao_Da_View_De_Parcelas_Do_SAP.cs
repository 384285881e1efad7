/*
 * Drops the IV_IB_View_ParcelaDoSap view again and runs this version's own pair of embedded
 * scripts, one per database type.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180612102101, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20180612102101_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");

            // IfDatabase limits each script to its database type, so only one of the two runs;
            // each file name must match an embedded resource.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute
                .EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute
                .EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        /// <summary>
        /// Rolling back does nothing, so the view is not returned to the form set by version
        /// 20180503082830.
        /// </summary>
        public override void Down()
        {

        }

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20180612102101_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20180612102101_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

    }
}
