// Stand-in for SAP Business One's SLD licence helper (SAPBusinessOneLicense), the client of the
// SLD server's licence service that reports the installation's hardware key, installation number
// and system number. Plain host stand-in: it answers for this machine, from the settings
// SLD.HardwareKey, SLD.InstallationNumber and SLD.SystemNumber (app.config, else the environment),
// and otherwise from the machine's name. It makes and accepts no licence key.
using System;
using System.Configuration;

namespace SAPBusinessOneLicense
{
    public partial class LicenseHelper
    {
        public string Url { get; }

        public LicenseHelper(string url)
        {
            if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
                throw new UriFormatException("Endereço do SLD inválido: " + url);
            Url = url;
        }

        public GetHardwareKeyResult GetHardwareKey()
        {
            return new GetHardwareKeyResult { pHK = Setting("SLD.HardwareKey") ?? Environment.MachineName.ToUpperInvariant() };
        }

        public GetInstallationNumberListResult GetInstallationNumberList()
        {
            return new GetInstallationNumberListResult { pInstNum = Setting("SLD.InstallationNumber") ?? string.Empty };
        }

        public GetSystemNumberResult GetSystemNumber(GetSystemNumberParam param)
        {
            return new GetSystemNumberResult { pSysNum = Setting("SLD.SystemNumber") ?? string.Empty };
        }

        private static string Setting(string name) =>
            ConfigurationManager.AppSettings[name] ?? Environment.GetEnvironmentVariable(name);
    }

    public partial class GetHardwareKeyResult
    {
        public string pHK { get; set; }
    }

    public partial class GetInstallationNumberListResult
    {
        /// <summary>Installation numbers separated by ';'.</summary>
        public string pInstNum { get; set; }
    }

    public partial class GetSystemNumberParam
    {
        public string sInstallNo { get; set; }
    }

    public partial class GetSystemNumberResult
    {
        public string pSysNum { get; set; }
    }
}
