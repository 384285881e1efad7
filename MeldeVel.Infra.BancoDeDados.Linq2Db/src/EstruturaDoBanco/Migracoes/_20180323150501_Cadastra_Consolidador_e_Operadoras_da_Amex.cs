/*
 * Seeds one card consolidator and its card operators from two in-memory dictionaries, inserting
 * the rows in Up and deleting the same rows in Down. The first dictionary drives the consolidator
 * rows, each written with the fixed type, layout, communication and authentication codes held in
 * the integer fields. The second, keyed by consolidator code, drives the operator rows. Each
 * operator row carries that key as ConsolidadorCodigo, so the two dictionaries must use matching
 * keys.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180323150501, "Cadastro do Novo Consolidador [006 - American Express] de Cartão de Credito")]
    public class _20180323150501_Cadastra_Consolidador_e_Operadoras_da_Amex : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = "OperadorasDeCartao".PrefixoDeTabela();
        private readonly string _nomeDaTabelaConsolidadorDeCartao = "ConsolidadorDeCartao".PrefixoDeTabela();

        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) yields 1, so the layout flag column receives 1.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);

        private readonly Dictionary<string, string> _listaDeConsolidadoresAmex =
            new Dictionary<string, string>
            {
                ["006"] = "American Express",
            };

        /// <summary>
        /// The outer key is the consolidator code and the inner dictionary maps operator code to
        /// name; here consolidator 006 holds one operator, also coded 006.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasAmex =
            new Dictionary<string, Dictionary<string, string>>
            {
                ["006"] = new Dictionary<string, string>
                {
                    ["006"] = "American Express",
                },
            };

        public override void Up()
        {
            foreach (var consolidador in _listaDeConsolidadoresAmex)
            {
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma,
                });
            }

            // Operators are inserted after the consolidators, so each ConsolidadorCodigo value
            // refers to a row written just above.
            foreach (var listaConsolidadore in _listaDeConsolidadoresComOperadorasAmex)
            {
                foreach (var consolidador in listaConsolidadore.Value)
                {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = listaConsolidadore.Key,
                        Codigo = consolidador.Key,
                        Nome = consolidador.Value
                    });
                }
            }
        }

        public override void Down()
        {
            foreach (var consolidador in _listaDeConsolidadoresAmex)
            {
                // Deleting by Row removes only rows whose listed columns all equal these values,
                // so a consolidator row edited after Up would not match and would stay.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma,
                });
            }

            foreach (var listaConsolidadore in _listaDeConsolidadoresComOperadorasAmex)
            {
                foreach (var consolidador in listaConsolidadore.Value)
                {
                    // Matches on consolidator code, operator code and name together; for the
                    // single entry this deletes the row with consolidator 006 and operator 006.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = listaConsolidadore.Key,
                        Codigo = consolidador.Key,
                        Nome = consolidador.Value
                    });
                }
            }
        }
    }
}
