/*
 * Checks and stores a licence for an SAP Business One add-on. The licence is kept as an encoded
 * key in a table in the company's database, and is checked either locally or against a remote
 * licence server. Init must run first: it records the database name and table prefix and builds
 * AmbientDataCurrent, which every licence lookup and server request reads. CheckExpiration is the
 * main entry point. Depending on LicenseParameters, it runs CheckExpirationLocal, or it runs
 * CheckExpirationServer, which syncs the server's licence into the table, enforces the list of
 * linked users and falls back to the stored licence when the server is unreachable. Failures
 * either throw, when running as a console or service, or end in a status-bar message and closing
 * the add-on.
 */
using DevExpress.Utils.Win.Hook;
using LicenseControl.DI;
using LicenseControlLib.ApiRequests;
using LicenseControlLib.ApiRequests.Exceptions;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.ApiRequests.Repositories;
using LicenseControlLib.ApiRequests.Services;
using LicenseControlLib.DataExtraction;
using Obberel.DI;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers;
using SAPbobsCOM;
using SAPBusinessOneLicense;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Application = Obberel.UI.Application;

namespace LicenseControlLib
{
    public class LicenseService
    {
        /// <summary>
        /// Name of the database that holds the licence table; GetCurrentLicense refuses to run
        /// while it is blank.
        /// </summary>
        private string _dataBaseName;
        /// <summary>
        /// Optional table prefix; CreateLicense joins it to the default table name with an
        /// underscore.
        /// </summary>
        private string _prefix;
        private IDataExtractionService _dataExtractionService;
        /// <summary>
        /// Snapshot of the running environment, built once by Init; compared with every licence and
        /// sent with each server request.
        /// </summary>
        public ApiRequests.Models.DadosDoAmbiente AmbientDataCurrent { get; private set; }
        
        internal LicenseParameters LicenseParameters { get; set; }

        private readonly DadosDoSistemaService _dadosDoSistemaService = DadosDoSistemaService.Instance;
        private readonly LicencaService _licencaService = LicencaService.Instance;

        /// <summary>
        /// Time of day of the last check started by CheckExpiration, or null if none has run; it
        /// carries no date, so a value set on an earlier day is compared as if it were today.
        /// </summary>
        public TimeSpan? UltimaVerificacaoEfetuada = null;
        /// <summary>
        /// Scheduled check times used by DeveEfetuarChecagem when LicenseParameters.ValidateHour is
        /// set, 10:00 and 16:00.
        /// </summary>
        public TimeSpan PrimeiraVerificacaoProgramada = new TimeSpan(10, 0, 0);
        public TimeSpan SegundaVerificacaoProgramada = new TimeSpan(16, 0, 0);

        /// <summary>
        /// Private so that instances come only through Instance.
        /// </summary>
        private LicenseService() { }

        /// <summary>
        /// A null argument is replaced by default parameters and kept in LicenseParameters for
        /// later use. The check runs on every call unless ValidateHour is set, in which case
        /// DeveEfetuarChecagem decides.
        /// </summary>
        public void CheckExpiration(LicenseParameters licenseParameters)
        {
            licenseParameters = licenseParameters ?? new LicenseParameters();
            this.LicenseParameters = licenseParameters;

            var fazerValidacao = !licenseParameters.ValidateHour || DeveEfetuarChecagem();
            if (fazerValidacao)
            {
                if (licenseParameters.ExtractData)
                {
                    ExtrairDadosPadraoDoSap();
                }

                // The time is recorded before the check itself, so a check that throws or closes
                // the add-on still counts as done for DeveEfetuarChecagem.
                UltimaVerificacaoEfetuada = DateTime.Now.TimeOfDay;
                if (licenseParameters.CheckExpirationLocally)
                {
                    CheckExpirationLocal(null, licenseParameters.AtConsoleOrService);
                }
                else
                {
                    this.CheckExpirationServer(licenseParameters);
                }
            }
        }

        /// <summary>
        /// True when the stored licence has never been checked (LastCheckDate at DateTime.MinValue)
        /// or at least three days have passed since the last check. For example, a last check on
        /// day 1 at 09:00 makes this true from day 4 at 09:00 onward. AddLicense sets
        /// LastCheckDate, so re-saving a licence restarts the window.
        /// </summary>
        private bool ForaDoPeriodoDeChecagem()
        {
            var currentLicense = this.GetCurrentLicense();
            var dataUltimaChecagemVazia = currentLicense.LastCheckDate == DateTime.MinValue;
            var dataAtualMaiorTresDiasUltimaChecagem = DateTime.Now >= currentLicense.LastCheckDate.AddDays(3);
            return dataUltimaChecagemVazia || (!dataUltimaChecagemVazia && dataAtualMaiorTresDiasUltimaChecagem);
        }

        /// <summary>
        /// Decides whether a time-gated check should run. Traced cases: no previous check gives
        /// true; a last check at or after 10:00 gives false whatever the current hour; with a last
        /// check at 08:00, the current time 11:00 or 17:00 gives true and 09:30 gives false.
        /// </summary>
        private bool DeveEfetuarChecagem()
        {
            if (!UltimaVerificacaoEfetuada.HasValue)
            {
                return true;
            }

            if (UltimaVerificacaoEfetuada >= PrimeiraVerificacaoProgramada)
            {
                return false;
            }

            var horaAtual = DateTime.Now.TimeOfDay;
            if (horaAtual >= SegundaVerificacaoProgramada)
            {
                return true;
            }
            else
            {
                if (UltimaVerificacaoEfetuada >= PrimeiraVerificacaoProgramada
                    && UltimaVerificacaoEfetuada < SegundaVerificacaoProgramada)
                {
                    return false;
                }

                if (horaAtual >= PrimeiraVerificacaoProgramada
                    && horaAtual < SegundaVerificacaoProgramada)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Delegates to Singleton&lt;LicenseService&gt;.Instance.
        /// </summary>
        public static LicenseService Instance
        {
            get
            {
                return Singleton<LicenseService>.Instance;
            }
        }        

        /// <summary>
        /// Returns the database server's version text, read from M_DATABASE on HANA or from
        /// SERVERPROPERTY on SQL Server.
        /// </summary>
        private string GetDataBaseVersion()
        {
            var conn = Connection.Instance;
            string databaseSql = conn.IsHana ? "Select \"VERSION\" From \"M_DATABASE\"" : "SELECT SERVERPROPERTY('productversion')";
            return conn.SqlExecuteScalar<string>(databaseSql);
        }        

        /// <summary>
        /// Must be called before any licence lookup. It stores the database name, prefix and data
        /// extraction service, the last both here and on the system data service, and resets
        /// LicenseParameters. It then queries the database version, SAP version and SLD hardware
        /// key to fill AmbientDataCurrent. A failed hardware key lookup leaves HardwareKey null
        /// rather than throwing.
        /// </summary>
        public void Init(string productName, string dataBase, string prefix, IDataExtractionService dataExtractionService = null, string addOnVersion = null)
        {
            _dataBaseName = dataBase;
            _prefix = prefix;
            _dadosDoSistemaService.dataExtractionService = dataExtractionService;
            _dataExtractionService = dataExtractionService;
            this.LicenseParameters = new LicenseParameters();

            var app = ApplicationSAP.GetInstance();
            AmbientDataCurrent = new ApiRequests.Models.DadosDoAmbiente()
            {
                DataBaseVersion = this.GetDataBaseVersion(),
                InstallNumber = app.Company.InstallationId,
                AddOnVersion = addOnVersion,
                SystemNumber = app.Company.SystemId,
                HardwareKey = GetHardwareKey(),
                ProductName = productName,
                SapVersion = GetSapVersion(),
                IsHana = Connection.Instance.IsHana
            };
        }

        /// <summary>
        /// Returns an empty LicenseInfo when no key is stored. Otherwise it decodes the stored key
        /// and attaches the hash ID, which lives in its own column and not inside the encoded key.
        /// </summary>
        public LicenseControl.DI.LicenseInfo GetLicenseInfo()
        {
            if (!this.HasAnyLicense())
            {
                return new LicenseControl.DI.LicenseInfo();
            }

            var currentLicense = GetCurrentLicense();
            var lic = LicenseControl.DI.LicenseInfoService.GetLicense(currentLicense.LicenceKey);
            lic.HashLicenseId = currentLicense.HashLicenseId;

            return lic;
        }

        /// <summary>
        /// The whole file text is treated as a licence key. It passes through the same validation
        /// and storage as AddKey, with no hash ID.
        /// </summary>
        public LicenseControl.DI.LicenseInfo AddFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new Exception(string.Format("Arquivo de licença não existe: [{0}]", fileName));
            }

            var fileContent = File.ReadAllText(fileName);
            var licInfo = LicenseControl.DI.LicenseInfoService.GetLicense(fileContent);

            this.AddLicense(licInfo, null);
            return this.GetLicenseInfo();
        }

