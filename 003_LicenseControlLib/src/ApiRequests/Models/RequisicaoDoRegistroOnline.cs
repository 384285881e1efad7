/*
 * Online registration request that adds CPF, CNPJ and country to the licence key fields, sent by
 * Post as JSON. InSnakeCase is hidden with new instead of reimplementing the interface. A call
 * through IRequisicaoDaLicenca therefore still reaches the base mapping.
 */
using System;
using LicenseControlLib.ApiRequests.Interfaces;
using LicenseControlLib.ApiRequests.Serializers;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RequisicaoDoRegistroOnline : RequisicaoDaChaveDaLicenca
    {
        public string Cpf { get; set; }
        public string Cnpj { get; set; }
        public string Pais { get; set; }

        public new object InSnakeCase()
        {
            throw new NotSupportedException();
        }
    }
}
