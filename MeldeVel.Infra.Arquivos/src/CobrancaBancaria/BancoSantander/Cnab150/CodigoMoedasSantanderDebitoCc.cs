/*
 * Currency codes for debit records; remittance details always send REAL.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    public class CodigoMoedasSantanderDebitoCc
    {
        public const string UFIR = "01";
        public const string REAL = "03";
    }
}
