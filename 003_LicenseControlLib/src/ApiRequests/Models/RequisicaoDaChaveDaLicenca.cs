/*
 * Request for a licence key. It describes the installation by code, system type, hardware key, SAP
 * system and install ids, add-on and SAP versions, and database. BaseRepository.Get calls
 * InSnakeCase and adds the resulting anonymous object as query parameters.
 */
using LicenseControlLib.ApiRequests.Interfaces;
using LicenseControlLib.ApiRequests.Serializers;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RequisicaoDaChaveDaLicenca : IRequisicaoDaLicenca
    {
        public string Codigo { get; set; }
        public string TipoSistema { get; set; }
        public string HardwareKey { get; set; }
        public string SystemId { get; set; }
        public string InstallId { get; set; }
        public string VersaoDoAddon { get; set; }
        public string VersaoDoSap { get; set; }
        public string Banco { get; set; }
        public string VersaoDoBanco { get; set; }

        /// <summary>
        /// Every property is sent, even when null. A new property reaches the server only if it is
        /// also added to this mapping under its snake_case key.
        /// </summary>
        public object InSnakeCase()
        {
            return new
            {
                codigo = Codigo,
                tipo_sistema = TipoSistema,
                hardware_key = HardwareKey,
                system_id = SystemId,
                install_id = InstallId,
                versao_do_addon = VersaoDoAddon,
                versao_do_sap = VersaoDoSap,
                banco = Banco,
                versao_do_banco = VersaoDoBanco
            };
        }
    }
}
