/*
 * Describes the Banco do Brasil CNAB 240 bank statement layout: identifying metadata (layout code,
 * description, bank code "001", country "BR", layout type) plus two lookup tables keyed by the
 * same three-digit category codes. ObterCategorias maps each code to a description and
 * ObterSituacaoDasCategorias maps it to a debit/credit flag. In both tables 1xx codes are debits,
 * 2xx codes are credits and "000" is not informed. Both tables are rebuilt on every call, so a
 * caller can change its copy without affecting anyone else. The key sets must stay identical, or a
 * code will resolve in one table and not the other.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab240
{
    public class ExtratoCnab240BancoDoBrasilLayout : ILayoutDeExtrato, ILayoutBancario
    {
        /// <summary>
        /// Fixed identifier for this layout; callers can use it to pick this layout among the other
        /// ILayoutDeExtrato implementations.
        /// </summary>
        public string CodigoDoLayout => "001_EXT_240";
        public string DescricaoDoLayout => "Extrato Cnab 240 Banco do Brasil";
        /// <summary>
        /// The expression body builds a new list on every read, so adding to the returned list
        /// doesn't change what the next caller sees; the same holds for Paises.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "001" };
        public List<string> Paises => new List<string>() { "BR" };


        /// <summary>
        /// The layout-type enum is exposed as an int through the To&lt;int&gt; extension, so the
        /// interface works with the numeric value rather than the enum.
        /// </summary>
        public  int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Returns code → description; every description except "000" is padded with trailing
        /// spaces to a common width, so callers that display or compare them may need to trim. A
        /// code absent from the table, for example "116" or "217", is not found, and indexer access
        /// throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ObterCategorias()
        {
            Dictionary<string, string> categorias = new Dictionary<string, string>
            {
                {"000", "Não informado"},
                {"101", "cheques                                "},
                {"102", "encargos                               "},
                {"103", "estornos                               "},
                {"104", "lançamento avisado                     "},
                {"105", "tarifas                                "},
                {"106", "aplicação                              "},
                {"107", "empréstimo/financiamento               "},
                {"108", "câmbio                                 "},
                {"109", "CPMF                                   "},
                {"110", "IOF                                    "},
                {"111", "imposto de renda                       "},
                {"112", "pagamento fornecedores                 "},
                {"113", "pagamento funcionários                 "},
                {"114", "saque eletrônico                       "},
                {"115", "ações                                  "},
                {"117", "transferência entre contas             "},
                {"118", "devolução da compensação               "},
                {"119", "devolução de cheque depositado         "},
                {"120", "transferência interbancária (DOC/TED)  "},
                {"121", "antecipação a fornecedores             "},
                {"122", "OC/AEROPS                              "},
                {"201", "depósitos                              "},
                {"202", "líquido de cobrança                    "},
                {"203", "devolução de cheques                   "},
                {"204", "estorno                                "},
                {"205", "lançamentos avisado                    "},
                {"206", "resgate de aplicação                   "},
                {"207", "empréstimo / financiamento             "},
                {"208", "câmbio                                 "},
                {"209", "transferência interbancária(DOC / TED) "},
                {"210", "ações                                  "},
                {"211", "dividendos                             "},
                {"212", "seguro                                 "},
                {"213", "transferência entre contas             "},
                {"214", "depósitos especiais                    "},
                {"215", "devolução da compensação               "},
                {"216", "OCT                                    "}
            };

            // A new dictionary per call; nothing is cached or shared between callers.
            return categorias;
        }

        /// <summary>
        /// Returns code → debit/credit flag as an int, with the same keys as ObterCategorias: "000"
        /// → NaoInformado, "101"–"122" → Debito, "201"–"216" → Credito. For example "105" (tarifas)
        /// resolves to Debito and "211" (dividendos) to Credito.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            Dictionary<string, int> categorias = new Dictionary<string, int>
            {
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
                {"216", ExtratoTipoDebitoCreditoEnum.Credito.To<int>()}
            };

            // Like ObterCategorias, a fresh instance per call; a code added there must also be
            // added here with its debit/credit flag.
            return categorias;
        }
    }
}
