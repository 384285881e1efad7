/*
 * Ticket answer from the Santander API, whose Tiket becomes the communicator's token when the
 * token call succeeds.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV22ComPix.Retornos
{
    public class RetornoTiketSantanderApiV22ComPix
    {
        public string Codigo { get; set; }
        public string Tiket { get; set; }
        public string MensagemErro { get; set; }
    }
}
