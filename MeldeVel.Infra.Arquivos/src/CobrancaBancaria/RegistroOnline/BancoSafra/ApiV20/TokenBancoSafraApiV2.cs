/*
 * Token reply: token_type and access_token form the stored credential, and expires_in gives its
 * lifetime in seconds.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSafra.ApiV20
{
    public class TokenBancoSafraApiV2
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string refresh_token { get; set; }
    }
}
