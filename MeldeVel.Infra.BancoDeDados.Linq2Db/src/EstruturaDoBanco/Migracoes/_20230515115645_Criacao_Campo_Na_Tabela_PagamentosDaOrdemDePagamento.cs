/*
 * Adds the same pair of nullable columns to the prefixed PagamentosDaOrdemDePagamento table: Moeda
 * as a string and TotalMoedaEstrangeira as a decimal. Down drops both.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230515115645, "Criação dos Campos [Moeda, TotalMoedaEstrangeira] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20230515115645_Criacao_Campo_Na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Because both columns are nullable, existing rows get null, so neither column needs a
            // default.
            Create.Column("Moeda").OnTable(_nomeDaTabela).AsString().Nullable();
            Create.Column("TotalMoedaEstrangeira").OnTable(_nomeDaTabela).AsDecimal().Nullable();
        }

        public override void Down()
        {
            Delete.Column("Moeda").FromTable(_nomeDaTabela);
            Delete.Column("TotalMoedaEstrangeira").FromTable(_nomeDaTabela);
        }
    }
}
