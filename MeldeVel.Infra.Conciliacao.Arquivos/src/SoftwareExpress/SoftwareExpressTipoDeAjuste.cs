/*
 * Holds the one-character adjustment codes, credit and debit, as string constants.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress
{
	public class SoftwareExpressTipoDeAjuste
	{
		public const string AjusteCredito = "1";
		public const string AjusteDebito = "2";
	}
}
