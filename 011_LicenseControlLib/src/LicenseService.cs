using System;
using LicenseControlLib.ApiRequests.Exceptions;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.Repositorio;
using Obberel.Framework;

namespace LicenseControlLib
{
    /// <summary>
    /// Process-wide licence gate for one product and database, over LicenseServiceBase. Init must
    /// run before CheckExpiration. The server check runs when the stored key's last check is three
    /// days old (or was never made); in between, the stored key and its users are checked. A
    /// refusal closes the add-on, or is thrown in console or service mode.
    /// </summary>
    public partial class LicenseService : LicenseServiceBase
    {
        private LicenseService() { }

        public static LicenseService Instance => Singleton<LicenseService>.Instance;

        protected override void DefinirDadosDoAmbienteDoSAP(DadosDoAmbiente dadosDoAmbiente)
        {
            if (dadosDoAmbiente.AlgumIdentificadorDoSAPNaoFoiInformado())
                PreencherIdentificadoresDoSAPSeVazios(dadosDoAmbiente);
        }

        public override void CheckExpirationServer(LicenseParameters licenseParameters)
        {
            try
            {
                try
                {
                    if (ForaDoPeriodoDeChecagem())
                    {
                        var licInfo = GetLicenseInfoFromServerOrDB();
                        var diasParaExpirar = DiasParaExpirarPeloServidor(licInfo, licenseParameters) ?? 0;
                        ShowInfoOnNearExpiration(licInfo, diasParaExpirar, licenseParameters.AtConsoleOrService);
                    }

                    ControlLicenseUsers(GetLicenseInfo());
                }
                catch (ServidorIndisponivelException ex)
                {
                    // Server unreachable: the stored key serves while it has not expired.
                    WriteErrorLog(ex);
                    var licInfo = GetLicenseInfoFromDbOrNull();
                    if (licInfo == null)
                        throw new Exception("Não existe licença cadastrada, não será possivel continuar o uso do Add-on", ex);

                    LancarExcecaoSeLicencaExpiradaLocalmente(null, licInfo);
                }
            }
            catch (Exception e)
            {
                CloseOnError(e, licenseParameters.AtConsoleOrService);
            }
        }

        /// <summary>
        /// Local check with no server call: presence, system match, production, near expiry,
        /// expiry. Zero days left matches none of the later branches.
        /// </summary>
        public override void CheckExpirationLocal(string module = null, bool atConsoleOrService = false)
        {
            try
            {
                if (!HasAnyLicense())
                    throw new Exception("Os dados da licença não estão presentes.");

                if (!IsSystemInfoSame())
                    throw new Exception("Os dados do sistema não correspondem com os encontrados no Ambiente onde esta sendo instalado o addon.");

                if (IsProductionLicense(module))
                    return;

                var days = DaysOfExpiration(module);

                if (IsNearExpiration(days))
                {
                    ShowInfoOnNearExpiration(GetLicenseInfo(), days, atConsoleOrService);
                    return;
                }

                if (days < 0)
                    throw new LicencaExpiradaException(AmbientDataCurrent.ProductName);
            }
            catch (Exception e)
            {
                CloseOnError(e, atConsoleOrService);
            }
        }

        private void ShowInfoOnNearExpiration(LicenseInfo licInfo, int daysOfExpiration, bool atConsoleOrService)
        {
            if (IsNearExpiration(daysOfExpiration) && !atConsoleOrService)
                ShowAlert(string.Format("A licença do [{0}] está próxima de expirar. Data de Expiração [{1:D}].", licInfo.ProductName, licInfo.DateExpiration.Date));
        }

        /// <summary>
        /// In console or service mode the refusal is thrown to the caller. In the add-on it is
        /// logged and shown, the add-on is closed, and the refusal is thrown all the same so that
        /// nothing after the check runs.
        /// </summary>
        private void CloseOnError(Exception exception, bool atConsoleOrService)
        {
            if (atConsoleOrService)
                throw new Exception(exception.Message, exception);

            WriteErrorLog(exception);
            ShowError(exception);
            CloseAddon();
            throw new Exception(exception.Message, exception);
        }

        private static void CloseAddon()
        {
            System.Windows.Forms.Application.Exit();
        }

        partial void ShowAlert(string message);

        partial void ShowError(Exception exception);
    }
}
