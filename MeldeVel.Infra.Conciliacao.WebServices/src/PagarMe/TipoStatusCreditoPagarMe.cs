/*
 * Credit-status codes, equal to the Codigo values from ObterStatusDoCredito.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe
{
    public class TipoStatusCreditoPagarMe
    {
        public const string StatusCreditoAgendado = "1";
        public const string StatusCreditoPago = "2";
    }
}
