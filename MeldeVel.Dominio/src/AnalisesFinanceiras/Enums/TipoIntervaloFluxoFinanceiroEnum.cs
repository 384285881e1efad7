/*
 * Time interval kinds for a cash flow, numbered 1 to 8 in rising order of interval length, with 0
 * for not informed.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Enums
{
    public enum TipoIntervaloFluxoFinanceiroEnum
    {
        /// <summary>
        /// Zero is the default of an unset field, so an interval never assigned reads as
        /// NaoInformado.
        /// </summary>
        [Description("Não Informado")]
        NaoInformado = 0,

        /// <summary>
        /// Because the values grow with interval length, comparisons such as interval &gt; Mensal
        /// pick the longer intervals.
        /// </summary>
        [Description("Diário")]
        Diario = 1,

        [Description("Semanal")]
        Semanal = 2,

        [Description("Decendial")]
        Decendial = 3,

        [Description("Quinzenal")]
        Quinzenal = 4,

        [Description("Mensal")]
        Mensal = 5,

        [Description("Trimestral")]
        Trimestral = 6,

        [Description("Semestral")]
        Semestral = 7,

        [Description("Anual")]
        Anual = 8
    }
}
