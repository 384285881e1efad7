/*
 * Lists statuses of an import batch: NaoDefinido is 0, EmAberto 1 and Processado 2.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    public enum StatusBoletoImportacaoEnum
    {
        [Description("Não Definido")]
        NaoDefinido,
        [Description("Em Aberto")]
        EmAberto,
        [Description("Processado")]
        Processado,
        /// <summary>
        /// EM_ABERTO and PROCESSADA are aliases equal to EmAberto and Processado.
        /// </summary>
        [Description("Em Aberto")]
        EM_ABERTO = EmAberto,
        [Description("Processado")]
        PROCESSADA = Processado
    }
}
