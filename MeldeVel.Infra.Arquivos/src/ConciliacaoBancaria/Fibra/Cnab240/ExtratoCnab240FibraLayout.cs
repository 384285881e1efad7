/*
 * Describes the Fibra (bank code 224) CNAB 240 statement layout through ILayoutDeExtrato: fixed
 * identifiers plus two dictionaries keyed by the same three-digit category codes. ObterCategorias
 * maps each code to a display text, and ObterSituacaoDasCategorias maps the same code to its
 * debit/credit integer. The 1xx codes are debits, the 2xx codes are credits, and "000" is the
 * not-informed entry. Both methods build a fresh dictionary on every call and share no state, so
 * they can be called in any order.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Fibra.Cnab240
{
    /// <summary>
    /// Stateless: every member either returns a constant or builds a new object, so one instance
    /// can be shared freely.
    /// </summary>
    public class ExtratoCnab240FibraLayout : ILayoutDeExtrato
    {
        /// <summary>
        /// Identifier for this layout; it combines the bank code from CodigosDeBanco with the
        /// 240-column format.
        /// </summary>
        public string CodigoDoLayout => "224_EXT_240";

        public string DescricaoDoLayout => "Extrato Cnab 240 Fibra";

        /// <summary>
        /// The expression body creates a new list on each access, so a caller that adds to the
        /// returned list does not change what the next call returns. The same holds for Paises.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "224" };

        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// Integer form of EnumTipoLayoutGenerico.LayoutExtrato, obtained through the To&lt;int&gt;
        /// extension and marking this as a statement layout.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Returns a new dictionary on each call with 41 entries: "000", 21 debit codes (101 to
        /// 122) and 19 credit codes (201 to 219). Code 116 has no entry, so indexing with "116"
        /// throws KeyNotFoundException while TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            //espaço para completar os caracteres.

            var Categorias = new Dictionary<string, string>();

            Categorias["000"] = "Não informado";

            // The texts keep their trailing spaces, so an exact comparison against unpadded text
            // such as "cheques" fails unless one side is trimmed.
            Categorias["101"] = "cheques                                ";
            Categorias["102"] = "encargos                               ";
            Categorias["103"] = "estornos                               ";
            Categorias["104"] = "lançamento avisado                     ";
            Categorias["105"] = "tarifas                                ";
            Categorias["106"] = "aplicação                              ";
            Categorias["107"] = "empréstimo/financiamento               ";
            Categorias["108"] = "câmbio                                 ";
            Categorias["109"] = "CPMF                                   ";
            Categorias["110"] = "IOF                                    ";
            Categorias["111"] = "imposto de renda                       ";
            Categorias["112"] = "pagamento fornecedores                 ";
            Categorias["113"] = "pagamento funcionários                 ";
            Categorias["114"] = "saque eletrônico                       ";
            Categorias["115"] = "ações                                  ";
            Categorias["117"] = "transferência entre contas             ";
            Categorias["118"] = "devolução da compensação               ";
            Categorias["119"] = "devolução de cheque depositado         ";
            Categorias["120"] = "transferência interbancária (DOC/TED)  ";
            Categorias["121"] = "antecipação a fornecedores             ";
            Categorias["122"] = "OC/AEROPS                              ";

            // From here on the 2xx codes; several texts repeat a 1xx text (for example 108 and 208
            // are both "câmbio") and differ only in the debit/credit side given by
            // ObterSituacaoDasCategorias.
            Categorias["201"] = "depósitos                              ";
            Categorias["202"] = "líquido de cobrança                    ";
            Categorias["203"] = "devolução de cheques                   ";
            Categorias["204"] = "estorno                                ";
            Categorias["205"] = "lançamentos avisado                    ";
            Categorias["206"] = "resgate de aplicação                   ";
            Categorias["207"] = "empréstimo / financiamento             ";
            Categorias["208"] = "câmbio                                 ";
            Categorias["209"] = "transferência interbancária(DOC / TED) ";
            Categorias["210"] = "ações                                  ";
            Categorias["211"] = "dividendos                             ";
            Categorias["212"] = "seguro                                 ";
            Categorias["213"] = "transferência entre contas             ";
            Categorias["214"] = "depósitos especiais                    ";
            Categorias["215"] = "devolução da compensação               ";
            Categorias["216"] = "OCT                                    ";
            Categorias["217"] = "Pagamentos Fornecedores                ";
            Categorias["218"] = "Pagamentos Diversos                    ";
            Categorias["219"] = "Pagamentos Salários                    ";

            return Categorias;
        }

        /// <summary>
        /// Has exactly the same 41 keys as ObterCategorias, so a code found in one dictionary is
        /// also found in the other; any code added to one must be added to the other.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            var Categorias = new Dictionary<string, int>();

            Categorias["000"] = ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>();

            // Every 1xx code, 101 through 122 without 116, maps to the Debito value.
            Categorias["101"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["102"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["103"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["104"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["105"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["106"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["107"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["108"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["109"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["110"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["111"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["112"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["113"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["114"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["115"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["117"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["118"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["119"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["120"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["121"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();
            Categorias["122"] = ExtratoTipoDebitoCreditoEnum.Debito.To<int>();

            // Every 2xx code, 201 through 219, maps to the Credito value.
            Categorias["201"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["202"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["203"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["204"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["205"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["206"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["207"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["208"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["209"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["210"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["211"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["212"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["213"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["214"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["215"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["216"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["217"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["218"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();
            Categorias["219"] = ExtratoTipoDebitoCreditoEnum.Credito.To<int>();

            return Categorias;
        }
    }
}
