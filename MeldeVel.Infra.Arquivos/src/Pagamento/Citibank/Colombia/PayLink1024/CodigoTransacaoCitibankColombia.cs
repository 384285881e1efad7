/*
 * Transaction codes: 071 for transfers to another bank, 072 within the same bank.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024
{
    public class CodigoTransacaoCitibankColombia
    {
        public const string TransferenciaOutroBanco = "071";
        public const string TransferenciaProprioBanco = "072";
    }
}
