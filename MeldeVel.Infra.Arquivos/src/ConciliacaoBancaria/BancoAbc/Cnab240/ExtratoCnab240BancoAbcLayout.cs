/*
 * Describes the statement layout for bank code "246" in CNAB 240 format: a layout code, a
 * description, bank and country lists, a generic layout type, and two lookup tables keyed by a
 * three-digit category code. One table gives a text label and the other gives a debit or credit
 * situation. Codes 101 to 122 are debits, 201 to 219 are credits, and "000" is not informed. Both
 * tables have exactly the same keys, so a code added to or removed from one must change in the
 * other too. Code 116 is absent from both.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoAbc.Cnab240
{
    /// <summary>
    /// Exposes only fixed data. The statement reader assigns an instance of this class as its
    /// layout, and the class itself does no parsing.
    /// </summary>
    public class ExtratoCnab240BancoAbcLayout : ILayoutDeExtrato
    {
        /// <summary>
        /// The layout identifier joins the bank code "246" with the 240-column record width. Any
        /// stored reference to this layout must match the string exactly.
        /// </summary>
        public string CodigoDoLayout => "246_EXT_240";
        public string DescricaoDoLayout => "Extrato Cnab 240 Banco ABC";
        /// <summary>
        /// Each access builds a new list, so a caller that adds to or removes from the returned
        /// list changes nothing seen by later callers.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "246" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// The generic layout enum value is converted to its integer form through the project's
        /// To&lt;int&gt;() extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Builds a new dictionary on every call that maps each category code to a label. Most
        /// labels carry trailing spaces to a common width, but "000" does not, so trim before
        /// comparing or displaying them. Looking up a code that is not present, such as "116" or
        /// "220", with the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            var listaDeCategorias = new Dictionary<string, string>
            {
                {"000","Não informado"},

                {"101","cheques                                "},
                {"102","encargos                               "},
                {"103","estornos                               "},
                {"104","lançamento avisado                     "},
                {"105","tarifas                                "},
                {"106","aplicação                              "},
                {"107","empréstimo/financiamento               "},
                {"108","câmbio                                 "},
                {"109","CPMF                                   "},
                {"110","IOF                                    "},
                {"111","imposto de renda                       "},
                {"112","pagamento fornecedores                 "},
                {"113","pagamento funcionários                 "},
                {"114","saque eletrônico                       "},
                {"115","ações                                  "},
                {"117","transferência entre contas             "},
                {"118","devolução da compensação               "},
                {"119","devolução de cheque depositado         "},
                {"120","transferência interbancária (DOC/TED)  "},
                {"121","antecipação a fornecedores             "},
                {"122","OC/AEROPS                              "},

                {"201","depósitos                              "},
                {"202","líquido de cobrança                    "},
                {"203","devolução de cheques                   "},
                {"204","estorno                                "},
                {"205","lançamentos avisado                    "},
                {"206","resgate de aplicação                   "},
                {"207","empréstimo / financiamento             "},
                {"208","câmbio                                 "},
                {"209","transferência interbancária(DOC / TED) "},
                {"210","ações                                  "},
                {"211","dividendos                             "},
                {"212","seguro                                 "},
                {"213","transferência entre contas             "},
                {"214","depósitos especiais                    "},
                {"215","devolução da compensação               "},
                {"216","OCT                                    "},
                {"217","Pagamentos Fornecedores                "},
                {"218","Pagamentos Diversos                    "},
                {"219","Pagamentos Salários                    "}
            };
            // The caller gets its own copy, so changing it does not affect later calls.
            return listaDeCategorias;
        }

        /// <summary>
        /// Parallel table to ObterCategorias, keyed by the same codes. The leading digit decides
        /// the side: 1xx maps to Debito, 2xx to Credito, and "000" to NaoInformado, each stored as
        /// the enum's integer value.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            var listaDeSituacoes = new Dictionary<string, int>
            {
                {"000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>()},
                {"101", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"102", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"103", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"104", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"105", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"106", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"107", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"108", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"109", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"110", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"111", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"112", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"113", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"114", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"115", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"117", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"118", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"119", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"120", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"121", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"122", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },

                {"201", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"202", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"203", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"204", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"205", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"206", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"207", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"208", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"209", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"210", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"211", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"212", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"213", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"214", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"215", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"216", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"217", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"218", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"219", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
            };
            // A new dictionary is returned on each call, as with the labels table.
            return listaDeSituacoes;
        }
    }
}
