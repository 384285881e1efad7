/*
 * Reconfigures card consolidator "011" (SoftwareExpress) and replaces the card operators linked to
 * it. Up sets the consolidator row to the Van type, deletes the operator row that carried the
 * consolidator's own code and name, then inserts ValeCard and ValeShop under it. Down sets the
 * type back to Adquirente, deletes those two operators and reinserts the old one. Up and Down
 * share all their data through the readonly fields, so each direction undoes the other as long as
 * the rows still hold the values written here.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190530134201, "Atualização do Cadastro do Consolidador [011 - SoftwareExpress] de Cartao de Credito")]
    public class _20190530134201_Atualizacao_Consolidador_SoftwareExpress : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela("ConsolidadorDeCartao");
        /// <summary>
        /// These numeric codes are written into the consolidator row. Up and Down differ only in
        /// Tipo: 2 for Van versus 1 for Adquirente.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorVan = 2;
        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is stored as 1 in both directions.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);
        private readonly int _tipoDeConsolidadorAdquirente = 1;

        /// <summary>
        /// Maps consolidator code to Nome and supplies both the Codigo filter and the Nome value
        /// for the update.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadoresAmex = new Dictionary<string, string>()
        {
            { "011", "SoftwareExpress" }
        };

        /// <summary>
        /// Operators are keyed first by consolidator code, then by operator code to Nome. This is
        /// the set that Up removes and Down restores.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasAntiga = new Dictionary<string, Dictionary<string, string>>()
        {
            {
                "011", new Dictionary<string, string>()
                {
                    { "011","SoftwareExpress"}
                }
            }
        };

        /// <summary>
        /// Same shape as the old list. This is the set that Up inserts and Down removes, here codes
        /// "001" and "002" under consolidator "011".
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasNovas = new Dictionary<string, Dictionary<string, string>>()
        {
            {
                "011", new Dictionary<string, string>()
                {                 
                    { "001", "ValeCard" },
                    { "002","ValeShop" }
                }
            }
        };

        public override void Up()
        {
            foreach (KeyValuePair<string, string> consolidador in _listaDeConsolidadoresAmex)
            {
                // Sets Nome and all four settings together, keyed only by Codigo, so a
                // consolidator code absent from the table changes nothing.
                Update.Table(_nomeDaTabelaConsolidadorDeCartao).Set(new
                {
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorVan,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                }).Where(new
                {
                    Codigo = consolidador.Key
                });
            }

            foreach (KeyValuePair<string, Dictionary<string, string>> consolidadorOperadora in _listaDeConsolidadoresComOperadorasAntiga)
            {
                foreach (KeyValuePair<string, string> operadora in consolidadorOperadora.Value)
                {
                    // Delete.Row matches on ConsolidadorCodigo, Codigo and Nome together, so an
                    // old operator whose name was later changed is not removed.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao)
                    .Row(new
                    {
                        ConsolidadorCodigo = consolidadorOperadora.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }

            foreach (KeyValuePair<string, Dictionary<string, string>> consolidadorOperadora in _listaDeConsolidadoresComOperadorasNovas)
            {
                foreach (KeyValuePair<string, string> operadora in consolidadorOperadora.Value)
                {
                    // New operators are inserted only after the old one is deleted. Down runs the
                    // same two steps in reverse order, deleting the new rows before reinserting
                    // the old.
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao)
                    .Row(new
                    {
                        ConsolidadorCodigo = consolidadorOperadora.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }
        }

        public override void Down()
        {
            foreach (KeyValuePair<string, string> consolidador in _listaDeConsolidadoresAmex)
            {
                // Mirrors the Up update except that Tipo goes back to 1.
                Update.Table(_nomeDaTabelaConsolidadorDeCartao).Set(new
                {
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                }).Where(new
                {
                    Codigo = consolidador.Key
                });
            }

            foreach (KeyValuePair<string, Dictionary<string, string>> consolidadorOperadora in _listaDeConsolidadoresComOperadorasNovas)
            {
                foreach (KeyValuePair<string, string> operadora in consolidadorOperadora.Value)
                {
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao)
                    .Row(new
                    {
                        ConsolidadorCodigo = consolidadorOperadora.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }

            foreach (KeyValuePair<string, Dictionary<string, string>> consolidadorOperadora in _listaDeConsolidadoresComOperadorasAntiga)
            {
                foreach (KeyValuePair<string, string> operadora in consolidadorOperadora.Value)
                {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao)
                    .Row(new
                    {
                        ConsolidadorCodigo = consolidadorOperadora.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }
        }
    }
}