        /// <summary>
        /// Decodes the key and stores it through AddLicense, replacing any earlier row for this
        /// product. It returns the licence as read back from the table.
        /// </summary>
        public LicenseControl.DI.LicenseInfo AddKey(string key, string hashId = null)
        {
            var licInfo = LicenseControl.DI.LicenseInfoService.GetLicense(key);
            this.AddLicense(licInfo, hashId);
            return this.GetLicenseInfo();
        }

        /// <summary>
        /// Adds a licence administration entry under the given menu. Clicking it lets only users
        /// who pass ThrowErrorIfUserNotASuperUser open the licence form, and any exception is shown
        /// in a dialog instead of propagating.
        /// </summary>
        public void CreateMenu(MenuItem taxOneMenu)
        {
            if (taxOneMenu == null)
                throw new Exception("O menu base da licença não pode ser nula.");

            var menu = new MenuItem(taxOneMenu, BoMenuType.mt_STRING, "Administração de Licença");
            menu.OnAfterClick += (object sender, MenuEventArgs args) =>
            {
                try
                {
                    this.ThrowErrorIfUserNotASuperUser();
                    this.TryUpdateLicense();
                }
                catch (Exception ex)
                {
                    MessageExceptionForm.Show(ex);
                }
            };
        }

        /// <summary>
        /// True only for 1 to daysToConsiderNear days left. With the default of 7: 7 gives true, 8
        /// gives false, and 0 or a negative value gives false.
        /// </summary>
        public bool IsNearExpiration(int daysOfExpiration, int daysToConsiderNear = 7)
        {
            return daysOfExpiration > 0 && daysOfExpiration <= daysToConsiderNear;
        }

        /// <summary>
        /// DaysOfExpiration truncates toward zero, so this is true only once a whole day has passed
        /// after the expiration moment.
        /// </summary>
        public bool IsExpiration(string moduleName)
        {
            var days = this.DaysOfExpiration(moduleName);
            return days < 0;
        }

        /// <summary>
        /// In console or service mode the message becomes an exception; otherwise it only goes to
        /// the status bar and execution continues.
        /// </summary>
        private void AlertOnError(string message, bool atConsoleOrService = false)
        {
            if (atConsoleOrService)
            {
                throw new Exception(message);
            }

            this.ShowAlert(message);
        }

        /// <summary>
        /// In console or service mode it rethrows with only the message kept. Otherwise it logs the
        /// error, shows it on the status bar and closes the add-on.
        /// </summary>
        private void CloseOnError(Exception exception, bool atConsoleOrService = false)
        {
            if (atConsoleOrService)
            {
                throw new Exception(exception.Message);
            }

            this.ShowError(exception);
            LicenseService.CloseAddon();
        }

        /// <summary>
        /// True when product, system number and install number match (blank counting as equal to
        /// blank), the stored hardware key is empty and the server now supplies one.
        /// </summary>
        private bool HardwareKeyWasUpdatedInServer(LicenseControl.DI.LicenseInfo licInfoInDb, LicenseControl.DI.LicenseInfo licInfoInServer)
        {
            return IsEqual(licInfoInDb?.ProductName, licInfoInServer?.ProductName)
                && IsEqual(licInfoInDb?.SystemNumber, licInfoInServer?.SystemNumber)
                && IsEqual(licInfoInDb?.InstallNumber, licInfoInServer?.InstallNumber)
                && string.IsNullOrEmpty(licInfoInDb?.HardwareKey) && !string.IsNullOrEmpty(licInfoInServer?.HardwareKey);
        }

        /// <summary>
        /// True when each linked user in either licence also appears in the other, i.e. both lists
        /// hold the same names, order and duplicates aside.
        /// </summary>
        private bool CheckingIfHashNeedsToBeUpdated(LicenseControl.DI.LicenseInfo licInfoInDb, LicenseControl.DI.LicenseInfo licInforInServer)
        {
            return licInfoInDb.LinkedUsers.All(x => licInforInServer.LinkedUsers.Contains(x)) &&
                licInforInServer.LinkedUsers.All(x => licInfoInDb.LinkedUsers.Contains(x));
        }

