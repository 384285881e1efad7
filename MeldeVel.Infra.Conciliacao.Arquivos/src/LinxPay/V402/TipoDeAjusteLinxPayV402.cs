/*
 * One-character adjustment type codes, matching the codes in the V402 adjustment tables.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    public class TipoDeAjusteLinxPayV402
    {
        public const string TipoDeAjusteCredito = "1";
        public const string TipoDeAjusteDebito = "2";
    }
}
