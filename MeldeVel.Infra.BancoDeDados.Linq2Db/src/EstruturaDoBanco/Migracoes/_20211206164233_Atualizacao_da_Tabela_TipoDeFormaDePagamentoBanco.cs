/*
 * Seeds two payment-form rows into TipoDeFormaDePagamentoBanco and deletes them on rollback. Up
 * and Down both iterate the pairs returned by _formasDePagamentoParaAtualizar, writing each key to
 * Codigo and each value to Descricao.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211206164233, "Carga Dados na Tabela TipoDeFormaDePagamentoBanco")]
    public class _20211206164233_Atualizacao_da_Tabela_TipoDeFormaDePagamentoBanco : Migration {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeFormaDePagamentoBanco");

        public override void Up() {
            foreach (var formaDePagamentoParaAtualizar in _formasDePagamentoParaAtualizar()) {
                Insert.IntoTable(_nomeDaTabela).Row(new {
                    Codigo = formaDePagamentoParaAtualizar.Key,
                    Descricao = formaDePagamentoParaAtualizar.Value
                });
            }
        }

        public override void Down() {
            foreach (var formaDePagamentoParaAtualizar in _formasDePagamentoParaAtualizar()) {
                // The delete matches on both Codigo and Descricao, so a row whose description was
                // edited after Up stays in place.
                Delete.FromTable(_nomeDaTabela).Row(new {
                    Codigo = formaDePagamentoParaAtualizar.Key,
                    Descricao = formaDePagamentoParaAtualizar.Value
                });
            }
        }

        /// <summary>
        /// Builds a new dictionary on every call, so Up and Down get the same pairs; for example,
        /// Codigo 71 goes with its Descricao. Keys must stay unique, or the collection initializer
        /// throws when it adds the duplicate.
        /// </summary>
        private Dictionary<int, string> _formasDePagamentoParaAtualizar() {
            return new Dictionary<int, string>() {
                { 71, "Depósito Judicial em Conta Corrente" },
                { 72, "Depósito Judicial em Conta Poupança" }
            };
        }

    }
}
