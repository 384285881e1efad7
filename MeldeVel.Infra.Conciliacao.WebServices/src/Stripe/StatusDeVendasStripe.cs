/*
 * Holds Stripe invoice status strings as constants under Portuguese names; "void" is exposed as
 * Cancelado and "uncollectible" as NaoPaga.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe
{
    public class StatusDeVendasStripe
    {
        public const string Criada = "draft";
        public const string Aberta = "open";
        public const string Paga = "paid";
        public const string NaoPaga = "uncollectible";
        public const string Cancelado = "void";
    }
}
