/*
 * Groups string constants naming five payment methods: debit card, credit card, boleto, pix and
 * ted.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe.V10
{
    public class TipoDePagamentoPagarMe
    {
        /// <summary>
        /// Being const, these values are copied into code that uses them, so changing one requires
        /// recompiling those callers.
        /// </summary>
        public const string TipoPagamentoDebito = "debit_card";
        public const string TipoPagamentoCredito = "credit_card";
        public const string TipoPagamentoBoleto = "boleto";
        public const string TipoPagamentoPix = "pix";
        public const string TipoPagamentoTed = "ted";
    }
}
