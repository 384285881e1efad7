/*
 * Keeps one lazily created factory for handlers that derive directly from BaseIntegracaoVanOnline.
 * The type scan in the base constructor runs only on the first call to ObtenhaInstancia.
 */
namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi
{
	public class FabricaDeIntegracaoVanOnline : ManipuladorIntegracaoVanOnline<BaseIntegracaoVanOnline>
	{
		private static FabricaDeIntegracaoVanOnline _fabricaIntegracaoVanOnline;

		public static FabricaDeIntegracaoVanOnline ObtenhaInstancia()
		{
			return _fabricaIntegracaoVanOnline ?? (_fabricaIntegracaoVanOnline = new FabricaDeIntegracaoVanOnline());
		}
	}
}
