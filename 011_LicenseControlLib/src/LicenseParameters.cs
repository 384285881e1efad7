/*
 * Option flags and fiscal IDs passed to license checks; data extraction defaults to true and the
 * ID list to an empty list.
 */
using System.Collections.Generic;

namespace LicenseControlLib
{
    public class LicenseParameters
    {
        public bool AtConsoleOrService { get; set; }
        public bool ValidateHour { get; set; }
        public bool CheckExpirationLocally { get; set; }
        public bool SendSearchedFiscalIds { get; set; }
        
        public bool ExtractData { get; set; } = true;
        public List<string> FiscalIds { get; set; } = new List<string>();
    }
}
