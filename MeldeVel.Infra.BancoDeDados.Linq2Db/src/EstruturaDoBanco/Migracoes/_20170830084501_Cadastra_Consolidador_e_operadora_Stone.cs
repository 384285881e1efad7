/*
 * Seeds one card consolidator with code "004" and one card operator under it, and removes both in
 * Down. Up inserts the consolidator before the operator, so the operator's ConsolidadorCodigo
 * refers to a row that already exists. The consolidator row carries fixed codes for type, own
 * layout, SOAP web service and authorization-key authentication. Down issues deletes that match
 * every column value Up inserted.
 */
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170830084501, "Cadastra o novo consolidador / Operadora Stone")]
    public class _20170830084501_Cadastra_Consolidador_e_operadora_Stone
        : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        /// <summary>
        /// These match the lookup rows seeded earlier: communication code 1 is "Web Service - SOAP"
        /// and authentication code 2 is "Chave de Autorização".
        /// </summary>
        private readonly int _tipoDeComunicacaoWebServiceSoap = 1;
        private readonly int _tipoDeAutenticacaoChaveDeAutorizacao = 2;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) gives 1, so TemLayout is written as an integer, not as a boolean
        /// literal.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);
        
        /// <summary>
        /// Maps consolidator code to display name; each entry produces one consolidator row.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadoresStone = new Dictionary<string, string>
        {
            {"004", "Stone"}
        };

        /// <summary>
        /// Maps a consolidator code to its card operators; an operator row refers to its
        /// consolidator through ConsolidadorCodigo.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasStone = new Dictionary<string, Dictionary<string, string>>
        {
            {
                "004"
                , new Dictionary<string, string>
                {
                    {"004", "Stone"}
                }
            },
        };

        public override void Up()
        {
            foreach (var par in _listaDeConsolidadoresStone)
            {
                // The anonymous type's property names become column names, so each one must match
                // a column of ConsolidadorDeCartao.
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = par.Key 
                    ,Nome = par.Value
                    ,Tipo = _tipoDeConsolidadorAdquirente
                    ,TemLayout = _temLayoutProprio
                    ,TipoDeComunicacao= _tipoDeComunicacaoWebServiceSoap
                    ,TipoDeAutenticacao= _tipoDeAutenticacaoChaveDeAutorizacao
                });
            }

            foreach (var paiOperadora in _listaDeConsolidadoresComOperadorasStone)
            {
                foreach (var operadoraPar in paiOperadora.Value)
                {
                    // The outer key "004" goes to ConsolidadorCodigo and the inner key "004" goes
                    // to Codigo, which gives exactly one operator row.
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = paiOperadora.Key
                        ,Codigo = operadoraPar.Key
                        ,Nome = operadoraPar.Value
                    });
                }                
            }
        }

        public override void Down()
        {
            foreach (var par in _listaDeConsolidadoresStone)
            {
                // Delete.Row builds its WHERE clause from every listed value. A row edited after
                // seeding, for example with a changed Nome, no longer matches and is kept.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = par.Key
                    ,Nome = par.Value
                    ,Tipo = _tipoDeConsolidadorAdquirente
                    ,TemLayout = _temLayoutProprio
                    ,TipoDeComunicacao= _tipoDeComunicacaoWebServiceSoap
                    ,TipoDeAutenticacao= _tipoDeAutenticacaoChaveDeAutorizacao
                });
            }

            foreach (var paiOperadora in _listaDeConsolidadoresComOperadorasStone)
            {
                foreach (var operadoraPar in paiOperadora.Value)
                {
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = paiOperadora.Key
                        ,Codigo = operadoraPar.Key
                        ,Nome = operadoraPar.Value
                    });
                }                
            }
        }
    }
}
