/*
 * Adjustment-type codes; the reader treats 1 as in favour and anything else as against.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    public class TipoDeAjustePago107
    {
        public const int TipoDeAjusteCredito = 1;
        public const int TipoDeAjusteDebito = 2;
    }
}
