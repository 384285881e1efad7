/*
 * Response of the online registration, with the same licence and hash id fields as a licence key
 * response.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDoRegistroOnline : RetornoDaChaveDaLicenca
    {
    }
}
