/*
 * Declares two license request contracts: a hash license id and an object-returning conversion.
 */
namespace LicenseControlLib.ApiRequests.Interfaces
{
    interface IComIdDaLicenca
    {
        string HashLicenseId { get; set; }
    }

    public interface IRequisicaoDaLicenca
    {
        object InSnakeCase();
    }
}
