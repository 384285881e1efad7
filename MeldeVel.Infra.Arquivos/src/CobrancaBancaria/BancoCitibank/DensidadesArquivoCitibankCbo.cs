/*
 * Two fixed strings, a density code and its unit, kept as constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
	public class DensidadesArquivoCitibankCbo
	{
		public const string CodigoDensidade = "01600";
		public const string UniDencidade = "BPI";
	}
}
