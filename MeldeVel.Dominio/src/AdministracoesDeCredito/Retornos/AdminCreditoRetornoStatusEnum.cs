/*
 * Status values for a credit administration return; Description attributes hold the display text,
 * and the upper-case members are aliases for the first four.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    public enum AdminCreditoRetornoStatusEnum
    {
        [Description("Não Informado")]
        NaoInformado = 0,

        [Description("Em Aberto")]
        EmAberto = 1,

        [Description("Validado")]
        Validado = 2,

        [Description("Processado")]
        Processado = 3,
        [Description("Não Informado")]
        TODOS = NaoInformado,
        [Description("Em Aberto")]
        EM_ABERTO = EmAberto,
        [Description("Validado")]
        VALIDADO = Validado,
        [Description("Processado")]
        PROCESSADO = Processado
    }
}
