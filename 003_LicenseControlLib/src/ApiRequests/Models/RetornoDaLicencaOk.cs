/*
 * Licence check response. DiasParaExpirar stays null when the server sends no days-to-expiry
 * value.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDaLicencaOk : RetornoDaLicenca
    {
        public int? DiasParaExpirar { get; set; }
    }
}
