/*
 * Registers one new card consolidator and its operator in two lookup tables, and can remove them
 * again. Up walks the first dictionary to insert each consolidator row with fixed type, layout,
 * communication and authentication values. It then walks the nested dictionary to insert the
 * operator rows, each pointing at its consolidator by code. Down walks the same two dictionaries
 * and deletes rows matching every value Up wrote, so both methods depend on the fields below
 * staying identical.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The runner orders migrations by this version number and records it once applied, so changing
    /// the number makes the runner treat the class as not yet run.
    /// </summary>
    [Migration(20180403094101, "Cadastro do Novo Consolidador [007 - GetNet] de Cartao de Credito")]
    public class _20180403094101_Cadastrar_Consolidador_e_Operadoras_da_GetNet : Migration
    {
        public override void Up()
        {
            // With the single entry "007" and "GetNet" this inserts one row: Codigo "007", Nome
            // "GetNet", Tipo 1, TemLayout 1, TipoDeComunicacao 0, TipoDeAutenticacao 0; the string
            // key keeps its leading zeros.
            foreach (var param in _listaDeConsolidadoresAmex)
            {
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = param.Key,
                    Nome = param.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                });
            }

            // Consolidators go in before operators, and each operator row carries its outer key as
            // ConsolidadorCodigo; here that yields one row with ConsolidadorCodigo "007", Codigo
            // "007", Nome "GetNet".
            foreach (KeyValuePair<string, Dictionary<string, string>> consolidadoresComOperadoras in _listaDeConsolidadoresComOperadorasAmex)
            {
                foreach (var operadorasPorConsolidador in consolidadoresComOperadoras.Value)
                {
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = consolidadoresComOperadoras.Key,
                        Codigo = operadorasPorConsolidador.Key,
                        Nome = operadorasPorConsolidador.Value
                    });
                }
            }
        }

        public override void Down()
        {
            foreach (var param in _listaDeConsolidadoresAmex)
            {
                // Row builds a match on all six columns, so a consolidator whose name or flags
                // were edited after Up no longer matches and is left in place.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = param.Key,
                    Nome = param.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                });
            }

            foreach (KeyValuePair<string, Dictionary<string, string>> consolidadoresComOperadoras in _listaDeConsolidadoresComOperadorasAmex)
            {
                foreach (var operadorasPorConsolidador in consolidadoresComOperadoras.Value)
                {
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = consolidadoresComOperadoras.Key,
                        Codigo = operadorasPorConsolidador.Key,
                        Nome = operadorasPorConsolidador.Value
                    });
                }
            }
        }


        #region[Atributos]
        /// <summary>
        /// Both table names are built once per instance through the shared prefix helper, so Up and
        /// Down target the same names.
        /// </summary>
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) yields 1, so the layout flag is written as an integer like the
        /// type fields above.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);

        /// <summary>
        /// Chave : Número de identificação do consolidador
        /// Valor : Nome do Consolidador
        /// </summary>
        /// <remarks>
        /// Caso a chave seja um Número numérico, utilizar 2 caracteres no mínimo. Ex:. 01
        /// </remarks>
        private readonly Dictionary<string, string> _listaDeConsolidadoresAmex = new Dictionary<string, string>
        {
            {"007", "GetNet"}
        };

        /// <summary>
        /// Chave : Número de identificação do Consolidador
        /// Valor : Lista de operadoras
        /// </summary>
        /// <remarks>
        /// Caso o consolidador for Rede(01), Ralnodex(03) ou Amex(13), o numero de identificação da operadora sempre será o numero do consolidador
        /// </remarks>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasAmex
            = new Dictionary<string, Dictionary<string, string>>
            {
                {
                    "007", new Dictionary<string, string>
                    {
                        {"007","GetNet"}
                    }
                }
            };

        #endregion
    }
}
