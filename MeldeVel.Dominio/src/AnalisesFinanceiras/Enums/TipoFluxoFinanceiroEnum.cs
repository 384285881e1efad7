using System.ComponentModel;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Enums
{
    /// <summary>
    /// Flow types; Previsto is 0, so an unset field of this type reads as Previsto, not as an
    /// "unset" value.
    /// </summary>
    public enum TipoFluxoFinanceiroEnum
    {
        [Description("Previsto")]
        Previsto = 0,

        [Description("Realizado")]
        Realizado = 1,

        /// <summary>
        /// Ambos (2) is its own value and not a bit combination of Previsto and Realizado.
        /// </summary>
        [Description("Ambos")]
        Ambos = 2,
        [Description("Desconsiderar")]
        Desconsiderar = 3
    }
}
