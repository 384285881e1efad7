/*
 * String constants for payment-method values; "boleto", "pix" and "ted" also appear as
 * CodigoExterno in TabelasDaPagarMe.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe
{
    public class TipoDePagamentoPagarMe
    {
        public const string TipoPagamentoDebito = "debit_card";
        public const string TipoPagamentoCredito = "credit_card";
        public const string TipoPagamentoBoleto = "boleto";
        public const string TipoPagamentoPix = "pix";
        public const string TipoPagamentoTed = "ted";
    }
}
