/*
 * Seeds card reference data rather than changing schema: it writes one consolidator row and its
 * operator rows from two in-memory dictionaries keyed by consolidator code. Both table names are
 * resolved once, through PrefixoDeTabela, when the migration object is built. Up walks the flat
 * dictionary first and then the nested one, issuing one insert per entry. Down walks the same
 * dictionaries in the same order and issues deletes whose filters are built from the same values.
 * The integer settings fields are shared by Up and Down, so the delete filters line up with what
 * was inserted.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Registers consolidator "024" and its card operators as data rows. Down deletes the same
    /// rows.
    /// </summary>
    [Migration(20231020172601, "Cadastra o novo consolidador / Operadora EExtrato WebService")]
    public class _20231020172601_Cadastra_Consolidador_e_operadora_EExtrato : Migration
    {
        /// <summary>
        /// This table name is a literal string rather than a nameof, so renaming the type does not
        /// change it.
        /// </summary>
        private readonly string _nomeDaTabelaOperadoraDeCartao = PrefixoDeTabela("OperadorasDeCartao");
        /// <summary>
        /// nameof resolves at compile time to the bare type name ConsolidadorDeCartao, with no
        /// namespace. Renaming that domain type would change which table this migration inserts
        /// into and deletes from, even for databases where it has already run.
        /// </summary>
        private readonly string _nomeDaTabelaConsolidadorDeCartao = PrefixoDeTabela(nameof(ConsolidadorDeCartao));

        /// <summary>
        /// These integer codes are written as they stand into the consolidator row. Up and Down
        /// both use them, so a change must keep the two in step.
        /// </summary>
        private readonly int _tipoDeComunicacaoWebServiceRest = 2;
        /// <summary>
        /// Written into the TipoDeAutenticacao column of the consolidator row and used again in the
        /// Down filter.
        /// </summary>
        private readonly int _tipoDeAutenticacaoChaveDeAutorizacao = 2;
        /// <summary>
        /// Written into the Tipo column. The Stripe and Sipag migrations below write 1 to this same
        /// column for their acquirers, so 2 marks this consolidator as a different kind.
        /// </summary>
        private readonly int _tipoDeConsolidadorVan = 2;
        /// <summary>
        /// Convert.ToInt32(true) yields 1.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);

        /// <summary>
        /// Keys are consolidator codes and values are descriptions. Each entry becomes one row in
        /// the consolidator table.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidadoresEExtrato = new()
        {
            { "024", "EExtrato - API" }
        };

        /// <summary>
        /// The outer key must match a code in _listaDeConsolidadoresEExtrato. The inner map goes
        /// from operator code to description, and its keys must be unique because a Dictionary
        /// throws on duplicates.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasEExtrato = new()
        {
            {"024", new Dictionary<string, string>
                {
                    { "1", "AMEX" },
                    { "2", "RALNODEX" },
                    { "3", "CREDISHOP" },
                    { "4", "FORTBRASIL" },
                    { "5", "MAISFACIL" },
                    { "6", "REDE" },
                    { "7", "GETNET" },
                    { "8", "GOODCARD" },
                    { "9", "LIBERCARD" },
                    { "10", "ELAVON" },
                    { "11", "BANESECARD" },
                    { "12", "TICKET" },
                    { "13", "FIRSTDATA" },
                    { "15", "TRIBANCO" },
                    { "16", "CETELEM" },
                    { "17", "SODEXO" },
                    { "18", "VR BENEFÍCIOS" },
                    { "20", "VERO" },
                    { "21", "LOSANGO" },
                    { "23", "UP BRASIL" },
                    { "24", "VALECARD" },
                    { "25", "COMPROCARD" },
                    { "26", "FANCARD" },
                    { "27", "ECXCARD" },
                    { "28", "BANESCARD" },
                    { "29", "CABAL" },
                    { "30", "USECRED" },
                    { "31", "FITCARD" },
                    { "32", "PLANVALE" },
                    { "33", "ABRAPETITE" },
                    { "34", "SENFF" },
                    { "35", "STONE" },
                    { "36", "USACARD" },
                    { "37", "BNB" },
                    { "39", "BENVISAVALE" },
                    { "40", "MURY" },
                    { "41", "BANRICARD" },
                    { "42", "GREENCARD" },
                    { "43", "CDCCARD" },
                    { "44", "CALCARD" },
                    { "45", "CONNECTYPAY" },
                    { "46", "VALECON" },
                    { "47", "PAYPAL" },
                    { "48", "COOPERCARD" },
                    { "49", "MERCADO PAGO" },
                    { "50", "SOROCRED" },
                    { "58", "VOLUS" },
                    { "59", "PERSONALCARD" },
                    { "60", "VALESHOP" },
                    { "61", "SESIMAX" },
                    { "62", "REDEUZE" },
                    { "63", "NUTRICASH" },
                    { "65", "VEROCHEQUE" },
                    { "66", "BIGCARD" },
                    { "67", "BANPARA" },
                    { "70", "MGCARD" },
                    { "71", "COOPELIFE" },
                    { "72", "BRASILCARD" },
                    { "73", "CREDSYSTEM" },
                    { "74", "BOA ALIMENTAÇÃO" },
                    { "75", "GLOBAL PAYMENTS" },
                    { "76", "DIGIMODAS" },
                    { "77", "VALEMAIS" },
                    { "78", "DMCARD" },
                    { "79", "PAGUE LOGO" },
                    { "81", "MAXXCARD" },
                    { "84", "PAGSEGURO" },
                    { "87", "LINXPAY" },
                    { "88", "CREDNOSSO" },
                    { "95", "LECARD" },
                    { "100", "VERDECARD" },
                    { "103", "MAXI CARTÃO" },
                    { "105", "SAFRA PAY" },
                    { "106", "FAMILLYCARD" },
                    { "107", "SEICON" },
                    { "110", "SIPAG" },
                    { "112", "VEGASCARD" },
                    { "117", "PAGOLIVRE" },
                    { "118", "GOLDENFARMA" },
                    { "119", "MAXISCARD" },
                    { "127", "GRANDCARD" },
                    { "128", "ER CARD" },
                    { "129", "CREDZ" },
                    { "130", "SAFECARD" },
                    { "131", "PAGSIMPLES" },
                    { "132", "SOMA CONTA DIGITAL" },
                    { "133", "BRASILCONVENIOS" },
                    { "136", "SYSPROCARD" },
                    { "137", "SICRED" },
                    { "138", "UNICA" },
                    { "139", "CONVCARD" },
                    { "149", "PICPAY" },
                    { "155", "TESTE" },
                    { "156", "TA PAGO" },
                    { "159", "ACCREDITO" },
                    { "173", "SINDPLUS" },
                    { "178", "ITI" },
                    { "193", "ADYEN" },
                    { "194", "REDEMED" },
                    { "195", "PIX ITAU" },
                    { "219", "AME" },
                    { "226", "PAGARME" },
                    { "227", "LAGOACRED" },
                    { "228", "008 CARDS" },
                    { "229", "PITCARD" },
                    { "230", "ALIMENTARE" },
                    { "231", "SEM PARAR" },
                    { "233", "IFOOD" },
                    { "234", "WEBCARD" },
                    { "235", "FACECARD" },
                    { "236", "IBI CARTOES" },
                    { "237", "ROMCARD" },
                    { "238", "NUTRICARD" },
                    { "239", "EUCARD" },
                    { "240", "BIQ BENEFICIOS" },
                    { "242", "TRUCKPAD" },
                    { "244", "TRIOCARD" },
                    { "245", "CROSCARD" },
                    { "246", "CARTAO PRE-DATADO" },
                    { "247", "NEUSFESTECARD" },
                    { "249", "USE BLUE" },
                    { "250", "RAPPI" },
                    { "251", "WISEPAY" },
                    { "252", "HELLOTICKET" },
                    { "253", "PAYMEE" },
                    { "254", "UBER EATS" },
                    { "255", "BONUSCRED" },
                    { "256", "AVANCARD" },
                    { "257", "TRUCKPAG" },
                    { "261", "WIZEO" },
                    { "262", "C6" },
                    { "263", "ALELO" },
                    { "264", "SHELLBOX" },
                    { "265", "CABOS E SOLDADOS" },
                    { "266", "SERTAOCARD" },
                    { "267", "PIX SANTANDER" },
                    { "268", "PIX BRADESCO" },
                    { "269", "FIX PAY" },
                    { "270", "PIX BB" },
                    { "271", "99 FOOD" },
                    { "272", "CONVENIOSCARD" },
                    { "273", "MEGAVALE" }
                }
            }
        };

        /// <summary>
        /// FluentMigrator collects the Insert expressions built here and executes them after Up
        /// returns, in the order they were added. The order of the loops is therefore the order of
        /// the SQL statements. Nothing here checks for an existing "024" row before inserting.
        /// </summary>
        public override void Up()
        {
            // Consolidators are inserted before operators, because each operator row points to its
            // consolidator code.
            foreach (KeyValuePair<string, string> consolidadorEExtrato in _listaDeConsolidadoresEExtrato)
            {
                // Each property name of the anonymous object becomes a column name and its value
                // that column's value. For the single entry the row is Codigo "024", Nome
                // "EExtrato - API", Tipo 2, TemLayout 1, TipoDeComunicacao 2 and
                // TipoDeAutenticacao 2.
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(new { Codigo = consolidadorEExtrato.Key, Nome = consolidadorEExtrato.Value, Tipo = _tipoDeConsolidadorVan, TemLayout = _temLayoutProprio, TipoDeComunicacao = _tipoDeComunicacaoWebServiceRest, TipoDeAutenticacao = _tipoDeAutenticacaoChaveDeAutorizacao });
            }

            // The nested dictionary has one outer key, "024", so this loop runs once. That key is
            // copied into ConsolidadorCodigo on every operator row, which is how each operator is
            // tied to its consolidator.
            foreach (KeyValuePair<string, Dictionary<string, string>> listaDeConsolidadoresEOperadoras in _listaDeConsolidadoresComOperadorasEExtrato)
            {
                // Operator codes are strings, not numbers, so they are stored as text and gaps
                // such as 14, 19 or 22 are simply absent rows. Adding an operator means adding an
                // entry here. A repeated code would make the dictionary initializer throw when the
                // migration object is constructed, before Up runs.
                foreach (KeyValuePair<string, string> operadora in listaDeConsolidadoresEOperadoras.Value)
                {
                    // One row is written per operator; the 150 entries give 150 rows for
                    // consolidator "024".
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row(new { ConsolidadorCodigo = listaDeConsolidadoresEOperadoras.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }

        /// <summary>
        /// Down matches every column in its filter, so a row whose description or settings changed
        /// after Up is not deleted.
        /// </summary>
        public override void Down()
        {
            // Consolidators are deleted before the operators that point to them. If a foreign key
            // links the two tables, this order would make the delete fail.
            foreach (KeyValuePair<string, string> consolidadorEExtrato in _listaDeConsolidadoresEExtrato)
            {
                // The anonymous object becomes the WHERE clause, with all six properties combined
                // by AND. It must carry the same values as the insert in Up. Changing a setting in
                // only one of the two places leaves the inserted row behind on rollback, because
                // the filter no longer matches it.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao)
                    .Row(new { Codigo = consolidadorEExtrato.Key, Nome = consolidadorEExtrato.Value, Tipo = _tipoDeConsolidadorVan, TemLayout = _temLayoutProprio, TipoDeComunicacao = _tipoDeComunicacaoWebServiceRest, TipoDeAutenticacao = _tipoDeAutenticacaoChaveDeAutorizacao });
            }

            // Iterates the same nested dictionary as Up, so each operator row inserted there gets
            // exactly one delete here. Rows added later under consolidator "024" with operator
            // codes not in the dictionary are not touched.
            foreach (KeyValuePair<string, Dictionary<string, string>> listaDeConsolidadoresEOperadoras in _listaDeConsolidadoresComOperadorasEExtrato)
            {
                // Because Nome is in the filter, an operator that was renamed after Up stays in
                // the table on rollback, while its siblings under "024" are removed.
                foreach (KeyValuePair<string, string> operadora in listaDeConsolidadoresEOperadoras.Value)
                {
                    // Matches on consolidator code, operator code and description together.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao)
                        .Row(new { ConsolidadorCodigo = listaDeConsolidadoresEOperadoras.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }
    }
}
