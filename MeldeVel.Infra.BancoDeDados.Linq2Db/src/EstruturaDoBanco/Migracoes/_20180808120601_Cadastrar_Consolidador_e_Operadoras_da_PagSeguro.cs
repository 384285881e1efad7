/*
 * Registers one card consolidator and its operator in two prefixed tables. Up inserts the
 * consolidator rows first, then one operator row per nested entry, linked by ConsolidadorCodigo.
 * Down deletes rows that match every inserted value, consolidators first and then operators. Both
 * directions read the same two dictionaries and integer fields, so they always agree on which rows
 * are meant.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using static MeldeVel.Dominio.ConciliacaoDeCartao.TiposDeAutenticacao.TipoDeAutenticacaoEnum;
using static MeldeVel.Infra.Tipos.TiposDeComunicacao.TipoDeComunicacaoEnum;
using static MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao.TipoDoConsolidadorDeCartaoEnum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180808120601, "Cadastro do Novo Consolidador [010 - PagSeguro] de Cartao de Credito")]
    public class _20180808120601_Cadastrar_Consolidador_e_Operadoras_da_PagSeguro : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        /// <summary>
        /// The using static directives let the bare enum member names be cast to the ints that the
        /// columns store.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoTexto = (int)Texto;
        private readonly int _tipoDeAutenticacaoNenhuma = (int)Nenhuma;
        private readonly int _tipoDeConsolidadorAdquirente = (int)Adquirente;
        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is stored as 1.
        /// </summary>
        private readonly int _temLayoutProprio = System.Convert.ToInt32(true);

        #region Consolidador

        /// <summary>
        /// Maps each consolidator code to its name. The single entry gives the code 010.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadoresAmex = new Dictionary<string, string>
        {
            {"010", "PagSeguro"}
        };

        #endregion

        #region Operadoras

        /// <summary>
        /// The outer key is the consolidator code and the inner dictionary maps each operator code
        /// to its name. Here consolidator 010 has one operator, also with code 010.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasAmex = new Dictionary<string, Dictionary<string, string>>
        {
            {
                "010",
                new Dictionary<string, string>
                {
                    {"010", "PagSeguro"}
                }
            }
        };

        #endregion

        public override void Up()
        {
            // The consolidators are inserted first so that their codes exist before the operators
            // that refer to them through ConsolidadorCodigo.
            foreach (var consolidador in _listaDeConsolidadoresAmex)
            {
                Insert
                    .IntoTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row
                    (
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                            TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                        }
                    );
            }

            // Each operator row takes the outer key as its ConsolidadorCodigo, which links the
            // operator to the consolidator inserted above.
            foreach (var consolidadorDeCartao in _listaDeConsolidadoresComOperadorasAmex)
            {
                // The single entry produces one operator row: ConsolidadorCodigo 010, Codigo 010,
                // with the name taken from the inner value.
                foreach (var operadoraDeCartao in consolidadorDeCartao.Value)
                {
                    Insert
                        .IntoTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row
                        (
                            new
                            {
                                ConsolidadorCodigo = consolidadorDeCartao.Key,
                                Codigo = operadoraDeCartao.Key,
                                Nome = operadoraDeCartao.Value
                            }
                        );
                }
            }
        }

        /// <summary>
        /// Deletes with the same values Up used. Each delete matches on all listed columns
        /// together.
        /// </summary>
        public override void Down()
        {
            foreach (var consolidador in _listaDeConsolidadoresAmex)
            {
                // The row is deleted only if all six columns still hold the values Up wrote. A row
                // whose Nome or Tipo has changed since then is kept.
                Delete
                    .FromTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row
                    (
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                            TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                        }
                    );
            }

            foreach (var consolidadorDeCartao in _listaDeConsolidadoresComOperadorasAmex)
            {
                foreach (var operadoraDeCartao in consolidadorDeCartao.Value)
                {
                    // Matches on consolidator code, operator code and name, so an operator row is
                    // removed only where all three agree.
                    Delete
                        .FromTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row
                        (
                            new
                            {
                                ConsolidadorCodigo = consolidadorDeCartao.Key,
                                Codigo = operadoraDeCartao.Key,
                                Nome = operadoraDeCartao.Value
                            }
                        );
                }
            }
        }
    }
}
