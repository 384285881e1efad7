/*
 * Entry-type codes: only "1" makes a record Normal, and "3" on payment records marks early
 * settlement.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    public class TipoDeLancamentoPago107
    {
        public const string TipoLancamentoPrevisao = "1";
        public const string TipoLancamentoLiquidacao = "2";
        public const string TipoLancamentoLiquidacaoAntecipaca = "3";
    }
}
