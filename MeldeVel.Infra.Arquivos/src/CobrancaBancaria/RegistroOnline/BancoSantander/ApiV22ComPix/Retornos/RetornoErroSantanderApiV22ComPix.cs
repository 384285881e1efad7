/*
 * Error answer from the Santander API: a code and message, joined by PreencherDadosDaResposta into
 * one error line.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV22ComPix.Retornos
{
    public class RetornoErroSantanderApiV22ComPix
    {
        public string Codigo { get; set; }
        public string MensagemErro { get; set; }
    }
}
