/*
 * Names the numeric Safrapay adjustment type codes as constants; codes 3 to 6 have no name here.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public class TipoDeAjustesSafrapay
    {
        public const int TipoNaoAjustado = 0;
        public const int TipoDeAjusteCredito = 1;
        public const int TipoDeAjusteDebito = 2;
        public const int TipoDeAjusteInformacaoCredito = 7;
        public const int TipoDeAjusteInformacaoDebito = 8;
    }
}