        /// <summary>
        /// Combines the reasons to overwrite the stored licence with the server's copy. These are a
        /// different hash ID or expiration date, a hardware key filled in only on the server, no
        /// stored licence, a server hash with the three-day check window elapsed, or matching
        /// linked-user lists. Null licences compare as empty hash and DateTime.MinValue.
        /// </summary>
        private bool HaveToUpdateLicenseInDb(LicenseControl.DI.LicenseInfo licInfoInDb, LicenseControl.DI.LicenseInfo licInfoInServer)
        {
            var hashLicenseIdDiferente = (licInfoInDb?.HashLicenseId ?? string.Empty) != (licInfoInServer?.HashLicenseId ?? string.Empty);
            var dateExpirationDiferente = (licInfoInDb?.DateExpiration ?? DateTime.MinValue) != (licInfoInServer?.DateExpiration ?? DateTime.MinValue);

            var podeAtualizarPorqueNaoTemLicencaNoBanco = (licInfoInDb == null) && (licInfoInServer != null);

            var precisaAtualizarPorContaDaDataDeHoje
                = podeAtualizarPorqueNaoTemLicencaNoBanco || 
                ((!string.IsNullOrWhiteSpace(licInfoInServer?.HashLicenseId)) && this.ForaDoPeriodoDeChecagem());

            var listaDeUsuariosMudouEmDb = this.CheckingIfHashNeedsToBeUpdated(licInfoInDb, licInfoInServer);

            return hashLicenseIdDiferente || dateExpirationDiferente || HardwareKeyWasUpdatedInServer(licInfoInDb, licInfoInServer) || precisaAtualizarPorContaDaDataDeHoje || listaDeUsuariosMudouEmDb;
        }

        /// <summary>
        /// Reads the newest stored row for this product. It returns null when its key is empty,
        /// otherwise the decoded licence with the row's hash ID attached.
        /// </summary>
        private LicenseControl.DI.LicenseInfo GetLicenseInfoFromDbOrNull()
        {
            var currentLicense = this.GetCurrentLicense();
            LicenseControl.DI.LicenseInfo licInfoInDb = null;
            if (!string.IsNullOrEmpty(currentLicense.LicenceKey))
            {
                licInfoInDb = LicenseControl.DI.LicenseInfoService.GetLicense(currentLicense.LicenceKey);
                licInfoInDb.HashLicenseId = currentLicense.HashLicenseId;
            }

            return licInfoInDb;
        }

        /// <summary>
        /// The stored licence's type is sent with the server request. The server copy is saved,
        /// without status-bar messages, when it exists only on the server (if saveIfOnlyInServer)
        /// or HaveToUpdateLicenseInDb says so. A server copy is then checked against the current
        /// environment and returned; the stored copy is returned only when the server gave none.
        /// </summary>
        private LicenseControl.DI.LicenseInfo GetLicenseInfoFromServerOrDB(bool saveIfOnlyInServer = true)
        {
            var licInfoInDb = this.GetLicenseInfoFromDbOrNull();
            var licInfoInServer = this.GetLicenseInfoFromServer(licInfoInDb);

            var naoExisteNoBancoMasExisteLicencaNoServidor = (licInfoInDb == null) && (licInfoInServer != null);

            if (((saveIfOnlyInServer && naoExisteNoBancoMasExisteLicencaNoServidor) || this.HaveToUpdateLicenseInDb(licInfoInDb, licInfoInServer)))
            {
                this.AddLicense(licInfoInServer, licInfoInServer.HashLicenseId, false);
            }

            if (licInfoInServer != null)
            {
                ThrowExceptionOnLicInfoDifferentFromDb(licInfoInServer);
                return licInfoInServer;
            }

            return licInfoInDb;
        }

        /// <summary>
        /// Maps the licence type to the server's code: "P" for production, "H" for any other type,
        /// and null when there is no licence.
        /// </summary>
        private string LicenseTypeForServer(LicenseControl.DI.LicenseInfo licInfo = null)
        {
            string tipoLicenca = null;
            if (licInfo != null)
            {
                tipoLicenca = licInfo.LicenceType == LicenseControl.DI.LicenceTypeEnum.Production ? "P" : "H";
            }

            return tipoLicenca;
        }

        /// <summary>
        /// Asks the licence server whether the licence is valid, sending the hash ID and the
        /// current user count and requesting the days left. The server call either returns a day
        /// count or throws one of the exceptions handled in CheckExpirationServer.
        /// </summary>
        private int DiasParaExpirarPeloServidor(LicenseControl.DI.LicenseInfo licInfo, LicenseParameters licenseParameters)
        {
            var requisicaoDaLicenca = new RequisicaoDaLicencaOk()
            {
                HashLicenseId = licInfo.HashLicenseId,
                BuscarDiasParaExpirar = true,
                QuantidadeDeUsuarios = _dadosDoSistemaService.ObterContagemDeUsuarios().ContagemDeUsuarios
            };

            //Configurações de envio e extração de dados da licença
            #region Config DataExtractionParameters With ApiRequests.Models.RequisicaoDaLicencaOk
            if (licenseParameters.SendSearchedFiscalIds && licenseParameters.FiscalIds.IsEmpty())
            {
                // Fiscal IDs are gathered from the extraction service only when sending is enabled
                // and none were supplied; without a service this yields null.
                requisicaoDaLicenca.Cnpjs = _dataExtractionService?.GetFiscalIds();
            }
            // Explicitly supplied fiscal IDs always take precedence over the extracted ones.
            if (!licenseParameters.FiscalIds.IsEmpty())
            {
                requisicaoDaLicenca.Cnpjs = licenseParameters.FiscalIds;
            }
            #endregion


            var diasParaExpirar = _licencaService.LicencaOkOuEstouraExcecao(requisicaoDaLicenca);

            // A null day count only raises a warning here; the value is still converted and
            // returned.
            if (requisicaoDaLicenca.BuscarDiasParaExpirar && !diasParaExpirar.HasValue)
            {
                this.ShowAlert("O servidor não retornou a quantidade de dias para a licença expirar, favor entrar em contato com o administrador.");
            }

            return diasParaExpirar.To<int>();
        }

        #region Otimizacao
        /// <summary>
        /// Sends environment data to the server, writing any failure to the error log so that it
        /// never stops the licence check.
        /// </summary>
        private void ExtrairDadosPadraoDoSap()
        {
            try
            {
                _dadosDoSistemaService.SalvarDadosDoSistemaNoServidor(this.AmbientDataCurrent);
            }
            catch (Exception e)
            { WriteErrorLog(e); }
        }
        #endregion

        /// <summary>
        /// Alerts only when 1 to 7 days remain and not in console or service mode.
        /// </summary>
        private void ShowInfoOnNearExpiration(LicenseControl.DI.LicenseInfo licInfo, int daysOfExpiration, bool atConsoleOrService = false)
        {
            if (this.IsNearExpiration(daysOfExpiration) && !atConsoleOrService)
            {
                this.ShowAlert(string.Format("A licença do [{0}] está próxima de expirar. Data de Expiração [{1:D}].", licInfo.ProductName, licInfo.DateExpiration.Date));
            }
        }

        /// <summary>
        /// Compares the licence with the current environment (AmbientDataCurrent), not with the
        /// stored row, and throws on mismatch.
        /// </summary>
        private void ThrowExceptionOnLicInfoDifferentFromDb(LicenseControl.DI.LicenseInfo licInfo)
        {
            var isSystemInfoSame = this.IsSystemInfoSame(licInfo);
            if (!isSystemInfoSame)
            {
                throw new Exception("Os dados do sistema não correspondem com os encontrados no ambiente onde esta sendo instalado o addon.");
            }
        }
        /// <summary>
        /// Throws LicencaExpiradaException when 0 or fewer whole days remain, which is stricter
        /// than IsExpiration. For example, 12 hours left truncates to 0 and already throws here.
        /// </summary>
        public void LancarExcecaoSeLicencaExpiradaLocalmente(LicenseControl.DI.LicenseInfo licInfo, bool showInfoExpiration = false)
        {            
            var days = this.DaysOfExpiration(null, licInfo);
            if (showInfoExpiration)
            {
                this.ShowInfoOnNearExpiration(licInfo, days);
            }

            if (days <= 0)
            {
                throw new LicencaExpiradaException(AmbientDataCurrent.ProductName);
            }
        }

