/*
 * Response to a licence key request. It holds the licence text and its hash id beside the
 * inherited server error code and message.
 */
using LicenseControlLib.ApiRequests.Interfaces;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDaChaveDaLicenca : RetornoDaLicenca, IComIdDaLicenca
    {
        public string Licenca { get; set; }
        public string HashLicenseId { get; set; }
    }
}
