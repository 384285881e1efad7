/*
 * Adjustment type codes for LinxPay V1.7e; the reader checks only the credit code and treats any
 * other code as debit.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    public class TipoDeAjusteLinxPayV17E
    {
        public const string TipoDeAjusteCredito = "1";

        public const string TipoDeAjusteDebito = "2";
    }
}
