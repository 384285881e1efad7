/*
 * Envelope for a partner list under the parceiros key. PartnerRepository reads only the first such
 * envelope of a list response.
 */
using System.Collections.Generic;

namespace LicenseControlLib.ApiRequests.Models
{
    public class Parceiros
    {
        public List<Parceiro> parceiros { get; set; }
    }
}
