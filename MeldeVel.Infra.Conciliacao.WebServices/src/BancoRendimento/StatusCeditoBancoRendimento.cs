/*
 * Credit status codes matching the status table's scheduled, paid and cancelled entries for
 * operator 018.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.BancoRendimento
{
    public class StatusCeditoBancoRendimento
    {
        public const string StatusCrditoAgendado = "1";

        public const string StatusCrditoPago = "2";

        public const string StatusCrditoCancelado = "3";
    }
}
