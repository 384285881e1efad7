/*
 * Declares a single string constant, BPI, alongside the CNAB240 types.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240
{
   public class DensidadeArquivoBancoSicrediCbo240
    {
        public const string BPI = "01600";
    }
}
