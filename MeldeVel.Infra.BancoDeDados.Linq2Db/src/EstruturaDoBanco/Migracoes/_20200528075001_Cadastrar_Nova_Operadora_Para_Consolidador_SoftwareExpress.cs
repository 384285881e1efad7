/*
 * Inserts card operator rows into OperadorasDeCartao, each tied to a consolidator code, and
 * deletes the same rows on rollback. Up and Down walk the same nested dictionary, so the data is
 * defined in one place. Here it holds a single operator, code "003", under consolidator "011".
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200528075001, "Cadastro da Nova Operadora [003 - Cred-System] Novo Consolidador [011 - SoftwareExpress] de Cartao de Credito")]
    public class _20200528075001_Cadastrar_Nova_Operadora_Para_Consolidador_SoftwareExpress : Migration
    {
        readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        /// <summary>
        /// The outer key is the consolidator code, the inner key the operator code, and the inner
        /// value the operator name. The name keeps its trailing space, and Down matches on it
        /// exactly.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
        {
            //Código do Consolidador Software - Software - SoftwareExpress

            //003 - Cred-System 
            {
                "011", new Dictionary<string, string>
                {
                    { "003", "Cred-System "}
                }
            }
        };

        public override void Up()
        {
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                foreach (var operadora in consolidador.Value)
                {
                    // Each row takes ConsolidadorCodigo from the outer key, Codigo from the inner
                    // key and Nome from the inner value.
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
                    // The delete matches on all three columns, Nome included, so a row whose name
                    // changed after Up is not removed.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }
    }
}
