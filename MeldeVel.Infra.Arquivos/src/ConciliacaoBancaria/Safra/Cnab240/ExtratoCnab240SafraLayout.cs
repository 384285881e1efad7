/*
 * Describes one bank-statement layout to the rest of the reading code: a layout code and
 * description, the bank code "422" and country "BR" it applies to, and two lookup tables keyed by
 * the same three-digit category codes. ObterCategorias maps each code to a text label, and
 * ObterSituacaoDasCategorias maps it to a debit, credit or not-informed value, so a category read
 * from a statement line can be both named and signed. Both methods and both list properties build
 * new collections on every call, so nothing is shared between callers and no call order is needed.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab240
{
    public class ExtratoCnab240SafraLayout : ILayoutDeExtrato
    {
        /// <summary>
        /// Identifier of this layout; it begins with the same "422" that is the single entry in
        /// CodigosDeBanco.
        /// </summary>
        public string CodigoDoLayout => "422_EXT_240";
        public string DescricaoDoLayout => "Extrato Cnab 240 Safra";
        /// <summary>
        /// Expression-bodied, so each read of CodigosDeBanco or Paises returns a fresh list and
        /// adding to the returned list changes nothing here. The reader in this document recognises
        /// its records by the same "422" prefix.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "422" };
        public List<string> Paises=> new List<string>() { "BR"};
        /// <summary>
        /// The generic layout kind, stored as an int by passing the LayoutExtrato enum member
        /// through the To&lt;int&gt; extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Returns a new dictionary on each call, so a caller may add or remove entries without
        /// affecting later calls.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            // Codes in the 1xx range are the ones marked Debito in ObterSituacaoDasCategorias and
            // 2xx the ones marked Credito, with "000" as not informed; 116 is absent from both
            // tables. Many labels keep trailing spaces of differing widths exactly as written, so
            // compare them trimmed. The initializer calls Add, so repeating a key throws
            // ArgumentException when the method runs, not at compile time.
            var categoriasDoLayout = new Dictionary<string, string>()
            {
                {"000", "Não informado"},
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
                {"123","Saque em Espécie                                     "},
                {"124","Cheque Pago                                          "},
                {"125","Pagamentos Diversos                                  "},
                {"126","Pagamentos de Tributos                               "},
                {"127","Cartão de crédito - Pagamento de fatura de cartão de crédito da própria IF"},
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
                {"219","Pagamentos Salários                    "},
                {"220","Depósito em Espécie                                  "},
                {"221","Pagamento de Tributos                                "},
                {"222","Cartão de Crédito - Recebíveis de cartão de crédito  "},
                {"223","Crédito Pix via QrCode                               "},
            };
            return categoriasDoLayout;
        }

        /// <summary>
        /// Gives the debit or credit side of each category code as an int converted from
        /// ExtratoTipoDebitoCreditoEnum; for example "105" yields the Debito value and "206" the
        /// Credito value.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // Keep this key set identical to the one in ObterCategorias: a code present in one
            // table but missing from the other makes an indexer lookup on the table that lacks it
            // throw KeyNotFoundException. The split is purely by range, with every 1xx code set to
            // Debito and every 2xx code set to Credito.
            var situacaoDasCategorias = new Dictionary<string, int> {
                {"000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>()},
                {"101", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"102", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"103", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"104", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"105", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"106", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"107", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"108", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"109", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"110", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"111", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"112", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"113", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"114", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"115", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"117", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"118", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"119", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"120", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"121", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"122", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"123", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"124", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"125", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"126", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"127", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"201", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"202", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"203", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"204", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"205", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"206", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"207", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"208", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"209", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"210", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"211", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"212", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"213", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"214", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"215", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"216", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"217", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"218", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"219", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"220", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"221", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"222", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                {"223", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()}
            };
            return situacaoDasCategorias;
        }
    }
}
