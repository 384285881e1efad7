/*
 * Licence description with identifiers, linked users, a user validation flag, an expiry date and a
 * type. Modules holds nested LicenseInfo entries of the same shape. The constructor starts both
 * lists empty so callers can add to them without null checks.
 */
using System;
using System.Collections.Generic;

namespace LicenseControl.DI
{
    public class LicenseInfo
    {
        public LicenseInfo()
        {
            Modules = new List<LicenseInfo>();
            LinkedUsers = new List<string>();
        }

        public string HashLicenseId { get; set; }
        public string ProductName { get; set; }
        public string HardwareKey { get; set; }
        public string InstallNumber { get; set; }
        public string SystemNumber { get; set; }

        public List<string> LinkedUsers { get; set; }

        public bool ValidaUsuario { get; set; }

        public DateTime DateExpiration { get; set; }

        public LicenceTypeEnum LicenceType { get; set; }

        public List<LicenseInfo> Modules { get; set; }
    }
}
