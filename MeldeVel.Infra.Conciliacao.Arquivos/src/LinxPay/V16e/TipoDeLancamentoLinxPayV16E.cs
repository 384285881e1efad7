/*
 * Entry-type codes read by the LinxPay reader: "0" yields FuturaPresente reconciliation, and "2"
 * marks sales as VendaAguardandoLiquidacao.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e
{
    public class TipoDeLancamentoLinxPayV16E
    {
        public const string TipoLancamentoPrevisao = "0";
        public const string TipoLancamentoLiquidacao = "1";
        public const string TipoLancamentoLiquidacaoAntecipaca = "2";
    }
}
