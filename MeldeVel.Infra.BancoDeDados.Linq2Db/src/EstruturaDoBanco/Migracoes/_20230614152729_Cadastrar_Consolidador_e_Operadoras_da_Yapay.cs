/*
 * Adds card consolidator 023 and its operators to the card tables as seed data, and removes those
 * same rows on rollback. Up walks the flat consolidator map to insert one consolidator row per
 * entry, then walks the nested map to insert one operator row per inner entry, tagged with the
 * outer key. Down builds the same row shapes and deletes them. Delete.Row matches on every column
 * listed, so a row edited after insertion would not be removed.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Registers consolidator 023 and its single card operator. Up inserts the consolidator rows
    /// before the operator rows, and each operator row carries its consolidator's code in
    /// ConsolidadorCodigo.
    /// </summary>
    [Migration(20230614152729, "Cadastro do Novo Consolidador [023 - Yapay] de Cartao de Credito")]
    public class _20230614152729_Cadastrar_Consolidador_e_Operadoras_da_Yapay : Migration
    {
        /// <summary>
        /// Both table names come from PrefixoDeTabela, and Up and Down share these fields, so both
        /// always target the same prefixed tables.
        /// </summary>
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        private readonly int _tipoDeComunicacaArquivoJson = 2;
        private readonly int _tipoDeAutenticacaoChaveDeAutorizacao = 2;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Stored as an integer flag: Convert.ToInt32(true) yields 1.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);

        private readonly Dictionary<string, string> _listaDeConsolidadores = new()
        {
            { "023", "Yapay" }
        }; 

        /// <summary>
        /// The outer key is the consolidator code written to ConsolidadorCodigo, and each inner
        /// pair becomes one operator row with Codigo and Nome. Here that gives one row, 023/Yapay,
        /// under consolidator 023. Adding an operator means adding an inner pair under an outer key
        /// that also appears in _listaDeConsolidadores.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new()
        {
            { "023", new() //Yapay
              {
                { "023", "Yapay" }
            } }
        };

        public override void Up()
        {
            foreach (var item in _listaDeConsolidadores)
            {
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao)
                      .Row(new
                      {
                          Codigo = item.Key,
                          Nome = item.Value,
                          Tipo = _tipoDeConsolidadorAdquirente,
                          TemLayout = _temLayoutProprio,
                          TipoDeComunicacao = _tipoDeComunicacaArquivoJson,
                          TipoDeAutenticacao = _tipoDeAutenticacaoChaveDeAutorizacao,
                      })
                      ;
            }

            // Runs after the consolidator inserts, so each operator row's ConsolidadorCodigo
            // already has a matching consolidator row.
            foreach (var consolidadorComOperadora in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidadorComOperadora.Value)
                {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao)
                          .Row(new
                          {
                              ConsolidadorCodigo = consolidadorComOperadora.Key,
                              Codigo = operadora.Key,
                              Nome = operadora.Value,
                          })
                          ;
                }
            }
        }

        public override void Down()
        {
            foreach (var item in _listaDeConsolidadores)
            {
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao)
                      .Row(new
                      {
                          Codigo = item.Key,
                          Nome = item.Value,
                          Tipo = _tipoDeConsolidadorAdquirente,
                          TemLayout = _temLayoutProprio,
                          TipoDeComunicacao = _tipoDeComunicacaArquivoJson,
                          TipoDeAutenticacao = _tipoDeAutenticacaoChaveDeAutorizacao,
                      })
                      ;
            }

            foreach (var consolidadorComOperadora in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidadorComOperadora.Value)
                {
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao)
                          .Row(new
                          {
                              ConsolidadorCodigo = consolidadorComOperadora.Key,
                              Codigo = operadora.Key,
                              Nome = operadora.Value,
                          })
                          ;
                }
            }
        }
    }
}
