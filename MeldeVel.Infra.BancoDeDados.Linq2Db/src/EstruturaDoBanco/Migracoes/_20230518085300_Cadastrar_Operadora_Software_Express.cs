/*
 * Seeds card operator rows into the prefixed OperadorasDeCartao table from a nested dictionary,
 * and Down deletes the same rows. Up and Down walk the dictionary the same way, so each inner
 * entry maps to one row holding ConsolidadorCodigo, Codigo and Nome. An entry added to the
 * dictionary is therefore both inserted and removed. With the current data there is exactly one
 * row: 011, 006, SiTef.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230518085300, "Cadastro do Nova Operadora [006 - SiTef] de Cartao de Credito")]
    public class _20230518085300_Cadastrar_Operadora_Software_Express : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");

        /// <summary>
        /// Outer key is ConsolidadorCodigo, inner key Codigo and inner value Nome; "011" -&gt;
        /// {"006" -&gt; "SiTef"} gives one row.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaOperadorasSoftwareExpress = new()
        {
            {
                "011", new()
                {
                    {"006", "SiTef" },
                }
            }
        };

        /// <summary>
        /// Deletes the seeded rows in the same outer-then-inner order that Up inserts them.
        /// </summary>
        public override void Down()
        {
            foreach (KeyValuePair<string, Dictionary<string, string>> adquirenteOperadoras in _listaOperadorasSoftwareExpress)
            {
                foreach (KeyValuePair<string, string> operadoraCartao in adquirenteOperadoras.Value)
                {
                    // The row is matched on all three values together. A row whose Nome was
                    // changed after insertion no longer matches and stays in the table.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = adquirenteOperadoras.Key,
                        Codigo = operadoraCartao.Key,
                        Nome = operadoraCartao.Value,
                    });
                }
            }
        }

        public override void Up()
        {
            foreach (KeyValuePair<string, Dictionary<string, string>> adquirenteOperadoras in _listaOperadorasSoftwareExpress)
            {
                foreach (KeyValuePair<string, string> operadoraCartao in adquirenteOperadoras.Value)
                {
                    // Only these three columns are supplied. Every other column in the table must
                    // allow null or have a default, or the insert fails.
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = adquirenteOperadoras.Key,
                        Codigo = operadoraCartao.Key,
                        Nome = operadoraCartao.Value,
                    });
                }
            }
        }
    }
}
