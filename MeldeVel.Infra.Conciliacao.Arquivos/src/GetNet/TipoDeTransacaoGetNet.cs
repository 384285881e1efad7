/*
 * Names GetNet's two-letter credit-status codes as string constants; the eight values match the
 * codes ObterStatusDoCredito returns and fit the two-character StatusPagamento field of the V8
 * summary record.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet
{
    public class TipoDeTransacaoGetNet
    {
        public const string Venda = "PF";
        public const string BaixaPorLiquidacao = "LQ";
        public const string Pagamento = "PG";
        public const string Antecipacao = "AC";
        public const string RejeicaoDeAntecipacao = "RA";
        public const string PagamentoDeAntecipacaoRejeitada = "PR";
        public const string PagamentoPendente = "PD";
        public const string AjustesCobrancaInterna = "CI";
    }
}
