/*
 * Registers consolidator 017, Wynk Pay, in ConsolidadorDeCartao and one operator under it in
 * OperadorasDeCartao. It follows the same pattern as the 016 registration, but uses communication
 * type 0 and authentication type 0 instead of 2 and 2. Up inserts the consolidator before its
 * operators, and Down removes rows by matching every column it lists.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(
      version: 20210920160155,
      description: "Cadastro do Novo Consolidador [017 - WynkPay] de Cartao de Credito")]
    public class _20210920160155_Cadastrar_Consolidador_e_Operadoras_da_WynkPay : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela("ConsolidadorDeCartao");
        /// <summary>
        /// Integer codes stored as they are: 0 for both communication and authentication type,
        /// while the consolidator type is 1.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorAdquirente= 1;
        /// <summary>
        /// Convert.ToInt32(true) is 1, which is the value written to TemLayout.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);
        private readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>()
        {
            {"017", "Wynk Pay"}
        };

        /// <summary>
        /// The outer key is the consolidator code copied into ConsolidadorCodigo, and the inner
        /// entries are operator code and name. Consolidator 017 has one operator, also coded 017.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>()
        {
             {"017" , new Dictionary<string, string>{{ "017", "Wynk Pay" }}},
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
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                });

            // Runs after the consolidator insert, so the code in ConsolidadorCodigo already exists
            // when the operator row is added.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
                foreach (var operadora in consolidador.Value)
                {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
        } 
        public override void Down()
        {
            // All six values must still match for the row to be deleted. A consolidator whose Tipo
            // or Nome was edited after Up stays in the table.
            foreach (var consolidador in _listaDeConsolidadores)
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                });
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
                foreach (var operadora in consolidador.Value)
                {
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
        }
    }
}
