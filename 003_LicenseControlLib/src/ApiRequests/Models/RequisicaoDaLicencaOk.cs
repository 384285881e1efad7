/*
 * Licence check request carrying a user count, an expiry lookup flag, a CNPJ list and the hash id.
 * LicenseRepository sends it through BaseRepository.Post, which serializes the object itself as
 * JSON. InSnakeCase is therefore not called on that path and throws NotSupportedException if used.
 */
using System;
using System.Collections.Generic;
using LicenseControlLib.ApiRequests.Interfaces;
using LicenseControlLib.ApiRequests.Serializers;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RequisicaoDaLicencaOk : IComIdDaLicenca, IRequisicaoDaLicenca
    {
        public int QuantidadeDeUsuarios { get; set; }
        public bool BuscarDiasParaExpirar { get; set; }
        public List<string> Cnpjs { get; set; }
        public string HashLicenseId { get; set; }

        public object InSnakeCase()
        {
            throw new NotSupportedException();
        }
    }
}
