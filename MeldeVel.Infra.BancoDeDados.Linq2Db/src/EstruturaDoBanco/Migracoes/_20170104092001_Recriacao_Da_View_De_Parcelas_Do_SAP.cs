/*
 * Drops the view "IV_IB_View_ParcelaDoSap" and then runs one embedded SQL script picked by the
 * target database: the SQL Server script or the HANA script.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170104092001, "Recriação da View de Parcelas do SAP - Tratar Boleto Alternativo SAP")]
    public class _20170104092001_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        /// <summary>
        /// Names of embedded resource scripts in this assembly; renaming either .sql file without
        /// changing these strings breaks the lookup.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20170104092001_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20170104092001_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // Runs on every database before either branch; if neither database constant matches,
            // only the drop happens.
            Execute.Sql("DROP VIEW \"IV_IB_View_ParcelaDoSap\"");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }
}
