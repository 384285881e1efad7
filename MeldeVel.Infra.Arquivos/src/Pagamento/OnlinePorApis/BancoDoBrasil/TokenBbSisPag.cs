/*
 * Deserialization target for a bank OAuth token response: access token, type and lifetime.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil
{
    public class TokenBbSisPag
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }
}
