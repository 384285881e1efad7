/*
 * Holds a response that carries a code, a Tiket value and an error message.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoCaixa.ApiV21.Retornos
{
    public class RetornoTiketCaixa
    {
        public string Codigo { get; set; }
        public string Tiket { get; set; }
        public string MensagemErro { get; set; }
    }
}
