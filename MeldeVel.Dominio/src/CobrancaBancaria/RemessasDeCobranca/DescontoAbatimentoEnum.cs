/*
 * Says whether a discount or rebate is a percentage, 0, or an amount, 1.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    public enum DescontoAbatimentoEnum
    {
        [Description("Em Percentual")]
        EmPercentual = 0,

        [Description("Em Valor")]
        EmValor = 1,
        /// <summary>
        /// Porcentagem and Desconto alias 0, and Valor aliases 1.
        /// </summary>
        [Description("Em Percentual")]
        Porcentagem = EmPercentual,
        [Description("Em Valor")]
        Valor = EmValor,
        [Description("Em Percentual")]
        Desconto = EmPercentual
    }
}
