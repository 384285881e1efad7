/*
 * Two ways to book notary expenses: notary account against the partner (0, the default) or bank
 * account against notary account (1).
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum TipoContabilizacaoDespesaCartorioEnum
    {
        [Description("Lançar despesa com cartório com a conta cartório x PN")]
        LancarDespesaCartorioContaCartorioEParceiro = 0,

        [Description("Lançar despesa com cartório com a conta banco x conta cartório")]
        LancarDespesaCartorioContaCartorioEContaBanco = 1
    }
}
