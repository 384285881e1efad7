/*
 * Holds two-character account type codes as static strings, sized for a two-character column such
 * as TipoContaBeneficiario.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Enumeradores
{
    public class TiposDeContaBancoBpnParibas
    {
        public TiposDeContaBancoBpnParibas()
        {
        }

        public static string ContaCorrente = "CC";
        public static string ContaPoupanca = "PP";
        public static string ContaPagamento = "CP";
    }
}
