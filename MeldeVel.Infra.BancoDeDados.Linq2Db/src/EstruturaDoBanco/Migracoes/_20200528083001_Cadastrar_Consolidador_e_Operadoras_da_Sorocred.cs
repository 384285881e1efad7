/*
 * Registers a new card consolidator in ConsolidadorDeCartao together with its operator in
 * OperadorasDeCartao, and removes both on rollback. Up inserts the consolidator rows before the
 * operator rows that refer to them by ConsolidadorCodigo. The integer fields fix Tipo, TemLayout,
 * TipoDeComunicacao and TipoDeAutenticacao for every consolidator inserted here. Down reuses those
 * same values as match criteria, so the rows must still hold them when rollback runs.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200528083001, "Cadastro do Novo Consolidador [014 - Sorocred] de Cartao de Credito")]
    public class _20200528083001_Cadastrar_Consolidador_e_Operadoras_da_Sorocred : Migration
    {
        readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        /// <summary>
        /// Zero is written to TipoDeComunicacao here, and the next field writes zero to
        /// TipoDeAutenticacao as well.
        /// </summary>
        readonly int _tipoDeComunicacaArquivoTexto = 0;
        readonly int _tipoDeAutenticacaoNenhuma = 0;

        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is stored as the integer 1.
        /// </summary>
        readonly int _temLayoutProprio = Convert.ToInt32(true);
        readonly int _tipoDeConsolidadorAdquirente = 1;

        /// <summary>
        /// The key is the consolidator code and the value its name. Each entry becomes one
        /// ConsolidadorDeCartao row.
        /// </summary>
        readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>
        {
            //código do Consolidador - Descricao

            //014 - Sorocred
            {"014", "Sorocred"}
        };
        /// <summary>
        /// Each outer key should match a code in _listaDeConsolidadores, because the operator rows
        /// point at that consolidator. Here the consolidator and its only operator both use code
        /// "014".
        /// </summary>
        readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
        {
            //Código do Consolidador Software - Adquirente  - Sorocred

            //014 - Sorocred - Sorocred
            {
                "014", new Dictionary<string, string>
                {
                    { "014", "Sorocred"}
                }
            }
        };

        public override void Up()
        {
            // Consolidators are inserted first so their codes exist before the operator rows below
            // reference them.
            foreach (var consolidador in _listaDeConsolidadores)
            {
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(new { Codigo = consolidador.Key, Nome = consolidador.Value, Tipo = _tipoDeConsolidadorAdquirente, TemLayout = _temLayoutProprio, TipoDeComunicacao = _tipoDeComunicacaArquivoTexto, TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma });
            }

            // Each operator row takes ConsolidadorCodigo from the outer key, Codigo from the inner
            // key and Nome from the inner value.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }

        public override void Down()
        {
            // Each delete matches on every column Up wrote. A consolidator row whose Nome or type
            // columns were edited after Up is therefore left in place.
            foreach (var consolidador in _listaDeConsolidadores)
            {
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new { Codigo = consolidador.Key, Nome = consolidador.Value, Tipo = _tipoDeConsolidadorAdquirente, TemLayout = _temLayoutProprio, TipoDeComunicacao = _tipoDeComunicacaArquivoTexto, TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma });
            }

            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }
    }
}
