/*
 * Authenticates an API key by comparing it with the "TOKEN" parameter of the environment's
 * connection service, and returns a principal on a match or null otherwise.
 */
using System.Net;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using MeldeVel.Dominio.Comum;
using MeldeVel.Service.Configuration;
using Ninject;
using System.Linq;
using System.Net.NetworkInformation;

namespace MeldeVel.Service.Servicos.Api.Models
{
	public class UserDatabase
	{
		/// <summary>
		/// Both this name and each parameter name are upper-cased, so the lookup ignores case.
		/// </summary>
		private static string NomeParametroToken => "Token".ToUpper();

		public static ClaimsPrincipal GetUserFromApiKey(string apiKey)
		{
			var informacoesAmbiente = SrvMeldeVelKernel.Instance.Resolve<IInformacoesAmbiente>();

			var tokenDoBancoDeDados = informacoesAmbiente.ServicoDeConexao.Parametros?.FirstOrDefault(p => p.Nome?.ToUpper() == NomeParametroToken);

			var tokenEsperado = tokenDoBancoDeDados?.Valor;

			// Null is returned if the parameter is missing, has an empty value, or the key is
			// empty.
			if (string.IsNullOrEmpty(tokenEsperado) || string.IsNullOrEmpty(apiKey))
				return null;

			// FixedTimeEquals compares the UTF-8 bytes without stopping at the first difference,
			// and it returns false when the lengths differ.
			if (!CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(tokenEsperado), Encoding.UTF8.GetBytes(apiKey)))
				return null;


			// The identity is named with the key itself and has no password.
			return new ClaimsPrincipal(new HttpListenerBasicIdentity(apiKey, null));
		}
	}
}
