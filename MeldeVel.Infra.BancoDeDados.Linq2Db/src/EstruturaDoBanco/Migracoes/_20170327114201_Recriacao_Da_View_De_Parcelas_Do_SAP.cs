using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Classe responsável por implementar a Migração que irá recriar a view [View_ParcelaDoSap]
    /// que é utilizada para a busca de Parcelas do SAP.
    /// </summary>
    [Migration(20170327114201, "Recriação da View de Parcelas do SAP - Tratar % Desconto na Parcela do Boleto")]
    public class _20170327114201_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        /// <summary>
        /// These file names must match the embedded resource names, or the script for that database
        /// will not be found.
        /// </summary>
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL = "_20170327114201_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana = "_20170327114201_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        /// <summary>
        /// Método utilizado para a Execução da Migração.
        /// </summary>
        public override void Up()
        {
            // The view is dropped without an existence check, so it must already exist or Up fails
            // before the script runs.
            Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");

            // Only the branch for the current database runs; the other script is skipped.
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration)
               .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);

            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration)
               .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        /// <summary>
        /// Método utilizado para a Execução da Migração de Reversão.
        /// </summary>
        public override void Down()
        {
        }
    }
}
