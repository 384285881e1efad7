/*
 * Registers the card consolidator "009" and its one operator in two lookup tables, and can remove
 * them again. Up inserts the consolidator rows first, each with the same fixed type, layout,
 * communication and authentication values. It then inserts the operator rows from the nested
 * dictionary, whose outer key ties each operator to its consolidator. Down removes rows by
 * matching every column Up inserted, so both methods read the same fields and must stay in step
 * with them.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The runner sorts migrations by this number and records it after a successful run, so the
    /// value must stay unique and unchanged.
    /// </summary>
    [Migration(20180518134501, "Cadastro do Novo Consolidador [009 - Safrapay] de Cartao de Credito")]
    public class _20180518134501_Cadastrar_Consolidador_e_Operadoras_da_Safrapay : Migration
    {
        public override void Up()
        {
            // With one dictionary entry, one consolidator row is inserted: Codigo "009", Nome
            // "Safrapay", Tipo 1, TemLayout 1, TipoDeComunicacao 0, TipoDeAutenticacao 0.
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

            // The operator loop comes after the consolidator loop; for the single inner entry it
            // writes ConsolidadorCodigo "009", Codigo "009", Nome "Safrapay".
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
                // Every column in the anonymous object becomes part of the delete condition, so a
                // row edited after Up will not match.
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
                    // The operator is found by consolidator code, code and name at once; a changed
                    // name leaves the row in the table.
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
        /// Both names come from the shared prefix helper when the instance is created, so Up and
        /// Down address the same tables.
        /// </summary>
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) is 1, the integer written to TemLayout.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);

        /// <summary>
        /// Chave : Número de identificação do consolidador
        /// Valor : Nome do Consolidador
        /// </summary>
        /// <remarks>
        /// Caso a chave seja um Número numérico, utilizar 2 caracteres no mínimo.Ex:.01
        /// </remarks>
        private readonly Dictionary<string, string> _listaDeConsolidadoresAmex = new Dictionary<string, string>
        {
            {"009", "Safrapay"}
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
                    "009", new Dictionary<string, string>
                    {
                        {"009","Safrapay"}
                    }
                }
            };

        #endregion
    }
}
