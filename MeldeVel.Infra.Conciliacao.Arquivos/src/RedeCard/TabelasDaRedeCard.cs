/*
 * Supplies the fixed code tables for one card operator, identified by the operator code "001":
 * card brands, products, capture modes, adjustment reasons and types, transaction types and credit
 * statuses, plus a table linking each adjustment reason to its adjustment type. Each override
 * builds its list or dictionary from literal entries at call time and holds no fields, so the
 * methods share no state and can be called in any order. A caller that edits a returned collection
 * does not affect the next call. The tables connect to each other only through string codes. Every
 * entry sets Operadora to "001", which is the single key returned by ObterOperadoras, and the
 * relation table matches adjustment-reason codes to adjustment-type codes.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard
{
   /// <summary>
   /// Concrete table provider for the operator-table base type. Any code that holds a
   /// TabelasOperadoraCartao reference to an instance of this class reaches these lists through the
   /// overrides below, by virtual dispatch. The class has no constructor logic and no fields. One
   /// instance can therefore serve any number of callers, and two calls to the same method always
   /// return separate collections with equal contents.
   /// </summary>
   public class TabelasDaRedeCard : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns 17 brand entries. Codes "0" through "9" are single digits, "A", "B", "E", "J",
        /// "X" and "Z" are single uppercase letters, and "JC" is the only two-character code. The
        /// entries for "JC" and "J" carry the same Descricao. A reverse lookup by description
        /// therefore finds two codes, while a lookup by code always finds at most one entry.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // Codes are plain strings, so matching them with ordinary string equality is exact and
            // case-sensitive. A record field holding "JC" matches only the two-character entry,
            // and "J" matches only the single-letter one. Lowercase "j" or a padded "J " matches
            // neither. Any input has to be trimmed and in uppercase before comparison if it is
            // meant to find these entries.
            return new List<BandeiraCartao>
            {
                new BandeiraCartao { Codigo = "0", Operadora = "001", Descricao = "Outras Bandeiras" },
                new BandeiraCartao { Codigo = "1", Operadora = "001", Descricao = "Master Card" },
                new BandeiraCartao { Codigo = "2", Operadora = "001", Descricao = "Diners Club" },
                new BandeiraCartao { Codigo = "3", Operadora = "001", Descricao = "Visa" },
                new BandeiraCartao { Codigo = "4", Operadora = "001", Descricao = "Cabal" },
                new BandeiraCartao { Codigo = "5", Operadora = "001", Descricao = "Hipercard" },
                new BandeiraCartao { Codigo = "6", Operadora = "001", Descricao = "Sorocred" },
                new BandeiraCartao { Codigo = "7", Operadora = "001", Descricao = "CUP" },
                new BandeiraCartao { Codigo = "8", Operadora = "001", Descricao = "Credsystem (mais)" },
                new BandeiraCartao { Codigo = "9", Operadora = "001", Descricao = "Sicred" },
                new BandeiraCartao { Codigo = "JC", Operadora = "001", Descricao = "JCB" },
                new BandeiraCartao { Codigo = "A", Operadora = "001", Descricao = "Avista" },
                new BandeiraCartao { Codigo = "B", Operadora = "001", Descricao = "Banescard" },
                new BandeiraCartao { Codigo = "E", Operadora = "001", Descricao = "Elo" },
                new BandeiraCartao { Codigo = "J", Operadora = "001", Descricao = "JCB" },
                new BandeiraCartao { Codigo = "X", Operadora = "001", Descricao = "Amex" },
                new BandeiraCartao { Codigo = "Z", Operadora = "001", Descricao = "Credz" }
            };

        }
        /// <summary>
        /// Returns 17 product entries whose codes and descriptions are the same, entry for entry,
        /// as those in ObterBandeiras. The two lists are built independently, so editing codes or
        /// descriptions in one method leaves the other unchanged. A change intended for both tables
        /// has to be made in both places.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // The objects are ProdutoDoCartao instances rather than BandeiraCartao, so code that
            // consumes one table cannot take the other's list directly, even though the field
            // values match. The same rules as the brand codes apply here: "JC" and "J" are
            // separate codes with one shared description.
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao { Codigo = "0", Operadora = "001", Descricao = "Outras Bandeiras" },
                new ProdutoDoCartao { Codigo = "1", Operadora = "001", Descricao = "Master Card" },
                new ProdutoDoCartao { Codigo = "2", Operadora = "001", Descricao = "Diners Club" },
                new ProdutoDoCartao { Codigo = "3", Operadora = "001", Descricao = "Visa" },
                new ProdutoDoCartao { Codigo = "4", Operadora = "001", Descricao = "Cabal" },
                new ProdutoDoCartao { Codigo = "5", Operadora = "001", Descricao = "Hipercard" },
                new ProdutoDoCartao { Codigo = "6", Operadora = "001", Descricao = "Sorocred" },
                new ProdutoDoCartao { Codigo = "7", Operadora = "001", Descricao = "CUP" },
                new ProdutoDoCartao { Codigo = "8", Operadora = "001", Descricao = "Credsystem (mais)" },
                new ProdutoDoCartao { Codigo = "9", Operadora = "001", Descricao = "Sicred" },
                new ProdutoDoCartao { Codigo = "JC", Operadora = "001", Descricao = "JCB" },
                new ProdutoDoCartao { Codigo = "A", Operadora = "001", Descricao = "Avista" },
                new ProdutoDoCartao { Codigo = "B", Operadora = "001", Descricao = "Banescard" },
                new ProdutoDoCartao { Codigo = "E", Operadora = "001", Descricao = "Elo" },
                new ProdutoDoCartao { Codigo = "J", Operadora = "001", Descricao = "JCB" },
                new ProdutoDoCartao { Codigo = "X", Operadora = "001", Descricao = "Amex" },
                new ProdutoDoCartao { Codigo = "Z", Operadora = "001", Descricao = "Credz" }
            };
        }
        /// <summary>
        /// Returns seven capture-mode entries with codes "1" to "6" and "9". Codes "7" and "8" are
        /// not defined. An input of "7" therefore finds no entry, and the caller has to handle a
        /// missing match rather than expect a default row.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // Codes are single unpadded digits, so an input of "01" does not equal "1" under
            // string equality. The comma after the last entry is allowed by C#
            // collection-initializer syntax and has no effect on the list. New entries can be
            // appended after it without touching the existing line.
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao { Codigo = "1", Operadora = "001", Descricao = "Manual" },
                new TipoCapturaCartao { Codigo = "2", Operadora = "001", Descricao = "POS" },
                new TipoCapturaCartao { Codigo = "3", Operadora = "001", Descricao = "PDV" },
                new TipoCapturaCartao { Codigo = "4", Operadora = "001", Descricao = "TO" },
                new TipoCapturaCartao { Codigo = "5", Operadora = "001", Descricao = "Internet" },
                new TipoCapturaCartao { Codigo = "6", Operadora = "001", Descricao = "Leitor de trilha" },
                new TipoCapturaCartao { Codigo = "9", Operadora = "001", Descricao = "Outros" },
            };
        }
        /// <summary>
        /// Returns 92 adjustment reasons with unpadded decimal codes from "1" to "99". Codes 27,
        /// 44, 45, 47, 50, 97 and 98 are absent. Several descriptions repeat under different codes:
        /// "6", "20" and "49" share one text, and so do "22" and "23", "28" and "48", and "64" and
        /// "85". Because of this, Codigo is the only field in this table that identifies a single
        /// entry.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // Because the codes are stored without leading zeros, a two-digit input such as "09"
            // does not equal the code "9" under string equality. Sorting these entries by Codigo
            // as strings puts "10" before "2". Ordering by numeric value requires parsing the
            // codes first. Every code here appears exactly once in the relation table returned by
            // ObterRelacaoDeMotivoDeAjusteETipoDeAjuste, which is what links a reason to its
            // adjustment type.
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao { Codigo = "1", Operadora = "001", Descricao = "PACOTE E-REDE" },
                new MotivoAjusteCartao { Codigo = "2", Operadora = "001", Descricao = "CONSULTA DE CHEQUES" },
                new MotivoAjusteCartao { Codigo = "3", Operadora = "001", Descricao = "DEBITO PARCELADO" },
                new MotivoAjusteCartao { Codigo = "4", Operadora = "001", Descricao = "DEBITO TX TRIBUTO" },
                new MotivoAjusteCartao { Codigo = "5", Operadora = "001", Descricao = "TX MAN DO TEF" },
                new MotivoAjusteCartao { Codigo = "6", Operadora = "001", Descricao = "POS-INATIV/CONEC/PIN" },
                new MotivoAjusteCartao { Codigo = "7", Operadora = "001", Descricao = "CREDENC/ADESAO" },
                new MotivoAjusteCartao { Codigo = "8", Operadora = "001", Descricao = "REPOS/ADIC MAQUINETA" },
                new MotivoAjusteCartao { Codigo = "9", Operadora = "001", Descricao = "CANCEL/CHBK MAESTRO" },
                new MotivoAjusteCartao { Codigo = "10", Operadora = "001", Descricao = "CANCELAMENTOS POR DISPUTAS" },
                new MotivoAjusteCartao { Codigo = "11", Operadora = "001", Descricao = "MENS.SecureCode" },
                new MotivoAjusteCartao { Codigo = "12", Operadora = "001", Descricao = "MENSALIDADE HIPERCARD" },
                new MotivoAjusteCartao { Codigo = "13", Operadora = "001", Descricao = "MAQUININHA CONTA CERTA" },
                new MotivoAjusteCartao { Codigo = "14", Operadora = "001", Descricao = "TARIFA DEBITO" },
                new MotivoAjusteCartao { Codigo = "15", Operadora = "001", Descricao = "CBK CARTAO CHIP" },
                new MotivoAjusteCartao { Codigo = "16", Operadora = "001", Descricao = "ESTORNO CR.INDEV.CI" },
                new MotivoAjusteCartao { Codigo = "17", Operadora = "001", Descricao = "INDENIZA POS PERDIDO" },
                new MotivoAjusteCartao { Codigo = "18", Operadora = "001", Descricao = "CANCEL.DE VENDAS" },
                new MotivoAjusteCartao { Codigo = "19", Operadora = "001", Descricao = "SEGUNDA VIA EXTRATO" },
                new MotivoAjusteCartao { Codigo = "20", Operadora = "001", Descricao = "POS-INATIV/CONEC/PIN" },
                new MotivoAjusteCartao { Codigo = "21", Operadora = "001", Descricao = "CANCELAMENTO MAESTRO" },
                new MotivoAjusteCartao { Codigo = "22", Operadora = "001", Descricao = "CONTESTAÇÃO DE VENDA" },
                new MotivoAjusteCartao { Codigo = "23", Operadora = "001", Descricao = "CONTESTAÇÃO DE VENDA" },
                new MotivoAjusteCartao { Codigo = "24", Operadora = "001", Descricao = "TRF AD EXCESSO CBACK" },
                new MotivoAjusteCartao { Codigo = "25", Operadora = "001", Descricao = "PACOTE DE SERVIÃ‡OS" },
                new MotivoAjusteCartao { Codigo = "26", Operadora = "001", Descricao = "PACOTE SERV EXCEDENT" },
                new MotivoAjusteCartao { Codigo = "28", Operadora = "001", Descricao = "AL.POS/PINPAD/TX CONECT" },
                new MotivoAjusteCartao { Codigo = "29", Operadora = "001", Descricao = "DEBITO RECARGA" },
                new MotivoAjusteCartao { Codigo = "30", Operadora = "001", Descricao = "CANCEL DESP DOLAR" },
                new MotivoAjusteCartao { Codigo = "31", Operadora = "001", Descricao = "ASSISTENCIA REDE" },
                new MotivoAjusteCartao { Codigo = "32", Operadora = "001", Descricao = "CANCEL VENDA DEBITO" },
                new MotivoAjusteCartao { Codigo = "33", Operadora = "001", Descricao = "PACOTE GATEWAY" },
                new MotivoAjusteCartao { Codigo = "34", Operadora = "001", Descricao = "MODELO TARIFARIO" },
                new MotivoAjusteCartao { Codigo = "35", Operadora = "001", Descricao = "CONSULTA AVS" },
                new MotivoAjusteCartao { Codigo = "36", Operadora = "001", Descricao = "DEVOLUÇÃO CV" },
                new MotivoAjusteCartao { Codigo = "37", Operadora = "001", Descricao = "ESTORNO CR.INDEV." },
                new MotivoAjusteCartao { Codigo = "38", Operadora = "001", Descricao = "ESTORNO TAXA ADM." },
                new MotivoAjusteCartao { Codigo = "39", Operadora = "001", Descricao = "CONTEST VENDAS HIPER" },
                new MotivoAjusteCartao { Codigo = "40", Operadora = "001", Descricao = "TARIFA EXT. MENSAL" },
                new MotivoAjusteCartao { Codigo = "41", Operadora = "001", Descricao = "MANUAL REVIEW" },
                new MotivoAjusteCartao { Codigo = "42", Operadora = "001", Descricao = "MONITORING" },
                new MotivoAjusteCartao { Codigo = "43", Operadora = "001", Descricao = "BOLETO BANCARIO" },
                new MotivoAjusteCartao { Codigo = "46", Operadora = "001", Descricao = "TAXA PARC. ESPECIAL" },
                new MotivoAjusteCartao { Codigo = "48", Operadora = "001", Descricao = "AL.POS/PINPAD/TX CONECT" },
                new MotivoAjusteCartao { Codigo = "49", Operadora = "001", Descricao = "POS-INATIV/CONEC/PIN" },
                new MotivoAjusteCartao { Codigo = "51", Operadora = "001", Descricao = "CRED SecureCode" },
                new MotivoAjusteCartao { Codigo = "52", Operadora = "001", Descricao = "REVERSAO DEBITO CBK" },
                new MotivoAjusteCartao { Codigo = "53", Operadora = "001", Descricao = "CREDITO RECARGA" },
                new MotivoAjusteCartao { Codigo = "54", Operadora = "001", Descricao = "TOT. LIQID. A MENOR" },
                new MotivoAjusteCartao { Codigo = "55", Operadora = "001", Descricao = "FCV N CONSIDERADO RV" },
                new MotivoAjusteCartao { Codigo = "56", Operadora = "001", Descricao = "PREMIO PROMOCAO PARCELADO" },
                new MotivoAjusteCartao { Codigo = "57", Operadora = "001", Descricao = "PAGTO DESAGIO" },
                new MotivoAjusteCartao { Codigo = "58", Operadora = "001", Descricao = "CREDITO ALUGUEL" },
                new MotivoAjusteCartao { Codigo = "59", Operadora = "001", Descricao = "REBATE MENSAL" },
                new MotivoAjusteCartao { Codigo = "60", Operadora = "001", Descricao = "REBATE FINAL" },
                new MotivoAjusteCartao { Codigo = "61", Operadora = "001", Descricao = "DEV CRED PGTO MAIOR" },
                new MotivoAjusteCartao { Codigo = "62", Operadora = "001", Descricao = "REGULARIZACAO DIF. TAXA" },
                new MotivoAjusteCartao { Codigo = "63", Operadora = "001", Descricao = "REGUL.DB ANTERIOR" },
                new MotivoAjusteCartao { Codigo = "64", Operadora = "001", Descricao = "PGTO DE RV" },
                new MotivoAjusteCartao { Codigo = "65", Operadora = "001", Descricao = "DEV MENSAL HIPERCARD" },
                new MotivoAjusteCartao { Codigo = "66", Operadora = "001", Descricao = "PGT.JURO CORREÇÃO" },
                new MotivoAjusteCartao { Codigo = "67", Operadora = "001", Descricao = "COMISSÃO DE RECARGA" },
                new MotivoAjusteCartao { Codigo = "68", Operadora = "001", Descricao = "BONUS CELULAR REDE" },
                new MotivoAjusteCartao { Codigo = "69", Operadora = "001", Descricao = "PGTO VIAÇÃO AEREA" },
                new MotivoAjusteCartao { Codigo = "70", Operadora = "001", Descricao = "ESTORNO PREÇO UNICO" },
                new MotivoAjusteCartao { Codigo = "71", Operadora = "001", Descricao = "PGT.N S/J-1A PARC" },
                new MotivoAjusteCartao { Codigo = "72", Operadora = "001", Descricao = "PGT.N S/J-2A PARC" },
                new MotivoAjusteCartao { Codigo = "73", Operadora = "001", Descricao = "PGT.N S/J-3A PARC" },
                new MotivoAjusteCartao { Codigo = "74", Operadora = "001", Descricao = "PGT.N S/J-4A PARC" },
                new MotivoAjusteCartao { Codigo = "75", Operadora = "001", Descricao = "PGT.N S/J-5A PARC" },
                new MotivoAjusteCartao { Codigo = "76", Operadora = "001", Descricao = "PAGTO MANUAL" },
                new MotivoAjusteCartao { Codigo = "77", Operadora = "001", Descricao = "PGT.N S/J-7A PARC" },
                new MotivoAjusteCartao { Codigo = "78", Operadora = "001", Descricao = "PGT.N S/J-8A PARC" },
                new MotivoAjusteCartao { Codigo = "79", Operadora = "001", Descricao = "PGT.N S/J-9A PARC" },
                new MotivoAjusteCartao { Codigo = "80", Operadora = "001", Descricao = "CAPTURA CV OFF-TO" },
                new MotivoAjusteCartao { Codigo = "81", Operadora = "001", Descricao = "PCTE TUR. CREDITO" },
                new MotivoAjusteCartao { Codigo = "82", Operadora = "001", Descricao = "COMISS.SOBRE VENDA" },
                new MotivoAjusteCartao { Codigo = "83", Operadora = "001", Descricao = "IR S/COMISSAO" },
                new MotivoAjusteCartao { Codigo = "84", Operadora = "001", Descricao = "ADIC.IR ESTAD" },
                new MotivoAjusteCartao { Codigo = "85", Operadora = "001", Descricao = "PGTO DE RV" },
                new MotivoAjusteCartao { Codigo = "86", Operadora = "001", Descricao = "ANTECIPAÇÃO DOLAR" },
                new MotivoAjusteCartao { Codigo = "87", Operadora = "001", Descricao = "DEVOL.CANCEL.DOLAR" },
                new MotivoAjusteCartao { Codigo = "88", Operadora = "001", Descricao = "TIER PRICING" },
                new MotivoAjusteCartao { Codigo = "89", Operadora = "001", Descricao = "EST CONS.SERASA/AVS" },
                new MotivoAjusteCartao { Codigo = "90", Operadora = "001", Descricao = "ESTOR.TARIFA ENV.DOC" },
                new MotivoAjusteCartao { Codigo = "91", Operadora = "001", Descricao = "ESTORNO POS PERDIDO" },
                new MotivoAjusteCartao { Codigo = "92", Operadora = "001", Descricao = "ESTOR.TAR EXT MENSAL" },
                new MotivoAjusteCartao { Codigo = "93", Operadora = "001", Descricao = "EST.EXT SALDOS ABER." },
                new MotivoAjusteCartao { Codigo = "94", Operadora = "001", Descricao = "ESTOR.TAXA DE ADESAO" },
                new MotivoAjusteCartao { Codigo = "95", Operadora = "001", Descricao = "EST AL.POS/TX.CONET" },
                new MotivoAjusteCartao { Codigo = "96", Operadora = "001", Descricao = "ESTOR.TAR 2ª VIA EXT" },
                new MotivoAjusteCartao { Codigo = "99", Operadora = "001", Descricao = "DEBITO NAO ACATADO" }
            };
        }
        /// <summary>
        /// Returns three adjustment types whose codes are zero-padded to two digits: "00", "01" and
        /// "09". This format differs from the unpadded reason codes in ObterMotivosDeAjuste. Type
        /// "01" and reason "1" are different strings and belong to different tables, so the two
        /// kinds of code should not be compared with each other.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            // These three codes are exactly the set of values used in the TipoAjuste field of the
            // relation table. Each relation row therefore resolves to one of these entries. No
            // type code here is left without at least one reason pointing to it.
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao { Codigo = "00", Operadora = "001", Descricao = "Cancelamento" },
                new TipoAjusteCartao { Codigo = "01", Operadora = "001", Descricao = "Chargeback" },
                new TipoAjusteCartao { Codigo = "09", Operadora = "001", Descricao = "Outros Motivos" }
            };
        }
        /// <summary>
        /// Returns 92 rows that assign an adjustment type to each adjustment reason. Every reason
        /// code from ObterMotivosDeAjuste appears exactly once, so a reason determines its type
        /// without ambiguity. Seven reasons map to "00", four map to "01", and the remaining 81 map
        /// to "09". Each row sets Operadora to "001", like the other tables.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // Worked lookups: reason "22" gives type "01", reason "9" gives "00", and reason "1"
            // gives "09". A reason that is missing from ObterMotivosDeAjuste, such as "27", has no
            // row here either, so a lookup returns nothing. A reason added to ObterMotivosDeAjuste
            // has no type until a matching row is added to this list. Reason codes here keep the
            // same unpadded format as in that table.
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "1" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "2" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "3" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "4" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "5" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "6" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "7" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "8" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "00" , MotivoAjuste = "9" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "00" , MotivoAjuste = "10" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "11" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "12" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "13" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "14" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "15" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "16" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "17" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "00" , MotivoAjuste = "18" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "19" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "20" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "00" , MotivoAjuste = "21" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "01" , MotivoAjuste = "22" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "01" , MotivoAjuste = "23" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "24" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "25" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "26" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "28" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "29" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "00" , MotivoAjuste = "30" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "31" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "00" , MotivoAjuste = "32" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "33" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "34" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "35" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "36" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "01" , MotivoAjuste = "37" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "38" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "39" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "40" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "41" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "42" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "43" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "46" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "48" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "49" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "51" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "52" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "53" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "54" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "55" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "56" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "57" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "58" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "59" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "60" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "61" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "62" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "63" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "64" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "65" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "66" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "67" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "68" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "69" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "70" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "71" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "72" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "73" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "74" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "75" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "76" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "77" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "78" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "79" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "80" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "81" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "82" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "83" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "84" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "85" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "86" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "00" , MotivoAjuste = "87" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "88" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "89" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "90" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "91" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "92" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "93" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "94" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "95" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "09" , MotivoAjuste = "96" , Operadora = "001" },
                new TipoMotivoAjusteCartao { TipoAjuste = "01" , MotivoAjuste = "99" , Operadora = "001" }

            };
        }

        /// <summary>
        /// Returns 14 transaction types that use two code families. The two-digit zero-padded codes
        /// "01" to "08" form one family, and the single uppercase letters "V", "C", "T", "S", "P"
        /// and "F" form the other. Letters "C", "T", "S" and "P" have the same descriptions as
        /// "05", "07", "08" and "06" respectively. Either form therefore resolves to the same
        /// meaning, although the entries themselves are distinct.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            // The numeric codes keep their leading zero, so an input of "1" finds nothing, while
            // "01" matches. The letter codes are case-sensitive under string equality, so "v" does
            // not match "V". A description lookup can return two entries for the four shared
            // texts, but a code lookup returns at most one.
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao { Codigo = "01", Operadora = "001", Descricao = "À Vista" },
                new TipoTransacaoCartao { Codigo = "02", Operadora = "001", Descricao = "Parcelado sem Juros " },
                new TipoTransacaoCartao { Codigo = "03", Operadora = "001", Descricao = "Parcelado IATA" },
                new TipoTransacaoCartao { Codigo = "04", Operadora = "001", Descricao = "Rotativo dólar" },
                new TipoTransacaoCartao { Codigo = "05", Operadora = "001", Descricao = "CDC" },
                new TipoTransacaoCartao { Codigo = "06", Operadora = "001", Descricao = "Pré-datado" },
                new TipoTransacaoCartao { Codigo = "07", Operadora = "001", Descricao = "Trishop" },
                new TipoTransacaoCartao { Codigo = "08", Operadora = "001", Descricao = "Construcard" },
                new TipoTransacaoCartao { Codigo = "V", Operadora = "001", Descricao = "Venda Debito" },
                new TipoTransacaoCartao { Codigo = "C", Operadora = "001", Descricao = "CDC" },
                new TipoTransacaoCartao { Codigo = "T", Operadora = "001", Descricao = "Trishop" },
                new TipoTransacaoCartao { Codigo = "S", Operadora = "001", Descricao = "Construcard" },
                new TipoTransacaoCartao { Codigo = "P", Operadora = "001", Descricao = "Pré-datado" },
                new TipoTransacaoCartao { Codigo = "F", Operadora = "001", Descricao = "Pagamento de Fatura" }
            };
        }

        /// <summary>
        /// Returns 13 credit statuses with two-digit zero-padded codes: "00" to "09" and then "11"
        /// to "13". Code "10" is not defined, so an input of "10" finds no entry. As in the other
        /// tables, the caller has to handle the case where no status matches.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // An unpadded input such as "1" does not match "01" under string equality. Codes read
            // from a fixed-width field have to keep their leading zero to match these entries.
            // Every entry sets Operadora to "001", the same value used by the other tables in this
            // class.
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao { Codigo = "00", Operadora = "001", Descricao = "CV OK" },
                new StatusDoCreditoCartao { Codigo = "01", Operadora = "001", Descricao = "A emitir" },
                new StatusDoCreditoCartao { Codigo = "02", Operadora = "001", Descricao = "Trânsito" },
                new StatusDoCreditoCartao { Codigo = "03", Operadora = "001", Descricao = "Pendente banco" },
                new StatusDoCreditoCartao { Codigo = "04", Operadora = "001", Descricao = "Pendente matriz" },
                new StatusDoCreditoCartao { Codigo = "05", Operadora = "001", Descricao = "Pendente filial" },
                new StatusDoCreditoCartao { Codigo = "06", Operadora = "001", Descricao = "Baixada" },
                new StatusDoCreditoCartao { Codigo = "07", Operadora = "001", Descricao = "Trânsito em fita" },
                new StatusDoCreditoCartao { Codigo = "08", Operadora = "001", Descricao = "Baixa automática" },
                new StatusDoCreditoCartao { Codigo = "09", Operadora = "001", Descricao = "Baixado para penhora ou retenção" },
                new StatusDoCreditoCartao { Codigo = "11", Operadora = "001", Descricao = "Suspenso" },
                new StatusDoCreditoCartao { Codigo = "12", Operadora = "001", Descricao = "Penhorado" },
                new StatusDoCreditoCartao { Codigo = "13", Operadora = "001", Descricao = "Retido" }
            };
        }
        /// <summary>
        /// Returns a dictionary with exactly one entry, keyed by "001". The default string comparer
        /// of Dictionary is ordinal and case-sensitive. Reading any other key through the indexer
        /// throws KeyNotFoundException, while TryGetValue returns false and ContainsKey returns
        /// false.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            // This key is the same string that every entry in the other tables stores in
            // Operadora, so a table row can be joined to its operator name through this
            // dictionary. A new dictionary is created on each call, so adding keys to the returned
            // instance does not change later results.
            return new Dictionary<string, string> { { "001", "Rede" } };
        }
    }
}
