/*
 * Two PagarMe credit status codes, scheduled and paid, kept as text.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe
{
    public class StatusCeditoPagarMe
    {
        public const string StatusCrditoAgendado = "1";
        public const string StatusCrditoPago = "2";
    }
}
