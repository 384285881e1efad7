/*
 * Holds the three one-digit entry-type codes as strings, so they are matched against text rather
 * than numbers.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress
{
	public class SoftwareExpressTipoLancamento
	{
		public const string TipoLancamentoPrevisao = "0";
		public const string TipoLancamentoLiquidacao = "1";
		public const string TipoLancamentoLiquidacaoAntecipacao = "2";
	}
}
