/*
 * Holds a token error reply as a code and a message, with lowercase property names.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV20BP.Retornos
{
    public class ErroTokenBradesco20BC
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
