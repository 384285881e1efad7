/*
 * Holds a token reply: token, refresh token, validity seconds and refreshed flag as text, and
 * roles.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.ESales
{
    public class TokenVanESales
    {
        public string token { get; set; }
        public string refreshToken { get; set; }
        public string validForSeconds { get; set; }
        public string tokenRefreshed { get; set; }
        public List<string> roles { get; set; }
    }
}
