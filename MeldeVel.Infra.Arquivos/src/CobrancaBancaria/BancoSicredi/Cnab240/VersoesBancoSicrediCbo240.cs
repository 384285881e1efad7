/*
 * Layout version values matching the file header ("081") and batch header ("040") defaults.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240
{
    public class VersoesBancoSicrediCbo240
    {
        public const string ZeroOitemaUm = "081";
        public const string ZeroQuarenta = "040";
    }
}
