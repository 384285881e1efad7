/*
 * Classifies a payable as client, account or supplier kind, with Description texts for display and
 * extra names for the same three values.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Sbo.ContasPagar
{
    /// <summary>
    /// Values 0, 1 and 2 are stored, so do not renumber them.
    /// </summary>
    public enum ContaPagarTipoEnum
    {
        [Description("Contas a Pagar de Cliente")]
        ContaPagarCliente = 0,
        [Description("Contas a Pagar por Conta")]
        ContaPagarConta = 1,
        [Description("Contas a Pagar de Fornecedor")]
        ContaPagarFornecedor = 2,
        /// <summary>
        /// The aliases add no values: Cliente and Comercial parse to 0, Conta and Contabil to 1.
        /// </summary>
        Cliente = ContaPagarCliente, Comercial = ContaPagarCliente, Conta = ContaPagarConta, Contabil = ContaPagarConta,
        Fornecedor = ContaPagarFornecedor
    }
}
