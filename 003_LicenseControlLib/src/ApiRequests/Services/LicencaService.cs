/*
 * Runs license operations through LicenseRepository behind a singleton: fetching and decoding a
 * license key, invalidating a license by its hash id, and checking a license. Each call creates a
 * new repository.
 */
using LicenseControl.DI;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.ApiRequests.Repositories;
using Obberel.Framework;

namespace LicenseControlLib.ApiRequests.Services
{
    public class LicencaService
    {
        private LicencaService()
        {
        }

        public static LicencaService Instance => Singleton<LicencaService>.Instance;

        public LicenseInfo DadosDaLicenca(RequisicaoDaChaveDaLicenca requisicaoDaChaveDaLicenca)
        {
            // The returned license text is decoded by LicenseInfoService.GetLicense; the hash id
            // from the same response is then copied onto the result, and InutilizarLicenca takes
            // that hash id.
            RetornoDaChaveDaLicenca retornoDaChaveDaLicenca = new LicenseRepository().ChaveDaLicenca(requisicaoDaChaveDaLicenca);
            LicenseInfo licenseInfo = LicenseInfoService.GetLicense(retornoDaChaveDaLicenca.Licenca);
            licenseInfo.HashLicenseId = retornoDaChaveDaLicenca.HashLicenseId;
            return licenseInfo;
        }

        public void InutilizarLicenca(string hashLicenseId)
        {
            new LicenseRepository().InutilizaLicenca(new RequisicaoDaInutilizacaoDaLicenca { HashLicenseId = hashLicenseId });
        }

        public int? LicencaOkOuEstouraExcecao(RequisicaoDaLicencaOk requisicaoDaLicencaOk)
        {
            RetornoDaLicencaOk retornoDaLicencaOk = new LicenseRepository().LicencaOk(requisicaoDaLicencaOk);
            // Days to expiry are returned only when the request sets BuscarDiasParaExpirar;
            // otherwise the result is null, whatever the response holds.
            return requisicaoDaLicencaOk.BuscarDiasParaExpirar ? retornoDaLicencaOk.DiasParaExpirar : (int?)null;
        }
    }
}
