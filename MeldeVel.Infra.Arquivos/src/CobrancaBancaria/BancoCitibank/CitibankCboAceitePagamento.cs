/*
 * Three string codes for accepting payments that differ from the boleto value.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
	public class CitibankCboAceitePagamento
	{
		public const string AceitaQualquerValor = "1";
		public const string AceitaValorMinimoMaximo = "2";
		public const string NaoAceitaPagamentoDivergente = "3";
	}
}
