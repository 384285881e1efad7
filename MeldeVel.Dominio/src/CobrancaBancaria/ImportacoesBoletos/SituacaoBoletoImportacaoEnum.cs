/*
 * Lists situations of imported boleto lines, with implicit values 0 to 3.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    public enum SituacaoBoletoImportacaoEnum
    {
        [Description("Não Definido")]
        NaoDefinido,

        [Description("Em Aberto")]
        EmAberto,
        [Description("Não Validado")]
        NaoValidado,
        [Description("Validado")]
        Validado,
        /// <summary>
        /// VALIDADO is an alias sharing the value 3 with Validado.
        /// </summary>
        [Description("Validado")]
        VALIDADO = Validado
    }
}
