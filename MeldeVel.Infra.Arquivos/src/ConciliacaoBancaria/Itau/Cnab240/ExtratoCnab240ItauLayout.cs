/*
 * Describes the Itaú CNAB 240 statement layout: fixed identifiers (layout code, description, bank
 * code 341, country BR, layout type) and two lookup tables keyed by the same three-digit category
 * code. ObterCategorias gives the text for a category. ObterSituacaoDasCategorias says whether
 * that category is a debit, a credit or not informed, so the two dictionaries must keep identical
 * key sets to stay in step. In both tables the hundreds digit decides the side: 0xx codes are not
 * informed, 1xx are debits and 2xx are credits.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Itau.Cnab240
{
    public class ExtratoCnab240ItauLayout : ILayoutDeExtrato, ILayoutBancario
    {
        public string CodigoDoLayout => "341_EXT_240";
        public string DescricaoDoLayout => "Extrato Cnab 240 Itau";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so editing a returned list
        /// does not change what later reads return.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// TipoLayout is the LayoutExtrato member of EnumTipoLayoutGenerico converted with
        /// To&lt;int&gt;(), so it is compared as an integer rather than as the enum.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Builds a fresh dictionary on each call, so a caller may add or remove entries without
        /// affecting other callers. Codes absent from the table, such as 004, 116 or 217 to 222,
        /// have no entry: an indexer lookup with them throws KeyNotFoundException, while
        /// TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            // The 1xx and 2xx descriptions are padded with trailing spaces and the 0xx ones are
            // not, so any comparison or display that does not trim sees the padding. Codes 003,
            // 005, 006 and 007 share one description.
            var dic = new Dictionary<string, string>
            {
                { "000", "Não informado" },
                { "001", "Aplicação" },
                { "002", "Rendimento Liquido Apurado" },
                { "003", "Aplicações AUT MAIS" },
                { "005", "Aplicações AUT MAIS" },
                { "006", "Aplicações AUT MAIS" },
                { "007", "Aplicações AUT MAIS" },
                { "101", "cheques                                " },
                { "102", "encargos                               " },
                { "103", "estornos                               " },
                { "104", "lançamento avisado                     " },
                { "105", "tarifas                                " },
                { "106", "aplicação                              " },
                { "107", "empréstimo/financiamento               " },
                { "108", "câmbio                                 " },
                { "109", "CPMF                                   " },
                { "110", "IOF                                    " },
                { "111", "imposto de renda                       " },
                { "112", "pagamento fornecedores                 " },
                { "113", "pagamento funcionários                 " },
                { "114", "saque eletrônico                       " },
                { "115", "ações                                  " },
                { "117", "transferência entre contas             " },
                { "118", "devolução da compensação               " },
                { "119", "devolução de cheque depositado         " },
                { "120", "transferência interbancária (DOC/TED)  " },
                { "121", "antecipação a fornecedores             " },
                { "122", "OC/AEROPS                              " },
                { "201", "depósitos                              " },
                { "202", "líquido de cobrança                    " },
                { "203", "devolução de cheques                   " },
                { "204", "estorno                                " },
                { "205", "lançamentos avisado                    " },
                { "206", "resgate de aplicação                   " },
                { "207", "empréstimo / financiamento             " },
                { "208", "câmbio                                 " },
                { "209", "transferência interbancária(DOC / TED) " },
                { "210", "ações                                  " },
                { "211", "dividendos                             " },
                { "212", "seguro                                 " },
                { "213", "transferência entre contas             " },
                { "214", "depósitos especiais                    " },
                { "215", "devolução da compensação               " },
                { "216", "OCT                                    " },
                { "223", "CRÉDITO PIX VIA QR CODE                " }
            };

            return dic;
        }

        /// <summary>
        /// Maps each category code to the integer form of ExtratoTipoDebitoCreditoEnum. The keys
        /// mirror ObterCategorias one for one, so adding a code to one table and not the other
        /// leaves a category with a name but no side, or the reverse. Like ObterCategorias, it
        /// builds a new dictionary per call.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
             // Example: "105" (tarifas) maps to Debito, "223" (CRÉDITO PIX VIA QR CODE) maps to
             // Credito and "002" maps to NaoInformado, so the first digit of a code predicts its
             // value here.
             var dic = new Dictionary<string, int>
             {
                 { "000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                 { "001", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                 { "002", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                 { "003", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                 { "005", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                 { "006", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                 { "007", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                 { "101", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "102", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "103", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "104", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "105", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "106", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "107", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "108", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "109", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "110", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "111", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "112", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "113", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "114", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "115", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "117", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "118", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "119", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "120", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "121", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "122", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                 { "201", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "202", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "203", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "204", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "205", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "206", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "207", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "208", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "209", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "210", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "211", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "212", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "213", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "214", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "215", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "216", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                 { "223", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() }
             };

             return dic;
        }
    }
} 
