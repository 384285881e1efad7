/*
 * Deletes every row of the prefixed StatusDeCreditoDaOperadora table whose ConsolidadorCodigo is
 * the string '013'.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201019153101, "Criação da Tabela StatusDeCreditoDaOperadora")]
    public class _20201019153101_Atualizacao_da_Tabela_StatusDeCreditoDaOperadora_LinxPay : Migration
    {
        private readonly string _nomeDaTabela = "StatusDeCreditoDaOperadora".PrefixoDeTabela();

        public override void Up()
        {
            // The table and column names are wrapped in double quotes, so they are sent as quoted
            // identifiers.
            Execute.Sql("DELETE FROM \"" + $"{_nomeDaTabela}" + "\"  WHERE \"ConsolidadorCodigo\"= '013' ");
        }

        /// <summary>
        /// Down is empty, so a rollback does not restore the deleted rows.
        /// </summary>
        public override void Down()
        {
        }
    }
}
