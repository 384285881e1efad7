/*
 * Adjustment codes: "C" for credit and "D" for debit.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Amex.V3
{
    public class TipoDeAjusteAmex
    {
        public const string AjusteCredito = "C";
        public const string AjusteDebito = "D";
    }
}
