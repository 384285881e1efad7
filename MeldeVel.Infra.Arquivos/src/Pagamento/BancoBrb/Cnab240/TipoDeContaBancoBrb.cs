/*
 * Holds the two-character account-type codes as string constants, with "00" for undefined.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240
{
    public class TipoDeContaBancoBrb
    {
        public const string NaoDefinido = "00";
        public const string ContaCorrente = "01";
        public const string ContaPoupanca = "02";
    }

}
