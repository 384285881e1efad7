/*
 * Registers one card consolidator, code 020, and its single operator in the ConsolidadorDeCartao
 * and OperadorasDeCartao tables, and Down deletes the same rows. The two dictionaries are the only
 * data source: Up walks the consolidator map to insert one row per entry, then walks the nested
 * map so each operator row carries its owning consolidator's key. Down repeats the same loops in
 * the same order, matching rows on the listed columns.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220117083222, "Cadastro do Novo Consolidador [020 - Belluno] de Cartao de Credito")]
    public class _20220117083222_Cadastrar_Consolidador_e_Operadoras_da_Belluno : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        /// <summary>
        /// Fixed integer codes written unchanged into each consolidator row and reused by Down to
        /// match that same row.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is stored as the integer 1 rather than as a
        /// boolean.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);
        /// <summary>
        /// Consolidator code mapped to its name; each entry becomes one consolidator row.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>
        {
            {"020", "Belluno" },
        };

        /// <summary>
        /// The outer key is the consolidator code and becomes ConsolidadorCodigo; the inner map
        /// gives operator code and name, so one consolidator can own several operators.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
        {
            {
                "020",
                new Dictionary<string, string>
                {
                    { "020", "Belluno" },
                }
            },
        };

        public override void Up()
        {
            foreach (var consolidador in _listaDeConsolidadores)
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao)
                        .Row(new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                            TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma,
                        });

            // Runs after the consolidator inserts, so operator rows are written after the
            // consolidator they reference; with the current data this adds one row with
            // ConsolidadorCodigo 020 and Codigo 020.
            foreach (var listaConsolidadorComOperadora in _listaDeConsolidadoresComOperadoras)
                foreach (var operadora in listaConsolidadorComOperadora.Value)
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao)
                            .Row(new
                            {
                                ConsolidadorCodigo = listaConsolidadorComOperadora.Key,
                                Codigo = operadora.Key,
                                Nome = operadora.Value,
                            });
        }


        public override void Down()
        {
            // The delete matches on all six values of the inserted row, so a row whose values were
            // changed after Up is not removed.
            foreach (var consolidador in _listaDeConsolidadores)
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao)
                        .Row(new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                            TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma,
                        });


            foreach (var listaConsolidadorComOperadora in _listaDeConsolidadoresComOperadoras)
                foreach (var operadora in listaConsolidadorComOperadora.Value)
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao)
                            .Row(new
                            {
                                ConsolidadorCodigo = listaConsolidadorComOperadora.Key,
                                Codigo = operadora.Key,
                                Nome = operadora.Value,
                            });
        }

    }

    

}
