/*
 * Registers consolidator 026, Sipag, as a card consolidator together with one operator that has
 * the same code and name. Up writes the consolidator row first and then the operator rows. Down
 * deletes rows built from the same fields and dictionaries, so it matches what Up inserted. Each
 * dictionary holds a single entry, so every loop body runs once.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240311104800, "Cadastro do Novo Consolidador [026 - Sipag] de Cartao de Credito")]
    public class _20240311104800_Cadastrar_Consolidador_e_Operadoras_da_Sipag : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = 
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        private readonly string _nomeDaTabelaConsolidadorDeCartao = 
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        
        /// <summary>
        /// Both of these codes are zero here. Down matches on them as well, so they must stay equal
        /// to what Up wrote, or the delete finds no row.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        private readonly int _tipoDeConsolidadorAdquirente = 1;
        /// <summary>
        /// Convert.ToInt32(true) evaluates to 1, the value TemLayout receives.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);

        private readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>
        {
            { "026", "Sipag" },
        };
        /// <summary>
        /// The outer key is the consolidator code placed in ConsolidadorCodigo. The inner entries
        /// map operator code to name, which gives one operator row: 026, 026, Sipag.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
        {
            {
                "026", new Dictionary<string, string>()
                {
                     { "026", "Sipag" },
                }
            },
        };

        public override void Up()
        {
            foreach (var consolidador in _listaDeConsolidadores)
            {
                Insert
                    .IntoTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                            TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma,
                        }
                    );
            }

            // This loop runs after the consolidator loop, so the operator row carrying 026 in
            // ConsolidadorCodigo is written once consolidator 026 exists.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    Insert
                        .IntoTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row(
                            new
                            {
                                ConsolidadorCodigo = consolidador.Key,
                                Codigo = operadora.Key,
                                Nome = operadora.Value,
                            }
                        );
                }
            }
        }

        public override void Down()
        {
            foreach (var consolidador in _listaDeConsolidadores)
            {
                // Delete.Row removes only rows whose columns all equal the anonymous object's
                // values, so a consolidator row changed after Up stays in place.
                Delete 
                    .FromTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(
                        new
                        {
                            Codigo = consolidador.Key,
                            Nome = consolidador.Value,
                            Tipo = _tipoDeConsolidadorAdquirente,
                            TemLayout = _temLayoutProprio,
                            TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                            TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma,
                        }
                    );
            }

            // Here the consolidator row is deleted before its operator row, the reverse of the
            // order Up inserts them in.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    Delete
                        .FromTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row(
                            new
                            {
                                ConsolidadorCodigo = consolidador.Key,
                                Codigo = operadora.Key,
                                Nome = operadora.Value,
                            }
                        );
                }
            }
        }
    }
}
