/*
 * Lists the kinds of change that can be requested for an online collection title, each with a
 * Portuguese display text set through DescriptionAttribute.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Enums
{
    /// <summary>
    /// Change requests for an online collection title. The default value 0 means no change was
    /// informed.
    /// </summary>
    public enum EnumTipoAlteracaoCobrancaOnline
    {
        [Description(description: "Não Informado")]
        NaoInfromado,
        [Description(description: "Alteração de Vencimento")]
        AlteracaoVencimento,
        [Description(description: "Pedido de Baixa / Cancelamento")]
        PedidoDeBaixa,
        [Description(description: "Consulta de Boleto")]
        ConsultaBoleto,
        [Description(description: "Registrar")]
        Registrar,
        /// <summary>
        /// Vencimento shares the number 1 with AlteracaoVencimento, so the stored value cannot tell
        /// which name was used. Baixa and Baixar share 2 with PedidoDeBaixa in the same way.
        /// </summary>
        [Description(description: "Alteração de Vencimento")]
        Vencimento = AlteracaoVencimento,
        [Description(description: "Pedido de Baixa / Cancelamento")]
        Baixa = PedidoDeBaixa,
        [Description(description: "Pedido de Baixa / Cancelamento")]
        Baixar = PedidoDeBaixa
    }
}
