/*
 * Options for how cash accounts are considered in a cash flow; ContasCaixa and PORCONTASCAIXA are
 * aliases of Sim and share its value 1.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.AnalisesFinanceiras.Enums
{
    public enum ConsiderarContaCaixaFluxoFinanceiroEnum
    {
        [Description("Não Informado")]
        NaoInformado = 0,

        [Description("Sim")]
        Sim = 1,

        /// <summary>
        /// The member name Não contains a non-ASCII character, so code that writes or parses enum
        /// names must keep it as is.
        /// </summary>
        [Description("Não")]
        Não = 2,

        [Description("Saldo Inicial Manual")]
        SaldoInicialManual = 3,
        /// <summary>
        /// Because value 1 has three names, Enum.GetName or ToString on it may return any of them.
        /// </summary>
        [Description("Sim")]
        ContasCaixa = Sim,
        [Description("Sim")]
        PORCONTASCAIXA = Sim
    }
}
