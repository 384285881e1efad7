/*
 * Adds four PIX payment form types, codes 45 to 48, to TipoDeFormaDePagamentoBanco on Up and
 * removes the same four on Down. Both directions read their rows from one builder method, so the
 * inserted and deleted sets agree.
 */
using FluentMigrator;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200924151601L, "Carga Dados na Tabela TipoDeFormaDePagamentoBanco")]
    public class _20200924151601_Atualizacao_da_Tabela_TipoDeFormaDePagamentoBanco : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(
            "TipoDeFormaDePagamentoBanco");

        /// <summary>
        /// Returns a new dictionary on each call, mapping Codigo to Descricao; adding or changing
        /// an entry here affects both Up and Down.
        /// </summary>
        private Dictionary<int, string> _formasDePagamentoParaAtualizar()
        {
            return new Dictionary<int, string>
                   {
                       {45, "PIX Transferência no Próprio Banco"},
                       {46, "PIX Transferência para Outro Banco"},
                       {47, "PIX QrCode do Próprio Banco"},
                       {48, "PIX QrCode de Outro Banco"}
                   };
        }

        public override void Up()
        {
            foreach(var itemDaFormaDePagamento in _formasDePagamentoParaAtualizar())
            {
                Insert.IntoTable(_nomeDaTabela).Row(new
                                                        {
                                                            Codigo = itemDaFormaDePagamento.Key,
                                                            Descricao= itemDaFormaDePagamento.Value
                                                        });
            }
        }

        public override void Down()
        {
            foreach (var itemDaFormaDePagamento in _formasDePagamentoParaAtualizar())
            {
                // FluentMigrator deletes only rows that match every property given, here both
                // Codigo and Descricao, so a row whose description was edited after insertion is
                // not removed.
                Delete.FromTable(_nomeDaTabela).Row(new
                                                        {
                                                            Codigo = itemDaFormaDePagamento.Key,
                                                            Descricao = itemDaFormaDePagamento.Value
                                                        });
            }
        }
    }
}
