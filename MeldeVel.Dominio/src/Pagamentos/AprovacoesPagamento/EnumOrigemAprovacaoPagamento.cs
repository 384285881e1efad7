/*
 * Origins of payment-approval documents, each with a Description attribute for display text.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public enum EnumOrigemAprovacaoPagamento
    {        
        [Description("Não Informado")]
        NaoInformado = 0,
        [Description("Previsão de Pagamento")]
        PrevisaoPagamento = 1,
        [Description("Transferencia entre contas")]
        TransferenciaEntreConta = 2,
        [Description("Transferencia para Cliente")]
        TransferenciaParaCliente = 3,
        /// <summary>
        /// Alias of TransferenciaEntreConta: same value 2, so the two compare equal.
        /// </summary>
        [Description("Transferencia entre contas")]
        Transferencia = TransferenciaEntreConta
    }
}
