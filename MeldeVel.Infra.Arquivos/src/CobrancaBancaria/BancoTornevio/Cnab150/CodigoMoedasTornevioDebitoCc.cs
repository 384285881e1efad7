/*
 * Two-character currency codes for this debit layout, kept as constants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
    public class CodigoMoedasTornevioDebitoCc
    {
        public const string UFIR = "01";
        public const string REAL = "03";    
    }
}
