/*
 * Registers one card consolidator and its operators as seed rows, and removes the same rows on
 * rollback. Up walks _listaDeConsolidadores and inserts one ConsolidadorDeCartao row per entry,
 * filling Tipo, TemLayout, TipoDeComunicacao and TipoDeAutenticacao from the shared integer
 * fields. It then walks the nested dictionary and inserts one OperadorasDeCartao row per operator
 * under its consolidator key. Down repeats both loops in the same order with Delete instead of
 * Insert, building the same anonymous rows so each delete matches what Up wrote.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    /// <summary>
    /// FluentMigrator orders and records this migration by the number 20211020142701, so it must
    /// stay unique among all migrations.
    /// </summary>
    [Migration(20211020142701, "Cadastro do Novo Consolidador [018 - BancoRendimento] de Cartao de Credito")]
    public class _20211020142701_Cadastrar_Consolidador_e_Operadoras_da_BancoRendimento : Migration {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        /// <summary>
        /// These integers are written as they are to TipoDeComunicacao and TipoDeAutenticacao. Up
        /// and Down both read them, so changing them after the migration has run would make Down
        /// look for values the inserted row does not hold.
        /// </summary>
        private readonly int _tipoDeComunicacaWebServiceSoap = 1;
        private readonly int _tipoDeAutenticacaoChaveAutorizacao = 2;

        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is stored as the integer 1 rather than as a
        /// boolean literal.
        /// </summary>
        private readonly int _temLayoutProprio = System.Convert.ToInt32(true);
        private readonly int _tipoDeConsolidadorAdquirente = 1;

        private readonly Dictionary<string, string> _listaDeConsolidadores = new() {
            { "018", "Banco Rendimento" },
        };

        /// <summary>
        /// The outer key is the consolidator code written to ConsolidadorCodigo, and each inner
        /// pair is one operator's Codigo and Nome. Both levels use "018" here, so one operator row
        /// is inserted with ConsolidadorCodigo "018", Codigo "018" and Nome "Banco Rendimento".
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new() {
            { "018", //  BancoRendimento
                new Dictionary<string, string>() {
                    { "018", "Banco Rendimento"}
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
                        TipoDeComunicacao = _tipoDeComunicacaWebServiceSoap,
                        TipoDeAutenticacao = _tipoDeAutenticacaoChaveAutorizacao
                    }
                );
            }

            // This loop runs after the consolidator inserts, so the operator rows are written
            // after the row their ConsolidadorCodigo refers to.
            foreach(var consolidador in _listaDeConsolidadoresComOperadoras) {
                // Despite its name, this holds the consolidator code (the dictionary key), which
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
                // Delete.Row matches rows on every listed column. A consolidator row whose Nome or
                // integer columns were edited after Up is therefore not removed.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(
                    new {
                        Codigo = consolidador.Key,
                        Nome = consolidador.Value,
                        Tipo = _tipoDeConsolidadorAdquirente,
                        TemLayout = _temLayoutProprio,
                        TipoDeComunicacao = _tipoDeComunicacaWebServiceSoap,
                        TipoDeAutenticacao = _tipoDeAutenticacaoChaveAutorizacao
                    }
                );
            }
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras) {
                var nomeDoConsolidador = consolidador.Key;
                foreach (var operadora in consolidador.Value) {
                    // Operator rows use the same all-columns match: a row is deleted only if
                    // ConsolidadorCodigo, Codigo and Nome still equal the dictionary values.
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
