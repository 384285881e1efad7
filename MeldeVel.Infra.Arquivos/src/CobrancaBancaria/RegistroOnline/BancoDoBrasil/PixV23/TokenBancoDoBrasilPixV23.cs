/*
 * Token response: token_type and access_token are joined into the cached token, and expires_in
 * gives its lifetime in seconds.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV23
{
	public class TokenBancoDoBrasilPixV23
	{
		public string access_token { get; set; }
		public string token_type { get; set; }
		public int expires_in { get; set; }
	}
}
