/*
 * Wrapper whose single enderecos list matches a JSON object holding an address array under that
 * key.
 */
using System.Collections.Generic;

namespace LicenseControlLib.ApiRequests.Models
{
    public class Enderecos
    {
        public List<Endereco> enderecos { get; set; }
    }
}
