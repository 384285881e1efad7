/*
 * String constants for the two-digit Citibank CNAB 240 account type codes.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Enumeradores 
{
    public class TiposDeContaCitibank
    {
        public const string ContaCorrente = "01";
        public const string ContaPagamento = "02";
        public const string ContaPoupanca = "03";
    }
}