        /// <summary>
        /// Checks the licence against the server. The server is contacted only once the three-day
        /// window has elapsed, and the linked-user rule is enforced on every call. Each inner
        /// handler may itself throw, for example when the user is not a superuser or no licence
        /// exists after the form closes. The outer catch turns any such exception into
        /// CloseOnError, so the add-on closes or, in console mode, the error propagates.
        /// </summary>
        public void CheckExpirationServer(LicenseParameters licenseParameters)
        {
            try
            {
                try
                {
                    if (ForaDoPeriodoDeChecagem())
                    {
                        var licInfo = this.GetLicenseInfoFromServerOrDB();
                        var diasParaExpirar = this.DiasParaExpirarPeloServidor(licInfo, licenseParameters);
                        this.ShowInfoOnNearExpiration(licInfo, diasParaExpirar);
                    }

                    // Read back from the table after the possible sync so that the user check sees
                    // the saved linked-user list.
                    var licenseHashInfo = this.GetLicenseInfo();
                    this.ControlLicenseUsers(licenseHashInfo);
                }
                catch (Exception ex) when (ex is ServidorIndisponivelException)
                {
                    //Ao perder conexão, verifica se existe licença na base, caso exista tentar utilizá-la
                    WriteErrorLog(ex);
                    // When the server is unreachable, a stored licence is accepted as long as it
                    // has not expired locally; no near-expiration alert is shown on this path.
                    var licInfo = this.GetLicenseInfoFromDbOrNull();
                    if (licInfo != null)
                    {
                        this.LancarExcecaoSeLicencaExpiradaLocalmente(licInfo);
                        return;
                    }

                    // With no stored licence, only a superuser may enter one through the form; the
                    // licence is read again afterward, and the add-on stops if there is still
                    // none.
                    this.ThrowErrorIfUserNotASuperUser(ex);
                    this.TryUpdateLicense();
                    licInfo = this.GetLicenseInfoFromDbOrNull();
                    if (licInfo == null)
                    {
                        throw new Exception("Não existe licença cadastrada, não será possivel continuar o uso do Add-on");
                    }
                    this.LancarExcecaoSeLicencaExpiradaLocalmente(licInfo);
                }
                catch (Exception ex) when (ex is SistemaServidorNaoEncontradoException || ex is LicencaServidorNaoEncontradaException)
                {
                    // AlertOnError is called without the console flag, so here it only posts the
                    // message to the status bar before the form is offered.
                    this.AlertOnError(ex.Message);
                    this.ThrowErrorIfUserNotASuperUser(ex);
                    this.TryUpdateLicense();
                    
                    var licInfo = this.GetLicenseInfoFromDbOrNull();
                    if (licInfo == null)
                    {
                        throw new Exception("Não existe licença cadastrada, não será possivel continuar o uso do Add-on");
                    }
                    this.LancarExcecaoSeLicencaExpiradaLocalmente(licInfo);
                }
                catch (LimiteMaximoUsuariosPorLicencaException ex)
                {
                    // Also reached from ControlLicenseUsers when a superuser is not linked to a
                    // user-validating licence. After the form closes, the original exception is
                    // rethrown unless the logged-in user now appears on the licence.
                    this.AlertOnError(ex.Message);
                    this.ThrowErrorIfUserNotASuperUser(ex);
                    this.TryUpdateLicense();

                    var licInfo = GetLicenseInfo();
                    bool existeUsuarioLogadoNoAddon = ExistsLoggedUserOnLicense(licInfo);
                    if (!existeUsuarioLogadoNoAddon)
                        throw ex;
                }
            }
            catch (Exception e)
            {
                this.CloseOnError(e, licenseParameters.AtConsoleOrService);
            }
        }

        /// <summary>
        /// With user validation on, a user not linked to the licence is refused. A superuser gets
        /// LimiteMaximoUsuariosPorLicencaException, which leads to the licence form; anyone else
        /// gets a plain exception, which closes the add-on. With validation off, an unlinked user
        /// is sent to the server and the returned user list is saved into the stored key.
        /// </summary>
        private void ControlLicenseUsers(LicenseInfo currentLicenseHashInfo)
        {
            bool userIsNotOnLicense = !ExistsLoggedUserOnLicense(currentLicenseHashInfo);
            if (currentLicenseHashInfo.ValidaUsuario)
            {
                var usuarioAtual = LicenseControlLib.ApiRequests.Services.DadosDoSistemaService.Instance.ObterUsuarioDoSapPor(Connection.Instance.ConnectionParameter?.UserName);
                bool usuarioAtualESuperUsuario = usuarioAtual.SuperUsuario == "Y";
                if (userIsNotOnLicense)
                {
                    var msgErro = "Usuario não atribuido a licença, não será possivel continuar o uso do Add-on";
                    if (usuarioAtualESuperUsuario)
                        throw new LimiteMaximoUsuariosPorLicencaException(msgErro);
                    else
                        throw new System.Exception(msgErro);
                }
            }
            else
            {
                if (userIsNotOnLicense)
                {
                    License currentLicense = GetCurrentLicense();
                    var retornoUsuariosLicenca = RegisterUserAndGetAllLinkedInServer(currentLicense, currentLicenseHashInfo);
                    UpdateLinkedUsersOnDBLicense(currentLicense, currentLicenseHashInfo, retornoUsuariosLicenca);
                }
            }
        }

        /// <summary>
        /// Writes the server's user list and validation flag into the licence, re-encodes the key
        /// and updates the existing row in place. The row keeps the table and database names set by
        /// GetLastOrCreateFirst.
        /// </summary>
        private static void UpdateLinkedUsersOnDBLicense(License currentLicense, LicenseInfo currentLicenseInfo, RetornoDosUsuariosDaLicenca retornoUsuariosLicenca)
        {
            currentLicenseInfo.LinkedUsers = retornoUsuariosLicenca.NomeDeUsuarios;
            currentLicenseInfo.ValidaUsuario = retornoUsuariosLicenca.ValidaUsuarios;
            currentLicense.LicenceKey = LicenseInfoService.GetKey(currentLicenseInfo);
            currentLicense.Update();
        }

        /// <summary>
        /// Compares names case-insensitively by upper-casing both sides; with no connection user
        /// name, the comparison is against null and no user matches.
        /// </summary>
        private bool ExistsLoggedUserOnLicense(LicenseInfo currentLicenseInfo)
        {
            return currentLicenseInfo.LinkedUsers
                .Any(user => user.ToUpper() == Connection.Instance.ConnectionParameter?.UserName?.ToUpper());
        }

