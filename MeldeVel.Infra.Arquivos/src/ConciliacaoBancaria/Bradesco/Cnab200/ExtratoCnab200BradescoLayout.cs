/*
 * Describes the Bradesco CNAB 200 statement layout: a layout code, bank code 237, country BR, a
 * statement layout type, and two lookup tables keyed by the three-character category code found in
 * each posting line. One table gives each code a description; the other classifies the same codes
 * as debit, credit or not informed. The reader in this document uses only the second table, to set
 * each transaction's TipoLancamento from the record's CategoriaLancamento field. Every member
 * builds a new list or dictionary on each call, so a caller that changes a returned collection
 * affects no other caller.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
 
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab200
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of reads.
    /// </summary>
    public class ExtratoCnab200BradescoLayout : ILayoutDeExtrato
    {
        public string CodigoDoLayout => "237_EXT_200";

        public string DescricaoDoLayout => "Extrato Cnab 200 Bradesco";

        /// <summary>
        /// Expression-bodied, so each access allocates a new list whose only entry is "237"; adding
        /// to the returned list changes nothing here.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "237" };

        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// The enum member becomes its integer through the To&lt;int&gt; extension, so this value
        /// follows the enum's numbering.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Keys must match the raw three-character CategoriaLancamento text exactly, including
        /// leading zeros. There is no "116" key, so a posting with that code finds no description.
        /// The values keep their trailing spaces, which callers will see unless they trim them.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            //(101 a 122 debitos, 201 a 219 creditos, 000 outros)
            var categorias = new Dictionary<string, string>
            {
                ["000"] = "Não informado",
                ["101"] = "cheques                                ",
                ["102"] = "encargos                               ",
                ["103"] = "estornos                               ",
                ["104"] = "lançamento avisado                     ",
                ["105"] = "tarifas                                ",
                ["106"] = "aplicação                              ",
                ["107"] = "empréstimo/financiamento               ",
                ["108"] = "câmbio                                 ",
                ["109"] = "CPMF                                   ",
                ["110"] = "IOF                                    ",
                ["111"] = "imposto de renda                       ",
                ["112"] = "pagamento fornecedores                 ",
                ["113"] = "pagamento funcionários                 ",
                ["114"] = "saque eletrônico                       ",
                ["115"] = "ações                                  ",
                ["117"] = "transferência entre contas             ",
                ["118"] = "devolução da compensação               ",
                ["119"] = "devolução de cheque depositado         ",
                ["120"] = "transferência interbancária (DOC/TED)  ",
                ["121"] = "antecipação a fornecedores             ",
                ["122"] = "OC/AEROPS                              ",
                ["201"] = "depósitos                              ",
                ["202"] = "líquido de cobrança                    ",
                ["203"] = "devolução de cheques                   ",
                ["204"] = "estorno                                ",
                ["205"] = "lançamentos avisado                    ",
                ["206"] = "resgate de aplicação                   ",
                ["207"] = "empréstimo / financiamento             ",
                ["208"] = "câmbio                                 ",
                ["209"] = "transferência interbancária(DOC / TED) ",
                ["210"] = "ações                                  ",
                ["211"] = "dividendos                             ",
                ["212"] = "seguro                                 ",
                ["213"] = "transferência entre contas             ",
                ["214"] = "depósitos especiais                    ",
                ["215"] = "devolução da compensação               ",
                ["216"] = "OCT                                    ",
                ["217"] = "Pagamentos Fornecedores                ",
                ["218"] = "Pagamentos Diversos                    ",
                ["219"] = "Pagamentos Salários                    "
            };

            return categorias;
        }

        /// <summary>
        /// Must keep the same key set as ObterCategorias; a code added to one table and not the
        /// other gets a description without a debit/credit class, or the reverse. The reader looks
        /// up the posting's category with FirstOrDefault, so "105" gives the Debito integer and
        /// "209" the Credito integer. A code absent from this table, such as "116" or "300", yields
        /// the default pair, and Convert.ToInt32 then turns its value into 0.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            var situacaoDasCategorias = new Dictionary<string, int>
            {
                ["000"] = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>(),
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
                ["219"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>()
            };

            // A new dictionary is returned on each call, so the reader's per-file lookup never
            // sees another caller's changes.
            return situacaoDasCategorias;
        }
    }
}
