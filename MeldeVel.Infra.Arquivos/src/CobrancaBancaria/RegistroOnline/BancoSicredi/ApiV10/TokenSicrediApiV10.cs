/*
 * Holds the token endpoint's JSON reply; the registration class reads only access_token, storing
 * it for the following requests.
 */
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSicredi.ApiV10
{
  public class TokenSicrediApiV10
  {
    public string access_token { get; set; }
    public string token_type { get; set; }
    [JsonProperty("not-before-policy")]
    public int notbeforepolicy { get; set; }
    public string session_state { get; set; }
    public string scope { get; set; }
  }
}
