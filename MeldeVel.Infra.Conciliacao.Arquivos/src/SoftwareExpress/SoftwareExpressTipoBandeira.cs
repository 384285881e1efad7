/*
 * Holds the two-letter card-brand codes as string constants, so every comparison uses one shared
 * spelling of each code.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress
{
	public class SoftwareExpressTipoBandeira
	{
		public const string ValeCard = "VC";
		public const string ValeShop = "VS";
		public const string CredSystem = "CS";
		public const string FitCard = "FC";
		public const string Gold = "GL";
		public const string SiTef = "ST";
	}
}
