/*
 * Two-character account type codes written into pay records; unmapped account types fall back to
 * 01.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024
{
    public class TipoContaCitiBanamexMexico
    {
        public const string ContaCorrente = "01";
        public const string ContaPoupanca = "02";
        public const string ContaDebito = "03";
        public const string ContaCredito = "04";
        public const string ContaClabe = "05";
    }
}
