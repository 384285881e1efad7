/*
 * String codes for the adjustment type; the LinxPay reader treats "1" as a credit sale and any
 * other value as an adjustment.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e
{
    public class TipoDeAjusteLinxPayV16E
    {
        public const string TipoDeAjusteCredito = "1";
        public const string TipoDeAjusteDebito = "2";
    }
}
