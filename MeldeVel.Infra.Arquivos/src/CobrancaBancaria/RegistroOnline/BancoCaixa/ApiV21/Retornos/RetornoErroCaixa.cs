/*
 * Holds an error response as a code paired with its message text.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoCaixa.ApiV21.Retornos
{
    public class RetornoErroCaixa
    {
        public string Codigo { get; set; }
        public string MensagemErro { get; set; }
    }
}
