/*
 * Check shipment status codes whose display text comes from DescriptionAttribute.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas
{
    public enum CustodiaDeChequeRemessaStatusEnum
    {
        [Description("Não Informado")]
        NaoInformado = 0,

        [Description("Em Aberto")]
        EmAberto = 1,

        [Description("Processada")]
        Processada = 2,

        [Description("Cancelada")]
        Cancelada = 3,
        /// <summary>
        /// Aberto and Processado alias values 1 and 2, so ToString on such a value may return
        /// either name, though both carry the same description.
        /// </summary>
        [Description("Em Aberto")]
        Aberto = EmAberto,
        [Description("Processada")]
        Processado = Processada
    }
}
