/*
 * Lists the states of a billing service item, each labelled in Portuguese for display.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.Servicos
{
    public enum StatusDoServicoEnum
    {
        [Description("Não definido")]
        NaoDefinido = 0,

        [Description("Pendente")]
        Pendente = 1,

        [Description("Enviado")]
        Enviado = 2,

        /// <summary>
        /// Erro and ErroGeracaoNoBanco share value 3, so they compare equal, cannot both be case
        /// labels in one switch, and ToString may return either name.
        /// </summary>
        [Description("Erro")]
        Erro = 3,

        /// <summary>The slip could not be generated at the bank.</summary>
        [Description("Erro")]
        ErroGeracaoNoBanco = Erro,

        [Description("Não Gera")]
        NaoGera = 4,
    }
}
