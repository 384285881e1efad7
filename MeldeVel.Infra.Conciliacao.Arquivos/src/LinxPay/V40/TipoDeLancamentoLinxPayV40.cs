/*
 * Names the posting-type codes "0", "1" and "2" for forecast, settlement and early settlement, the
 * values listed by ObterStatusDoCredito.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    public class TipoDeLancamentoLinxPayV40
    {
        public const string TipoLancamentoPrevisao = "0";
        public const string TipoLancamentoLiquidacao = "1";
        public const string TipoLancamentoLiquidacaoAntecipaca = "2";
    }
}
