/*
 * Asks for a licence's unit-control data. Only the hash id is sent, as the hash_license_id query
 * parameter of a GET.
 */
using LicenseControlLib.ApiRequests.Interfaces;
using LicenseControlLib.ApiRequests.Serializers;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RequisicaoDoControleDadosDaUnidade : IRequisicaoDaLicenca
    {
        public string HashLicenseId { get; set; }

        public object InSnakeCase()
        {
            return new { hash_license_id = HashLicenseId };
        }
    }
}
