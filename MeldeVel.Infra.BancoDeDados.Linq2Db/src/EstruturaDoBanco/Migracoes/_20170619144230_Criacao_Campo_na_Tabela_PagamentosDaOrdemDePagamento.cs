/*
 * Adds a nullable integer TipoDePagamentoBanco column, with default 1, to the prefixed
 * PagamentosDaOrdemDePagamento table, and removes it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170619144230, "Criação do Campo [TipoDePagamento] na tabela PagamentosDaOrdemDePagamento")]
    public class _20170619144230_Criacao_Campo_na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();
        /// <summary>
        /// The value 1 is the Fornecedor code in TipoDePagamentoBanco.
        /// </summary>
        private readonly int _tipoDePagamentoFornecedor = 1;

        public override void Up()
        {
            // This column is named TipoDePagamentoBanco, not the TipoDePagamento used on
            // FinalidadeTedOuDoc and OBOE, so mapping code must use this exact name.
            Create.Column("TipoDePagamentoBanco").OnTable(_nomeDaTabela).AsInt32().Nullable()
                .WithDefaultValue(_tipoDePagamentoFornecedor);
        }

        public override void Down()
        {
            Delete.Column("TipoDePagamentoBanco").FromTable(_nomeDaTabela);
        }
    }
}
