/*
 * Registers the Adyen card consolidator and its single operator as seed rows, and removes them on
 * rollback. Up inserts one ConsolidadorDeCartao row per _listaDeConsolidadores entry, filling
 * Tipo, TemLayout, TipoDeComunicacao and TipoDeAutenticacao from the shared integer fields. It
 * then inserts one OperadorasDeCartao row per inner pair of _listaDeConsolidadoresComOperadoras.
 * Down runs the same two loops in the same order with Delete, building identical rows so each
 * delete matches what was inserted.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211210073601, "Cadastro do Novo Consolidador [019 - Adyen] de Cartao de Credito")]
    public class _20211210073601_Cadastrar_Consolidador_e_Operadoras_da_Adyen : Migration {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        /// <summary>
        /// These values are written as they are, so this consolidator's row gets TipoDeComunicacao
        /// 2 and TipoDeAutenticacao 1. Up and Down both read them, so they must not change once the
        /// migration has run.
        /// </summary>
        private readonly int _tipoDeComunicacaWebServiceRest = 2;
        private readonly int _tipoDeAutenticacaoLoginSenha = 1;

        /// <summary>
        /// Convert.ToInt32(true) is 1, so TemLayout is stored as 1.
        /// </summary>
        private readonly int _temLayoutProprio = System.Convert.ToInt32(true);
        private readonly int _tipoDeConsolidadorAdquirente = 1;

        private readonly Dictionary<string, string> _listaDeConsolidadores = new() {
            { "019", "Adyen" },
        };

        /// <summary>
        /// The outer key "019" becomes ConsolidadorCodigo, and the inner pair gives one operator
        /// row with Codigo "019" and Nome "Adyen".
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new() {
            { "019", //  Adyen
                new Dictionary<string, string>() {
                    { "019", "Adyen"}
                }
            },
        };

        public override void Up() {
            foreach (var consolidador in _listaDeConsolidadores) {
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(
                    new {
                        Codigo = consolidador.Key,
                        Nome = consolidador.Value,
                        Tipo = _tipoDeConsolidadorAdquirente,
                        TemLayout = _temLayoutProprio,
                        TipoDeComunicacao = _tipoDeComunicacaWebServiceRest,
                        TipoDeAutenticacao = _tipoDeAutenticacaoLoginSenha
                    }
                );
            }

            foreach (var consolidador in _listaDeConsolidadoresComOperadoras) {
                // Holds the dictionary key, which is the consolidator code rather than a name; it
                // is written to ConsolidadorCodigo.
                var nomeDoConsolidador = consolidador.Key;
                foreach (var operadora in consolidador.Value) {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(
                        new {
                            ConsolidadorCodigo = nomeDoConsolidador,
                            Codigo = operadora.Key,
                            Nome = operadora.Value
                        }
                    );
                }
            }

        }

        public override void Down() {
            foreach (var consolidador in _listaDeConsolidadores) {
                // Delete.Row matches on every listed column, so the row is removed only if Nome
                // and all four integer columns still hold the values Up wrote.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(
                    new {
                        Codigo = consolidador.Key,
                        Nome = consolidador.Value,
                        Tipo = _tipoDeConsolidadorAdquirente,
                        TemLayout = _temLayoutProprio,
                        TipoDeComunicacao = _tipoDeComunicacaWebServiceRest,
                        TipoDeAutenticacao = _tipoDeAutenticacaoLoginSenha
                    }
                );
            }
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras) {
                var nomeDoConsolidador = consolidador.Key;
                foreach (var operadora in consolidador.Value) {
                    // Operator rows are deleted after the consolidator row, following Up's order
                    // rather than reversing it.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(
                        new {
                            ConsolidadorCodigo = nomeDoConsolidador,
                            Codigo = operadora.Key,
                            Nome = operadora.Value
                        }
                    );
                }
            }
        }
    }
}
