/*
 * Builds the card-brand table for one partial of a card-operator table class, as an override of
 * the base class's brand lookup. A fixed list of default brands is declared once with operator
 * "1", then repeated once for each other operator that ObterOperadoras reports, so every operator
 * ends up with the same codes and descriptions. The result is rebuilt from scratch on every call:
 * the defaults are new objects each time, so changes a caller makes to a returned list or its rows
 * do not carry into the next call. The only state read from outside the method is the operator set
 * returned by ObterOperadoras.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato
{
    public partial class TabelasDaEExtrato : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns the default rows first, in declaration order, followed by one block per operator
        /// other than "1", each block in the same row order as the defaults. With the 196 default
        /// rows and ObterOperadoras yielding keys "1", "2" and "3", the result has 196 + 2 × 196 =
        /// 588 rows. Codigo repeats once per operator, so a row is identified only by the pair of
        /// Codigo and Operadora, and a lookup by Codigo alone returns the first match, which is the
        /// operator "1" row. Each row's operator key is a string.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // Default brand table, every row bound to operator "1". The loop below uses this same
            // list as the template for every other operator, so adding, removing or renaming a row
            // here changes that brand for all operators. Codes are unique within this list, but
            // they are not continuous: numbers such as 32, 50, 56 to 68 and 178 to 232 are absent,
            // and a second block starts at 15465. Nothing should assume the codes form a range or
            // can be found by index. Some descriptions repeat under different codes: "ALELO" (177
            // and 15512), "PIX" (15481 and 15493) and "PAGARME" (15473 and 15508). A lookup by
            // description can therefore match more than one code. Several names also appear both
            // alone and with a prefix or suffix, such as "MAESTRO" and "MAESTRO_", or "VISA" and
            // "RALNODEX-VISA". Exact matching on Descricao treats these as different brands.
            var padroes = new List<BandeiraCartao>
            {
                new BandeiraCartao
                {
                    // Codigo and Operadora are strings, not numbers. Sorting or comparing them as
                    // text orders "100" before "2" and "15465" before "2", so any code that needs
                    // numeric order must parse them first. The literal "1" used for Operadora on
                    // every row here must stay equal to the "1" that the loop below skips; if the
                    // two differ, every brand is listed twice under the default operator, or the
                    // default operator gets no second copy where one was expected.
                    Codigo = "1",
                    Operadora = "1",
                    Descricao = "VISA"
                },
                new BandeiraCartao
                {
                    Codigo = "2",
                    Operadora = "1",
                    Descricao = "MASTERCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "3",
                    Operadora = "1",
                    Descricao = "HIPERCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "4",
                    Operadora = "1",
                    Descricao = "CREDISHOP"
                },
                new BandeiraCartao
                {
                    Codigo = "5",
                    Operadora = "1",
                    Descricao = "DINERS CLUB"
                },
                new BandeiraCartao
                {
                    Codigo = "6",
                    Operadora = "1",
                    Descricao = "FORTBRASIL"
                },
                new BandeiraCartao
                {
                    Codigo = "7",
                    Operadora = "1",
                    Descricao = "ELO"
                },
                new BandeiraCartao
                {
                    Codigo = "8",
                    Operadora = "1",
                    Descricao = "CABAL"
                },
                new BandeiraCartao
                {
                    Codigo = "9",
                    Operadora = "1",
                    Descricao = "AMEX"
                },
                new BandeiraCartao
                {
                    Codigo = "10",
                    Operadora = "1",
                    Descricao = "AGIPLAN"
                },
                new BandeiraCartao
                {
                    Codigo = "11",
                    Operadora = "1",
                    Descricao = "AURA"
                },
                new BandeiraCartao
                {
                    Codigo = "12",
                    Operadora = "1",
                    Descricao = "AVISTA"
                },
                new BandeiraCartao
                {
                    Codigo = "13",
                    Operadora = "1",
                    Descricao = "BANESECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "14",
                    Operadora = "1",
                    Descricao = "CREDSYSTEM"
                },
                new BandeiraCartao
                {
                    Codigo = "15",
                    Operadora = "1",
                    Descricao = "CREDZ"
                },
                new BandeiraCartao
                {
                    Codigo = "16",
                    Operadora = "1",
                    Descricao = "CUP"
                },
                new BandeiraCartao
                {
                    Codigo = "17",
                    Operadora = "1",
                    Descricao = "DISCOVER"
                },
                new BandeiraCartao
                {
                    Codigo = "18",
                    Operadora = "1",
                    Descricao = "ESPLANADA"
                },
                new BandeiraCartao
                {
                    Codigo = "19",
                    Operadora = "1",
                    Descricao = "GOODCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "20",
                    Operadora = "1",
                    Descricao = "LIBERCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "21",
                    Operadora = "1",
                    Descricao = "SICREDI"
                },
                new BandeiraCartao
                {
                    Codigo = "22",
                    Operadora = "1",
                    Descricao = "SODEXO"
                },
                new BandeiraCartao
                {
                    Codigo = "23",
                    Operadora = "1",
                    Descricao = "SOROCRED"
                },
                new BandeiraCartao
                {
                    Codigo = "24",
                    Operadora = "1",
                    Descricao = "TICKET RESTAURANTE"
                },
                new BandeiraCartao
                {
                    Codigo = "25",
                    Operadora = "1",
                    Descricao = "TICKET CAR"
                },
                new BandeiraCartao
                {
                    Codigo = "26",
                    Operadora = "1",
                    Descricao = "TRICARD"
                },
                new BandeiraCartao
                {
                    Codigo = "27",
                    Operadora = "1",
                    Descricao = "DINERS"
                },
                new BandeiraCartao
                {
                    Codigo = "28",
                    Operadora = "1",
                    Descricao = "BANESCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "29",
                    Operadora = "1",
                    Descricao = "VRBENEFICIOS"
                },
                new BandeiraCartao
                {
                    Codigo = "30",
                    Operadora = "1",
                    Descricao = "PROTEGECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "31",
                    Operadora = "1",
                    Descricao = "FITCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "33",
                    Operadora = "1",
                    Descricao = "BANRICARD"
                },
                new BandeiraCartao
                {
                    Codigo = "34",
                    Operadora = "1",
                    Descricao = "VERDECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "35",
                    Operadora = "1",
                    Descricao = "BANRICOMPRAS"
                },
                new BandeiraCartao
                {
                    Codigo = "36",
                    Operadora = "1",
                    Descricao = "LOSANGO"
                },
                new BandeiraCartao
                {
                    Codigo = "37",
                    Operadora = "1",
                    Descricao = "DACASA"
                },
                new BandeiraCartao
                {
                    Codigo = "38",
                    Operadora = "1",
                    Descricao = "POLICARD"
                },
                new BandeiraCartao
                {
                    Codigo = "39",
                    Operadora = "1",
                    Descricao = "COMPROCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "40",
                    Operadora = "1",
                    Descricao = "USACARD"
                },
                new BandeiraCartao
                {
                    Codigo = "41",
                    Operadora = "1",
                    Descricao = "TICKET ALIMENTAÇÃO"
                },
                new BandeiraCartao
                {
                    Codigo = "42",
                    Operadora = "1",
                    Descricao = "FANCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "43",
                    Operadora = "1",
                    Descricao = "ECXCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "44",
                    Operadora = "1",
                    Descricao = "VALECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "45",
                    Operadora = "1",
                    Descricao = "USECRED"
                },
                new BandeiraCartao
                {
                    Codigo = "46",
                    Operadora = "1",
                    Descricao = "PLANVALE"
                },
                new BandeiraCartao
                {
                    Codigo = "47",
                    Operadora = "1",
                    Descricao = "SENFF"
                },
                new BandeiraCartao
                {
                    Codigo = "48",
                    Operadora = "1",
                    Descricao = "ABRAPETITE"
                },
                new BandeiraCartao
                {
                    Codigo = "49",
                    Operadora = "1",
                    Descricao = "BNB"
                },
                new BandeiraCartao
                {
                    Codigo = "51",
                    Operadora = "1",
                    Descricao = "TICKET CULTURA"
                },
                new BandeiraCartao
                {
                    Codigo = "52",
                    Operadora = "1",
                    Descricao = "GREENCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "53",
                    Operadora = "1",
                    Descricao = "JCB"
                },
                new BandeiraCartao
                {
                    Codigo = "54",
                    Operadora = "1",
                    Descricao = "CALCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "55",
                    Operadora = "1",
                    Descricao = "CCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "69",
                    Operadora = "1",
                    Descricao = "PAYPAL"
                },
                new BandeiraCartao
                {
                    Codigo = "71",
                    Operadora = "1",
                    Descricao = "SESIMAX"
                },
                new BandeiraCartao
                {
                    Codigo = "72",
                    Operadora = "1",
                    Descricao = "CREDNOSSO"
                },
                new BandeiraCartao
                {
                    Codigo = "74",
                    Operadora = "1",
                    Descricao = "PERSONALCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "75",
                    Operadora = "1",
                    Descricao = "VALESHOP"
                },
                new BandeiraCartao
                {
                    Codigo = "76",
                    Operadora = "1",
                    Descricao = "NUTRICASH"
                },
                new BandeiraCartao
                {
                    Codigo = "77",
                    Operadora = "1",
                    Descricao = "IBICARTOES"
                },
                new BandeiraCartao
                {
                    Codigo = "78",
                    Operadora = "1",
                    Descricao = "VEROCHEQUE"
                },
                new BandeiraCartao
                {
                    Codigo = "79",
                    Operadora = "1",
                    Descricao = "BIGCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "80",
                    Operadora = "1",
                    Descricao = "REDEUZE"
                },
                new BandeiraCartao
                {
                    Codigo = "81",
                    Operadora = "1",
                    Descricao = "UNIK"
                },
                new BandeiraCartao
                {
                    Codigo = "84",
                    Operadora = "1",
                    Descricao = "MERCADO LIVRE"
                },
                new BandeiraCartao
                {
                    Codigo = "85",
                    Operadora = "1",
                    Descricao = "MGCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "86",
                    Operadora = "1",
                    Descricao = "COOPELIFE"
                },
                new BandeiraCartao
                {
                    Codigo = "87",
                    Operadora = "1",
                    Descricao = "BRASILCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "88",
                    Operadora = "1",
                    Descricao = "BOA ALIMENTAÇÃO"
                },
                new BandeiraCartao
                {
                    Codigo = "89",
                    Operadora = "1",
                    Descricao = "VALEMAIS"
                },
                new BandeiraCartao
                {
                    Codigo = "90",
                    Operadora = "1",
                    Descricao = "PRIVATE LABEL"
                },
                new BandeiraCartao
                {
                    Codigo = "91",
                    Operadora = "1",
                    Descricao = "MAIS"
                },
                new BandeiraCartao
                {
                    Codigo = "93",
                    Operadora = "1",
                    Descricao = "VOLUS"
                },
                new BandeiraCartao
                {
                    Codigo = "95",
                    Operadora = "1",
                    Descricao = "DMCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "96",
                    Operadora = "1",
                    Descricao = "MAXXCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "97",
                    Operadora = "1",
                    Descricao = "PAGSEGURO"
                },
                new BandeiraCartao
                {
                    Codigo = "98",
                    Operadora = "1",
                    Descricao = "LECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "100",
                    Operadora = "1",
                    Descricao = "CNOVA"
                },
                new BandeiraCartao
                {
                    Codigo = "101",
                    Operadora = "1",
                    Descricao = "B2W"
                },
                new BandeiraCartao
                {
                    Codigo = "102",
                    Operadora = "1",
                    Descricao = "MAXI CARTÃO"
                },
                new BandeiraCartao
                {
                    Codigo = "103",
                    Operadora = "1",
                    Descricao = "ONECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "104",
                    Operadora = "1",
                    Descricao = "SAFRAPAY"
                },
                new BandeiraCartao
                {
                    Codigo = "114",
                    Operadora = "1",
                    Descricao = "FAMILLYCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "115",
                    Operadora = "1",
                    Descricao = "SEICON"
                },
                new BandeiraCartao
                {
                    Codigo = "116",
                    Operadora = "1",
                    Descricao = "SOUTH AMERICA"
                },
                new BandeiraCartao
                {
                    Codigo = "118",
                    Operadora = "1",
                    Descricao = "VEGASCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "119",
                    Operadora = "1",
                    Descricao = "GOLDENFARMA"
                },
                new BandeiraCartao
                {
                    Codigo = "120",
                    Operadora = "1",
                    Descricao = "PAGOLIVRE"
                },
                new BandeiraCartao
                {
                    Codigo = "121",
                    Operadora = "1",
                    Descricao = "MAXISCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "122",
                    Operadora = "1",
                    Descricao = "GRANDCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "123",
                    Operadora = "1",
                    Descricao = "FIATCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "124",
                    Operadora = "1",
                    Descricao = "SAFECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "125",
                    Operadora = "1",
                    Descricao = "GLOBAL PAYMENTS"
                },
                new BandeiraCartao
                {
                    Codigo = "127",
                    Operadora = "1",
                    Descricao = "PAGSIMPLES"
                },
                new BandeiraCartao
                {
                    Codigo = "128",
                    Operadora = "1",
                    Descricao = "ERROR"
                },
                new BandeiraCartao
                {
                    Codigo = "129",
                    Operadora = "1",
                    Descricao = "SOMA CONTA DIGITAL"
                },
                new BandeiraCartao
                {
                    Codigo = "130",
                    Operadora = "1",
                    Descricao = "BRASILCONVENIO"
                },
                new BandeiraCartao
                {
                    Codigo = "131",
                    Operadora = "1",
                    Descricao = "OUROCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "132",
                    Operadora = "1",
                    Descricao = "ACIC"
                },
                new BandeiraCartao
                {
                    Codigo = "133",
                    Operadora = "1",
                    Descricao = "FACISC"
                },
                new BandeiraCartao
                {
                    Codigo = "134",
                    Operadora = "1",
                    Descricao = "SYSPROCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "135",
                    Operadora = "1",
                    Descricao = "CONVCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "136",
                    Operadora = "1",
                    Descricao = "ACICARD"
                },
                new BandeiraCartao
                {
                    Codigo = "137",
                    Operadora = "1",
                    Descricao = "MURY"
                },
                new BandeiraCartao
                {
                    Codigo = "138",
                    Operadora = "1",
                    Descricao = "MAISFACIL"
                },
                new BandeiraCartao
                {
                    Codigo = "139",
                    Operadora = "1",
                    Descricao = "CDCCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "140",
                    Operadora = "1",
                    Descricao = "BENVISAVALE"
                },
                new BandeiraCartao
                {
                    Codigo = "141",
                    Operadora = "1",
                    Descricao = "COOPERCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "142",
                    Operadora = "1",
                    Descricao = "SAFRA WALLET"
                },
                new BandeiraCartao
                {
                    Codigo = "145",
                    Operadora = "1",
                    Descricao = "ACCREDITO"
                },
                new BandeiraCartao
                {
                    Codigo = "146",
                    Operadora = "1",
                    Descricao = "DINHEIRO EM CONTA"
                },
                new BandeiraCartao
                {
                    Codigo = "147",
                    Operadora = "1",
                    Descricao = "GIFTCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "148",
                    Operadora = "1",
                    Descricao = "PAGAMENTO NA LOTÉRICA"
                },
                new BandeiraCartao
                {
                    Codigo = "150",
                    Operadora = "1",
                    Descricao = "ITI CARTEIRA DIGITAL"
                },
                new BandeiraCartao
                {
                    Codigo = "151",
                    Operadora = "1",
                    Descricao = "LAGOACRED"
                },
                new BandeiraCartao
                {
                    Codigo = "152",
                    Operadora = "1",
                    Descricao = "SINDPLUS"
                },
                new BandeiraCartao
                {
                    Codigo = "153",
                    Operadora = "1",
                    Descricao = "CROSCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "154",
                    Operadora = "1",
                    Descricao = "WISEPAY"
                },
                new BandeiraCartao
                {
                    Codigo = "157",
                    Operadora = "1",
                    Descricao = "MERCADO PAGO"
                },
                new BandeiraCartao
                {
                    Codigo = "158",
                    Operadora = "1",
                    Descricao = "AMEDIGITAL"
                },
                new BandeiraCartao
                {
                    Codigo = "159",
                    Operadora = "1",
                    Descricao = "CONTALINX"
                },
                new BandeiraCartao
                {
                    Codigo = "160",
                    Operadora = "1",
                    Descricao = "PICPAY"
                },
                new BandeiraCartao
                {
                    Codigo = "161",
                    Operadora = "1",
                    Descricao = "BANQI"
                },
                new BandeiraCartao
                {
                    Codigo = "162",
                    Operadora = "1",
                    Descricao = "IPIRANGA"
                },
                new BandeiraCartao
                {
                    Codigo = "163",
                    Operadora = "1",
                    Descricao = "MAGALU"
                },
                new BandeiraCartao
                {
                    Codigo = "164",
                    Operadora = "1",
                    Descricao = "MERCI"
                },
                new BandeiraCartao
                {
                    Codigo = "165",
                    Operadora = "1",
                    Descricao = "PAGBANK"
                },
                new BandeiraCartao
                {
                    Codigo = "166",
                    Operadora = "1",
                    Descricao = "RAPPI"
                },
                new BandeiraCartao
                {
                    Codigo = "167",
                    Operadora = "1",
                    Descricao = "LINXPAY"
                },
                new BandeiraCartao
                {
                    Codigo = "168",
                    Operadora = "1",
                    Descricao = "MASTER"
                },
                new BandeiraCartao
                {
                    Codigo = "169",
                    Operadora = "1",
                    Descricao = "EUCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "171",
                    Operadora = "1",
                    Descricao = "CONNECTYPAY"
                },
                new BandeiraCartao
                {
                    Codigo = "172",
                    Operadora = "1",
                    Descricao = "TA PAGO"
                },
                new BandeiraCartao
                {
                    Codigo = "173",
                    Operadora = "1",
                    Descricao = "TRIOCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "174",
                    Operadora = "1",
                    Descricao = "VALECON"
                },
                new BandeiraCartao
                {
                    Codigo = "175",
                    Operadora = "1",
                    Descricao = "PIX ITAÚ"
                },
                new BandeiraCartao
                {
                    Codigo = "176",
                    Operadora = "1",
                    Descricao = "C6"
                },
                new BandeiraCartao
                {
                    Codigo = "177",
                    Operadora = "1",
                    Descricao = "ALELO"
                },
                new BandeiraCartao
                {
                    Codigo = "233",
                    Operadora = "1",
                    Descricao = "IFOOD"
                },
                new BandeiraCartao
                {
                    Codigo = "15465",
                    Operadora = "1",
                    Descricao = "REDEMED"
                },
                new BandeiraCartao
                {
                    Codigo = "15466",
                    Operadora = "1",
                    Descricao = "HELLOTICKET"
                },
                new BandeiraCartao
                {
                    Codigo = "15467",
                    Operadora = "1",
                    Descricao = "MAESTRO"
                },
                new BandeiraCartao
                {
                    Codigo = "15468",
                    Operadora = "1",
                    Descricao = "BANPARA"
                },
                new BandeiraCartao
                {
                    Codigo = "15469",
                    Operadora = "1",
                    Descricao = "UBER EATS"
                },
                new BandeiraCartao
                {
                    Codigo = "15470",
                    Operadora = "1",
                    Descricao = "MAESTRO_"
                },
                new BandeiraCartao
                {
                    Codigo = "15471",
                    Operadora = "1",
                    Descricao = "BACEN"
                },
                new BandeiraCartao
                {
                    Codigo = "15472",
                    Operadora = "1",
                    Descricao = "USE BLUE"
                },
                new BandeiraCartao
                {
                    Codigo = "15473",
                    Operadora = "1",
                    Descricao = "PAGARME"
                },
                new BandeiraCartao
                {
                    Codigo = "15474",
                    Operadora = "1",
                    Descricao = "LINK"
                },
                new BandeiraCartao
                {
                    Codigo = "15475",
                    Operadora = "1",
                    Descricao = "NEO"
                },
                new BandeiraCartao
                {
                    Codigo = "15476",
                    Operadora = "1",
                    Descricao = "PRIME"
                },
                new BandeiraCartao
                {
                    Codigo = "15477",
                    Operadora = "1",
                    Descricao = "ROMCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15478",
                    Operadora = "1",
                    Descricao = "NEUSFESTECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15480",
                    Operadora = "1",
                    Descricao = "PIX PAGSEGURO"
                },
                new BandeiraCartao
                {
                    Codigo = "15481",
                    Operadora = "1",
                    Descricao = "PIX"
                },
                new BandeiraCartao
                {
                    Codigo = "15482",
                    Operadora = "1",
                    Descricao = "SEMPARAR"
                },
                new BandeiraCartao
                {
                    Codigo = "15484",
                    Operadora = "1",
                    Descricao = "PIX SANTANDER"
                },
                new BandeiraCartao
                {
                    Codigo = "15486",
                    Operadora = "1",
                    Descricao = "WIZEO"
                },
                new BandeiraCartao
                {
                    Codigo = "15487",
                    Operadora = "1",
                    Descricao = "TICKET FLEX"
                },
                new BandeiraCartao
                {
                    Codigo = "15489",
                    Operadora = "1",
                    Descricao = "BOLETO"
                },
                new BandeiraCartao
                {
                    Codigo = "15490",
                    Operadora = "1",
                    Descricao = "PIX BRADESCO"
                },
                new BandeiraCartao
                {
                    Codigo = "15491",
                    Operadora = "1",
                    Descricao = "SOFTNEX"
                },
                new BandeiraCartao
                {
                    Codigo = "15492",
                    Operadora = "1",
                    Descricao = "RALNODEX"
                },
                new BandeiraCartao
                {
                    Codigo = "15493",
                    Operadora = "1",
                    Descricao = "PIX"
                },
                new BandeiraCartao
                {
                    Codigo = "15494",
                    Operadora = "1",
                    Descricao = "ER CARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15495",
                    Operadora = "1",
                    Descricao = "WEBCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15496",
                    Operadora = "1",
                    Descricao = "AVANCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15497",
                    Operadora = "1",
                    Descricao = "PITCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15498",
                    Operadora = "1",
                    Descricao = "TRUCKPAG"
                },
                new BandeiraCartao
                {
                    Codigo = "15499",
                    Operadora = "1",
                    Descricao = "DIGIMODAS"
                },
                new BandeiraCartao
                {
                    Codigo = "15500",
                    Operadora = "1",
                    Descricao = "FACECARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15501",
                    Operadora = "1",
                    Descricao = "SERTAOCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15502",
                    Operadora = "1",
                    Descricao = "ALIMENTARE"
                },
                new BandeiraCartao
                {
                    Codigo = "15503",
                    Operadora = "1",
                    Descricao = "NUTRICARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15504",
                    Operadora = "1",
                    Descricao = "008CARDS"
                },
                new BandeiraCartao
                {
                    Codigo = "15505",
                    Operadora = "1",
                    Descricao = "BONUSCRED"
                },
                new BandeiraCartao
                {
                    Codigo = "15506",
                    Operadora = "1",
                    Descricao = "CARTAOPREDATADO"
                },
                new BandeiraCartao
                {
                    Codigo = "15507",
                    Operadora = "1",
                    Descricao = "PAYMEE"
                },
                new BandeiraCartao
                {
                    Codigo = "15508",
                    Operadora = "1",
                    Descricao = "PAGARME"
                },
                new BandeiraCartao
                {
                    Codigo = "15509",
                    Operadora = "1",
                    Descricao = "PIX BB"
                },
                new BandeiraCartao
                {
                    Codigo = "15510",
                    Operadora = "1",
                    Descricao = "CABOS E SOLDADOS"
                },
                new BandeiraCartao
                {
                    Codigo = "15511",
                    Operadora = "1",
                    Descricao = "99 FOOD"
                },
                new BandeiraCartao
                {
                    Codigo = "15512",
                    Operadora = "1",
                    Descricao = "ALELO"
                },
                new BandeiraCartao
                {
                    Codigo = "15514",
                    Operadora = "1",
                    Descricao = "PAYLY"
                },
                new BandeiraCartao
                {
                    Codigo = "15515",
                    Operadora = "1",
                    Descricao = "LTM-VISA"
                },
                new BandeiraCartao
                {
                    Codigo = "15516",
                    Operadora = "1",
                    Descricao = "RALNODEX-DINERS CLUB"
                },
                new BandeiraCartao
                {
                    Codigo = "15517",
                    Operadora = "1",
                    Descricao = "MERCADO PAGO-PIX"
                },
                new BandeiraCartao
                {
                    Codigo = "15518",
                    Operadora = "1",
                    Descricao = "RALNODEX-MASTERCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15519",
                    Operadora = "1",
                    Descricao = "RALNODEX-VISA"
                },
                new BandeiraCartao
                {
                    Codigo = "15520",
                    Operadora = "1",
                    Descricao = "STONE-ELO"
                },
                new BandeiraCartao
                {
                    Codigo = "15521",
                    Operadora = "1",
                    Descricao = "STONE-MASTERCARD"
                },
                new BandeiraCartao
                {
                    Codigo = "15522",
                    Operadora = "1",
                    Descricao = "STONE"
                },
                new BandeiraCartao
                {
                    Codigo = "15523",
                    Operadora = "1",
                    Descricao = "STONE-VISA"
                },
                new BandeiraCartao
                {
                    Codigo = "15526",
                    Operadora = "1",
                    Descricao = "BIQBENEFICIOS"
                },
                new BandeiraCartao
                {
                    Codigo = "15528",
                    Operadora = "1",
                    Descricao = "PAYPAL-OUTRAS"
                },
                new BandeiraCartao
                {
                    Codigo = "15529",
                    Operadora = "1",
                    Descricao = "MEGAVALE"
                }
            };
            // The default rows reach the result through Copy and are not trimmed, while the rows
            // built in the loop below get Descricao.Trim(). With the descriptions as written, none
            // has leading or trailing spaces, so both sets match. A description edited to carry
            // spaces would differ between operator "1" and the others. The loop reads padroes and
            // appends to bandeiras, so it depends on these two names referring to separate lists.
            // Adding to a List<T> while it is being enumerated with foreach throws
            // InvalidOperationException.
            var bandeiras = padroes.Copy();
            // The operator set is read once per call and drives how many times the default table
            // is repeated. If it yields only the "1" entry, or nothing, the result is just the
            // default rows. The default rows are returned even when no entry with key "1" exists,
            // because they are added before this set is consulted.
            var operadoras = ObterOperadoras();

            // Operator "1" is skipped because the default rows already carry it; without the
            // filter, every brand would appear twice for that operator with the same Codigo. Each
            // other entry adds a full set of rows, and entries are processed in the order the
            // collection yields them, so the result's block order follows that order. Two entries
            // with the same Key would each add a set, producing duplicate Codigo and Operadora
            // pairs.
            foreach (var operadora in operadoras.Where(x => x.Key != "1"))
            {
                // Each new row copies Codigo and Descricao from the matching default row and
                // replaces Operadora with the current key. Any other property of BandeiraCartao
                // set on a default row is not copied and stays at its default on these rows.
                // Descricao is trimmed, so a default row with a null Descricao would throw
                // NullReferenceException here, though only when at least one operator other than
                // "1" exists. All rows declared above set Descricao.
                foreach (var bandeira in padroes)
                    bandeiras.Add(new BandeiraCartao
                    {
                        Codigo = bandeira.Codigo,
                        Descricao = bandeira.Descricao.Trim(),
                        Operadora = operadora.Key
                    });
            }

            // The list is neither sorted nor checked for duplicates. The repeated descriptions in
            // the default table, such as the two "PIX" rows, appear under every operator. The same
            // holds for "ALELO" and "PAGARME", so a lookup by Descricao and Operadora can still
            // match two codes.
            return bandeiras;
        }
    }
}
