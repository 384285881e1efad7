/*
 * Holds the currency codes the CNAB 150 debit records write into their currency field.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150
{
    public class BancoSicrediCob150CodigoMoeda
    {
        public const string UFIR = "01";
        public const string REAL = "03";
    }
}
