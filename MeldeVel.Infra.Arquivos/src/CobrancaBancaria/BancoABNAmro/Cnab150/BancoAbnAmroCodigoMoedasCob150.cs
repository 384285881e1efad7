/*
 * Holds two-character currency codes: 01 for UFIR, 03 for REAL.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
    public class BancoAbnAmroCodigoMoedasCob150
    {
        public const string UFIR = "01";
        public const string REAL = "03";
    }
}
