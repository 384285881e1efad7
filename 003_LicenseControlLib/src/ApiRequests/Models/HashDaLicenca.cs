/*
 * Pairs a licence string with the hash identifier that other requests send as HashLicenseId.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class HashDaLicenca
    {
        public string Licenca { get; set; }
        public string HashLicenseId { get; set; }
    }
}
