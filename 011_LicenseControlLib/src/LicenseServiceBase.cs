/*
 * Keeps one stored license row per product in a database table and checks it against the SAP
 * environment (hardware key, system number, installation number and product) and against a remote
 * license service. That service returns the license key, days to expiration, linked users and
 * fiscal ID checks. Init must run before anything else: it stores the database name, prefix,
 * connection string and environment data, fills version data, then lets the subclass fill the SAP
 * identifiers. CheckExpiration decides from the schedule whether to run, then hands off to the
 * subclass's local or server check. Every read goes through GetCurrentLicense, which creates the
 * table when absent and returns the latest row for the product or an empty License.
 */
using LicenseControl.DI;
using LicenseControlLib.ApiRequests.Exceptions;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.ApiRequests.Repositories;
using LicenseControlLib.ApiRequests.Services;
using LicenseControlLib.DataExtraction;
using LicenseControlLib.Exceptions;
using LicenseControlLib.Extension;
using LicenseControlLib.Models;
using LicenseControlLib.Repositorio;
using SAPBusinessOneLicense;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace LicenseControlLib
{
    /// <summary>
    /// Subclasses supply how the SAP environment is filled and how local and server expiration
    /// checks run; the shared state they rely on is set by Init.
    /// </summary>
    public abstract class LicenseServiceBase : IDisposable
    {
        /// <summary>
        /// Called as the last step of Init, after database version, SAP version and the HANA flag
        /// are already written into the same object.
        /// </summary>
        protected abstract void DefinirDadosDoAmbienteDoSAP(DadosDoAmbiente dadosDoAmbiente);

        /// <summary>
        /// Chosen by CheckExpiration when CheckExpirationLocally is set; receives null as module
        /// and the AtConsoleOrService flag.
        /// </summary>
        public abstract void CheckExpirationLocal(string module = null, bool atConsoleOrService = false);

        /// <summary>
        /// Chosen by CheckExpiration when CheckExpirationLocally is not set.
        /// </summary>
        public abstract void CheckExpirationServer(LicenseParameters licenseParameters);

        /// <summary>
        /// Created in Init from the connection string, so it is null until Init has run.
        /// </summary>
        protected DadosDoSistemaService _dadosDoSistemaService { get; set; }

        public LicenseParameters LicenseParameters { get; set; }

        public DadosDoAmbiente AmbientDataCurrent { get; protected set; }

        public DbConnectionString ConnectionString { get; protected set; }

        /// <summary>
        /// Database name and table prefix given to every License and LicenseLogUser built here, so
        /// all reads and writes target the same table.
        /// </summary>
        protected string _dataBaseName;
        protected string _prefix;

        /// <summary>
        /// Both repositories are created here; the system data service is only created in Init.
        /// </summary>
        protected LicenseServiceBase()
        {
            _isDisposed = false;
            _licenseRepository = new LicenseRepository();
            _systemRepository = new SystemRepository();
        }

        protected IDataExtractionService _dataExtractionService;

        /// <summary>
        /// Time of day of the last run through CheckExpiration, null before the first; only the
        /// time of day is kept, not the date.
        /// </summary>
        public TimeSpan? UltimaVerificacaoEfetuada;

        public Dictionary<object, object> NofitierDictionary = new Dictionary<object, object>();

        /// <summary>
        /// Scheduled check times (10:00 and 16:00) compared by DeveEfetuarChecagem against the last
        /// run and the current clock.
        /// </summary>
        public TimeSpan PrimeiraVerificacaoProgramada = new TimeSpan(10, 0, 0);
        public TimeSpan SegundaVerificacaoProgramada = new TimeSpan(16, 0, 0);

        /// <summary>
        /// True when the stored license has never been checked (LastCheckDate is MinValue) or its
        /// last check is at least three days old; e.g. a check at 09:00 on day 1 makes this true
        /// from 09:00 on day 4.
        /// </summary>
        protected bool ForaDoPeriodoDeChecagem()
        {
            License license = GetCurrentLicense();
            bool hasntDateCheck = license.LastCheckDate == DateTime.MinValue;
            bool forSecondScheduleCheck = DateTime.Now >= license.LastCheckDate.AddDays(3);
            return hasntDateCheck || (!hasntDateCheck && forSecondScheduleCheck);
        }

        /// <summary>
        /// Decides whether a scheduled check is due. The first call in a process is always true.
        /// Once a run has been recorded at or after 10:00, every later call returns false.
        /// Otherwise: last run 08:00 and now 17:00 gives true because 16:00 has passed; last run
        /// 08:00 and now 11:00 gives true because now is in [10:00, 16:00); last run 08:00 and now
        /// 09:00 gives false.
        /// </summary>
        protected bool DeveEfetuarChecagem()
        {
            if (UltimaVerificacaoEfetuada == null)
                return true;

            var depoisDoPrimeiroDisparo = UltimaVerificacaoEfetuada >= PrimeiraVerificacaoProgramada;
            if (depoisDoPrimeiroDisparo)
                    return false;

            var currentTimeOfDay = DateTime.Now.TimeOfDay;
            var depoisDoDisparoFinal = currentTimeOfDay >= SegundaVerificacaoProgramada;
            if (depoisDoDisparoFinal)
                return true;

            bool antesDoDisparoFinalEdepoisDoDisparoInicial =
                UltimaVerificacaoEfetuada >= PrimeiraVerificacaoProgramada &&
                UltimaVerificacaoEfetuada < SegundaVerificacaoProgramada;
            if (antesDoDisparoFinalEdepoisDoDisparoInicial)
                return false;

            var deveRealizarOPrimeiroDisparo = currentTimeOfDay >= PrimeiraVerificacaoProgramada &&
                currentTimeOfDay < SegundaVerificacaoProgramada;
            if (deveRealizarOPrimeiroDisparo)
                    return true;

            return false;
        }

        /// <summary>
        /// Maps one SLD server row. Port stays 40000 when the PORT column is null or not an
        /// integer, because DBNull turns into an empty string that fails to parse; "30010" gives
        /// 30010.
        /// </summary>
        private static SLDLicenseServers DataReaderToSLDLicenseServers(IDataReader reader)
        {
            SLDLicenseServers s = new SLDLicenseServers
            {
                AccessUrl = reader["ACCESSURL"] as string,
                Name = reader["NAME"] as string,
                Port = 40000
            };
            
            if(int.TryParse((reader["PORT"] ?? string.Empty).ToString(), out int port))
                s.Port = port;

            return s;
        }

        /// <summary>
        /// Tries the common setting first. If that is empty and the SLD table exists, it builds the
        /// URL from the stored server row. Otherwise it returns an empty string, which callers such
        /// as PreencherIdentificadoresDoSAPSeVazios treat as a missing link.
        /// </summary>
        public string ObterSLDLinkPeloBanco(DbConnectionString connectionString)
        {
            string sldCommon = GetSldFromCommon(connectionString);

            if (!string.IsNullOrWhiteSpace(sldCommon))
                return sldCommon;
            
            if (!QueryService.TemOBancoSldDate(connectionString))
                return string.Empty;
            
            var dados = SLDLicenseServers.GetSldLicenseServer(connectionString);
            var path = GePathFromDados(dados);

            return path;
        }

        private static string GetSldFromCommon(DbConnectionString connectionString)
        {
            var sldServers = SLDLicenseServers.ValueSldFromCommon(connectionString);

            if (string.IsNullOrEmpty(sldServers.AccessUrl))
                return string.Empty;

            var sslUrl = "https://" + sldServers.AccessUrl;

            if (!Uri.IsWellFormedUriString(sslUrl, UriKind.Absolute))
                sslUrl = string.Empty;
            return sslUrl;
        }

        private static string GePathFromDados(SLDLicenseServers dados)
        {
            string sld = string.Empty;

            if (Uri.IsWellFormedUriString(dados.AccessUrl, UriKind.Absolute))
            {
                var sldConvertido = new Uri(dados.AccessUrl);
                sld = $"{sldConvertido.Scheme}://{sldConvertido.Host}:{sldConvertido.Port}";

                if (!Uri.IsWellFormedUriString(sld, UriKind.Absolute))
                    sld = string.Empty;
            }
            
            if(string.IsNullOrWhiteSpace(sld) && !string.IsNullOrWhiteSpace(dados.Name))
            {
                sld = $"https://{dados.Name}:{dados.Port}";

                if (!Uri.IsWellFormedUriString(sld, UriKind.Absolute))
                    sld = string.Empty;
            }            

            return sld ?? string.Empty;
        }

        /// <summary>
        /// Throws before setting any state when ProductName or LoggedUser is blank.
        /// LicenseParameters is reset to defaults. The same data extraction service is shared with
        /// the system data service and may be null.
        /// </summary>
        public void Init(string dataBase, string prefix, DadosDoAmbiente dadosDoAmbiente, DbConnectionString connectionString, IDataExtractionService dataExtractionService = null)
        {
            if (string.IsNullOrWhiteSpace(dadosDoAmbiente.ProductName))
                throw new Exception("Nome do produto deve ser informado");

            if (string.IsNullOrWhiteSpace(dadosDoAmbiente.LoggedUser))
                throw new Exception("Nome do usuário logado deve ser informado");

            _dataBaseName = dataBase;
            _prefix = prefix;
            ConnectionString = connectionString;
            AmbientDataCurrent = dadosDoAmbiente;
            LicenseParameters = new LicenseParameters();

            _dadosDoSistemaService = new DadosDoSistemaService(connectionString);
            _dadosDoSistemaService.dataExtractionService = dataExtractionService;
            _dataExtractionService = dataExtractionService;

            DefinirDadosDaVersao(dadosDoAmbiente);
            DefinirDadosDoAmbienteDoSAP(dadosDoAmbiente);
        }

        /// <summary>
        /// Writes into the object passed to Init, which is the same instance held in
        /// AmbientDataCurrent.
        /// </summary>
        private void DefinirDadosDaVersao(DadosDoAmbiente dadosDoAmbiente)
        {
            dadosDoAmbiente.DataBaseVersion = QueryService.GetDataBaseVersion(ConnectionString);
            dadosDoAmbiente.SapVersion = QueryService.GetSapVersion(ConnectionString);
            dadosDoAmbiente.IsHana = ConnectionString.IsHana();
        }

        /// <summary>
        /// Null parameters are replaced by defaults and kept in LicenseParameters. With
        /// ValidateHour off, the check always runs.
        /// </summary>
        public void CheckExpiration(LicenseParameters licenseParameters)
        {
            var parameters = licenseParameters ?? new LicenseParameters();
            LicenseParameters = licenseParameters = parameters;

            if (!licenseParameters.ValidateHour || DeveEfetuarChecagem())
            {
                // Extraction failures are only logged, so they never stop the expiration check
                // that follows.
                if (licenseParameters.ExtractData)
                    ExtrairDadosPadraoDoAmbiente();

                // Recorded before the check runs, so a check that throws still counts as done for
                // DeveEfetuarChecagem.
                UltimaVerificacaoEfetuada = DateTime.Now.TimeOfDay;

                if (licenseParameters.CheckExpirationLocally)
                    CheckExpirationLocal(null, licenseParameters.AtConsoleOrService);
                else
                    CheckExpirationServer(licenseParameters);
            }
        }
        /// <summary>
        /// Decodes the key, stores it (replacing previous rows and throwing if it does not match
        /// the environment), then reads it back from the database.
        /// </summary>
        public LicenseInfo AddKey(string key, string hashId = null)
        {
            var license = LicenseInfoService.GetLicense(key);
            AddLicense(license, hashId, true);
            return GetLicenseInfo();
        }

        /// <summary>
        /// Counts only positive days within the window: with the default 7, 7 gives true, while 8
        /// and 0 give false.
        /// </summary>
        public bool IsNearExpiration(int daysOfExpiration, int daysToConsiderNear = 7)
        {
            return daysOfExpiration > 0 && daysOfExpiration <= daysToConsiderNear;
        }

        /// <summary>
        /// Expired only when days are negative, so a license with 0 days left still passes.
        /// </summary>
        public bool IsExpiration(string moduleName)
        {
            return DaysOfExpiration(moduleName) < 0;
        }

        /// <summary>
        /// True only when product, system and install numbers match (blank equals blank) and the
        /// stored copy has no hardware key while the server copy has one.
        /// </summary>
        protected bool HardwareKeyWasUpdatedInServer(LicenseInfo licInfoInDb, LicenseInfo licInfoInServer)
        {
            return IsEqual(licInfoInDb?.ProductName, licInfoInServer?.ProductName) &&
                IsEqual(licInfoInDb?.SystemNumber, licInfoInServer?.SystemNumber) &&
                IsEqual(licInfoInDb?.InstallNumber, licInfoInServer?.InstallNumber) &&
                string.IsNullOrEmpty(licInfoInDb?.HardwareKey) &&
                !string.IsNullOrEmpty(licInfoInServer?.HardwareKey);
            
        }

        /// <summary>
        /// True when every linked user of each copy appears in the other, i.e. the same set of
        /// names ignoring order and duplicates; the comparison is case-sensitive.
        /// </summary>
        protected bool CheckingIfHashNeedsToBeUpdated(LicenseInfo licInfoInDb, LicenseInfo licInforInServer)
        {            
            return licInfoInDb.LinkedUsers.All(x => licInforInServer.LinkedUsers.Contains(x)) &&
                licInforInServer.LinkedUsers.All(x => licInfoInDb.LinkedUsers.Contains(x));
        }

        /// <summary>
        /// Returns true when any of these hold: the hash ids or expiration dates differ (null
        /// counts as empty or MinValue); there is no stored copy but a server copy exists; the
        /// server has a hash and ForaDoPeriodoDeChecagem is true; the hardware key was newly set on
        /// the server; or the two linked-user sets are equal.
        /// </summary>
        protected bool HaveToUpdateLicenseInDb(LicenseInfo licInfoInDb, LicenseInfo licInfoInServer)
        {
            var licInfoInDbHashLicenseId = licInfoInDb?.HashLicenseId ?? string.Empty;
            var licInfoInServerHashLicenseId = licInfoInServer?.HashLicenseId ?? string.Empty;
            var differentSingleProperties = !licInfoInDbHashLicenseId.Equals(licInfoInServerHashLicenseId) ||
                !(licInfoInDb?.DateExpiration ?? DateTime.MinValue).Equals(licInfoInServer?.DateExpiration ?? DateTime.MinValue);

            var hashHasntBeenSet = licInfoInDb == null && licInfoInServer != null;
            var licenseNeedsToBeValidated = (!string.IsNullOrWhiteSpace(licInfoInServerHashLicenseId) && ForaDoPeriodoDeChecagem());
            var needUpdateHash = hashHasntBeenSet || licenseNeedsToBeValidated;
            var notEqual = CheckingIfHashNeedsToBeUpdated(licInfoInDb, licInfoInServer);
            return needUpdateHash ||  differentSingleProperties || HardwareKeyWasUpdatedInServer(licInfoInDb, licInfoInServer) ||
                notEqual;
        }

        /// <summary>
        /// Returns an empty LicenseInfo instead of null when no key is stored, so callers can read
        /// its fields.
        /// </summary>
        public LicenseInfo GetLicenseInfo()
        {
            if (!HasAnyLicense())
                return new LicenseInfo();

            return GetLicenseInfoFromDbOrNull();
        }

        /// <summary>
        /// Decodes the stored key and copies the hash id kept in its own column onto the result;
        /// returns null when no key is stored.
        /// </summary>
        protected LicenseInfo GetLicenseInfoFromDbOrNull()
        {
            License currentLicense = GetCurrentLicense();

            LicenseInfo licInfoInDb = null;
            if (!string.IsNullOrEmpty(currentLicense.LicenceKey))
            {
                licInfoInDb = LicenseInfoService.GetLicense(currentLicense.LicenceKey);
                licInfoInDb.HashLicenseId = currentLicense.HashLicenseId;
            }

            return licInfoInDb;
        }

        /// <summary>
        /// Reads the stored copy first and passes it so the server gets the right license type. The
        /// server copy is saved when it exists only on the server (if allowed) or when
        /// HaveToUpdateLicenseInDb says so. A server copy must match the environment or this
        /// throws; the stored copy is returned only when there is no server copy.
        /// </summary>
        protected LicenseInfo GetLicenseInfoFromServerOrDB(bool saveIfOnlyInServer = true)
        {
            var licInfoInDb = GetLicenseInfoFromDbOrNull();

            var licInfoInServer = GetLicenseInfoFromServer(licInfoInDb);

            bool existsInDb = licInfoInDb != null;
            bool existsInServer = licInfoInServer != null;

            if (((saveIfOnlyInServer && !existsInDb) && existsInServer) || HaveToUpdateLicenseInDb(licInfoInDb, licInfoInServer))
                AddLicense(licInfoInServer, licInfoInServer.HashLicenseId);

            if (existsInServer)
            {
                ThrowExceptionOnLicInfoDifferentFromDb(licInfoInServer);
                return licInfoInServer;
            }

            return licInfoInDb;
        }

        /// <summary>
        /// Maps production to "P" and any other type to "H"; with no license it returns null, so no
        /// type is sent.
        /// </summary>
        protected string LicenseTypeForServer(LicenseInfo licInfo = null)
        {
            string licType = null;

            if (licInfo != null)
                licType = licInfo.LicenceType == LicenceTypeEnum.Production ? "P" : "H";

            return licType;
        }

        /// <summary>
        /// Sends the hash id and current user count. Fiscal ids given explicitly in the parameters
        /// win. Searched ids are sent only when none are given and SendSearchedFiscalIds is set.
        /// </summary>
        protected int? DiasParaExpirarPeloServidor(
            LicenseInfo licInfo,
            LicenseParameters licenseParameters
        )
        {
            var exigencia = new RequisicaoDaLicencaOk
            {
                HashLicenseId = licInfo.HashLicenseId,
                BuscarDiasParaExpirar = true,
                QuantidadeDeUsuarios = _dadosDoSistemaService.ObterContagemDeUsuarios().ContagemDeUsuarios
            };

            if (licenseParameters.SendSearchedFiscalIds && !licenseParameters.FiscalIds.Any())
                exigencia.Cnpjs = _dataExtractionService?.GetFiscalIds();

            if (licenseParameters.FiscalIds.Any())
                exigencia.Cnpjs = licenseParameters.FiscalIds;

            var returnApi = _licenseRepository.LicencaOk(exigencia);

            // A null day count from the API becomes 0 through Convert.ToInt32.
            var diasParaExpirar = !exigencia.BuscarDiasParaExpirar ? null : returnApi.DiasParaExpirar;
            return Convert.ToInt32(diasParaExpirar);
        }

        protected void ExtrairDadosPadraoDoAmbiente()
        {
            try
            {
                _dadosDoSistemaService.SalvarDadosDoSistemaNoServidor(AmbientDataCurrent);
            }catch(Exception ex)
            {
                WriteErrorLog(ex);
            }
        }

        protected void ThrowExceptionOnLicInfoDifferentFromDb(LicenseInfo licInfo)
        {
            if (!IsSystemInfoSame(licInfo))
                throw new Exception("Os dados do sistema não correspondem com os encontrados no ambiente onde esta sendo instalado o addon.");
        }

        /// <summary>
        /// Uses the named module's expiration when moduleName is set, otherwise the whole
        /// license's; throws only for negative days.
        /// </summary>
        public void LancarExcecaoSeLicencaExpiradaLocalmente(string moduleName = null, LicenseInfo licInfo = null)
        {
            var quantidadeDeDiasParaExpirar = DaysOfExpiration(moduleName, licInfo);
            var expirada = quantidadeDeDiasParaExpirar < 0;
            
            if (expirada)
                throw new LicencaExpiradaException(AmbientDataCurrent.ProductName);
        }

        /// <summary>
        /// With ValidaUsuario set, an unlinked logged user is refused unless the SAP user name is
        /// "Support". SAP super users get LimiteMaximoUsuariosPorLicencaException and others a
        /// plain exception. Without ValidaUsuario, an unlinked user is sent to the server. The
        /// returned users and flag are written into the info, re-encoded into the key and saved on
        /// the stored row.
        /// </summary>
        protected void ControlLicenseUsers(LicenseInfo currentLicenseHashInfo)
        {
            var usuarioNaoAssociadoALicenca = !ExistsLoggedUserOnLicense(currentLicenseHashInfo);

            if (currentLicenseHashInfo.ValidaUsuario)
            {
                var usuarioLogadoNoSap = _dadosDoSistemaService.ObterUsuarioDoSapPor(AmbientDataCurrent.LoggedUser);
                var logadoNoSapEhSuperUsuario = usuarioLogadoNoSap.SuperUsuario == "Y";
                
                if (usuarioNaoAssociadoALicenca && usuarioLogadoNoSap.NomeDoUsuario != "Support")
                {
                    var descricaoDoErro = "Usuario não atribuido a licença, não será possivel continuar o uso do Add-on";

                    if (logadoNoSapEhSuperUsuario)
                        throw new LimiteMaximoUsuariosPorLicencaException(descricaoDoErro);

                    throw new Exception(descricaoDoErro);
                }

                return;
            }

            if (usuarioNaoAssociadoALicenca)
            {
                License license = GetCurrentLicense();

                var retornoUsuariosLicenca = 
                    RegisterUserAndGetAllLinkedInServer(license, currentLicenseHashInfo);
                
                if (retornoUsuariosLicenca == null)
                    throw new Exception("retornoUsuariosLicenca");

                currentLicenseHashInfo.LinkedUsers = retornoUsuariosLicenca.NomeDeUsuarios;
                currentLicenseHashInfo.ValidaUsuario = retornoUsuariosLicenca.ValidaUsuarios;

                license.LicenceKey = LicenseInfoService.GetKey(currentLicenseHashInfo);

                license.Update(ConnectionString);
            }
        }

        /// <summary>
        /// Compares names case-insensitively through ToUpper; a null license info means no user is
        /// linked.
        /// </summary>
        protected bool ExistsLoggedUserOnLicense(LicenseInfo currentLicenseInfo)
        {
            return 
                currentLicenseInfo != null &&
                currentLicenseInfo.LinkedUsers.Any(user =>
                    user.ToUpper() == AmbientDataCurrent.LoggedUser.ToUpper());
        }

        /// <summary>
        /// With no hash id it returns an empty result without calling the server; otherwise it
        /// sends the hash and logged user and returns the server's list of linked users.
        /// </summary>
        protected RetornoDosUsuariosDaLicenca RegisterUserAndGetAllLinkedInServer(License license, LicenseInfo licenseInfo)
        {
            if (string.IsNullOrEmpty(license.HashLicenseId))
                return new RetornoDosUsuariosDaLicenca();
            
            var request = new RequisicaoDosUsuariosDaLicenca
            {
                HashLicenseId = license.HashLicenseId,
                NomeUsuario = AmbientDataCurrent.LoggedUser,
            };
            var ret = _licenseRepository.GetLinkedUsersFromLicense(request);
            return ret;
        }

        /// <summary>
        /// Looks at the latest stored row only, creating the table first when it is absent.
        /// </summary>
        public bool HasAnyLicense()
        {
            return !string.IsNullOrWhiteSpace(GetCurrentLicense().LicenceKey);
        }

        /// <summary>
        /// Loads the cached fiscal ID results from the license's CnpjDataCheck text. Both an
        /// accepted ID and a CNPJNaoValidoParaProdutoPedidoException rejection are written back to
        /// the cache and the stored row. Any other exception propagates with nothing cached.
        /// </summary>
        public bool VerificarCnpjValido(string cnpj)
        {
            License license = GetCurrentLicense();
            
            var listaSalva = ApiRequests.Models.ServicoVerificacaoDeCnpj.ObterListaParaString(license.CnpjDataCheck);

            try
            {
                var valido = CnpjValidoLocalmenteOuPeloServer(cnpj, listaSalva);

                AtualizarCnpjDataCheck(cnpj, license, listaSalva, valido);

                return valido;
            }
            catch (CNPJNaoValidoParaProdutoPedidoException ex)
            {
                var valido = false;

                AtualizarCnpjDataCheck(cnpj, license, listaSalva, valido);

                WriteErrorLog(ex);

                return valido;
            }
        }

        /// <summary>
        /// A cached result wins. Otherwise the server is asked, and reaching the end always returns
        /// true, so a rejection can only arrive as an exception.
        /// </summary>
        private bool CnpjValidoLocalmenteOuPeloServer(string cnpj, List<CNPJVerificado> listaSalva)
        {
            var cachedValidation = ApiRequests.Models.ServicoVerificacaoDeCnpj.CNPJValidoLocalmente(listaSalva, cnpj);

            if (cachedValidation != null)
                return cachedValidation.Value;

            var licInfo = GetLicenseInfoFromDbOrNull();

            var request = new RequisicaoDoCnpjValido
            {
                HashLicenseId = licInfo.HashLicenseId,
                CNPJ = cnpj
            };

            _licenseRepository.CNPJValido(request);
            return true;
        }

        /// <summary>
        /// Updates the list in place, serializes it back into CnpjDataCheck and updates the stored
        /// row.
        /// </summary>
        private void AtualizarCnpjDataCheck(string cnpj, License license, List<CNPJVerificado> listaSalva, bool valido)
        {
            ApiRequests.Models.ServicoVerificacaoDeCnpj.AtualizarListaComCNPJ(listaSalva, cnpj, valido);
            license.CnpjDataCheck = ApiRequests.Models.ServicoVerificacaoDeCnpj.ObterStringParaLista(listaSalva);
            license.Update(ConnectionString);
        }

        /// <summary>
        /// Sends the environment identity and versions. The returned key is decoded and the
        /// returned hash id attached, since the two arrive as separate fields.
        /// </summary>
        protected LicenseInfo GetLicenseInfoFromServer(LicenseInfo licenseInfo = null)
        {
            var exigencia = new RequisicaoDaChaveDaLicenca
            {
                Codigo = AmbientDataCurrent.ProductName,
                SystemId = AmbientDataCurrent.SystemNumber,
                InstallId = AmbientDataCurrent.InstallNumber,
                TipoSistema = LicenseTypeForServer(licenseInfo),
                HardwareKey = AmbientDataCurrent.HardwareKey,
                VersaoDoAddon = AmbientDataCurrent.AddOnVersion,
                Banco = AmbientDataCurrent.DataBase,
                VersaoDoBanco = AmbientDataCurrent.DataBaseVersion,
                VersaoDoSap = AmbientDataCurrent.SapVersion
            };

            var ret = _licenseRepository.ChaveDaLicenca(exigencia);

            LicenseInfo license = LicenseInfoService.GetLicense(ret.Licenca);
            license.HashLicenseId = ret.HashLicenseId;
            return license;
        }

        /// <summary>
        /// Uses IsEqual, so a blank stored hash matches a blank or null argument.
        /// </summary>
        public bool CompareLicenses(string licenseHashId)
        {
            License licDatabase = GetCurrentLicense();
            return IsEqual(licDatabase.HashLicenseId, licenseHashId);
        }

        /// <summary>
        /// For a named module, true only when that module exists and is production; otherwise the
        /// whole license's type decides.
        /// </summary>
        protected bool IsProductionLicense(string moduleName, LicenseInfo licenseInfo = null)
        {
            if (licenseInfo == null)
                licenseInfo = GetLicenseInfo();

            if (!string.IsNullOrWhiteSpace(moduleName))
            {
                var modulo = licenseInfo.Modules.FirstOrDefault(c => c.ProductName == moduleName);
                return modulo != null && modulo.LicenceType == LicenceTypeEnum.Production;
            }

            return licenseInfo.LicenceType == LicenceTypeEnum.Production;
        }

        /// <summary>
        /// Throws only when SuperUsuario is exactly "N"; any other value passes. The given
        /// exception becomes the inner exception.
        /// </summary>
        protected void ThrowErrorIfUserNotASuperUser(Exception ex = null)
        {
            if (_dadosDoSistemaService.ObterUsuarioDoSapPor(AmbientDataCurrent.LoggedUser).SuperUsuario == "N")
                throw new Exception("Usuario não é super usuário, não será possivel abrir administração de licença", ex);
        }

        /// <summary>
        /// The hardware key must either match, or be blank in the license while the environment has
        /// one. After that, product, system number and install number must all match, with blanks
        /// counting as equal.
        /// </summary>
        protected bool IsSystemInfoSame(LicenseInfo licenseInfo = null)
        {
            if (licenseInfo == null)
                licenseInfo = GetLicenseInfo();

            if (IsEqual(licenseInfo.HardwareKey, AmbientDataCurrent.HardwareKey) ||
                String.IsNullOrWhiteSpace(licenseInfo.HardwareKey) && !String.IsNullOrWhiteSpace(AmbientDataCurrent.HardwareKey))
            {
                if (IsEqual(licenseInfo.ProductName, AmbientDataCurrent.ProductName))
                {
                    if (IsEqual(licenseInfo.SystemNumber, AmbientDataCurrent.SystemNumber))
                        return IsEqual(licenseInfo.InstallNumber, AmbientDataCurrent.InstallNumber);
                }
            }
            return false;
        }

        /// <summary>
        /// Null, empty and whitespace all become empty. Other values compare exactly,
        /// case-sensitive and untrimmed, so " A" and "A" differ.
        /// </summary>
        protected bool IsEqual(string from, string to)
        {
            if (string.IsNullOrWhiteSpace(from))
                from = string.Empty;

            if (string.IsNullOrWhiteSpace(to))
                to = string.Empty;

            return from == to;
        }

        /// <summary>
        /// Measures against the database server's date, not the local clock. TimeSpan.Days
        /// truncates toward zero: expiring 22 hours from now gives 0, and being 5 hours past
        /// expiration also gives 0. The result turns negative only after a full day has passed.
        /// </summary>
        protected int DaysOfExpiration(string moduleName = null, LicenseInfo license = null)
        {
            license = license ?? GetLicenseInfo();
            var serverDate = QueryService.GetServerDate(ConnectionString);

            if (!string.IsNullOrWhiteSpace(moduleName))
                return license.Modules.FirstOrDefault(c => c.ProductName == moduleName).DateExpiration.Subtract(serverDate).Days;

            return license.DateExpiration.Subtract(serverDate).Days;
        }

        /// <summary>
        /// Requires a product and a database name. Returns the latest stored row or an empty
        /// License, never null.
        /// </summary>
        protected License GetCurrentLicense()
        {
            if (string.IsNullOrWhiteSpace(AmbientDataCurrent.ProductName))
                throw new Exception("Produto não foi informado");

            if (string.IsNullOrWhiteSpace(_dataBaseName))
                throw new Exception("Banco de dados não foi informado.");

            License license = CreateLicense();
            
            license = GetLastOrCreateFirst(license);

            return license;
        }

        /// <summary>
        /// Every License built here shares the database name and prefix set in Init.
        /// </summary>
        protected License CreateLicense()
        {
            License license = new License(_dataBaseName);
            license.SetPrefix(_prefix);
            return license;
        }

        /// <summary>
        /// Ensures the table exists, then removes all of this product's rows.
        /// </summary>
        public void RemoveLastLicenses()
        {
            License license = CreateLicense();

            license.CreateTableIfNoExist(ConnectionString);

            license.RemoveLicense(ConnectionString, AmbientDataCurrent.ProductName);
        }

        /// <summary>
        /// An Id of 0 is treated as no stored license.
        /// </summary>
        public string GetPluginIdHash()
        {
            License l = GetCurrentLicense();

            if (l == null || l.Id == 0)
                throw new Exception("Não existe licença pra esse produto");

            return l.HashLicenseId;
        }

        /// <summary>
        /// Copies table and database name onto the returned row so later Update calls on it hit the
        /// same table.
        /// </summary>
        protected License GetLastOrCreateFirst(License license)
        {
            license.CreateTableIfNoExist(ConnectionString);

            var lastLicense = license.GetLatestLicense(ConnectionString, AmbientDataCurrent.ProductName) ?? new License();
            lastLicense.TableName = license.TableName;
            lastLicense.DBName = _dataBaseName;

            return lastLicense;
        }

        /// <summary>
        /// The license must match the environment. LastCheckDate is set only when a hash id is
        /// given and the license is not expired. Older rows are removed just before the insert, so
        /// each product keeps a single row.
        /// </summary>
        public void AddLicense(LicenseInfo licenseInfo, string hashId = null, bool showAlert = true)
        {
            if (!IsSystemInfoSame(licenseInfo))
                throw new Exception("Os dados do sistema não correspondem com os encontrados no Ambiente onde esta sendo instalado o addon.");

            License newLicence = CreateLicense();
            newLicence.ProductName = licenseInfo.ProductName;
            newLicence.UserName = AmbientDataCurrent.LoggedUser;
            newLicence.DateAdd = QueryService.GetServerDate(ConnectionString);
            newLicence.MachineName = Environment.MachineName;
            newLicence.HashLicenseId = hashId;
            newLicence.LicenceKey = LicenseInfoService.GetKey(licenseInfo);
            var dias = DaysOfExpiration(null, licenseInfo);

            if (!string.IsNullOrWhiteSpace(hashId) && dias >= 0)
                newLicence.LastCheckDate = DateTime.Now;

            RemoveLastLicenses();

            newLicence.Add(ConnectionString);
        }

        /// <summary>
        /// Registers the environment online and stores the returned key and hash through AddKey.
        /// </summary>
        public LicenseInfo OnlineRegister(string tipo_sistema, string cpf = null, string cnpj = null, string pais = null)
        {
            var exigencia = new RequisicaoDoRegistroOnline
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
            };

            var returnApi = _systemRepository.RegistroOnline(exigencia);

            return AddKey(returnApi.Licenca, returnApi.HashLicenseId);
        }

        /// <summary>
        /// An empty SLD link throws at once. Each identifier is fetched only when blank. The system
        /// number request uses the install number, so the install number must be filled first; only
        /// the first entry of a ';'-separated install list is kept. Server failures are wrapped
        /// with the SLD link.
        /// </summary>
        protected void PreencherIdentificadoresDoSAPSeVazios(DadosDoAmbiente dadosDoAmbiente)
        {
            if (string.IsNullOrWhiteSpace(dadosDoAmbiente.SLDLink))
                throw new ErroSLDServerVazioException();

            var license = new LicenseHelper($"{dadosDoAmbiente.SLDLink}/license/");

            if (string.IsNullOrWhiteSpace(dadosDoAmbiente.HardwareKey))
            {
                try
                {
                    GetHardwareKeyResult rersponseHardware = license.GetHardwareKey();
                    dadosDoAmbiente.HardwareKey = rersponseHardware.pHK;
                }
                catch (Exception ex)
                {
                    throw new ErroSLDServerException(dadosDoAmbiente.SLDLink, ex);
                }
            }

            if (string.IsNullOrWhiteSpace(dadosDoAmbiente.InstallNumber))
            {
                try
                {
                    var responseInstallNumberList = 
                        (license.GetInstallationNumberList().pInstNum ?? "")
                        .Split(';')
                        .FirstOrDefault() ?? string.Empty;

                    dadosDoAmbiente.InstallNumber = responseInstallNumberList;
                }
                catch (Exception ex)
                {
                    throw new ErroSLDServerException(dadosDoAmbiente.SLDLink, ex);
                }
            }

            if (string.IsNullOrWhiteSpace(dadosDoAmbiente.SystemNumber))
            {
                try
                {
                    var paramResponse = new GetSystemNumberParam { sInstallNo = dadosDoAmbiente.InstallNumber };

                    GetSystemNumberResult responseSystemNumber =
                        license.GetSystemNumber(paramResponse);

                    dadosDoAmbiente.SystemNumber = responseSystemNumber.pSysNum;
                }
                catch (Exception ex)
                {
                    throw new ErroSLDServerException(dadosDoAmbiente.SLDLink, ex);
                }
            }            
        }

        /// <summary>
        /// One file name per hour in the temp folder. The hh format is 12-hour without AM/PM, so
        /// 09:xx and 21:xx on the same day share a name.
        /// </summary>
        protected static string LogFileName()
        {
            var tempPath = Path.GetTempPath();

            var dateTime = DateTime.Now.ToString("dd_MM_yyyy_hh");

            var logFileName = Path.Combine(tempPath, $"lic_error_log_{dateTime}.exp");

            return logFileName;
        }

        protected static void RemoveLogFile(string archiveName = null)
        {
            archiveName = archiveName ?? LogFileName();

            if (!string.IsNullOrEmpty(archiveName) && File.Exists(archiveName))
                File.Delete(archiveName);
        }

        /// <summary>
        /// Deletes any existing file first, so each hour's file holds only the latest exception.
        /// </summary>
        protected static void WriteErrorLog(Exception exception)
        {
            var archiveName = LogFileName();

            if (!string.IsNullOrEmpty(archiveName))
            {
                RemoveLogFile(archiveName);

                File.WriteAllText(archiveName, exception.ToString());    
            }
        }

        private bool _isDisposed;
        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Marks the instance disposed and releases both repositories and the system data service
        /// created in Init.
        /// </summary>
        public void Dispose()
        {
            _isDisposed = true;

            _licenseRepository.Dispose();
            _systemRepository.Dispose();
            _dadosDoSistemaService.Dispose();
        }

        protected LicenseRepository _licenseRepository;
        protected SystemRepository _systemRepository;

        /// <summary>
        /// Log rows use the same database name and prefix as licenses.
        /// </summary>
        protected LicenseLogUser CreateLicenseLog()
        {
            var licenseLogUser = new LicenseLogUser(_dataBaseName);
            licenseLogUser.SetPrefix(_prefix);
            return licenseLogUser;
        }

        public List<LicenseLogUser> GetLogsLicensesUsers()
        {
            LicenseLogUser license = CreateLicenseLog();
            return license.FetchLicenseLogData(ConnectionString, _dataBaseName);
        }
    }
}
