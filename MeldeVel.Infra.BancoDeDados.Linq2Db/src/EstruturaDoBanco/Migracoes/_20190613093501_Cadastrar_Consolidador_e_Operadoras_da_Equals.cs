/*
 * Adds card consolidator "012" and the operators it reports to the database, and Down removes them
 * again. Both Up and Down read the same fixed lists. Up inserts the consolidator row first and
 * then one row per operator under it. Down deletes with the same column values that Up wrote, so
 * the lists and constants must stay as they are for a rollback to find its rows.
 */
using FluentMigrator;
using System.Collections.Generic;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Registers consolidator 012 and the operators it reports under it.
    /// </summary>
    [Migration(20190613093501, "Cadastro do Novo Consolidador [012 - Equals] de Cartao de Credito")]
    public class _20190613093501_Cadastrar_Consolidador_e_Operadoras_da_Equals : Migration
    {
        /// <summary>
        /// Operator rows go into this table; each row carries its consolidator's Codigo in
        /// ConsolidadorCodigo.
        /// </summary>
        private readonly string _nomeDaTabelaOperadoraDeCartao = PrefixoDeTabela("OperadorasDeCartao");
        /// <summary>
        /// Holds the single consolidator row. PrefixoDeTabela builds both table names, so Up and
        /// Down address the same tables.
        /// </summary>
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela("ConsolidadorDeCartao");
        /// <summary>
        /// Code 0 is written to TipoDeComunicacao. Down matches on it too, so changing it here
        /// after Up has run would stop Down from finding the row.
        /// </summary>
        private readonly int _tipoDeComunicacaArquivoTexto = 0;
        /// <summary>
        /// Code 0 is written to TipoDeAutenticacao and is also part of the Down match.
        /// </summary>
        private readonly int _tipoDeAutenticacaoNenhuma = 0;
        /// <summary>
        /// In this file, code 2 is stored under the name _tipoDeConsolidadorAdquirente.
        /// </summary>
        private readonly int _tipoDeConsolidadorAdquirente = 2;
        /// <summary>
        /// A literal 1, the same value Convert.ToInt32(true) produces in the SoftwareExpress
        /// migration.
        /// </summary>
        private readonly int _temLayoutProprio = 1;

        /// <summary>
        /// One entry, so Up inserts exactly one consolidator row. The key "012" keeps its leading
        /// zero and must equal the outer key of the operator list.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>()
        {
            { "012", "Equals" }
        };

        /// <summary>
        /// The operator names are padded with trailing spaces to 23 characters, the length of
        /// "Bradesco Correspondente", and are stored with that padding. The ids are not contiguous:
        /// 22, 26, 27, 29 and 42 are absent.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>()
        {
            {
                "012", new Dictionary<string, string>()
                {
                    { "1",                   "Ralnodex                  " },
                    { "2",                   "Redecard               " },
                    { "3",                   "Hipercard              " },
                    { "4",                   "AMEX                   " },
                    { "5",                   "Banricompras           " },
                    { "6",                   "GetNet                 " },
                    { "7",                   "Good Card              " },
                    { "8",                   "Elavon                 " },
                    { "9",                   "Unik                   " },
                    { "10",                  "Cred-System            " },
                    { "11",                  "BradesCard             " },
                    { "12",                  "Sodexo                 " },
                    { "13",                  "Sorocred               " },
                    { "14",                  "Calcard                " },
                    { "15",                  "First Data             " },
                    { "16",                  "Aura                   " },
                    { "17",                  "Policard               " },
                    { "18",                  "Resomaq                " },
                    { "19",                  "BanPará                " },
                    { "20",                  "BrasilCard             " },
                    { "21",                  "CredShop               " },
                    { "23",                  "Cetelem                " },
                    { "24",                  "Bradesco               " },
                    { "25",                  "Paypal                 " },
                    { "28",                  "Verdecard              " },
                    { "30",                  "PagSeguro              " },
                    { "31",                  "Stone                  " },
                    { "32",                  "Ecxcard                " },
                    { "33",                  "DaCasa                 " },
                    { "34",                  "Banese                 " },
                    { "35",                  "Fortbrasil             " },
                    { "36",                  "Banestes               " },
                    { "37",                  "Itaú                   " },
                    { "38",                  "Conductor              " },
                    { "39",                  "Senff                  " },
                    { "40",                  "Ibi                    " },
                    { "41",                  "Stonev2                " },
                    { "43",                  "Caixa                  " },
                    { "44",                  "Maxxcard               " },
                    { "45",                  "Bradesco Correspondente" },
                    { "46",                  "Santander              " },
                    { "47",                  "SOFTNEX                " },
                    { "48",                  "TELENET                " },
                    { "49",                  "CARDBAN                " },
                    { "50",                  "VALECARD               " },
                    { "51",                  "CABAL                  " },
                    { "52",                  "AVISTA                 " },
                    { "53",                  "GRANDCARD              " }
                }
            }
        };

        /// <summary>
        /// Runs two inserts in sequence: the consolidator first, then its operators.
        /// </summary>
        public override void Up()
        {
            // The consolidator row is inserted before its operators, which refer to it by
            // ConsolidadorCodigo.
            foreach (KeyValuePair<string, string> consolidador in _listaDeConsolidadores)
            {
                // Writes Tipo as 2, the value the earlier SoftwareExpress migration calls the Van
                // code, along with the fixed layout, communication and authentication codes.
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                });
            }

            // The outer dictionary has a single key, "012", so this loop body runs once.
            foreach (KeyValuePair<string, Dictionary<string, string>> consolidadorOperadora in _listaDeConsolidadoresComOperadoras)
            {
                // Operator ids here have no leading zeros ("1", "2"), unlike the "001" and "002"
                // used under consolidator 011. They are stored as written, so lookups must use the
                // same form.
                foreach (KeyValuePair<string, string> operadora in consolidadorOperadora.Value)
                {
                    // Inserts 48 operator rows, all under consolidator 012.
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = consolidadorOperadora.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }

        }

        /// <summary>
        /// Removes the rows Up added, using the same constants and lists to build each match.
        /// </summary>
        public override void Down()
        {
            // Delete.Row matches on every listed column, so a consolidator row whose values were
            // changed after insert is not matched.
            foreach (KeyValuePair<string, string> consolidador in _listaDeConsolidadores)
            {
                // All six columns go into the match, built from the same fields Up inserted. The
                // consolidator row is deleted here, before its operator rows below, which is the
                // reverse of the order Up used.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                    TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                });
            }

            // Walks the same single "012" entry Up used, so each of the 48 operators gets one
            // delete.
            foreach (KeyValuePair<string, Dictionary<string, string>> consolidadorOperadora in _listaDeConsolidadoresComOperadoras)
            {
                // Each delete is keyed by consolidator code, operator id and name together. An
                // operator whose name was edited after Up is not matched.
                foreach (KeyValuePair<string, string> operadora in consolidadorOperadora.Value)
                {
                    // Deleting here matches the padded names exactly. If the padding is trimmed in
                    // this list, the rows no longer match and are left in place.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = consolidadorOperadora.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }
        }
    }
}
