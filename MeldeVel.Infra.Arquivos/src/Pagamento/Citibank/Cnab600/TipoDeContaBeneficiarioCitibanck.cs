/*
 * Holds two-character beneficiary account-type codes as string constants; the current-account and
 * savings constants share "01".
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    public class TipoDeContaBeneficiarioCitibanck
    {
        public const string TipoDeContaCorrente = "01";
        public const string TipoDeContaPoupanca = "01";
        public const string TipoDeContaOutrosPagamento = "00";
    }
}
