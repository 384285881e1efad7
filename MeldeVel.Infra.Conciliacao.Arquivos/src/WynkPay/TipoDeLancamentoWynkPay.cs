/*
 * Integer codes that classify WynkPay entries as forecast (0), or as settlement, advance
 * settlement or partial settlement (1, 2, 4).
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public class TipoDeLancamentoWynkPay
    {
        public const int TipoLancamentoPrevisao = 0;
        public const int TipoLancamentoLiquidacao = 1;
        public const int TipoLancamentoLiquidacaoAntecipacao = 2;
        public const int TipoLancamentoLiquidacaoParcial = 4;
    }
}
