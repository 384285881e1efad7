/*
 * Holds the two-digit account-type codes as string constants; ObterTipoDeConta in the remittance
 * generator returns the same "01" and "02" values.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024
{
    public class TipoContaCitiBankChile
    {
        #region Constantes

#pragma warning disable S1075 // URIs should not be hardcoded
        public const string NaoTemContaCorrente = "00";
#pragma warning restore S1075 // URIs should not be hardcoded
        public const string ContaCorrente = "01";
        public const string ContaPoupanca = "02";
        #endregion
    }
}
