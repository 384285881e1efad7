/*
 * Registers consolidator 025, Stripe, as a card consolidator and also as its only operator. Up
 * inserts one row into the consolidator table and then one row per operator into the operator
 * table. Down deletes rows built from the same fields and dictionaries, so it matches exactly the
 * values Up wrote. Each dictionary holds a single entry, so every loop body runs once.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240111144029, "Cadastro do Novo Consolidador [025 - Stripe] de Cartao de Credito")]
    public class _20240111144029_Cadastrar_Consolidador_e_Operadoras_da_Stripe : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = 
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = 
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        
        /// <summary>
        /// These integer codes are stored in the consolidator row. Down matches on them too, so
        /// changing one after Up has run would leave Down's delete matching no row.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoJson = 2;
        private readonly int _tipoDeAutenticacaoChaveDeAutorizacao = 2;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) evaluates to 1, so TemLayout is stored as 1.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);
        private readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>
        {
            { "025", "Stripe" },
        };
        /// <summary>
        /// The outer key is the consolidator code that goes into ConsolidadorCodigo. Each inner
        /// dictionary maps operator code to operator name, which gives one operator, 025 named
        /// Stripe, under consolidator 025.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
        {
            {
                "025", new Dictionary<string, string>()
                {
                     { "025", "Stripe" },
                }
            },
        };

        public override void Up()
        {
            foreach (var consolidador in _listaDeConsolidadores)
            {
                Insert
                    .IntoTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoJson,
                            TipoDeAutenticacao = _tipoDeAutenticacaoChaveDeAutorizacao
                        }
                    );
            }

            // This loop runs after the consolidator insert, so the consolidator whose code is
            // written to ConsolidadorCodigo already exists when its operator row is added.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    Insert
                        .IntoTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row(
                            new
                            {
                                ConsolidadorCodigo = consolidador.Key,
                                Codigo = operadora.Key,
                                Nome = operadora.Value,
                            }
                        );
                }
            }
        }

        public override void Down()
        {
            foreach (var consolidador in _listaDeConsolidadores)
            {
                // Delete.Row removes only rows whose listed columns all equal these values, so a
                // consolidator row edited after Up is not deleted.
                Delete 
                    .FromTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoJson,
                            TipoDeAutenticacao = _tipoDeAutenticacaoChaveDeAutorizacao
                        }
                    );
            }

            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    Delete
                        .FromTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row(
                            new
                            {
                                ConsolidadorCodigo = consolidador.Key,
                                Codigo = operadora.Key,
                                Nome = operadora.Value,
                            }
                        );
                }
            }
        }
    }
}
