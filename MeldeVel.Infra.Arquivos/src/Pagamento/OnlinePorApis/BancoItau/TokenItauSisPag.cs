namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoItau
{
    /// <summary>
    /// Token response (the shape TokenBbSisPag repeats); callers send it as
    /// "token_type access_token".
    /// </summary>
    public class TokenItauSisPag
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        /// <summary>
        /// Lifetime in seconds.
        /// </summary>
        public int expires_in { get; set; }
    }
}
