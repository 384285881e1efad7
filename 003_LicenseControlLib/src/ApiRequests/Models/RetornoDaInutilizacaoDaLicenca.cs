/*
 * Response of the licence invalidation call. It has only the inherited error code and message
 * fields.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDaInutilizacaoDaLicenca : RetornoDaLicenca
    {
    }
}
