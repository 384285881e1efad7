/*
 * Seeds the card tables with one consolidator, code "011" named SoftwareExpress, and one operator
 * with the same code and name under it. Up inserts every consolidator from
 * _listaDeConsolidadoresAmex with fixed type, layout, communication and authentication values,
 * then every operator from the nested dictionary. Down walks the same dictionaries in the same
 * order and deletes rows whose columns match all the values it lists.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190117163801, "Cadastro do Novo Consolidador [011 - SoftwareExpress] de Cartao de Credito")]
    public class _20190117163801_Cadastrar_Consolidador_e_Operadoras_da_SoftwareExpress : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        /// <summary>
        /// Up and Down both read these fields, so Down only matches rows whose columns still hold
        /// the values Up wrote.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) is 1, so TemLayout is stored as 1.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);

        /// <summary>
        /// Keyed by consolidator code; each entry becomes one row in the consolidator table, with
        /// the key as Codigo and the value as Nome.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadoresAmex = new Dictionary<string, string>
        {
            ["011"] = "SoftwareExpress",
        };

        /// <summary>
        /// The outer key is the consolidator code and the inner dictionary maps operator codes to
        /// names. Each outer key must exist in _listaDeConsolidadoresAmex so that the operator's
        /// ConsolidadorCodigo points to an inserted consolidator.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasAmex = new Dictionary<string, Dictionary<string, string>>
        {
            ["011"] = new Dictionary<string, string>
            {
                ["011"] = "SoftwareExpress",
            }
        };

        public override void Up()
        {
            foreach (var consolidador in _listaDeConsolidadoresAmex)
            {
                // The anonymous object's property names are taken as column names, so each
                // property must name an existing column of the consolidator table.
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(new {
                    Codigo = consolidador.Key ,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                });
            }

            // Operators are inserted after their consolidator, so ConsolidadorCodigo always names
            // a row that already exists.
            foreach(var consolidador in _listaDeConsolidadoresComOperadorasAmex)
            {
                foreach(var operadora in consolidador.Value)
                {
                    // ConsolidadorCodigo comes from the outer key and Codigo from the inner key;
                    // with the data above, both are "011".
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = consolidador.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }
        }

        public override void Down()
        {
            foreach (var consolidador in _listaDeConsolidadoresAmex)
            {
                // Delete.Row filters on every property given, so a consolidator whose Nome or
                // flags were edited after Up is not removed.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                });
            }

            foreach (var consolidador in _listaDeConsolidadoresComOperadorasAmex)
            {
                foreach (var operadora in consolidador.Value)
                {
                    // Operators are matched on consolidator code, operator code and name together,
                    // the same three values the insert wrote.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = consolidador.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }
        }
    }
}
