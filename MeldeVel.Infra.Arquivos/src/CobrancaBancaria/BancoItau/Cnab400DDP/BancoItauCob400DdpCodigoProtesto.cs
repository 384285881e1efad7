/*
 * Groups two fixed two-digit string codes, "09" and "10", as named constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP
{
    public class BancoItauCob400DdpCodigoProtesto
    {
        public const string PROTESTAR = "09";
        public const string NAOPROTESTAR = "10";
    }
}
