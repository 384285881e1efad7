/*
 * Holds the token response that ObterToken deserializes, with property names matching the JSON
 * fields.
 */
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoSantander

{
    public class TokenSantanderApiDda
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }

        /// <summary>
        /// The attribute is needed because a hyphenated JSON name cannot be a C# identifier.
        /// </summary>
        [JsonProperty("not-before-policy")]
        public int notbeforepolicy { get; set; }
        public string session_state { get; set; }
        public string scope { get; set; }
    }
}
