/*
 * Common base of the licence responses, required by the type constraints of BaseRepository's Get,
 * Patch and Post. It only inherits the error fields.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDaLicenca : RetornoDeErroDoServidor
    {
    }
}
