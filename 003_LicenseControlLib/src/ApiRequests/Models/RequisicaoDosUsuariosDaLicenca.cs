/*
 * Request that registers the users linked to a licence. LicenseRepository sends it by PATCH, with
 * the users packed into one comma-separated parameter.
 */
using System.Collections.Generic;
using System.Linq;
using LicenseControlLib.ApiRequests.Interfaces;
using LicenseControlLib.ApiRequests.Serializers;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RequisicaoDosUsuariosDaLicenca : IRequisicaoDaLicenca
    {
        public RequisicaoDosUsuariosDaLicenca()
        {
            Usuarios = new List<string>();
        }
        public string HashLicenseId { get; set; }
        public string NomeUsuario { get; set; }
        public List<string> Usuarios { get; set; }
        public bool Atualizar { get; set; }

        public object InSnakeCase()
        {
            // A non-empty NomeUsuario wins and is sent alone. Otherwise Usuarios is joined with
            // commas, e.g. ["u1","u2"] gives "u1,u2" and an empty list gives an empty string. The
            // constructor's empty list keeps this join from seeing null.
            var usuarios = !string.IsNullOrEmpty(NomeUsuario) ? NomeUsuario : string.Join(",", Usuarios.Any() ? Usuarios : new List<string>());
            return new { hash_license_id = HashLicenseId, usuarios, atualizar = Atualizar };
        }
    }
}
