/*
 * Seeds the bank payment-form table with the rows listed by _formasDePagamentoParaAtualizar and
 * deletes those same rows on rollback. Up and Down read the one list, so each row added is the one
 * removed.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181206111718,
        description: "Carga Dados na Tabela TipoDeFormaDePagamentoBanco"
    )]
    public class _20181206111718_Atualizacao_da_Tabela_TipoDeFormaDePagamentoBanco : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeFormaDePagamentoBanco");

        public override void Up()
        {
            // There is one insert per dictionary entry; with the current list that is a single row
            // with code 10.
            foreach (var formaDePagamento in _formasDePagamentoParaAtualizar())
            {
                Insert.IntoTable(_nomeDaTabela).Row(new
                {
                    Codigo = formaDePagamento.Key,
                    Descricao = formaDePagamento.Value
                });
            }
        }

        public override void Down()
        {
            foreach (var formaDePagamento in _formasDePagamentoParaAtualizar())
            {
                // Delete matches on Codigo and Descricao together, so a row whose description was
                // edited after Up is not removed.
                Delete.FromTable(_nomeDaTabela).Row(new
                {
                    Codigo = formaDePagamento.Key,
                    Descricao = formaDePagamento.Value
                });
            }
        }

        private Dictionary<int, string> _formasDePagamentoParaAtualizar()
        {
            return new Dictionary<int, string>
            {
                {10, "Ordem de Pagamento a Disposição"}
            };
        }
    }
}
