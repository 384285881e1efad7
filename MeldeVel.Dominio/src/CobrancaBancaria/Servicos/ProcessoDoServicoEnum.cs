/*
 * Lists the kinds of work a billing service run can perform, each with a Portuguese Description
 * for display.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.Servicos
{
    public enum ProcessoDoServicoEnum
    {
        /// <summary>
        /// Zero is the default of an unset field, so an unassigned process reads as NaoInformado.
        /// </summary>
        [Description("Não informado")]
        NaoInformado = 0,

        [Description("Geração de Boleto")]
        GeracaoDeBoleto = 1,

        [Description("Enviar Email")]
        EnviarEmail = 2,

        [Description("Imprimir Boleto")]
        ImprimirBoleto = 3,

        [Description("Imprimir Danfe")]
        ImprimirDanfe = 4,

        [Description("Enviar Email Template")]
        EnviarEmailTemplate = 5,
    }
}
