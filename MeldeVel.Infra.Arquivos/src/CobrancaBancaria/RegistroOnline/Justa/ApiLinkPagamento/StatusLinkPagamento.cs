/*
 * Names the status strings a Justa payment link can have, so code compares against constants
 * instead of literals.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento
{
    public class StatusLinkPagamento
    {
        public const string Pago = "PAYED";
        public const string Pendente = "PENDING";
        public const string Expirado = "EXPIRED";
        public const string Cancelado = "CANCELED";
        public const string Processando = "PROCESSING";
        public const string Bloqueado = "BLOCKED";
    }
}
