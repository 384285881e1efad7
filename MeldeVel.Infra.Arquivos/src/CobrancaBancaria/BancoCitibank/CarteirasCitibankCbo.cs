/*
 * Two carteira codes, simple and caucionada, kept as string constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
	public class CarteirasCitibankCbo
	{
		public const string Simples = "1";
		public const string Caucionada = "2";
	}
}
