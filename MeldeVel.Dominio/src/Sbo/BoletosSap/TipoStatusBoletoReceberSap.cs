/*
 * String codes for receivable boleto statuses: StatusGerado, StatusConfirmado and StatusPago.
 */
namespace MeldeVel.Dominio.Sbo.BoletosSap
{
    public class TipoStatusBoletoReceberSap
    {
        public const string StatusGerado = "G";
        public const string StatusConfirmado = "D";
        public const string StatusPago = "P";
    }
}
