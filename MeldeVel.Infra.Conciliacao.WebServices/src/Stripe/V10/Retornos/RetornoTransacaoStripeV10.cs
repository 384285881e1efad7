/*
 * Bundles the three deserialized lists that ExecutarRequisicao fetches, so
 * ConverterRespostaEmTransacao receives them as one object.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10.Retornos
{
    public class RetornoTransacaoStripeV10
    {
        public RetornoTransacaoVendaStripeV10 RetornoTransacaoVenda { get; set; }
        public RetornoTransacaoTransferenciaStripeV10 RetornoTransacaoTransferencia { get; set; }
        public RetornoTransacaoPagamentoStripeV10 RetornoTransacaoPagamento { get; set; }        
    }
}
