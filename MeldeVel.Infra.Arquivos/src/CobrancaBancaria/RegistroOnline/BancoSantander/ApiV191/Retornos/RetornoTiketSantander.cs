/*
 * When this reply arrives, Tiket becomes the communicator's Token for the registration request
 * that follows.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV191.Retornos
{
    public class RetornoTiketSantander
    {
        public string Codigo { get; set; }
        public string Tiket { get; set; }
        public string MensagemErro { get; set; }
    }
}
