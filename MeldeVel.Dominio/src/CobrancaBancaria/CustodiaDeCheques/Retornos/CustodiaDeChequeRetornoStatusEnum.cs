/*
 * Return file status codes with display descriptions.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    public enum CustodiaDeChequeRetornoStatusEnum
    {
        [Description("Não Informado")]
        NaoInformado = 0,

        [Description("Em Aberto")]
        EmAberto = 1,

        [Description("Validado")]
        Validado = 2,

        [Description("Processado")]
        Processado = 3,
        [Description("Em Aberto")]
        Aberto = EmAberto,
        /// <summary>
        /// NaoEspecificado aliases 0, which is also the value of any unassigned field of this enum,
        /// so both read as Não Informado.
        /// </summary>
        [Description("Não Informado")]
        NaoEspecificado = NaoInformado
    }
}
