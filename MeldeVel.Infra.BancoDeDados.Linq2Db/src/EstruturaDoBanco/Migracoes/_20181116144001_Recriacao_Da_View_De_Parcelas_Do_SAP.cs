/*
 * Recreates IV_IB_View_ParcelaDoSap once more. It drops the view, then runs the embedded
 * definition that matches the engine. Down has no body.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181116144001L, "Recriacao_Da_View_De_Parcelas_Do_SAP")]
    public class _20181116144001_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        public override void Up()
        {
            // An unquoted name would be upper-cased on HANA, so the quotes are needed to match the
            // view's mixed-case name.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            // The SQL Server and HANA scripts differ in dialect but are expected to create the
            // same view name.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {

        }

        /// <summary>
        /// These names tie this migration to its own pair of embedded .sql files.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20181116144001_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20181116144001_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";
    }
}
