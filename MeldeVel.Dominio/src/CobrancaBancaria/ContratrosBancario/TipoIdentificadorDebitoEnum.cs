/*
 * Chooses whether a debit is identified by the customer's code at the bank (0) or at the company
 * (1).
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum TipoIdentificadorDebitoEnum
    {
        [Description("Código do Cliente no Banco")]
        CodigoDoClienteNoBanco = 0,

        [Description("Código do Cliente na Empresa")]
        CodigoDoClienteNaEmpresa = 1
    }
}
