/*
 * A FluentMigrator migration that fills "OrigemNrDocumento" in every ContractBank row from three
 * existing flag columns. It runs the same UPDATE on both SQL Server and HANA.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210311171101, "Atualização de dados na tabela ContractBank")]
    public class _20210311171101_Atualizacao_Tabela_Dados_ContractBank : Migration
    {
        private static readonly string NomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContractBank");
        /// <summary>
        /// The flags are checked in order and the first match wins. UseCustomNumber=1 gives 1,
        /// otherwise CheckIfUseIdForDocNum=1 gives 2, otherwise ImprimirNumeroNfseNoNrDocumento=1
        /// gives 3, and any other row gets 0. For example, a row with both of the first two flags
        /// set to 1 gets 1.
        /// </summary>
        private readonly string _sqlUpdate = $"UPDATE \"{ NomeDaTabela }\" " +
                                             $"SET " +
                                             $" \"OrigemNrDocumento\" = CASE \"UseCustomNumber\" WHEN 1 THEN 1 ELSE CASE \"CheckIfUseIdForDocNum\" WHEN 1 THEN 2 ELSE CASE \"ImprimirNumeroNfseNoNrDocumento\" WHEN 1 THEN 3 ELSE 0 END END END";
        public override void Up()
        {
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(_sqlUpdate);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(_sqlUpdate);
        }

        public override void Down()
        {

        }
    }
}
