/*
 * Movement kinds for a cash flow: not informed, incoming, outgoing, or both.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Enums
{
    public enum TipoMovimentoFluxoFinanceiroEnum
    {
        [Description("Não Informado")]
        NaoInformado = 0,

        [Description("Entradas")]
        Entrada = 1,

        [Description("Saidas")]
        Saida = 2,

        /// <summary>
        /// Ambos is 3, which equals Entrada | Saida (1 | 2), though the enum carries no Flags
        /// attribute.
        /// </summary>
        [Description("Ambos")]
        Ambos = 3
    }
}
