/*
 * Entry-type codes read from TipoLancamento; RetornoBellunoV1 treats 0 as a sale and every other
 * value as a payment.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    public class TipoDeLancamentoBelluno
    {
        public const int TipoLancamentoPrevisao = 0;
        public const int TipoLancamentoLiquidacao = 1;
        public const int TipoLancamentoLiquidacaoAntecipacao = 2;
        public const int TipoLancamentoLiquidacaoParcial = 4;
    }
}
