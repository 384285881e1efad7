/*
 * Adds two nullable columns to the credit card contracts table, a boolean and a decimal defaulting
 * to 0, and removes both on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180320161101, "Criação do Campo [ConciliacaoConsolidada] na Tabela ContratosDeCartaoDeCredito")]
    public class _20180320161101_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = "ContratosDeCartaoDeCredito".PrefixoDeTabela();

        public override void Up()
        {
            /// Adicionando Campos
            Create.Column("ConciliacaoConsolidada").OnTable(_nomeDaTabela).AsBoolean().Nullable();
            // The 0 is set as a column default, so inserts that omit this column store 0 rather
            // than null, while the column still accepts null.
            Create.Column("VariacaoParaConciliacaoManual").OnTable(_nomeDaTabela).AsDecimal().Nullable()
                .WithDefaultValue(0);
        }

        public override void Down()
        {
            Delete.Column("ConciliacaoConsolidada").FromTable(_nomeDaTabela);
            Delete.Column("VariacaoParaConciliacaoManual").FromTable(_nomeDaTabela);
        }
    }
}
