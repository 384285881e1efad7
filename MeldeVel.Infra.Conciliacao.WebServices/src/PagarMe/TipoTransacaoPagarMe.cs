/*
 * Transaction-type codes, equal to the Codigo values from ObterTipoDeTransacao.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe
{
    public class TipoTransacaoPagarMe
    {
        public const string TipoTransacaoCredito = "1";
        public const string TipoTransacaoDebito = "2";
    }
}
