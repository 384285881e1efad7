/*
 * Holds the Stripe layout code and description plus the v1 API base URL, whose trailing slash lets
 * relative resource paths append.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe
{
    public class TipoOpcaoExtratoStripe
    {
        public const string ExtratoV1VendaEPagamento = "STR_V1.0";
        public const string DescricaoExtratoV1VendaEPagamento = "Venda e Pagamentos Versão V1.0";
        public const string WsBaseUrl = "https://api.stripe.com/v1/";
    }
}
