using System.ComponentModel;

namespace MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums
{
    /// <summary>
    /// Reconciliation status of a card movement against the receivables, as the sales screen
    /// filters it. Conciliado keeps the number the movement status gives a reconciled movement (2);
    /// ConciliadoParcialmente follows the last movement status.
    /// </summary>
    public enum ConciliacaoCarteiraParcelaStatus
    {
        [Description("Conciliado")]
        Conciliado = 2,

        [Description("Conciliado Parcialmente")]
        ConciliadoParcialmente = 7
    }
}
