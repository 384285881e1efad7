/*
 * OAuth token reply holding the access token, its lifetime in seconds and the token type.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau
{
    public class TokenItauApi
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
    }
}
