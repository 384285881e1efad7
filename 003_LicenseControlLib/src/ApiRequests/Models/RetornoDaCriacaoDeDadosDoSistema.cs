/*
 * Response of the system-data creation call. It adds nothing to the inherited error code and
 * message fields.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDaCriacaoDeDadosDoSistema : RetornoDaLicenca
    {
    }
}
