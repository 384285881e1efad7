using System.ComponentModel;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Enums
{
    /// <summary>
    /// Whether a credit return is linked to a remittance; TodaEntrada (-1) applies no filter.
    /// </summary>
    public enum TipoVinculoRemCreditoEnum
    {
        [Description("Todas")]
        TodaEntrada = -1,
        [Description("Livre")]
        Livre = 0,
        [Description("Vinculado")]
        Vinculado = 1
    }
}
