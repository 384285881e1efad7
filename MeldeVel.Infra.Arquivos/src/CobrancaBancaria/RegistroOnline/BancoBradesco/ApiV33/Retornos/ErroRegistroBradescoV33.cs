/*
 * Holds one per-field validation failure; the size limits are strings, so they must be parsed
 * before any numeric comparison.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV33.Retornos
{
    public class ErroRegistroBradescoV33
    {
        public string campo { get; set; }
        public string tipoRestricao { get; set; }
        public string mensagem { get; set; }
        public string tamanhoMinimoEsperado { get; set; }
        public string tamanhoMaximoPermitido { get; set; }
    }
}
