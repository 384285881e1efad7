/*
 * Names the two transaction codes for transfers between banks and within the same bank.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Argentina.Cbplp1024
{
    public class MetodoPagamentoCitibankArgentina
    {
        public const string TransferenciaEntreBancos = "071";
        public const string TransferenciaMesmoBanco = "072";
    }
}
