/*
 * Lists standalone-slip statuses, with display text kept in DescriptionAttribute.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos
{
    public enum StatusBoletoAvulsoEnum
    {
        /// <summary>
        /// Zero is the enum's default, so an unset value reads as NaoDefinido.
        /// </summary>
        [Description("Não Definido")]
        NaoDefinido = 0,
        [Description("Em Aberto")]
        Aberto = 1,
        [Description("Processado")]
        Processado = 2
    }
}
