/*
 * Names the licence to invalidate by its hash id. InSnakeCase sends that id as the single
 * hash_license_id parameter used by LicenseRepository.InutilizaLicenca.
 */
using LicenseControlLib.ApiRequests.Interfaces;
using LicenseControlLib.ApiRequests.Serializers;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RequisicaoDaInutilizacaoDaLicenca : IComIdDaLicenca, IRequisicaoDaLicenca
    {
        public string HashLicenseId { get; set; }

        public object InSnakeCase()
        {
            return new { hash_license_id = HashLicenseId };
        }
    }
}
