/*
 * Describes the Caixa CNAB-240 statement layout. It holds fixed identification values (layout
 * code, description, bank code "104", country "BR" and the statement layout type) and two lookup
 * tables over the same 39 three-digit category codes. ObterCategorias turns a code into display
 * text. ObterSituacaoDasCategorias turns the same code into the int value of
 * ExtratoTipoDebitoCreditoEnum, so one code both labels and classifies a transaction. Every
 * property and method here builds a new list or dictionary on each access, so a caller may change
 * what it receives without affecting later calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Caixa.Cnab240
{
    /// <summary>
    /// Layout de extrato bancário CNAB-240 Caixa.
    /// </summary>
    public class ExtratoCnab240CaixaLayout : ILayoutDeExtrato
    {
        /// <summary>
        /// Código do layout
        /// </summary>
        public string CodigoDoLayout => "104_EXT_240";

        /// <summary>
        /// Descrição do layout
        /// </summary>
        public string DescricaoDoLayout => "Extrato Cnab 240 Caixa";

        /// <summary>
        /// Obtém os códigos de Banco aceitos por este layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "104" };

        /// <summary>
        /// Obtém os países aceitos por este layout de parceiro de negócio.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Obtém o tipo do layout
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutExtrato.To<int>();

        /// <summary>
        /// Obtém as categorias do Extrato 
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterCategorias()
        {
            // Keys are the category codes, and many texts carry trailing padding spaces, so a
            // caller that compares or shows them may need to trim. Some texts appear in both
            // groups, such as Estornos under "103" and "204", so only the code tells them apart.
            // There is no entry for "215" or for "217" to "224": TryGetValue finds nothing for
            // those codes and the indexer throws KeyNotFoundException.
            var categorias = new Dictionary<string, string>
            {
                { "000", "Não informado" },
                { "101", "Cheques                       " },
                { "102", "Encargos                      " },
                { "103", "Estornos                      " },
                { "104", "Lançamento Avisado            " },
                { "105", "Tarifas.                      " },
                { "106", "Aplicação.                    " },
                { "107", "Empréstimo/Financiamento      " },
                { "108", "Câmbio.                       " },
                { "109", "CPMF.                         " },
                { "110", "IOF                           " },
                { "111", "Imposto de Renda              " },
                { "112", "Pagamento Fornecedores        " },
                { "113", "Pagamento Funcionários        " },
                { "114", "Saque Eletrônico              " },
                { "115", "Ações                         " },
                { "116", "Seguro                        " },
                { "117", "Transferência Entre Contas    " },
                { "118", "Devolução da Compensação      " },
                { "119", "Devolução de Cheque Depositado" },
                { "120", "DOC Enviado                   " },
                { "121", "Antecipação a Fornecedores    " },
                { "122", "OC/AEROPS                     " },
                { "201", "Depósitos                 " },
                { "202", "Líquido de Cobrança       " },
                { "203", "Devolução de Cheques      " },
                { "204", "Estornos                  " },
                { "205", "Lançamento Avisado        " },
                { "206", "Resgate de Aplicação      " },
                { "207", "Empréstimo/Financiamento  " },
                { "208", "Câmbio                    " },
                { "209", "DOC Recebido              " },
                { "210", "Ações                     " },
                { "211", "Dividendos                " },
                { "212", "Seguro                    " },
                { "213", "Transferência entre Contas" },
                { "214", "Depósitos Especiais       " },
                { "216", "OCT                       " },
                { "225", "Devolução da Compensação  " },
            };

            // Nothing is cached, so each call allocates all 39 entries again.
            return categorias;
        }

        /// <summary>
        /// Classifies each category code by its group. Every 1xx code in the table maps to Debito,
        /// every 2xx code maps to Credito, and "000" maps to NaoInformado, each converted to int
        /// with the To&lt;int&gt; extension. For example, "117" and "213" both describe a transfer
        /// between accounts, yet "117" gives Debito and "213" gives Credito.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // The key set must stay identical to the one in ObterCategorias. A code added to only
            // one of the two tables can then be labelled but not classified, or classified but not
            // labelled.
            var categorias = new Dictionary<string, int>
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
                { "116", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "117", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "118", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "119", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "120", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "121", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "122", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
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
                { "216", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "225", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
            };

            // This is also a new instance on each call, so callers may alter it freely.
            return categorias;
        }
    }
}
