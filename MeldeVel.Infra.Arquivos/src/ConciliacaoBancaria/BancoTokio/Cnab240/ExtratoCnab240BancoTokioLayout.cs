/*
 * Supplies the fixed metadata that the Cnab240 statement reader attaches as its LayoutBancario: a
 * layout code and description, the bank code "456", the country "BR", the statement layout type,
 * and two lookup tables. Both tables are keyed by the same three-digit category code. One gives a
 * text label and the other a debit or credit classification, so a category read from a statement
 * line can be both labelled and signed. Every member rebuilds its value on each call, so there is
 * no shared state and no call order to respect.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoTokio.Cnab240
{
    /// <summary>
    /// Implements both the statement-layout and bank-layout contracts, so one instance serves as
    /// the layout identifier and as the source of the category tables.
    /// </summary>
    public class ExtratoCnab240BancoTokioLayout : ILayoutDeExtrato, ILayoutBancario
    {
        /// <summary>
        /// The leading "456" matches the single entry in CodigosDeBanco and the prefix that the
        /// reader's record selector tests on every line.
        /// </summary>
        public string CodigoDoLayout { get { return "456_EXT_240"; } }
        /// <summary>
        /// Human-readable label paired with CodigoDoLayout.
        /// </summary>
        public string DescricaoDoLayout { get { return "Extrato Cnab 240 Banco Tokio"; } }

        /// <summary>
        /// A new list is built on every read, so a caller that adds or removes items changes only
        /// its own copy, and the next read again returns just "456".
        /// </summary>
        public List<string> CodigosDeBanco
        {
            get { return new List<string> { "456" }; }
        }

        /// <summary>
        /// Uses the same per-call list construction as CodigosDeBanco; the only country listed is
        /// "BR".
        /// </summary>
        public List<string> Paises
        {
            get { return new List<string> { "BR" }; }
        }

        /// <summary>
        /// Reports the layout kind as an int by passing EnumTipoLayoutGenerico.LayoutExtrato
        /// through the To&lt;int&gt; extension.
        /// </summary>
        public int TipoLayout
        {
            get { return EnumTipoLayoutGenerico.LayoutExtrato.To<int>(); }
        }

        /// <summary>
        /// Returns a fresh map from category code to label on each call. The codes are 000, 101 to
        /// 115, 117 to 122 and 201 to 219, which makes 41 entries in all. Code 116 has no entry, so
        /// looking it up with the indexer throws KeyNotFoundException, while TryGetValue returns
        /// false.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            // Every label except the one for 000 carries trailing spaces, so trim a label before
            // comparing or displaying it if exact text matters. Several labels repeat across the
            // two ranges, such as "câmbio" under 108 and 208, and only the code tells them apart.
            var categorias = new Dictionary<string, string>
            {
                {
                    "000", "Não informado"
                },
                {
                    "101", "cheques                                "
                },
                {
                    "102", "encargos                               "
                },
                {
                    "103", "estornos                               "
                },
                {
                    "104", "lançamento avisado                     "
                },
                {
                    "105", "tarifas                                "
                },
                {
                    "106", "aplicação                              "
                },
                {
                    "107", "empréstimo/financiamento               "
                },
                {
                    "108", "câmbio                                 "
                },
                {
                    "109", "CPMF                                   "
                },
                {
                    "110", "IOF                                    "
                },
                {
                    "111", "imposto de renda                       "
                },
                {
                    "112", "pagamento fornecedores                 "
                },
                {
                    "113", "pagamento funcionários                 "
                },
                {
                    "114", "saque eletrônico                       "
                },
                {
                    "115", "ações                                  "
                },
                {
                    "117", "transferência entre contas             "
                },
                {
                    "118", "devolução da compensação               "
                },
                {
                    "119", "devolução de cheque depositado         "
                },
                {
                    "120", "transferência interbancária (DOC/TED)  "
                },
                {
                    "121", "antecipação a fornecedores             "
                },
                {
                    "122", "OC/AEROPS                              "
                },
                {
                    "201", "depósitos                              "
                },
                {
                    "202", "líquido de cobrança                    "
                },
                {
                    "203", "devolução de cheques                   "
                },
                {
                    "204", "estorno                                "
                },
                {
                    "205", "lançamentos avisado                    "
                },
                {
                    "206", "resgate de aplicação                   "
                },
                {
                    "207", "empréstimo / financiamento             "
                },
                {
                    "208", "câmbio                                 "
                },
                {
                    "209", "transferência interbancária(DOC / TED) "
                },
                {
                    "210", "ações                                  "
                },
                {
                    "211", "dividendos                             "
                },
                {
                    "212", "seguro                                 "
                },
                {
                    "213", "transferência entre contas             "
                },
                {
                    "214", "depósitos especiais                    "
                },
                {
                    "215", "devolução da compensação               "
                },
                {
                    "216", "OCT                                    "
                },
                {
                    "217", "Pagamentos Fornecedores                "
                },
                {
                    "218", "Pagamentos Diversos                    "
                },
                {
                    "219", "Pagamentos Salários                    "
                }
            };

            // The caller receives its own instance, and changing it has no effect on later calls.
            return categorias;
        }

        /// <summary>
        /// Returns, for each category code, the ExtratoTipoDebitoCreditoEnum value as an int. The
        /// keys must stay identical to those of ObterCategorias: a code added to only one table
        /// would have a label with no sign, or a sign with no label.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // The rule follows the code range: 000 is NaoInformado, every 1xx code is Debito and
            // every 2xx code is Credito. For example, code 103 yields Debito and code 204 yields
            // Credito, even though both labels describe a reversal.
            var situacao = new Dictionary<string, int>
            {
                { "000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                { "101", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//cheques
                { "102", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//encargos
                { "103", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//estornos
                { "104", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//lançamento avisado
                { "105", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//tarifas
                { "106", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//aplicação
                { "107", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//empréstimo/financiamento
                { "108", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//câmbio
                { "109", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//CPMF
                { "110", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//IOF
                { "111", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//imposto de renda
                { "112", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//pagamento fornecedores
                { "113", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//pagamento funcionários
                { "114", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//saque eletrônico
                { "115", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//ações
                { "117", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//transferência entre contas
                { "118", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//devolução da compensação
                { "119", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//devolução de cheque depositado
                { "120", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//transferência interbancária (DOC/TED)
                { "121", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//antecipação a fornecedores
                { "122", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },//OC/AEROPS
                { "201", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//depósitos
                { "202", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//líquido de cobrança
                { "203", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//devolução de cheques
                { "204", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//estorno
                { "205", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//lançamentos avisado
                { "206", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//resgate de aplicação
                { "207", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//empréstimo / financiamento
                { "208", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//câmbio
                { "209", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//transferência interbancária(DOC / TED)
                { "210", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//ações
                { "211", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//dividendos
                { "212", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//seguro
                { "213", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//transferência entre contas
                { "214", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//depósitos especiais
                { "215", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//devolução da compensação
                { "216", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//OCT
                { "217", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//Pagamentos Fornecedores
                { "218", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },//Pagamentos Diversos
                { "219", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() } //Pagamentos Salários
            };

            // As in ObterCategorias, a new dictionary is built on each call.
            return situacao;
        }
    }
}
