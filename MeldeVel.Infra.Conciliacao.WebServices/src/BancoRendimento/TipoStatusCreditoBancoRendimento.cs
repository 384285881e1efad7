/*
 * Credit status codes for scheduled and paid, matching the first two codes of the status table.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.BancoRendimento
{
    public class TipoStatusCreditoBancoRendimento
    {
        public const string StatusCreditoAgendado = "1";

        public const string StatusCreditoPago = "2";
    }
}
