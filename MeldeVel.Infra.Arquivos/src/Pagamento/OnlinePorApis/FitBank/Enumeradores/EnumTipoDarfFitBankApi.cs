using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.Enumeradores
{
    /// <summary>
    /// ENUM que Armazena o Tipo do Darf
    /// </summary>
    public enum EnumTipoDarfFitBankApi
    {
        /// <summary>
        /// Normal = 0 is the default DARF type.
        /// </summary>
        [Description("Normal")]
        Normal = 0,
        [Description("Simples")]
        Simples = 1
    }
}
