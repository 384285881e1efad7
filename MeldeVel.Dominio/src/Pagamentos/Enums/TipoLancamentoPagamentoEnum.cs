/*
 * Lists payment posting types with descriptions: NaoConfigurado is 0 and the default, then values
 * 1 to 4 in declaration order.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Enums
{
    public enum TipoLancamentoPagamentoEnum
    {
        [Description("Não Configurado")]
        NaoConfigurado = 0,
        [Description("Liquidação Mútuo")]
        LiquidacaoMutuo,
        [Description("Contas a Pagar")]
        ContasPagar,
        [Description("Risco Sacado")]
        RiscoSacado,
        [Description("Enviado Banco Liquidado")]
        EnviadoBancoLiquidado
    }
}
