/*
 * Linked-users response. The snake_case usuarios and valida_usuarios properties are aliases for
 * NomeDeUsuarios and ValidaUsuarios. Whichever name the JSON fills, both names see the same list
 * and flag.
 */
using System.Collections.Generic;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDosUsuariosDaLicenca : RetornoDaLicenca
    {
        public List<string> NomeDeUsuarios { get; set; }
        public bool ValidaUsuarios { get; set; }

        public List<string> usuarios
        {
            get { return NomeDeUsuarios; }
            set { NomeDeUsuarios = value; }
        }

        public bool valida_usuarios
        {
            get { return ValidaUsuarios; }
            set { ValidaUsuarios = value; }
        }
    }
}
