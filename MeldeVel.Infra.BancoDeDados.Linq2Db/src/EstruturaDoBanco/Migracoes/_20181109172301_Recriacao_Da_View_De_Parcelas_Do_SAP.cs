/*
 * Recreates IV_IB_View_ParcelaDoSap by dropping it and running the engine-specific embedded
 * script. Up is the only step: Down leaves the schema as it is.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181109172301L, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20181109172301_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            // The drop happens on every engine, before IfDatabase chooses a script.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            // Each engine's script is expected to create the view again under the same name.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }

        /// <summary>
        /// The file names carry this migration's version, so each recreation loads its own scripts.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20181109172301_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20181109172301_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";
    }
}
