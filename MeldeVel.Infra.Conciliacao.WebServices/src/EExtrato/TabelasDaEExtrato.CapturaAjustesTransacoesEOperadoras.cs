/*
 * Supplies the fixed code tables the card reconciliation reads for this provider: capture types,
 * adjustment reasons, adjustment types, links between reasons and types, transaction types, credit
 * status and the acquirer list. ObterOperadoras is the one source of acquirer keys; each table
 * method calls it once, drops key "1" with a LINQ Where, and stamps every default row with each
 * remaining key. Nothing is cached or shared, so every call rebuilds its defaults and the
 * dictionary. Codes must agree across tables, since the link table refers to reason and type codes
 * by value.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato
{
    /// <summary>
    /// Lookup tables for the provider. Every table is defined once for acquirer "1" and then
    /// repeated for each other acquirer key, so a table holds its default rows times the number of
    /// acquirers.
    /// </summary>
    public partial class TabelasDaEExtrato : TabelasOperadoraCartao
    {
        /// <summary>
        /// Only one capture type, "0" meaning all, so the result has one row per acquirer.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // The defaults must carry Operadora "1", the same literal the Where filter skips; if
            // they carried "2" instead, key "2" would get its rows twice and "1" would get none.
            List<TipoCapturaCartao> tiposDefault = new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao { Codigo = "0", Operadora = "1", Descricao = "Todos" }
            };

            // The defaults are copied so that adding the other acquirers' rows never changes the
            // list being iterated below.
            List<TipoCapturaCartao> tiposCartao = tiposDefault.Copy();

            // Acquirer "1" is skipped because the copied defaults already carry it; without the
            // filter every code would appear twice for "1".
            foreach (var operadora in ObterOperadoras().Where(x => x.Key != "1"))
            {
                // ObterOperadoras holds 142 keys, so 141 pass the filter, this inner loop runs 141
                // times, and the method returns 1 + 141 = 142 rows.
                foreach (var tipo in tiposDefault)
                {
                    // Building a new object for each acquirer, rather than editing a default row,
                    // keeps every added row separate from the defaults and from other acquirers'
                    // rows.
                    TipoCapturaCartao dado = new TipoCapturaCartao
                    {
                        Codigo = tipo.Codigo,
                        Descricao = tipo.Descricao.Trim(),
                        Operadora = operadora.Key
                    };

                    // Added rows go after the copied "1" rows, so the defaults always come first
                    // in the result.
                    tiposCartao.Add(dado);
                }
            }

            // If "1" were removed from ObterOperadoras, the copied defaults would still return
            // rows for it.
            return tiposCartao;
        }

        /// <summary>
        /// Seven adjustment reasons, "01" to "07", repeated for each acquirer in the same way as
        /// the capture types.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // Reason codes "01" to "07" are also named by value in
            // ObterRelacaoDeMotivoDeAjusteETipoDeAjuste, so a code changed here must change there
            // too.
            List<MotivoAjusteCartao> motivosDefault = new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao { Codigo = "01", Operadora = "1", Descricao = "Aluguel POS Inativo" },
                new MotivoAjusteCartao { Codigo = "02", Operadora = "1", Descricao = "Cancelamento de Venda" },
                new MotivoAjusteCartao { Codigo = "03", Operadora = "1", Descricao = "Aluguel POS/Taxa Conectividade" },
                new MotivoAjusteCartao { Codigo = "04", Operadora = "1", Descricao = "Ajuste Crédito/Débito" },
                new MotivoAjusteCartao { Codigo = "05", Operadora = "1", Descricao = "Consulta de Cheques" },
                new MotivoAjusteCartao { Codigo = "06", Operadora = "1", Descricao = "Chargeback" },
                new MotivoAjusteCartao { Codigo = "07", Operadora = "1", Descricao = "Tarifa" }
            };

            // The copy is taken before any row is added, so motivosDefault stays at seven rows
            // while the loop below reads it.
            List<MotivoAjusteCartao> motivosCartao = motivosDefault.Copy();

            // Acquirer "1" is excluded here too, as its rows are the copied defaults.
            foreach (var operadora in ObterOperadoras().Where(x => x.Key != "1"))
            {
                // Seven rows for each other acquirer give 7 + 7 × 141 = 994 rows in all.
                foreach (var motivo in motivosDefault)
                {
                    // Trim removes any leading or trailing spaces from the default text before it
                    // is stored for the other acquirers.
                    MotivoAjusteCartao dado = new MotivoAjusteCartao
                    {
                        Codigo = motivo.Codigo,
                        Descricao = motivo.Descricao.Trim(),
                        Operadora = operadora.Key
                    };

                    motivosCartao.Add(dado);
                }
            }

            // The list is built inside this call, so a caller that changes it does not affect the
            // next call's result.
            return motivosCartao;
        }

        /// <summary>
        /// Adjustment types "01" all, "02" debit and "03" credit, repeated for each acquirer.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            // Code "01" is the only type the link table uses; "02" and "03" have no linked
            // reasons.
            List<TipoAjusteCartao> ajusteDefault = new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao { Codigo = "01", Operadora = "1", Descricao = "Todas" },
                new TipoAjusteCartao { Codigo = "02", Operadora = "1", Descricao = "Débito" },
                new TipoAjusteCartao { Codigo = "03", Operadora = "1", Descricao = "Crédito" }
            };

            // ajusteDefault is kept unchanged, so the inner loop reads exactly three rows for each
            // acquirer.
            List<TipoAjusteCartao> otAjusteCartao = ajusteDefault.Copy();

            // The dictionary is built once when this loop starts, giving 141 keys after the filter
            // and 3 + 3 × 141 = 426 rows.
            foreach (var operadora in ObterOperadoras().Where(x => x.Key != "1"))
            {
                foreach (var ajuste in ajusteDefault)
                {
                    TipoAjusteCartao dado = new TipoAjusteCartao
                    {
                        Codigo = ajuste.Codigo,
                        Descricao = ajuste.Descricao.Trim(),
                        Operadora = operadora.Key
                    };

                    otAjusteCartao.Add(dado);
                }
            }

            return otAjusteCartao;
        }

        /// <summary>
        /// Links each adjustment reason to an adjustment type. Every reason maps to type "01", so
        /// each reason code here must match one in the reasons table for the same acquirer.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // Each link pairs a reason code from ObterMotivosDeAjuste with a type code from
            // ObterTipoDeAjuste for the same acquirer; links hold codes only, with no description.
            List<TipoMotivoAjusteCartao> tiposDefault = new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao { MotivoAjuste = "01", Operadora = "1", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "02", Operadora = "1", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "03", Operadora = "1", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "04", Operadora = "1", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "05", Operadora = "1", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "06", Operadora = "1", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "07", Operadora = "1", TipoAjuste = "01" }
            };

            // The copy leaves tiposDefault at seven links, so each other key gets exactly seven.
            List<TipoMotivoAjusteCartao> tiposCartao = tiposDefault.Copy();

            // Same expansion as the other tables: seven links for "1", then seven for each other
            // key.
            foreach (var operadora in ObterOperadoras().Where(x => x.Key != "1"))
            {
                foreach (var tipo in tiposDefault)
                {
                    // Both codes are copied as they are, so every acquirer links the same reasons
                    // to type "01".
                    TipoMotivoAjusteCartao dado = new TipoMotivoAjusteCartao
                    {
                        MotivoAjuste = tipo.MotivoAjuste,
                        TipoAjuste = tipo.TipoAjuste,
                        Operadora = operadora.Key
                    };

                    tiposCartao.Add(dado);
                }
            }

            // 994 links, one per reason row, so the link table and the reasons table hold the same
            // count for each acquirer.
            return tiposCartao;
        }

        /// <summary>
        /// Transaction types "C" for credit and "D" for debit. Unlike the other tables, the
        /// description is copied without Trim.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            // Codes are single letters, "C" and "D", unlike the two-digit codes of the other
            // tables.
            List<TipoTransacaoCartao> tiposDefault = new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao { Codigo = "C", Operadora = "1", Descricao = "Crédito" },
                new TipoTransacaoCartao { Codigo = "D", Operadora = "1", Descricao = "Débito" }
            };

            List<TipoTransacaoCartao> tiposCartao = tiposDefault.Copy();

            // Two rows for each acquirer give 2 + 2 × 141 = 284 rows.
            foreach (var operadora in ObterOperadoras().Where(x => x.Key != "1"))
            {
                foreach (var tipo in tiposDefault)
                {
                    TipoTransacaoCartao dado = new TipoTransacaoCartao
                    {
                        Codigo = tipo.Codigo,
                        Descricao = tipo.Descricao,
                        Operadora = operadora.Key
                    };

                    tiposCartao.Add(dado);
                }
            }

            return tiposCartao;
        }

        /// <summary>
        /// Credit status has a single "00" entry meaning all, repeated per acquirer.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // Code "00" is two digits and is compared as text, so a status of "0" would not match
            // it.
            List<StatusDoCreditoCartao> statusDefault = new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao { Codigo = "00", Operadora = "1", Descricao = "Todas" }
            };

            List<StatusDoCreditoCartao> statusCartao = statusDefault.Copy();

            // One "00" row for each acquirer, 142 rows in all.
            foreach (var operadora in ObterOperadoras().Where(x => x.Key != "1"))
            {
                foreach (var status in statusDefault)
                {
                    StatusDoCreditoCartao dado = new StatusDoCreditoCartao
                    {
                        Codigo = status.Codigo,
                        Descricao = status.Descricao,
                        Operadora = operadora.Key
                    };

                    statusCartao.Add(dado);
                }
            }

            return statusCartao;
        }

        /// <summary>
        /// Acquirer codes as the keys used by all the tables above. A new dictionary is built on
        /// each call, and every table method calls it once, so a key added here gets rows in every
        /// table. The numbering has gaps, so keys cannot be taken as a contiguous range.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            // The initializer calls Add for each pair, so a repeated key throws ArgumentException
            // on every call, and since every table method calls this one, every table would fail.
            // Keys are compared as strings, so "01" would be a key distinct from "1".
            return new Dictionary<string, string>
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
            };
        }
    }
}
