/*
 * One entry of DocumentoCobranca.DocumentosRateio: a cedente with its agency and account, plus
 * ValoRateio and EncargoRateio amounts.
 */
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class DocumentoRateio
    {
        public IEntidadeBancaria Cedente { get; set; }
        public string Agencia { get; set; }
        public string ContaBancaria { get; set; }
        public decimal ValoRateio { get; set; }
        public decimal EncargoRateio { get; set; }
    }
}
