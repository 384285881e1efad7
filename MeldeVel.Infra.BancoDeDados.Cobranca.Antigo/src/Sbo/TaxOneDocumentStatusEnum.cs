/*
 * Tax document statuses numbered 0 to 30 without gaps.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    public enum TaxOneDocumentStatusEnum
    {
        None = 0,
        Process = 1,
        Sending = 2,
        AwaintingReturn = 3,
        /// <summary>
        /// The nota fiscal query filters on this value (4), and it is the only one that
        /// ObterStatusDaNota maps to "01".
        /// </summary>
        Authorized = 4,
        Rejected = 5,
        AwaitingRetransmission = 6,
        Retransmitted = 7,
        SendCancel = 8,
        WaitingCancel = 9,
        Canceled = 10,
        CancelRejected = 11,
        ErrorInternal = 12,
        AwaintingCancelRetransmission = 13,
        CancelRetransmitted = 14,
        SendDisabling = 15,
        WaitingDisabling= 16,
        Disabled = 17,
        DisablingRejected = 18,
        AwaintingDisablingRetransmission = 19,
        DisablingRetransmitted = 20,
        Printed = 21,
        Email = 22,
        Substituida = 23,
        SendReplacement = 24,
        WaitingReplacement = 25,
        ReplaceRejected = 26,
        Inutilizar = 27,
        SendCancelForReplacement = 28, 
        WaitingForReplacement =29,
        WaitingauthorizationCancel = 30
    }
}
