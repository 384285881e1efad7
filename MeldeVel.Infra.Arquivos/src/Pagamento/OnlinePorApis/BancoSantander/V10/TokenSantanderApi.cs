using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoSantander.V10
{
    /// <summary>
    /// Token response body of the payments API, shaped as the DDA API's (TokenSantanderApiDda); property
    /// names match the JSON fields.
    /// </summary>
    public class TokenSantanderApi
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }

        [JsonProperty("not-before-policy")]
        public int notbeforepolicy { get; set; }
        public string session_state { get; set; }
        public string scope { get; set; }
    }
}
