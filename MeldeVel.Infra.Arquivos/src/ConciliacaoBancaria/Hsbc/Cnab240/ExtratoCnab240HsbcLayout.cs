/*
 * Describes one bank-statement layout for the shared extract reader. It supplies fixed
 * identification values (layout code, description, bank codes, countries and layout kind) and two
 * lookup tables keyed by the same three-digit category codes. ObterCategorias maps each code to a
 * display text, and ObterSituacaoDasCategorias maps the same code to a debit, credit or
 * not-informed integer, so a code present in one table is expected in the other. The reader in
 * this module creates an instance in its constructor and stores it as LayoutBancario. The class
 * has no fields, and its list and dictionary members build new instances on every call.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Hsbc.Cnab240
{
    public class ExtratoCnab240HsbcLayout : ILayoutDeExtrato
    {
        /// <summary>
        /// The leading "399" matches the single entry returned by CodigosDeBanco, so the two should
        /// change together.
        /// </summary>
        public string CodigoDoLayout => "399_EXT_240";

        public string DescricaoDoLayout => "Extrato Cnab 240 Hsbc";

        /// <summary>
        /// This is expression-bodied, so each read returns a new single-item list. A caller that
        /// adds to it changes nothing kept here, and the same holds for Paises.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "399" };

        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// The generic layout-kind enum value is converted to its integer through the
        /// To&lt;int&gt;() extension, so callers compare layout kinds as plain ints.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// A new dictionary is built on each call, so a caller may modify the result without
        /// affecting later calls. Keys are three-digit strings: "000" for not informed, 101 to 122
        /// (with no 116) on the debit side and 201 to 219 on the credit side, matching the split in
        /// ObterSituacaoDasCategorias.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            var categorias = new Dictionary<string, string>
            {
                { "000", "Não informado" },
                { "101","cheques                                " },
                { "102","encargos                               " },
                { "103","estornos                               " },
                { "104","lançamento avisado                     " },
                { "105","tarifas                                " },
                { "106","aplicação                              " },
                { "107","empréstimo/financiamento               " },
                { "108","câmbio                                 " },
                { "109","CPMF                                   " },
                { "110","IOF                                    " },
                { "111","imposto de renda                       " },
                { "112","pagamento fornecedores                 " },
                { "113","pagamento funcionários                 " },
                { "114","saque eletrônico                       " },
                { "115","ações                                  " },
                { "117","transferência entre contas             " },
                { "118","devolução da compensação               " },
                { "119","devolução de cheque depositado         " },
                { "120","transferência interbancária (DOC/TED)  " },
                { "121","antecipação a fornecedores             " },
                { "122","OC/AEROPS                              " },
                { "201","depósitos                              " },
                { "202","líquido de cobrança                    " },
                { "203","devolução de cheques                   " },
                { "204","estorno                                " },
                { "205","lançamentos avisado                    " },
                { "206","resgate de aplicação                   " },
                { "207","empréstimo / financiamento             " },
                { "208","câmbio                                 " },
                { "209","transferência interbancária(DOC / TED) " },
                { "210","ações                                  " },
                { "211","dividendos                             " },
                { "212","seguro                                 " },
                { "213","transferência entre contas             " },
                { "214","depósitos especiais                    " },
                { "215","devolução da compensação               " },
                { "216","OCT                                    " },
                { "217","Pagamentos Fornecedores                " },
                { "218","Pagamentos Diversos                    " },
                { "219","Pagamentos Salários                    " },
            };
            return categorias;
        }

        /// <summary>
        /// This uses the same key set as ObterCategorias, mapped to integers of
        /// ExtratoTipoDebitoCreditoEnum. Keys starting with 1 give Debito, keys starting with 2
        /// give Credito, and "000" gives NaoInformado. For example, "105" yields the Debito integer
        /// and "212" the Credito integer. A key absent here, such as "116" or "300", makes an
        /// indexer lookup throw KeyNotFoundException, so a new category code has to be added to
        /// both tables.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {

            var tiposDeLancamento = new Dictionary<string, int>
            {
                {"000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>()},
                { "101",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "102",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "103",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "104",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "105",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "106",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "107",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "108",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "109",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "110",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "111",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "112",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "113",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "114",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "115",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "117",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "118",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "119",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "120",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "121",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "122",ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                { "201",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "202",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "203",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "204",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "205",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "206",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "207",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "208",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "209",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "210",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "211",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "212",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "213",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "214",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "215",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "216",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "217",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "218",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()},
                { "219",ExtratoTipoDebitoCreditoEnum.Credito.To<int>()}
            };
            return tiposDeLancamento;
        }
    }
}
