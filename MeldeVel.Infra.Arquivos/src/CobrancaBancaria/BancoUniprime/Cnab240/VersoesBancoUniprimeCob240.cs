/*
 * Holds two layout version codes, "041" and "082", as string constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240
{
    internal class VersoesBancoUniprimeCob240
    {
        public const string ZeroQuarentaUm = "041";
        public const string ZeroOitentaDois = "082";
    }
}
