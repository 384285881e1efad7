/*
 * Lists default transfer types with Description labels; NaoInformado and DocA reuse the numbers of
 * NaoConfigurado and Doc instead of adding new ones.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Enums
{
    /// <summary>
    /// Default transfer type; zero means not configured.
    /// </summary>
    public enum TipoTransferenciaPadraoEnum
    {
        [Description("Não Configurado")]
        NaoConfigurado = 0,
        [Description("Transferência/TED")]
        Ted,
        [Description("PIX")]
        Pix,
        [Description("Transferência/DOC")]
        Doc,
        [Description("Não Configurado")]
        NaoInformado = NaoConfigurado,
        [Description("Transferência/DOC")]
        DocA = Doc,
        /// <summary>
        /// Boleto is set to 4 because Ted, Pix and Doc take 1 to 3.
        /// </summary>
        [Description("Boleto")]
        Boleto = 4
    }
}
