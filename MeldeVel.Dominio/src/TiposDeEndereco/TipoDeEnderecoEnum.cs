using System.ComponentModel;

namespace MeldeVel.Dominio.TiposDeEndereco
{
    /// <summary>
    /// NaoInformado is 0, so a default value means not informed; Pagamento is 1 and Entrega is 2.
    /// </summary>
    public enum TipoDeEnderecoEnum
    {
        [Description("Não Informado")]
        NaoInformado = 0,
        [Description("Pagamento")]
        Pagamento = 1,
        [Description("Entrega")]
        Entrega = 2,
        // other names the callers use: billing and collection are the bill-to address, the
        // company/service row is the one with no address type
        Faturamento = Pagamento, Cobranca = Pagamento, Empresa = NaoInformado, Atendimento = NaoInformado
    }
}
