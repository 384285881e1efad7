/*
 * Describes the statement layout for bank code 707. It holds fixed identifiers that the layout
 * registry can match on, plus two lookup tables keyed by the same three-digit category codes.
 * ObterCategorias gives each code a description, and ObterSituacaoDasCategorias gives the same
 * code its debit or credit side, so a category code can be resolved in both. The reader class in
 * this document creates an instance in its constructor and assigns it to LayoutBancario.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Dycoval.Cnab240
{
    public class ExtratoCnab240DycovalLayout : ILayoutDeExtrato
    {
        public string CodigoDoLayout => "707_EXT_240";

        public string DescricaoDoLayout => "Extrato Cnab 240 Dycoval";

        /// <summary>
        /// Expression-bodied, so each read builds a new list, and a change a caller makes to the
        /// returned list is gone on the next read. The single code 707 is also the prefix that the
        /// reader's RecordSelector requires on every line.
        /// </summary>
        public List<string> CodigosDeBanco => new
            List<string> { "707" };

        /// <summary>
        /// Built anew on each read like CodigosDeBanco, and BR is the only country listed.
        /// </summary>
        public List<string> Paises => new
            List<string> { "BR" };

        /// <summary>
        /// Converts the generic layout-kind enum member to its integer value, which marks this
        /// layout as a statement layout.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Builds a new dictionary on every call, so a caller can modify its copy without affecting
        /// later calls. Code 000 means not informed. Codes 101 to 122 and 201 to 219 are the
        /// categories that ObterSituacaoDasCategorias places on the debit and credit side. Code 116
        /// has no entry, so the indexer throws KeyNotFoundException for it and TryGetValue returns
        /// false.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            // Every description except the one for 000 carries trailing spaces, so callers that
            // compare or display them may need to trim.
            var categorias = new Dictionary<string, string>
            {
                {"000", "Não informado" },
                {"101", "cheques                                " },
                {"102", "encargos                               " },
                {"103", "estornos                               " },
                {"104", "lançamento avisado                     " },
                {"105", "tarifas                                " },
                {"106", "aplicação                              " },
                {"107", "empréstimo/financiamento               " },
                {"108", "câmbio                                 " },
                {"109", "CPMF                                   " },
                {"110", "IOF                                    " },
                {"111", "imposto de renda                       " },
                {"112", "pagamento fornecedores                 " },
                {"113", "pagamento funcionários                 " },
                {"114", "saque eletrônico                       " },
                {"115", "ações                                  " },
                {"117", "transferência entre contas             " },
                {"118", "devolução da compensação               " },
                {"119", "devolução de cheque depositado         " },
                {"120", "transferência interbancária (DOC/TED)  " },
                {"121", "antecipação a fornecedores             " },
                {"122", "OC/AEROPS                              " },
                {"201", "depósitos                              " },
                {"202", "líquido de cobrança                    " },
                {"203", "devolução de cheques                   " },
                {"204", "estorno                                " },
                {"205", "lançamentos avisado                    " },
                {"206", "resgate de aplicação                   " },
                {"207", "empréstimo / financiamento             " },
                {"208", "câmbio                                 " },
                {"209", "transferência interbancária(DOC / TED) " },
                {"210", "ações                                  " },
                {"211", "dividendos                             " },
                {"212", "seguro                                 " },
                {"213", "transferência entre contas             " },
                {"214", "depósitos especiais                    " },
                {"215", "devolução da compensação               " },
                {"216", "OCT                                    " },
                {"217", "Pagamentos Fornecedores                " },
                {"218", "Pagamentos Diversos                    " },
                {"219", "Pagamentos Salários                    " }
            };

            return categorias;
        }

        /// <summary>
        /// Maps exactly the keys of ObterCategorias to the integer value of
        /// ExtratoTipoDebitoCreditoEnum: 000 to NaoInformado, every 1xx code to Debito and every
        /// 2xx code to Credito. For example, 105 resolves to debit and 206 to credit. When a
        /// category is added, both dictionaries need the new key; otherwise a code would have a
        /// description but no side, or a side but no description.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // Like ObterCategorias, this builds a fresh dictionary on each call, so edits by one
            // caller do not leak to another.
            var situacao = new Dictionary<string, int>
            {
                {"000", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() },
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
                {"219", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() }
            };

            return situacao;
        }
    }
}
