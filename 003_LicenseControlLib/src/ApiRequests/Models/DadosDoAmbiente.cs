/*
 * Holds the SAP environment details gathered for licensing. DataBase is derived from IsHana: true
 * gives "HANA" and false gives "SqlServer", so no other database name can come from it.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class DadosDoAmbiente
    {
        private const string HANA = "HANA";
        private const string SQLSERVER = "SqlServer";
        public string ProductName { get; set; }
        public string SystemNumber { get; set; }
        public string InstallNumber { get; set; }
        public string HardwareKey { get; set; }
        public string SapVersion { get; set; }
        public string DataBaseVersion { get; set; }
        public string AddOnVersion { get; set; }
        public bool IsHana { get; set; }
        public string DataBase => IsHana ? HANA : SQLSERVER;
    }
}
