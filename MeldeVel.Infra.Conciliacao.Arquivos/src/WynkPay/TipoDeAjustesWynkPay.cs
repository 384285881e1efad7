/*
 * Integer codes for WynkPay adjustment kinds: 0 not adjusted, 1 credit, 2 debit, and 7 and 8
 * informational credit and debit.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public class TipoDeAjustesWynkPay
    {
        public const int TipoNaoAjustado = 0;
        public const int TipoDeAjusteCredito = 1;
        public const int TipoDeAjusteDebito = 2;
        public const int TipoDeAjusteInformacaoCredito = 7;
        public const int TipoDeAjusteInformacaoDebito = 8;
    }
}
