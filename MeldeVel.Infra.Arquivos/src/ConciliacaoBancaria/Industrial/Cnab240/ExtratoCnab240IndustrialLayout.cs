/*
 * Describes the bank-statement layout with code 604_EXT_240 for bank code 604 in Brazil. It also
 * supplies two lookup tables keyed by the same three-digit transaction category codes: one maps
 * each code to a description, the other to a debit, credit or not-informed flag. The two tables
 * hold exactly the same 49 keys, so a code found in one is found in the other. Codes starting with
 * 1 are debits, codes starting with 2 are credits and 000 is not informed. Every property and
 * method builds a fresh list or dictionary on each access, so nothing is shared between callers.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Industrial.Cnab240
{
    /// <summary>
    /// Holds no fields, so an instance carries no state and any two instances return equal data.
    /// </summary>
    public class ExtratoCnab240IndustrialLayout : ILayoutDeExtrato, ILayoutBancario
    {
        /// <summary>
        /// The 604 prefix matches the only entry in CodigosDeBanco, and the 240 suffix matches the
        /// 240-character line width of CNAB 240.
        /// </summary>
        public string CodigoDoLayout => "604_EXT_240";
        public string DescricaoDoLayout => "Extrato Cnab 240 Industrial";
        /// <summary>
        /// Expression-bodied, as is Paises, so every read returns a new list. A caller that adds to
        /// or clears it changes only its own copy, and two reads compared by reference are never
        /// equal.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "604" };
        public List<string> Paises => new List<string>() { "BR" };
        /// <summary>
        /// The enum value is turned into an integer by the To&lt;int&gt; extension from
        /// MeldeVel.Infra.Tipos.Extensoes, and it is recomputed on every read like the lists above.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();
        /// <summary>
        /// Returns the description for each three-digit category code. Keys must be passed as
        /// exactly three zero-padded characters, so "1" or " 101" finds nothing. Indexing with a
        /// missing key such as "116", which is absent here, throws KeyNotFoundException, so callers
        /// holding codes from a file should use TryGetValue.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            // Every description is right-padded with spaces to a fixed width, so callers that
            // display or compare them should trim first. Descriptions are not unique: 103 and 204
            // both read Estornos, and 107 and 207 both read Empréstimo / Financiamento. The debit
            // or credit side can therefore only be told from the code or from
            // ObterSituacaoDasCategorias, never from the text.
            var categorias = new Dictionary<string, string>()
            {
                { "000","Não informado                                                                               " },
                { "101","Cheque Compensado                                                                           " },
                { "102","Encargos                                                                                    " },
                { "103","Estornos                                                                                    " },
                { "104","Lançamento Avisado                                                                          " },
                { "105","Tarifas                                                                                     " },
                { "106","Aplicação                                                                                   " },
                { "107","Empréstimo / Financiamento                                                                  " },
                { "108","Câmbio                                                                                      " },
                { "109","CPMF                                                                                        " },
                { "110","IOF                                                                                         " },
                { "111","Imposto de Renda,                                                                           " },
                { "112","Pagamento Fornecedores                                                                      " },
                { "113","Pagamentos Salário                                                                          " },
                { "114","Saque Eletrônico                                                                            " },
                { "115","Ações                                                                                       " },
                { "117","Transferência entre Contas                                                                  " },
                { "118","Devolução da Compensação                                                                    " },
                { "119","Devolução de Cheque Depositado                                                              " },
                { "120","Transferência Interbancária (DOC, TED)                                                      " },
                { "121","Antecipação a Fornecedores,                                                                 " },
                { "122","OC / AEROPS                                                                                 " },
                { "123","Saque em Espécie                                                                            " },
                { "124","Cheque Pago                                                                                 " },
                { "125","Pagamentos Diversos                                                                         " },
                { "126","Pagamento de Tributos                                                                       " },
                { "127","Cartão de crédito - Pagamento de fatura de cartão de crédito da própria IF                  " },
                { "201","Depósito em Cheque                                                                          " },
                { "202","Crédito de Cobrança                                                                         " },
                { "203","Devolução de Cheques                                                                        " },
                { "204","Estornos                                                                                    " },
                { "205","Lançamento Avisado                                                                          " },
                { "206","Resgate de Aplicação                                                                        " },
                { "207","Empréstimo / Financiamento                                                                  " },
                { "208","Câmbio                                                                                      " },
                { "209","Transferência Interbancária (DOC, TED)                                                      " },
                { "210","Ações                                                                                       " },
                { "211","Dividendos                                                                                  " },
                { "212","Seguro                                                                                      " },
                { "213","Transferência entre Contas,                                                                 " },
                { "214","Depósitos Especiais                                                                         " },
                { "215","Devolução da Compensação                                                                    " },
                { "216","OCT                                                                                         " },
                { "217","Pagamentos Fornecedores                                                                     " },
                { "218","Pagamentos Diversos                                                                         " },
                { "219","Recebimento de Salário                                                                      " },
                { "220","Depósito em Espécie                                                                         " },
                { "221","Pagamento de Tributos                                                                       " },
                { "222","Cartão de Crédito - Recebíveis de cartão de crédito                                         " },
            };

            // A new dictionary is built on each call, so a caller may modify the result without
            // affecting later calls, at the cost of rebuilding 49 entries every time.
            return categorias;
        }
        /// <summary>
        /// Returns, for the same 49 codes as ObterCategorias, the integer value of
        /// ExtratoTipoDebitoCreditoEnum: NaoInformado for 000, Debito for 101 to 127 and Credito
        /// for 201 to 222. For example, "206" (Resgate de Aplicação) gives Credito, while "106"
        /// (Aplicação) gives Debito.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // Keep this key set identical to the one in ObterCategorias. Adding a category to only
            // one of them lets a code have a description but no side, or a side but no
            // description. Code 116 is missing from both.
            var situacaoCategorias = new Dictionary<string, int>()
            {
                { "000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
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
                { "123", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "124", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "125", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "126", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "127", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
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
                { "217", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "218", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "219", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "220", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "221", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "222", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
            };
            // Like ObterCategorias, the dictionary is rebuilt on each call and each caller
            // receives its own instance.
            return situacaoCategorias;
        }
    }
}
