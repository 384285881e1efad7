/*
 * Writes one consolidator row and one operator row for code "022" when the migration is applied,
 * and deletes them when it is rolled back. Up and Down read the same two dictionaries and the same
 * integer fields, so each delete matches on the values its insert wrote. The consolidator and
 * operator inserts run in that order, while Down deletes the consolidator before the operator.
 * Both table names come from PrefixoDeTabela.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Registers consolidator "022" with SOAP web service communication and authorization key
    /// authentication.
    /// </summary>
    [Migration(20221103165101L, "Cadastra o novo consolidador / Operadora PagSeguro WebService")]
    public class _20221103165101_Cadastra_Consolidador_e_operadora_PagSeguro : Migration 
    {
        /// <summary>
        /// Both table names pass through PrefixoDeTabela once at construction, so Up and Down
        /// target the same tables.
        /// </summary>
        private readonly string _nomeDaTabelaOperadoraDeCartao = PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela("ConsolidadorDeCartao");
        
        /// <summary>
        /// Integer codes stored as is; they differ from the text file, no authentication pair used
        /// for "021".
        /// </summary>
        private readonly int _tipoDeComunicacaoWebServiceSoap = 1;
        private readonly int _tipoDeAutenticacaoChaveDeAutorizacao = 2;
        /// <summary>
        /// Tipo 1 is the same acquirer code the "021" migration writes, so both consolidators share
        /// one type.
        /// </summary>
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// True converted to 1 for the integer flag column.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);
        
        /// <summary>
        /// A single entry, so each loop over it queues one statement; its key "022" is also the
        /// outer key of the operator dictionary, which ties the operator row to this consolidator.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadoresPagSeguro = new Dictionary<string, string>
        {
            {"022", "PagSeguro - API"}
        };
        
        /// <summary>
        /// Outer key becomes ConsolidadorCodigo, inner pairs are operator code and description.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasPagSeguro = new Dictionary<string, Dictionary<string, string>>
        {
            { 
                "022", new Dictionary<string, string>
                { 
                    { "022" , "PagSeguro - API"}
                } 
            }            
            
        };
        
        /// <summary>
        /// The delete filters on every listed value, so it removes only rows that are still as
        /// inserted.
        /// </summary>
        public override void Down()
        {
            // Runs before the operator deletes, so Down does not undo Up in reverse order.
            foreach (var consolidador in _listaDeConsolidadoresPagSeguro)
            {
                // The anonymous object's property names serve as column names, and they must match
                // those used by the Insert in Up for the delete to find the row.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaoWebServiceSoap,
                            TipoDeAutenticacao = _tipoDeAutenticacaoChaveDeAutorizacao,
                        });
            }

            // The outer key gives ConsolidadorCodigo for every operator in its inner dictionary;
            // with one inner pair, one delete is queued.
            foreach (var consolidador in _listaDeConsolidadoresComOperadorasPagSeguro)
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

        /// <summary>
        /// Consolidator first, then operators that carry its code.
        /// </summary>
        public override void Up()
        {
            // For the single entry this writes Codigo "022", Nome "PagSeguro - API", Tipo 1,
            // TemLayout 1, TipoDeComunicacao 1 and TipoDeAutenticacao 2.
            foreach (var consolidador in _listaDeConsolidadoresPagSeguro)
            {
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaoWebServiceSoap,
                            TipoDeAutenticacao = _tipoDeAutenticacaoChaveDeAutorizacao,
                        });
                
            }

            // Produces one row, ConsolidadorCodigo "022", Codigo "022", Nome "PagSeguro - API", so
            // the operator carries the same code and name as its consolidator.
            foreach (var consolidador in _listaDeConsolidadoresComOperadorasPagSeguro)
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
