/*
 * One-character entry type codes, the same strings used as credit status codes in
 * TabelasLinxPayV402.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    public class TipoDeLancamentoLinxPayV402
    {
        public const string TipoLancamentoPrevisao = "0";
        public const string TipoLancamentoLiquidacao = "1";
        public const string TipoLancamentoLiquidacaoAntecipaca = "2";


    }
}
