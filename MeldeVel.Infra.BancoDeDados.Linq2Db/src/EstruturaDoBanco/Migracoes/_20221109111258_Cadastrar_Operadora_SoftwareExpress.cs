/*
 * Adds one operator row to the prefixed operator table when applied and deletes it when rolled
 * back, with both methods driven by one nested dictionary. Nothing is written to the consolidator
 * table; the row only carries the consolidator code as ConsolidadorCodigo.
 */
using System.Collections.Generic;
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Adds only an operator, code "005", under existing consolidator "011"; it does not create the
    /// consolidator.
    /// </summary>
    [Migration(20221109111258L, "Cadastro do Nova Operadora [005 - Gold Card] de Cartao de Credito")]
    public class _20221109111258_Cadastrar_Operadora_SoftwareExpress : Migration
    {
        /// <summary>
        /// The only table touched; no consolidator table name is built here.
        /// </summary>
        private readonly string _nomeDaTabelaOperadoraDeCartao = PrefixoDeTabela("OperadorasDeCartao");
        
        /// <summary>
        /// Outer key is the consolidator code "011", which must already exist in the consolidator
        /// table.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaOperadorasSoftwareExpress = new Dictionary<string, Dictionary<string, string>>
        {
            { 
                "011", new Dictionary<string, string>
                { 
                    { "005" , "Gold Card"}
                } 
            }            
            
        };
        
        /// <summary>
        /// Declared before Down, unlike the two migrations above; FluentMigrator calls each through
        /// its override, so the order in the file has no effect.
        /// </summary>
        public override void Up()
        {
            // One outer entry holding one inner pair gives a single insert: ConsolidadorCodigo
            // "011", Codigo "005", Nome "Gold Card".
            foreach (var consolidador in _listaOperadorasSoftwareExpress)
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
        
        /// <summary>
        /// Matches on consolidator, code and description, so an edited description leaves the row
        /// behind.
        /// </summary>
        public override void Down()
        {
            // Uses the same dictionary and the same three properties as Up, so it targets just the
            // row Up wrote.
            foreach (var consolidador in _listaOperadorasSoftwareExpress)
            {
                foreach (var operadora in consolidador.Value)
                {
                    // Each property becomes a match condition, so a row with the same code under
                    // another consolidator is not affected.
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
    } 
}
