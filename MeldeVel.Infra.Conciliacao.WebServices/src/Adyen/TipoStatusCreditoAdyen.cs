/*
 * Named credit status codes matching entries "1" and "2" of ObterStatusDoCredito.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Adyen
{
    public class TipoStatusCreditoAdyen
    {
        public const string StatusCreditoAgendado = "1";
        public const string StatusCreditoPago = "2";
    }
}
