/*
 * Describes a statement layout for bank code 741 through the ILayoutDeExtrato members: fixed
 * properties give the layout code, description, bank codes, countries and layout kind, and two
 * methods return lookup tables keyed by a three-digit category code. ObterCategorias maps each
 * code to a text label, and ObterSituacaoDasCategorias maps the same codes to a debit, credit or
 * not-informed value. Together they let a caller resolve both the label and the direction of a
 * statement line from one category code. No state is kept, and every call or property read builds
 * new objects.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.RibeiraoPreto.Cnab240
{
    public class ExtratoCnab240RibeiraoPretoLayout : ILayoutDeExtrato
    {
        public string CodigoDoLayout => "741_EXT_240";

        public string DescricaoDoLayout => "Extrato Cnab 240 Ribeirão Preto";

        /// <summary>
        /// Each read builds a new list, so adding to the returned list does not change what the
        /// next read returns; Paises behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "741" };

        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// Takes the LayoutExtrato member of EnumTipoLayoutGenerico and converts it with the
        /// To&lt;int&gt; extension, so the value follows that enum member rather than a literal
        /// number.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Returns a new dictionary on each call, with the same keys as ObterSituacaoDasCategorias.
        /// There, codes 101 to 122 (116 is absent) are debits and 201 to 219 are credits. A code
        /// outside this set is not a key, so indexing with it throws KeyNotFoundException, while
        /// TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            // Every label except the one for 000 is padded with trailing spaces to a common width,
            // so comparing or showing a label may need a trim. Repeated texts, such as câmbio
            // under 108 and 208, are told apart only by their code.
            var categorias = new Dictionary<string, string>
            {
                { "000", "Não informado" },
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
                { "217", "Pagamentos Fornecedores                " },
                { "218", "Pagamentos Diversos                    " },
                { "219", "Pagamentos Salários                    " }

            };
            return categorias;
        }

        /// <summary>
        /// Example: "105" yields the Debito value, "211" the Credito value and "000" NaoInformado.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // Both directions are converted to int once and reused for every entry, so the table
            // holds plain ints rather than enum members.
            var entradas = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            var saidas = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();

            // The keys must match ObterCategorias. A code added to only one of the two tables
            // would leave a labelled category with no direction, or a direction with no label.
            var categorias = new Dictionary<string, int>
            {
                { "000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
                { "101", saidas },
                { "102", saidas },
                { "103", saidas },
                { "104", saidas },
                { "105", saidas },
                { "106", saidas },
                { "107", saidas },
                { "108", saidas },
                { "109", saidas },
                { "110", saidas },
                { "111", saidas },
                { "112", saidas },
                { "113", saidas },
                { "114", saidas },
                { "115", saidas },
                { "117", saidas },
                { "118", saidas },
                { "119", saidas },
                { "120", saidas },
                { "121", saidas },
                { "122", saidas },
                { "201", entradas },
                { "202", entradas },
                { "203", entradas },
                { "204", entradas },
                { "205", entradas },
                { "206", entradas },
                { "207", entradas },
                { "208", entradas },
                { "209", entradas },
                { "210", entradas },
                { "211", entradas },
                { "212", entradas },
                { "213", entradas },
                { "214", entradas },
                { "215", entradas },
                { "216", entradas },
                { "217", entradas },
                { "218", entradas },
                { "219", entradas }
            };
            return categorias;
        }
    }
}
