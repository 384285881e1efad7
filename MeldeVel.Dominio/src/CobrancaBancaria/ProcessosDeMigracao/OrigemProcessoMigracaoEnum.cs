/*
 * Lists migration origins; the first three take implicit values 0 to 2.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao
{
    public enum OrigemProcessoMigracaoEnum
    {
        [Description("Não Definida")]
        OrigemNaoDefinida,

        [Description("BankSync")]
        OrigemBankSync,

        [Description("B1Bank")]
        OrigemB1Bank,
        /// <summary>
        /// BankSync and BoletosB1Bank alias values 1 and 2, while BoletosSap and BancoDeDados
        /// continue at 3 and 4.
        /// </summary>
        [Description("BankSync")]
        BankSync = OrigemBankSync,
        [Description("B1Bank")]
        BoletosB1Bank = OrigemB1Bank,
        [Description("Boletos SAP")]
        BoletosSap = 3,
        [Description("Banco de Dados")]
        BancoDeDados = 4
    }
}
