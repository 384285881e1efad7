using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    /// <summary>
    /// Descriptions are display text; the stored value is the integer, so the numbers must stay as
    /// they are.
    /// </summary>
    public enum ParcelaTipoDeJurosEnum
    {
        [Description("Juros Manual")]
        JurosManual = 0,
        [Description("Juros ao Dia")]
        JurosAoDia = 1,
        [Description("Juros ao Mês")]
        JurosAoMes = 2,
        // The defaults of VPM2's interest-type field: first the daily interest (1, the list of
        // instalments' default), then 0 (its update's comment).
        [Description("Juros ao Dia")]
        Pre = JurosAoDia,
        [Description("Juros Manual")]
        PorMilhar = JurosManual
    }
}