        /// <summary>
        /// Without a hash ID the server is not contacted and an empty result is returned. Otherwise
        /// the hash and the current user name are sent, and the server's linked users and
        /// validation flag are returned.
        /// </summary>
        private RetornoDosUsuariosDaLicenca RegisterUserAndGetAllLinkedInServer(License license, LicenseInfo licenseInfo)
        {
            try
            {
                if (string.IsNullOrEmpty(license.HashLicenseId))
                {
                    return new RetornoDosUsuariosDaLicenca();
                }
                else
                {
                    var requestLicenseUsers = new LicenseControlLib.ApiRequests.Models.RequisicaoDosUsuariosDaLicenca
                    {
                        HashLicenseId = license.HashLicenseId,
                        NomeUsuario = Connection.Instance.ConnectionParameter?.UserName
                    };
                    var retornoUsuariosLicenca = LicenseRepository.GetLinkedUsersFromLicense(requestLicenseUsers);
                    return retornoUsuariosLicenca;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region Old way of check license with hard dependency of Hardware, ProductName, SystemNumber and InstallNumber
        /// <summary>
        /// Works only from the stored licence. A missing licence or an environment mismatch throws
        /// in console mode, or offers the licence form otherwise. A production licence skips the
        /// date check entirely. Days left in 1 to 7 only alert, and more than 7 passes. Below 0 it
        /// throws or offers the form. Exactly 0 matches none of the branches, so the method returns
        /// without action.
        /// </summary>
        public void CheckExpirationLocal(string module = null, bool atConsoleOrService = false)
        {
            if (!this.HasAnyLicense())
            {
                if (atConsoleOrService)
                {
                    throw new Exception("Os dados da licença não estão presentes.");
                }

                this.TrayUpdateLicenseOrCloseAplication(null, "Os dados da licença não estão presentes.", out bool closedAddon);
                if (closedAddon)
                {
                    return;
                }
            }

            if (!this.IsSystemInfoSame())
            {
                if (atConsoleOrService)
                {
                    throw new Exception("Os dados do sistema não correspondem com os encontrados no Ambiente onde esta sendo instalado o addon.");
                }

                this.TrayUpdateLicenseOrCloseAplication(null, "Os dados do sistema não correspondem com os encontrados no Ambiente onde esta sendo instalado o addon.", out bool closedAddon);
                if (closedAddon)
                {
                    return;
                }
            }

            if (this.IsProductionLicense(module))
            {
                return;
            }

            var days = this.DaysOfExpiration(module);

            if (this.IsNearExpiration(days))
            {
                if (!atConsoleOrService)
                {
                    var licInfo = this.GetLicenseInfo();

                    this.ShowAlert(string.Format("A licença do [{0}] está próxima de ser expirada. Data de Expiração [{1:D}].", licInfo.ProductName, licInfo.DateExpiration.Date));
                }

                return;
            }

            if (days > 0)
            {
                return;
            }

            if (days < 0)
            {
                if (atConsoleOrService)
                {
                    throw new Exception("Licença está expirada.");
                }

                this.TrayUpdateLicenseOrCloseAplication(module, "Licença está expirada.", out bool closedAddon);
            }
        }
        #endregion        
        /// <summary>
        /// A licence counts as present when the newest row for the product has a non-blank key; its
        /// content is not validated here.
        /// </summary>
        public bool HasAnyLicense()
        {
            return !string.IsNullOrWhiteSpace(this.GetCurrentLicense().LicenceKey);
        }

        /// <summary>
        /// Builds the licence key request entirely from AmbientDataCurrent; the given licence
        /// contributes only its type code.
        /// </summary>
        private LicenseControl.DI.LicenseInfo GetLicenseInfoFromServer(LicenseControl.DI.LicenseInfo licenseInfo = null)
        {
            var req = new RequisicaoDaChaveDaLicenca()
            {
                Codigo = AmbientDataCurrent.ProductName,
                SystemId = AmbientDataCurrent.SystemNumber,
                InstallId = AmbientDataCurrent.InstallNumber,
                TipoSistema = this.LicenseTypeForServer(licenseInfo),
                HardwareKey = AmbientDataCurrent.HardwareKey,
                VersaoDoAddon = AmbientDataCurrent.AddOnVersion,
                Banco = AmbientDataCurrent.DataBase,
                VersaoDoBanco = AmbientDataCurrent.DataBaseVersion,
                VersaoDoSap = AmbientDataCurrent.SapVersion
            };

            return _licencaService.DadosDaLicenca(req);
        }
        /// <summary>
        /// Blank and null hash IDs compare as equal.
        /// </summary>
        public bool CompareLicenses(string licenseHashId)
        {
            var currentLicense = GetCurrentLicense();
            return IsEqual(currentLicense.HashLicenseId, licenseHashId);
        }
        /// <summary>
        /// When a module name is given, the module's own type decides; a module missing from the
        /// licence counts as not production.
        /// </summary>
        private bool IsProductionLicense(string moduleName, LicenseControl.DI.LicenseInfo licenseInfo = null)
        {
            if (licenseInfo == null)
            {
                licenseInfo = this.GetLicenseInfo();
            }

            if (!string.IsNullOrWhiteSpace(moduleName))
            {
                var module = licenseInfo.Modules.FirstOrDefault(c => c.ProductName == moduleName);

                return module != null && module.LicenceType == LicenseControl.DI.LicenceTypeEnum.Production;
            }

            return licenseInfo.LicenceType == LicenseControl.DI.LicenceTypeEnum.Production;
        }

        /// <summary>
        /// Only the flag value "N" blocks; any other value, including an empty one, lets the user
        /// through. The passed exception is kept as the inner exception.
        /// </summary>
        private void ThrowErrorIfUserNotASuperUser(Exception ex = null)
        {
            var usuarioAtual = LicenseControlLib.ApiRequests.Services.DadosDoSistemaService.Instance.ObterUsuarioDoSapPor(Connection.Instance.ConnectionParameter?.UserName);
            if (usuarioAtual.SuperUsuario == "N") //Usuario não é super usuario
            {
                throw new Exception("Usuario não é super usuário, não será possivel abrir administração de licença", ex);
            }
        }

        /// <summary>
        /// Shows the licence form modally, so the caller waits until the user closes it before it
        /// re-reads the licence.
        /// </summary>
        private void TryUpdateLicense()
        {
            var frm = new LicenseForm();
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.BringToFront();
            frm.ShowDialog();
        }

        /// <summary>
        /// Alerts, requires a superuser, offers the form and then re-checks presence, expiry and
        /// environment. If the licence is still unusable, closedAddon becomes true. Checks for a
        /// named module throw; otherwise the add-on is closed.
        /// </summary>
        private void TrayUpdateLicenseOrCloseAplication(string moduleName, string message, out bool closedAddon)
        {
            closedAddon = false;

            this.ShowAlert(message);
            this.ThrowErrorIfUserNotASuperUser(new Exception(message));

            //Tentar atualizar licença
            this.TryUpdateLicense();

            if (!this.HasAnyLicense() || this.DaysOfExpiration(moduleName) < 0 || !this.IsSystemInfoSame())
            {
                closedAddon = true;

                //Impedir que continue o uso do add-on
                if (!string.IsNullOrWhiteSpace(moduleName))
                {
                    throw new Exception("Não é possível continuar o uso do módulo.");
                }

                this.ShowError(new Exception("Não é possível continuar o uso do módulo."));
                LicenseService.CloseAddon();
            }
        }

        /// <summary>
        /// Hardware key passes when it equals the current key, or when the licence has none while
        /// the environment has one. Product name, system number and install number must all match.
        /// Without an argument the stored licence is used.
        /// </summary>
        private bool IsSystemInfoSame(LicenseControl.DI.LicenseInfo licenseInfo = null)
        {
            if (licenseInfo == null)
            {
                licenseInfo = this.GetLicenseInfo();
            }

            return (
                IsEqual(licenseInfo.HardwareKey, AmbientDataCurrent.HardwareKey) ||
                (string.IsNullOrWhiteSpace(licenseInfo.HardwareKey) && !string.IsNullOrWhiteSpace(AmbientDataCurrent.HardwareKey)))
                && (
                IsEqual(licenseInfo.ProductName, AmbientDataCurrent.ProductName) &&
                IsEqual(licenseInfo.SystemNumber, AmbientDataCurrent.SystemNumber) &&
                IsEqual(licenseInfo.InstallNumber, AmbientDataCurrent.InstallNumber));
        }

        /// <summary>
        /// Null, empty and whitespace-only values all normalise to the empty string before an
        /// ordinal, case-sensitive comparison; "ABC" and "abc" differ.
        /// </summary>
        private bool IsEqual(string from, string to)
        {
            if (string.IsNullOrWhiteSpace(from)) 
                from = String.Empty;

            if (string.IsNullOrWhiteSpace(to))
                to = String.Empty;

            return from == to;
        }

        /// <summary>
        /// If the main form already has a window handle, the close is posted to its UI thread with
        /// BeginInvoke; otherwise it runs directly on the caller's thread.
        /// </summary>
        private static void CloseAddon()
        {
            var mainForm = Application.GetInstance().MainForm();

            Action closeAction = () =>
            {
                mainForm.Close();
                System.Windows.Forms.Application.Exit();
                System.Windows.Forms.Application.DoEvents();
            };

            if (mainForm.IsHandleCreated)
            {
                mainForm.BeginInvoke(closeAction);
            }
            else
            {
                closeAction();
            }
        }

        /// <summary>
        /// Whole days between the expiration date and the database server's date, truncated toward
        /// zero: 2.9 days left gives 2, and 0.5 days past gives 0. A module name selects that
        /// module's own expiration date.
        /// </summary>
        private int DaysOfExpiration(string moduleName = null, LicenseControl.DI.LicenseInfo license = null)
        {
            license = license ?? this.GetLicenseInfo();

            if (!string.IsNullOrWhiteSpace(moduleName))
            {
                return license.Modules.FirstOrDefault(c => c.ProductName == moduleName).DateExpiration.Subtract(DataBaseAdapter.GetServerDate()).Days;
            }

            return license.DateExpiration.Subtract(DataBaseAdapter.GetServerDate()).Days;
        }

        /// <summary>
        /// Shows the message in a modal message box.
        /// </summary>
        private void ShowInfo(string message)
        {
            Obberel.UI.Application.GetInstance().MessageBox(message);
        }

        /// <summary>
        /// Warnings go to the SAP status bar for the medium display time and do not interrupt
        /// execution.
        /// </summary>
        private void ShowAlert(string message)
        {
            Obberel.UI.Application.GetInstance().SetTextOnStatusBar(message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Warning);
        }

        /// <summary>
        /// Logs the exception to the error file before showing its message on the status bar as an
        /// error.
        /// </summary>
        private void ShowError(Exception exception)
        {
            WriteErrorLog(exception);
            Obberel.UI.Application.GetInstance().SetTextOnStatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }

        /// <summary>
        /// The log file holds only the latest error, because any existing file is deleted before
        /// the new text is written. Nothing is written when the assembly location is unknown.
        /// </summary>
        private static void WriteErrorLog(Exception exception)
        {
            string archiveName = LogFileName();
            if (!string.IsNullOrEmpty(archiveName))
            {
                RemoveLogFile(archiveName);
                File.WriteAllText(archiveName, exception.ToString());
            }
        }

        /// <summary>
        /// The log sits next to the executing assembly. It returns null when the assembly has no
        /// file location, for example when loaded from memory.
        /// </summary>
        private static string LogFileName()
        {
            var assembly = Assembly.GetExecutingAssembly();
            if (!string.IsNullOrEmpty(assembly.Location))
            {
                var info = new FileInfo(assembly.Location);
                return Path.Combine(info.Directory?.FullName, "lic_error_log.exp");
            }
            return null;
        }

        private static void RemoveLogFile(string archiveName = null)
        {
            archiveName = archiveName ?? LogFileName();

            if (!string.IsNullOrEmpty(archiveName) && File.Exists(archiveName))
            {
                File.Delete(archiveName);
            }
        }

        /// <summary>
        /// Requires Init to have run, since it needs the product name and database name; it always
        /// returns a License, empty if none is stored.
        /// </summary>
        private License GetCurrentLicense()
        {
            if (string.IsNullOrWhiteSpace(this.AmbientDataCurrent.ProductName))
            {
                throw new Exception("Produto não foi informado");
            }

            if (string.IsNullOrWhiteSpace(_dataBaseName))
            {
                throw new Exception("Banco de dados não foi informado.");
            }

            var license = this.CreateLicense();
            return this.GetLastOrCreateFirst(license);
        }

        /// <summary>
        /// Builds an adapter for the licence table in the configured database. With prefix "X" and
        /// default table name "T", the table becomes "X_T"; an empty prefix leaves the name
        /// unchanged.
        /// </summary>
        private License CreateLicense()
        {
            var license = new License(_dataBaseName);
            license.TableName = string.IsNullOrEmpty(_prefix) ? license.TableName : _prefix + "_" + license.TableName;
            return license;
        }

        /// <summary>
        /// Deletes every stored row for the current product. The table is created first so that the
        /// delete cannot fail on a missing table, and single quotes in the product name are doubled
        /// to keep the SQL literal intact.
        /// </summary>
        public void RemoveLastLicenses(bool showAlert = true)
        {
            var license = this.CreateLicense();
            CreateTableIfNoExist(license);
            var conn = Connection.Instance;
            var productName = this.AmbientDataCurrent.ProductName?.Replace("'", "''");
            if (conn.IsHana)
            {
                var sqlRemove = $"DELETE FROM \"{license.DBName}\".\"{license.TableName}\" where \"ProductName\" = " +
                $"'{productName}'";
                conn.SqlExecuteScalar<int>(sqlRemove);
            }
            else
            {
                var sqlRemove = $"DELETE [{license.DBName}].[dbo].[{license.TableName}] where ProductName = " +
                $"'{productName}'";
                conn.SqlExecuteScalar<int>(sqlRemove);
            }

            if (showAlert)
            {
                Application.GetInstance().SetTextOnStatusBar("Licença removida com sucesso", BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Success);
            }
        }

        /// <summary>
        /// Same newest-row query as GetLastOrCreateFirst, but it throws when the product has no
        /// stored row instead of returning an empty licence.
        /// </summary>
        public string GetPluginIdHash()
        {
            var license = this.CreateLicense();
            CreateTableIfNoExist(license);

            var query = new TableQuery(license, false);
            query.Top = 1;
            query.OrderBy = new List<OrderBy> { new OrderBy(new QueryParam(license.Collumns[License.FieldsName.Id]), eOrder.oDesc) };
            query.Where.Add(new QueryParam(license.Collumns[License.FieldsName.ProductName], AmbientDataCurrent.ProductName));
            List<License> licenses = license.FillCollection<License>(query);

            License lastLicense = new License();
            try
            {
                lastLicense = licenses.First();
            }
            catch (Exception)
            {
                throw new Exception("Não existe licença pra esse produto");
            }            

            return lastLicense.HashLicenseId;
        }

        /// <summary>
        /// Ensures the table and its extra columns exist, then takes the row with the highest Id
        /// for this product. The table and database names are copied onto the result so that a
        /// later Update targets the same table, even for the empty License returned when nothing is
        /// stored.
        /// </summary>
        private License GetLastOrCreateFirst(TableAdapter license)
        {
            CreateTableIfNoExist(license);

            var query = new TableQuery(license, false);
            query.Top = 1;
            query.OrderBy = new List<OrderBy> { new OrderBy(new QueryParam(license.Collumns[License.FieldsName.Id]), eOrder.oDesc) };
            query.Where.Add(new QueryParam(license.Collumns[License.FieldsName.ProductName], AmbientDataCurrent.ProductName));
            License lastLicense = license.FillCollection<License>(query).FirstOrDefault() ?? new License();
            lastLicense.TableName = license.TableName;
            lastLicense.DBName = license.DBName;

            return lastLicense;
        }

        /// <summary>
        /// On SQL Server only: if the primary key is named after the database instead of the table,
        /// it is dropped and recreated as PK_&lt;table&gt; on Id.
        /// </summary>
        private static void AlterPrimaryKeyIfWrong(TableAdapter license)
        {
            if (Connection.Instance.ConnectionParameter.DbServerType != DbServerType.HANA)
            {
                var conn = Connection.Instance;
                if (conn.SqlExecuteScalar<int>(
                $"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_TYPE = 'PRIMARY KEY' AND TABLE_CATALOG = '{license.DBName}'  AND TABLE_NAME = '{license.TableName}' AND CONSTRAINT_NAME = 'PK_{license.DBName}'") > 0)
                {
                    conn.SqlServerExecute($"ALTER TABLE [{license.DBName}]..[{license.TableName}] DROP CONSTRAINT [PK_{license.DBName}]; ALTER TABLE [{license.DBName}]..[{license.TableName}] ADD CONSTRAINT [PK_{license.TableName}] PRIMARY KEY CLUSTERED ( [Id] ASC ) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                }
            }
        }

        /// <summary>
        /// Checks for the table in the HANA schema or in SQL Server's sys.tables and creates it
        /// with an identity Id key if absent. An existing table instead gets its primary key name
        /// corrected. Either way, the HashLicenseId and LastCheck columns are added when missing,
        /// so tables made by older layouts gain them.
        /// </summary>
        private static void CreateTableIfNoExist(TableAdapter license)
        {
            bool isHana = Connection.Instance.ConnectionParameter.DbServerType == DbServerType.HANA;
            var conn = Connection.Instance;
            if (conn.SqlExecuteScalar<int>(string.Format(isHana ? "Select COUNT(TABLE_NAME) From Tables Where SCHEMA_NAME = '{0}' and TABLE_NAME = '{1}'" : "Select COUNT(name) From [{0}].SYS.tables Where name = '{1}'", license.DBName, license.TableName)) <= 0)
            {
                conn.SqlServerExecute(string.Format(isHana ? @"CREATE COLUMN TABLE ""{0}"".""{1}"" (""Id"" int not null primary key generated by default as IDENTITY, ""DateAdd"" datetime NULL,""UserName"" nvarchar(50) NULL,""MachineName"" nvarchar(400) NULL,""LicenseKey"" nvarchar(4000) NULL,""ProductName"" nvarchar(4000) NULL )" : @"CREATE TABLE [{0}]..[{1}](
	            [Id] [int] IDENTITY(1,1) NOT NULL,
	            [DateAdd] [datetime] NULL,
	            [UserName] [nvarchar](50) NULL,
	            [MachineName] [nvarchar](400) NULL,
	            [LicenseKey] [nvarchar](4000) NULL,
	            [ProductName] [nvarchar](4000) NULL 
             CONSTRAINT [PK_{1}] PRIMARY KEY CLUSTERED 
            (
	            [Id] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ) ON [PRIMARY]", license.DBName, license.TableName));
            }
            else
            {
                AlterPrimaryKeyIfWrong(license);
            }

            AddHashLicenseIdColumn(license);
            AddLastCheckColumn(license);
        }

        /// <summary>
        /// Returns the number of matching columns from the HANA or SQL Server catalog; a value
        /// above 0 means the column exists.
        /// </summary>
        private static int ExistsColumn(TableAdapter license, string column, bool isHana)
        {
            var sqlSearch = @"SELECT COUNT([{0}].[SYS].[COLUMNS].NAME) 
	                                            FROM [{0}].[SYS].[COLUMNS] 
	                                            WHERE [{0}].[SYS].[COLUMNS].NAME = '{2}' 
	                                            AND [{0}].[SYS].[COLUMNS].OBJECT_ID = OBJECT_ID('{0}..{1}');";
            var hanaSqlSearch = @"Select COUNT(TABLE_NAME) From SYS.TABLE_COLUMNS WHERE SCHEMA_NAME = '{0}' AND TABLE_NAME = '{1}' AND COLUMN_NAME = '{2}' ";
            var sql = string.Format(isHana ? hanaSqlSearch : sqlSearch, license.DBName, license.TableName, column);
            var columnNames = Connection.Instance.SqlExecuteScalar<int>(sql);

            return columnNames;
        }

        /// <summary>
        /// Adds the nullable HashLicenseId text column when the catalog shows it is missing.
        /// </summary>
        private static void AddHashLicenseIdColumn(TableAdapter license)
        {
            bool isHana = Connection.Instance.ConnectionParameter.DbServerType == DbServerType.HANA;
            var columnNames = ExistsColumn(license, "HashLicenseId", isHana);

            if (columnNames <= 0)
            {
                var sql = string.Format(isHana ? @"ALTER TABLE ""{0}"".""{1}"" ADD(""{2}"" NVARCHAR(4000) NULL)" : @"ALTER TABLE [{0}]..[{1}] 
                                             ADD {2} nvarchar(4000) NULL;", license.DBName, license.TableName, "HashLicenseId");
                Connection.Instance.SqlServerExecute(sql);
            }
        }

        /// <summary>
        /// Adds the nullable LastCheck text column when missing, using the same pattern as
        /// AddHashLicenseIdColumn.
        /// </summary>
        private static void AddLastCheckColumn(TableAdapter license)
        {
            bool isHana = Connection.Instance.ConnectionParameter.DbServerType == DbServerType.HANA;
            var columnNames = ExistsColumn(license, "LastCheck", isHana);

            if (columnNames <= 0)
            {
                var conn = Connection.Instance;
                var sql = string.Format(isHana ? @"ALTER TABLE ""{0}"".""{1}"" ADD(""{2}"" NVARCHAR(4000) NULL)" : @"ALTER TABLE [{0}]..[{1}] 
                                             ADD {2} nvarchar(4000) NULL;", license.DBName, license.TableName, "LastCheck");
                conn.SqlServerExecute(sql);
            }
        }

        /// <summary>
        /// Stores a licence as the product's only row. The licence must match the environment. The
        /// linked users and validation flag are fetched from the server (when a hash is given) and
        /// folded into the re-encoded key. LastCheckDate is set only when a hash is present and the
        /// licence has not expired, which starts a new three-day window. Old rows are deleted
        /// before the insert.
        /// </summary>
        public void AddLicense(LicenseControl.DI.LicenseInfo licenseInfo, string hashId = null, bool showAlert = true)
        {
            try
            {
                var isSystemInfoSame = this.IsSystemInfoSame(licenseInfo);
                if (!isSystemInfoSame)
                {
                    throw new Exception("Os dados do sistema não correspondem com os encontrados no Ambiente onde esta sendo instalado o addon.");
                }

                var license = this.CreateLicense();
                license.ProductName = licenseInfo.ProductName;
                license.UserName = Connection.Instance.ConnectionParameter.UserName;
                license.DateAdd = DataBaseAdapter.GetServerDate();
                license.MachineName = Environment.MachineName;
                license.HashLicenseId = hashId;
                var retornoUsuariosLicenca = this.RegisterUserAndGetAllLinkedInServer(license, licenseInfo);
                licenseInfo.LinkedUsers = retornoUsuariosLicenca.NomeDeUsuarios;
                licenseInfo.ValidaUsuario = retornoUsuariosLicenca.ValidaUsuarios;
                license.LicenceKey = LicenseControl.DI.LicenseInfoService.GetKey(licenseInfo);

                var days = DaysOfExpiration(null, licenseInfo);
                if (!string.IsNullOrWhiteSpace(hashId) && days >= 0)
                {
                    license.LastCheckDate = DateTime.Now;
                }

                this.RemoveLastLicenses(showAlert);

                license.Add();

                if (showAlert)
                {
                    Application.GetInstance().SetTextOnStatusBar("Licença instalada com sucesso", BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Success);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads the Version column of the company database's CINF table, using HANA or SQL Server
        /// quoting.
        /// </summary>
        private string GetSapVersion()
        {
            var conn = Connection.Instance;
            var application = ApplicationSAP.GetInstance();
            var sapVersionSql = conn.IsHana ? "Select \"Version\" From \"" + application.Company.DatabaseName + "\".\"CINF\"" : "Select Version From [" + application.Company.DatabaseName + "]..[CINF]";
            return conn.SqlExecuteScalar<string>(sapVersionSql);
        }
        /// <summary>
        /// Asks the SLD service at the licence server path for the hardware key. On failure the
        /// error is logged and shown as a warning, and null is returned so that Init can still
        /// finish.
        /// </summary>
        private string GetHardwareKey()
        {
            var application = ApplicationSAP.GetInstance();

            string sldServerPath = this.GetSldServerPathBeforeSAP92(application);
            string hardwareKey = null;
            try
            {
                var helper = new LicenseHelper(sldServerPath + "/license/");
                hardwareKey = helper.GetHardwareKey().pHK;
            }
            catch (Exception exception)
            {
                var message = "Ocorreu um erro ao requisitar o servidor de SLD no caminho: [" + sldServerPath + "], favor verificar as configurãções de proxy e se o mesmo esta na lista de permissões.";
                WriteErrorLog(new Exception(message, exception));
                this.ShowAlert(message + " " + exception.Message);
            }

            return hardwareKey;
        }

        private string GetSldServerPathBeforeSAP92(ApplicationSAP app)
        {
            string sldServerPath = app.CompanySbo.LicenseServer;
            sldServerPath = string.IsNullOrWhiteSpace(sldServerPath) ? app.CompanySbo.SLDServer : sldServerPath;
            if (!sldServerPath.Contains("https://"))
            {
                sldServerPath = "https://" + sldServerPath;
            }
            return sldServerPath;
        }

        private string GetSldServerPathGreaterOrEqualToSAP92(ApplicationSAP app)
        {
            string sldServerPath = app.CompanySbo.SLDServer;
            if (!sldServerPath.Contains("https://"))
            {
                sldServerPath = "https://" + sldServerPath;
            }
            return sldServerPath;
        }

        /// <summary>
        /// Registers this environment with the server, along with the given system type and tax and
        /// country data. The returned key and hash are then stored through AddKey, so the same
        /// environment check and row replacement apply.
        /// </summary>
        public LicenseControl.DI.LicenseInfo OnlineRegister(string tipo_sistema, string cpf = null, string cnpj = null, string pais = null)
        {
            try
            {
                var resp = SystemRepository.RegistroOnline(new RequisicaoDoRegistroOnline()
                {
                    InstallId = AmbientDataCurrent.InstallNumber,
                    HardwareKey = AmbientDataCurrent.HardwareKey,
                    Codigo = AmbientDataCurrent.ProductName,
                    SystemId = AmbientDataCurrent.SystemNumber,
                    Banco = AmbientDataCurrent.DataBase,
                    VersaoDoBanco = AmbientDataCurrent.DataBaseVersion,
                    VersaoDoAddon = AmbientDataCurrent.AddOnVersion,
                    VersaoDoSap = AmbientDataCurrent.SapVersion,
                    TipoSistema = tipo_sistema,
                    Cnpj = cnpj,
                    Cpf = cpf,
                    Pais = pais
                });

                return AddKey(resp.Licenca, resp.HashLicenseId);
            }
            catch(Exception e)
            {
                throw e;
            }            
        }
    }
}
