/*
 * Names Safrapay entry type codes; values 0, 1, 2 and 4 equal the credit status codes in
 * TabelasDaSafrapay.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public class TipoDeLancamentoSafrapay
    {
        public const int TipoLancamentoPrevisao = 0;
        public const int TipoLancamentoLiquidacao = 1;
        public const int TipoLancamentoLiquidacaoAntecipacao = 2;
        public const int TipoLancamentoLiquidacaoParcial = 4;
    }
}
