/*
 * Boleto statuses with explicit codes that skip numbers (0, 2, 4, 5, 7, 8, 9). Each member carries
 * a DescriptionAttribute label that reflection can read for display in place of the member name.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.Enumeradores
{
    /// <summary>
    /// Status do boleto
    /// </summary>
    public enum EnumStatusBoletoFitBankApi
    {
        [Description("Criado")]
        Criado = 0,
        [Description("Registrado")]
        Registrado = 2,
        [Description("Rejeitado")]
        Rejeitado = 4,
        [Description("Pago")]
        Pago = 5,
        [Description("Cancelado")]
        Cancelado = 7,
        [Description("Erro Interno")]
        ErroInterno = 8,
        [Description("Erro Saldo")]
        ErroSaldo = 9
    }
}
