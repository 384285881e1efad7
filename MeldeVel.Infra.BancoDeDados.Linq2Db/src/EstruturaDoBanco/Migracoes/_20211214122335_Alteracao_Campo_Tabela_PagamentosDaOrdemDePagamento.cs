/*
 * Widens the Observacoes column of the PagamentosDaOrdemDePagamento table to 500 characters and
 * keeps it nullable.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211214122335, "Alteração do Tamanho do Campo Observacoes de 254 para 500 na Tabela PagamentosDaOrdemDePagamento")]
    public class _20211214122335_Alteracao_Campo_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Nullable is restated here, so rows without observations remain valid after the
            // alteration.
            Alter.Column("Observacoes").OnTable(_nomeDaTabela).AsString(500).Nullable();
        }

        public override void Down()
        {

        }
    }
}
