/*
 * Lancamento codes for LinxPay V1.7e; only forecast "0" counts as Vendas, and "2" marks
 * anticipated settlement.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    public class TipoDeLancamentoLinxPayV17E
    {
        public const string TipoLancamentoPrevisao = "0";

        public const string TipoLancamentoLiquidacao = "1";

        public const string TipoLancamentoLiquidacaoAntecipaca = "2";
    }
}
