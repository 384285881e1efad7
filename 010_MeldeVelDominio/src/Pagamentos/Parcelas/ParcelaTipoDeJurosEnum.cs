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
        JurosAoMes = 2
    }
}
