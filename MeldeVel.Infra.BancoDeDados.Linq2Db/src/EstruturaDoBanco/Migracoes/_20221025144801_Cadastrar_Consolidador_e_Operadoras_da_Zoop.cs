/*
 * Seeds one card consolidator with code 021 and one card operator linked to it, and removes them
 * again on rollback. Up first walks the consolidator dictionary and inserts one
 * ConsolidadorDeCartao row per entry. It then walks the nested dictionary and inserts one
 * OperadorasDeCartao row per inner pair, tagged with the outer key. Down repeats both walks in the
 * same order and matches rows on exactly the values Up inserted, so the two methods must be
 * changed together.
 */
using System.Collections.Generic;
using FluentMigrator;
using System;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221025144801L, "Cadastro do Novo Consolidador [021 - Zoop] de Cartao de Credito")]
    public class _20221025144801_Cadastrar_Consolidador_e_Operadoras_da_Zoop : Migration
    {
        /// <summary>
        /// Both table names go through PrefixoDeTabela, so inserts and deletes target the same
        /// prefixed tables.
        /// </summary>
        private readonly string _nomeDaTabelaOperadoraDeCartao = PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela("ConsolidadorDeCartao");
        
        /// <summary>
        /// Fixed codes written to every consolidator row by Up, and used again as match values by
        /// Down.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is written as the integer 1.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);
        
        /// <summary>
        /// One entry per consolidator row: the key goes to Codigo and the value to Nome. It
        /// currently holds a single entry, code 021.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>
        {
            {"021", "Zoop"}
        };
        
        /// <summary>
        /// Outer key is the consolidator code written to ConsolidadorCodigo, inner pairs are
        /// operator code and description.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
        {
            { 
                "021", new Dictionary<string, string>
                { 
                    { "021" , "Zoop"}
                } 
               }            
            
        };
        
        public override void Down()
        {
            foreach (var consolidador in _listaDeConsolidadores)
            {
                // FluentMigrator deletes only the rows that match every listed column value. A row
                // whose Nome, Tipo or any other of these fields changed after Up ran is left in
                // place.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                            TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma,
                        });
            }

            // Operator rows are matched on ConsolidadorCodigo, Codigo and Nome. For the current
            // data that means ConsolidadorCodigo 021 and Codigo 021.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row(
                            new
                            {
                                ConsolidadorCodigo = consolidador.Key,
                                Codigo = operadora.Key,
                                Nome = operadora.Value,
                            });
                }
            }
        }

        public override void Up()
        {
            // Consolidator rows are inserted before the operator rows that carry their code in
            // ConsolidadorCodigo.
            foreach (var consolidador in _listaDeConsolidadores)
            {
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                            TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma,
                        });
                
            }

            // The outer key becomes ConsolidadorCodigo on every operator row under it. With the
            // current data this inserts exactly one row, with ConsolidadorCodigo and Codigo both
            // 021.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row(
                            new
                            {
                                ConsolidadorCodigo = consolidador.Key,
                                Codigo = operadora.Key,
                                Nome = operadora.Value,
                            });
                }
            }

        }
    }
}
