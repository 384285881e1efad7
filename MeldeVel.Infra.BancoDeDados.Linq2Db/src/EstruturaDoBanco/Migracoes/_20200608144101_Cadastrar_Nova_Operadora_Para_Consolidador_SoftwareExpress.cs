/*
 * Inserts one card operator row, code "004", under consolidator "011" in OperadorasDeCartao, and
 * deletes it on rollback. Up and Down loop over the same nested dictionary, so adding an operator
 * there covers both directions. No consolidator row is created here, so code "011" is expected to
 * exist already in the consolidator data.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200608144101, "Cadastro da Nova Operadora [004 - Fit Card] Novo Consolidador [011 - SoftwareExpress] de Cartao de Credito")]
    public class _20200608144101_Cadastrar_Nova_Operadora_Para_Consolidador_SoftwareExpress : Migration
    {
        readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        /// <summary>
        /// The outer key holds the consolidator code. The inner dictionary maps each operator code
        /// under that consolidator to its name.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
        {
            //Código do Consolidador Software - Software - SoftwareExpress

            //004 - Fit Card 
            {
                "011", new Dictionary<string, string>
                {
                    { "004", "Fit Card"}
                }
            }
        };


        public override void Up()
        {
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    // The anonymous object's property names become column names, so
                    // ConsolidadorCodigo, Codigo and Nome must match the table's columns.
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }

        public override void Down()
        {
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    // Rollback removes the row only when all three columns still match the
                    // inserted values, Nome included.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }
    }
}
