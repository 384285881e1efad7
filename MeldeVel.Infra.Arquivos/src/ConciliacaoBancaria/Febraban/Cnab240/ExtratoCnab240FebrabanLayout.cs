/*
 * Supplies the fixed reference data for reading CNAB 240 statement files in the Febraban layout:
 * an identifying code and description, the bank codes and country it applies to, a layout type
 * number, and two lookup tables keyed by the same three-character category code. ObterCategorias
 * maps each code to a readable label, and ObterSituacaoDasCategorias maps the same code to a
 * debit, credit or not-informed value. A caller can therefore take the category read from a
 * statement line and get both its name and its direction. The class holds no state, and every
 * member builds its result again on each call.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Febraban.Cnab240
{
    /// <summary>
    /// Implements ILayoutDeExtrato. The statement reader in this namespace creates one instance in
    /// its constructor and keeps it as its LayoutBancario.
    /// </summary>
    public class ExtratoCnab240FebrabanLayout:ILayoutDeExtrato
    {
        /// <summary>
        /// Fixed identifier for this layout. The expression-bodied getter returns the same literal
        /// on every read.
        /// </summary>
        public string CodigoDoLayout => "FEB_EXT_240";

        /// <summary>
        /// Human-readable name of the layout, kept as literal text.
        /// </summary>
        public string DescricaoDoLayout => "Extrato Cnab 240 Pdrão Febraban";

        /// <summary>
        /// Bank codes, as three-character strings, for which this layout is offered. The getter
        /// builds a new List on every access, so a caller that adds or removes entries changes only
        /// its own copy and not what the next read returns. The reader treats "047" specially when
        /// it extracts the account number, so changes to that code here and there must stay in
        /// step.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "756","047","633","637","077","389","084","336","041","004","745","748","212","136","376","070","208","643","025","752","021","218","612" };

        /// <summary>
        /// Country codes this layout covers. Like CodigosDeBanco, each read returns a fresh list.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Converts the LayoutExtrato member of EnumTipoLayoutGenerico to its int value through the
        /// project's To&lt;int&gt; extension, which marks this as a statement layout.
        /// </summary>
        public int TipoLayout => Tipos.Extensoes.ConvertExtentions.To<int>(Layouts.EnumTipoLayoutGenerico.LayoutExtrato);

        /// <summary>
        /// Builds the table from category code to description. Codes starting with 1 are debit
        /// categories (101 to 127), codes starting with 2 are credit categories (201 to 223), and
        /// 000 stands for not informed. Dictionary.Add throws ArgumentException on a repeated key,
        /// so each new entry must use a code that is not already listed. The key set must stay
        /// identical to the one in ObterSituacaoDasCategorias; otherwise a code would have a label
        /// but no direction, or a direction but no label.
        /// </summary>
        public Dictionary<string,string> ObterCategorias()
        {
            // A new dictionary is built on each call, so a caller may modify the result without
            // affecting later calls.
            Dictionary<string, string> listaDeCategorias = new Dictionary<string, string>();

            listaDeCategorias.Add("000","Não informado");
            // Most labels are right-padded with spaces to a common width, but 000 and 127 are not,
            // so comparing labels by exact text depends on this padding.
            listaDeCategorias.Add("101","Cheque Compensado                                    ");
            listaDeCategorias.Add("102","Encargos                                             ");
            listaDeCategorias.Add("103","Estornos                                             ");
            listaDeCategorias.Add("104","Lançamento Avisado                                   ");
            listaDeCategorias.Add("105","Tarifas                                              ");
            listaDeCategorias.Add("106","Aplicação                                            ");
            listaDeCategorias.Add("107","Empréstimo/Financiamento                             ");
            listaDeCategorias.Add("108","Câmbio                                               ");
            listaDeCategorias.Add("109","CPMF                                                 ");
            listaDeCategorias.Add("110","IOF                                                  ");
            listaDeCategorias.Add("111","Imposto de Renda                                     ");
            listaDeCategorias.Add("112","Pagamento Fornecedores                               ");
            listaDeCategorias.Add("113","Pagamentos Salário                                   ");
            listaDeCategorias.Add("114","Saque Eletrônico                                     ");
            listaDeCategorias.Add("115","Ações                                                ");
            // The debit range skips 116, and neither table here has an entry for it. Looking up
            // 116 makes TryGetValue return false, and the indexer throws KeyNotFoundException.
            listaDeCategorias.Add("117","Transferência entre Contas                           ");
            listaDeCategorias.Add("118","Devolução da Compensação                             ");
            listaDeCategorias.Add("119","Devolução de Cheque Depositado                       ");
            listaDeCategorias.Add("120","Transferência Interbancária (DOC, TED, Pix)          ");
            listaDeCategorias.Add("121","Antecipação a Fornecedores                           ");
            listaDeCategorias.Add("122","OC/AEROPS                                            ");
            listaDeCategorias.Add("123","Saque em Espécie                                     ");
            listaDeCategorias.Add("124","Cheque Pago                                          ");
            listaDeCategorias.Add("125","Pagamentos Diversos                                  ");
            listaDeCategorias.Add("126","Pagamentos de Tributos                               ");
            // This is the one debit label longer than the padded width, and it is stored without
            // padding.
            listaDeCategorias.Add("127","Cartão de crédito - Pagamento de fatura de cartão de crédito da própria IF");
            // Credit categories start here. Several labels (Estornos, Lançamento Avisado, Câmbio,
            // Ações and others) repeat from the debit range under a different code, so the code,
            // not the text, tells debit from credit. Example: 103 and 204 both read Estornos, but
            // 103 maps to Debito and 204 to Credito.
            listaDeCategorias.Add("201","Depósito em Cheque                                   ");
            listaDeCategorias.Add("202","Crédito de Cobrança                                  ");
            listaDeCategorias.Add("203","Devolução de Cheques                                 ");
            listaDeCategorias.Add("204","Estornos                                             ");
            listaDeCategorias.Add("205","Lançamento Avisado                                   ");
            listaDeCategorias.Add("206","Resgate de Aplicação                                 ");
            listaDeCategorias.Add("207","Empréstimo / Financiamento                           ");
            listaDeCategorias.Add("208","Câmbio                                               ");
            listaDeCategorias.Add("209","Transferência Interbancária (DOC, TED, Pix)          ");
            listaDeCategorias.Add("210","Ações                                                ");
            listaDeCategorias.Add("211","Dividendos                                           ");
            listaDeCategorias.Add("212","Seguro                                               ");
            listaDeCategorias.Add("213","Transferência entre Contas                           ");
            listaDeCategorias.Add("214","Depósitos Especiais                                  ");
            listaDeCategorias.Add("215","Devolução da Compensação                             ");
            listaDeCategorias.Add("216","OCT                                                  ");
            listaDeCategorias.Add("217","Pagamentos Fornecedores                              ");
            listaDeCategorias.Add("218","Pagamentos Diversos                                  ");
            listaDeCategorias.Add("219","Recebimento de Salários                              ");
            listaDeCategorias.Add("220","Depósito em Espécie                                  ");
            listaDeCategorias.Add("221","Pagamento de Tributos                                ");
            listaDeCategorias.Add("222","Cartão de Crédito - Recebíveis de cartão de crédito  ");
            listaDeCategorias.Add("223","Crédito Pix via QrCode                               ");


            // Returns 50 entries: 000, 26 debit codes and 23 credit codes.
            return listaDeCategorias;
        }

        /// <summary>
        /// Builds the table from category code to direction; each value is the int form of an
        /// ExtratoTipoDebitoCreditoEnum member. The rule follows the first digit: 1xx gives Debito,
        /// 2xx gives Credito, and 000 gives NaoInformado. Example: category 120 gets the label
        /// Transferência Interbancária (DOC, TED, Pix) from ObterCategorias and Debito here, while
        /// 209 gets the same label and Credito. Adding a code needs an entry in both methods.
        /// </summary>
        public Dictionary<string,int> ObterSituacaoDasCategorias()
        {
            Dictionary<string, int> listaDeSituacao = new Dictionary<string, int>();

           
            // The not-informed code is the only key mapped to NaoInformado.
            listaDeSituacao.Add("000", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.NaoInformado));
            // From here through 127, every entry maps to Debito.
            listaDeSituacao.Add("101", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("102", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("103", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("104", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("105", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("106", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("107", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("108", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("109", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("110", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("111", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("112", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("113", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("114", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("115", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("117", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("118", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("119", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("120", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("121", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("122", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("123", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("124", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("125", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("126", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            listaDeSituacao.Add("127", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Debito));
            // This is the first credit code; from here through 223, every entry maps to Credito.
            listaDeSituacao.Add("201", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("202", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("203", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("204", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("205", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("206", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("207", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("208", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("209", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("210", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("211", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("212", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("213", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("214", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("215", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("216", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("217", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("218", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("219", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("220", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("221", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("222", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));
            listaDeSituacao.Add("223", Tipos.Extensoes.ConvertExtentions.To<int>(ExtratoTipoDebitoCreditoEnum.Credito));


            // Holds the same 50 keys as ObterCategorias.
            return listaDeSituacao;
        }
    }
}
