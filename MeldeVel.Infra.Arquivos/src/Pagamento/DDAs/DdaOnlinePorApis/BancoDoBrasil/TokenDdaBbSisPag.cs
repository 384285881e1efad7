/*
 * Holds an access token, its type and its lifetime in seconds.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoDoBrasil
{
    public class TokenDdaBbSisPag
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }
}
