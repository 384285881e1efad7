/*
 * Seeds card operators for each card consolidator into the OperadorasDeCartao table without
 * creating any schema. The data sits in one nested dictionary: the outer key is a consolidator
 * code, and the inner map pairs an operator code with its name. Up inserts one row per inner pair.
 * Down walks the same structure and issues one row delete per pair.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170224081630, "Cadastra as operadoras dos consolidadores de cartao")]
    public class _20170224081630_Cadastra_as_Operadoras_dos_ConsolidadoresDeCartao : Migration // Migration de Manutenção e Cadastro
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        /// <summary>
        /// Operator codes repeat across consolidators: "001" appears under both "001" and "003".
        /// Only the consolidator code together with the operator code tells rows apart. In total
        /// the map holds 1 + 1 + 11 = 13 pairs.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = 
            new Dictionary<string, Dictionary<string, string>>
            {
                { "001", new Dictionary<string, string> { { "001", "Rede" } } },
                { "002", new Dictionary<string, string> { { "002", "Ralnodex" } } },
                { "003",
                    new Dictionary<string, string>
                    {
                        { "001", "Redecard" },
                        { "002", "Ralnodex" },
                        { "003", "Hipercard" },
                        { "004", "Amex" },
                        { "005", "Banrisul" },
                        { "006", "Ticket" },
                        { "007", "Sodexo" },
                        { "008", "Goodcard" },
                        { "009", "Greencard" },
                        { "010", "GetNet" },
                        { "099", "Desconhecido" }
                    }
                },
            };

        public override void Up()
        {
            foreach (var registro in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadoraCartao in registro.Value)
                {
                    // For example, the pair ("003", ("010", "GetNet")) becomes a row with
                    // ConsolidadorCodigo "003", Codigo "010" and Nome "GetNet". The target table
                    // must already have those columns.
                    var criarOperadoraParaConsolidador = new { ConsolidadorCodigo = registro.Key, Codigo = operadoraCartao.Key, Nome = operadoraCartao.Value };
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(criarOperadoraParaConsolidador);
                }
            }
        }

        public override void Down()
        {
            foreach (var registro in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadoraCartao in registro.Value)
                {
                    // Each delete is built from the same nested dictionary, one call per operator
                    // pair. Adding an operator to the map therefore affects both directions.
                    var criarOperadoraParaConsolidador = new { Consolidador = registro.Key, CodOperadora = operadoraCartao.Key, Descricao = operadoraCartao.Value };
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(criarOperadoraParaConsolidador);
                }
            }
        }
    }
}
