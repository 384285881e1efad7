/*
 * Names the two adjustment-type codes, credit "1" and debit "2", matching ObterTipoDeAjuste.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    public class TipoDeAjusteLinxPayV40
    {
        public const string TipoDeAjusteCredito = "1";
        public const string TipoDeAjusteDebito = "2";
    }
}
