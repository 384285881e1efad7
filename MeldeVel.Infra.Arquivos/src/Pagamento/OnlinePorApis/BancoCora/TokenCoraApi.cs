/*
 * Holds the token response of the Cora bank API as plain settable properties: access and refresh
 * tokens, their expiry values as integers, token type, session state and scope.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora;

public class TokenCoraApi
{   
    public string access_token { get; set; }
        
    public int expires_in { get; set; }
        
    public int refresh_expires_in { get; set; }
        
    public string refresh_token { get; set; }
        
    public string token_type { get; set; }
        
    public int NotBeforePolicy { get; set; }
        
    public string session_state { get; set; }
        
    public string scope { get; set; }
}
