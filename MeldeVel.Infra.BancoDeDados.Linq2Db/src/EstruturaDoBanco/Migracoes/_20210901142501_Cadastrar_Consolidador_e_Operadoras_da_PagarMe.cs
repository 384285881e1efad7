/*
 * Registers a card consolidator with code 016 and name Pagar Me in ConsolidadorDeCartao, then one
 * operator under it in OperadorasDeCartao. Up inserts the consolidators before the operators, and
 * each operator row carries its consolidator's code in ConsolidadorCodigo. Down deletes the same
 * rows, matching on every column it lists.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(
      version: 20210901142501,
      description: "Cadastro do Novo Consolidador [014 - Sorocred] de Cartao de Credito")]
    public class _20210901142501_Cadastrar_Consolidador_e_Operadoras_da_PagarMe : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela("ConsolidadorDeCartao");
        /// <summary>
        /// Fixed codes for the consolidator row: communication type 2, authentication type 2 and,
        /// below, consolidator type 1.
        /// </summary>
        private readonly int _tipoDeComunicacaWebServiceRest = 2;
        private readonly int _tipoDeAutenticacaoChaveAutorizacao = 2;
        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is stored as the integer 1.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        private readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>()
        {
            { "016", "Pagar Me" }
        };

        /// <summary>
        /// Maps a consolidator code to its operators, each given as code and name. Here
        /// consolidator 016 has a single operator, also coded 016. The outer key must match a code
        /// in _listaDeConsolidadores for the operator to point at an inserted consolidator.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>()
        {
            {"016" , new Dictionary<string, string> {{ "016", "Pagar Me" }}}
        };

        public override void Up()
        {
            foreach (var consolidador in _listaDeConsolidadores)
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaWebServiceRest,
                    TipoDeAutenticacao = _tipoDeAutenticacaoChaveAutorizacao
                });

            // One insert runs per operator per consolidator, so the current data yields exactly
            // one OperadorasDeCartao row.
            foreach(var consolidador in _listaDeConsolidadoresComOperadoras)
                foreach (var operadora in consolidador.Value)
                {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value});
                }
        }

        public override void Down()
        {
            // The delete filters on all six columns. If any of them, such as Nome, was changed
            // after Up, no consolidator row matches and none is removed.
            foreach (var consolidador in _listaDeConsolidadores)
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaWebServiceRest,
                    TipoDeAutenticacao = _tipoDeAutenticacaoChaveAutorizacao
                });
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
                foreach (var operadora in consolidador.Value)
                {
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
        }
    }
}
