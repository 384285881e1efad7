/*
 * Lists the kinds of cash-flow analysis as stored integers, each with Description text for
 * display, and gives some kinds a second alias name that shares the same number.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Enums
{
    /// <summary>
    /// Kinds of cash-flow analysis.
    /// </summary>
    public enum TipoAnaliseFluxoFinanceiroEnum
    {
        [Description("Não Informado")]
        NaoInformado = 0,

        /// <summary>
        /// Grouped totals.
        /// </summary>
        [Description("Análise Agrupado")]
        AnaliseAgrupado = 1,

        /// <summary>
        /// Detailed rows.
        /// </summary>
        [Description("Análise Detalhada")]
        AnaliseDetalhada = 2,

        /// <summary>
        /// Comparison between figures.
        /// </summary>
        [Description("Comparação")]
        Comparacao = 3,
        /// <summary>
        /// Agrupado, Detalhada and Comparativa reuse values 1, 2 and 3, so each equals its
        /// counterpart, e.g. Agrupado == AnaliseAgrupado.
        /// </summary>
        [Description("Análise Agrupado")]
        Agrupado = AnaliseAgrupado,
        [Description("Análise Detalhada")]
        Detalhada = AnaliseDetalhada,
        [Description("Comparação")]
        Comparativa = Comparacao,
        /// <summary>
        /// Numbering resumes at 4 after the aliases and runs through 6.
        /// </summary>
        [Description("Extrato")]
        Extrato = 4,
        [Description("Previsão")]
        Previsao = 5,
        [Description("Tela")]
        TELA = 6
    }
}
