/*
 * Maps the token reply for one Justa establishment, matched by legalDocument; reasonError explains
 * a failure.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento
{
    public class TokenEstabelecimentoJustaOnBoarding
    {
        public string legalDocument { get; set; }
        public string status { get; set; }
        public string token { get; set; }
        public string reasonError { get; set; }
    }
}
