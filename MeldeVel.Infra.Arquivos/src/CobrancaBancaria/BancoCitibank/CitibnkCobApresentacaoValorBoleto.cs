/*
 * Yes and no codes, "1" and "2", kept as string constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
	public class CitibnkCobApresentacaoValorBoleto
	{
		public const string Sim = "1";
		public const string Nao = "2";
	}
}
