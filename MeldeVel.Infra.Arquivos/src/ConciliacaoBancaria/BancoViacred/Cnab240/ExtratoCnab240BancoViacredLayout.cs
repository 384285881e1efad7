/*
 * Describes the CNAB 240 statement layout for bank code 085: its fixed identifiers, the bank and
 * country it serves, its layout type, and two lookup tables keyed by the same three-digit category
 * codes. ObterCategorias gives each code a display text. ObterSituacaoDasCategorias gives the same
 * codes a debit or credit value, with 1xx codes as debits and 2xx codes as credits. Both methods
 * build new dictionaries on every call, so callers share no state. The two tables must be edited
 * together whenever a code is added or removed.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoViacred.Cnab240
{
    /// <summary>
    /// Implements both layout interfaces, so one instance serves as the statement layout
    /// description and as the bank-specific one; the reader class in this namespace assigns an
    /// instance of it to its LayoutBancario.
    /// </summary>
    public class ExtratoCnab240BancoViacredLayout : ILayoutDeExtrato, ILayoutBancario
    {
        /// <summary>
        /// Identifier built from the bank code 085 and the 240-character record width. It has to
        /// stay in step with CodigosDeBanco if the bank code ever changes.
        /// </summary>
        public string CodigoDoLayout => "085_EXT_240";
        /// <summary>
        /// Readable label only; unlike CodigoDoLayout, no part of it is matched against anything in
        /// the code shown here.
        /// </summary>
        public string DescricaoDoLayout => "Extrato Cnab 240 Banco Viacred";

        /// <summary>
        /// Returns a new one-element list on each read. A caller that adds or removes entries
        /// changes only its own copy, and the next read still gives just "085".
        /// </summary>
        public List<string> CodigosDeBanco { get => new List<string> { "085" }; }
        /// <summary>
        /// Built per read in the same way as CodigosDeBanco: the layout applies to the single
        /// two-letter country code BR.
        /// </summary>
        public List<string> Paises { get => new List<string> { "BR" }; }

        /// <summary>
        /// Integer form of EnumTipoLayoutGenerico.LayoutExtrato, obtained through the To&lt;int&gt;
        /// extension, so the layout kind is exposed as a plain number rather than as the enum.
        /// </summary>
        public int TipoLayout { get => EnumTipoLayoutGenerico.LayoutExtrato.To<int>(); }

        /// <summary>
        /// Maps each category code to its description. The codes are 000, 101 to 127 without 116,
        /// and 201 to 223. Several descriptions, such as Estornos, Câmbio and Ações, appear under
        /// both a 1xx and a 2xx code, so look categories up by code, not by text.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            // Built with collection-initializer Add calls, so a repeated key here would throw
            // ArgumentException when the method runs. Every description carries trailing spaces,
            // so callers that compare or display the text may need Trim.
            var categorias = new Dictionary<string, string>()
            {
                { "000", "Não informado                                                                    " },
                { "101", "Cheque Compensado                                                                " },
                { "102", "Encargos                                                                         " },
                { "103", "Estornos                                                                         " },
                { "104", "Lançamento Avisado                                                               " },
                { "105", "Tarifas                                                                          " },
                { "106", "Aplicação                                                                        " },
                { "107", "Empréstimo / Financiamento                                                       " },
                { "108", "Câmbio                                                                           " },
                { "109", "CPMF                                                                             " },
                { "110", "IOF                                                                              " },
                { "111", "Imposto de Renda                                                                 " },
                { "112", "Pagamento Fornecedores                                                           " },
                { "113", "Pagamentos Salário                                                               " },
                { "114", "Saque Eletrônico                                                                 " },
                { "115", "Ações                                                                            " },
                { "117", "Transferência entre Contas                                                       " },
                { "118", "Devolução da Compensação                                                         " },
                { "119", "Devolução de Cheque Depositado                                                   " },
                { "120", "Transferência Interbancária (DOC, TED, Pix)                                      " },
                { "121", "Antecipação a Fornecedores                                                       " },
                { "122", "OC / AEROPS                                                                      " },
                { "123", "Saque em Espécie                                                                 " },
                { "124", "Cheque Pago                                                                      " },
                { "125", "Pagamentos Diversos                                                              " },
                { "126", "Pagamento de Tributos                                                            " },
                { "127", "Cartão de crédito - Pagamento de fatura de cartão de crédito da própria IF       " },
                { "201", "Depósito em Cheque                                                               " },
                { "202", "Crédito de Cobrança                                                              " },
                { "203", "Devolução de Cheques                                                             " },
                { "204", "Estornos                                                                         " },
                { "205", "Lançamento Avisado                                                               " },
                { "206", "Resgate de Aplicação                                                             " },
                { "207", "Empréstimo / Financiamento                                                       " },
                { "208", "Câmbio                                                                           " },
                { "209", "Transferência Interbancária (DOC, TED, Pix)                                      " },
                { "210", "Ações                                                                            " },
                { "211", "Dividendos                                                                       " },
                { "212", "Seguro                                                                           " },
                { "213", "Transferência entre Contas                                                       " },
                { "214", "Depósitos Especiais                                                              " },
                { "215", "Devolução da Compensação                                                         " },
                { "216", "OCT                                                                              " },
                { "217", "Pagamentos Fornecedores                                                          " },
                { "218", "Pagamentos Diversos                                                              " },
                { "219", "Recebimento de Salário                                                           " },
                { "220", "Depósito em Espécie                                                              " },
                { "221", "Pagamento de Tributos                                                            " },
                { "222", "Cartão de Crédito - Recebíveis de cartão de crédito                              " },
                { "223", "Crédito Pix via QrCode                                                           " }
            };

            // A fresh dictionary per call. Indexing it with an unlisted code such as 116 throws
            // KeyNotFoundException, while TryGetValue returns false.
            return categorias;
        }

        /// <summary>
        /// Maps the category codes to the integer value of a debit or credit enum member, so a
        /// caller can decide a transaction's sign from its category alone. Example: "105" (Tarifas)
        /// yields Debito and "206" (Resgate de Aplicação) yields Credito.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // Filled with index-initializer assignments rather than Add calls. The key set mirrors
            // ObterCategorias (000, 101 to 127 without 116, and 201 to 223). A code added to only
            // one table makes lookups by that code fail in the other.
            var categorias = new Dictionary<string, int>()
            {
                ["000"] = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>(),
                ["000"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["101"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["102"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["103"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["104"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["105"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["106"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["107"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["108"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["109"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["110"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["111"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["112"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["113"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["114"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["115"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["117"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["118"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["119"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["120"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["121"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["122"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["123"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["124"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["125"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["126"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["127"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>(),
                ["201"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["202"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["203"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["204"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["205"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["206"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["207"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["208"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["209"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["210"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["211"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["212"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["213"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["214"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["215"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["216"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["217"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["218"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["219"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["220"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["221"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["222"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>(),
                ["223"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>()
            };

            // A new instance on every call, as in ObterCategorias, so a caller may change it
            // without affecting others.
            return categorias;
        }

    }
}
