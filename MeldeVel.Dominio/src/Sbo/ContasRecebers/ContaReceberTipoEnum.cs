/*
 * Classifies a receivable as client, account or supplier kind, with Description texts for display
 * and several extra names that parse to the same three stored values.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Sbo.ContasRecebers
{
    /// <summary>
    /// Values 0, 1 and 2 are stored, so do not renumber them.
    /// </summary>
    public enum ContaReceberTipoEnum
    {
        [Description("Contas a Receber de Cliente")]
        ContaReceberCliente = 0,
        [Description("Contas a Receber por Conta")]
        ContaReceberConta = 1,
        [Description("Contas a Receber de Fornecedor")]
        ContaReceberFornecedor = 2,
        /// <summary>
        /// Three names share value 0, and two each share 1 and 2, so ToString on such a value may
        /// give any of its names.
        /// </summary>
        Cliente = ContaReceberCliente, contaReceber = ContaReceberCliente, Documento = ContaReceberCliente,
        Activity = ContaReceberConta, contaContabil = ContaReceberConta,
        Fornecedor = ContaReceberFornecedor, contaAPagar = ContaReceberFornecedor
    }
}
