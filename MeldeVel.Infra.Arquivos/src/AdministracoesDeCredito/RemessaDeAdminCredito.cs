/*
 * A factory for remittance generators, kept as one shared instance that is created on the first
 * ObtenhaInstancia call and returned on every later call.
 */
using MeldeVel.Infra.Arquivos.Manipuladores;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class RemessaDeAdminCredito : ManipuladorDeArquivos<BaseGerarArquivoRemessaAdminCredito>
	{
		#region Singleton
		private static RemessaDeAdminCredito _instancia;

		public static RemessaDeAdminCredito ObtenhaInstancia()
		{
			return _instancia ?? (_instancia = new RemessaDeAdminCredito());
		}

		#endregion
	}
}
