/*
 * Transfer statuses coded 0 to 5 in sequence. Each member has a DescriptionAttribute label that
 * reflection-based display code can read in place of the member name.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.Enumeradores

{
    /// <summary>
    /// Status da transferencia
    /// </summary>
    public enum EnumStatusTransferenciaFitBankApi
    {
        [Description("Criado")]
        Criado = 0,
        [Description("Enviado")]
        Enviado = 1,
        [Description("Pago")]
        Pago = 2,
        [Description("Pode Ser Envido")]
        PodeSerEnvido = 3,
        [Description("Erro Saldo")]
        ErroSaldo = 4,
        [Description("Cancelado")]
        Cancelado = 5
    }
}
