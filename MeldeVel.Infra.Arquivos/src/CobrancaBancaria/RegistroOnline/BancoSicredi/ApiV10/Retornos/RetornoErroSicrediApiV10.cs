/*
 * Plain holder of four string properties (timestamp, error, code and message), with no behaviour
 * or checks of its own.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSicredi.ApiV10.Retornos
{
    public class RetornoErroSicrediApiV10
    {
        public string timestamp { get; set; }
        public string error { get; set; }
        public string code { get; set; }
        public string message { get; set; }
    }
}
