/*
 * Adds a nullable decimal ValorOutraEntidade column to the PagamentosDaOrdemDePagamento table,
 * matching the column of that name added to BoletoComplemento, and removes it in Down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210503095925, "Criação dos campos [ValorOutraEntidade] na tabela PagamentosDaOrdemDePagamento")]
    public class _20210503095925_Criacao_de_Campo_na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabelaDePagamentoDaOrdemDePagamento = PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // No existence check guards this, so the column must not already be present when Up
            // runs, and Down needs it to exist.
            Create.Column("ValorOutraEntidade").OnTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento).AsDecimal().Nullable();
        }

        public override void Down()
        {
            Delete.Column("ValorOutraEntidade").FromTable(_nomeDaTabelaDePagamentoDaOrdemDePagamento);
        }
    }
}
