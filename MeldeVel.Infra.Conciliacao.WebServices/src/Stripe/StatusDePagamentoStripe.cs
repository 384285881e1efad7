/*
 * Holds Stripe payout status strings as constants under Portuguese names, so callers share one
 * literal per status.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe
{
    public class StatusDePagamentoStripe
    {
        public const string Paga = "paid";
        public const string Pendente = "pending";
        public const string Cancelado = "canceled";
        public const string Falha = "failed";
        public const string Antecipada = "in_transit";
    }
}
