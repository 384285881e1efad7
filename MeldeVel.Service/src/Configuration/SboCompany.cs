/*
 * Holds one lazily created SAP Business One DI API Company connection and tears it down on
 * request. The first read of EmpresaSboLogada builds a Company from the connection settings held
 * by the application kernel. It picks HANA or SQL Server settings from the injected
 * connection-type flag, connects, and opens a transaction before caching the result. Invalidate
 * disconnects and drops the cached instance, so the next read builds a fresh one. Connection
 * progress and failures are written through a logger backed by a LiteDB event log repository.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using SAPbobsCOM;
using System;
using System.Runtime.InteropServices;
using InventApp.Client;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using MeldeVel.Dominio.Comum;
using Microsoft.Extensions.Logging;

namespace MeldeVel.Service.Configuration
{
    public class SboCompany
    : ISboCompany<Company>
    {
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        /// <summary>
        /// Cached connection; null until the first read of EmpresaSboLogada, and null again after
        /// Invalidate.
        /// </summary>
        private Company _company;
        /// <summary>
        /// Set only inside GetDiCompany, so ObterTipoDeServidorSql relies on GetDiCompany having
        /// run first.
        /// </summary>
        private ITodasAsVersaoDoBancoDeDados _todasAsVersaoDoBancoDeDados;

        public SboCompany(ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados)
        {
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
        }

        public Company EmpresaSboLogada
        {
            // Returns the cached Company, or connects and caches one; a failed connect throws
            // before assignment, leaving the field null so the next read tries again.
            get { _company = _company ?? GetDiCompany(); return _company; }
        }

        public void Invalidate()
        {
            // Nothing to release when no connection was made or it was already invalidated, so
            // repeated calls do nothing.
            if (_company == null)
                return;

            // A company that is no longer connected skips Disconnect but is still released and
            // cleared below.
            if (_company.Connected)
                _company.Disconnect();

            // Releases the COM object (the DI API stand-in hands out a plain one) after disconnecting and clears the field, so the next read
            // of EmpresaSboLogada reconnects from scratch.
            if (Marshal.IsComObject(_company)) Marshal.ReleaseComObject(_company);
            _company = null;
        }
        private Company GetDiCompany()
        {
            _todasAsVersaoDoBancoDeDados = this.Resolve<ITodasAsVersaoDoBancoDeDados>();

            var informacoesAmbiente = SrvMeldeVelKernel.Instance.Resolve<IInformacoesAmbiente>();
            var servicesConnection = informacoesAmbiente.ServicoDeConexao;

            // When the environment holds no connection, a new ServiceConnection is used instead,
            // and its values flow into the Company fields below.
            var inventAppConnection = servicesConnection.Connection ?? new InventApp.Client.ServicesConnection.ServiceConnection();


            var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();

            // A new logger factory is built on each connection attempt, with Debug as the level
            // passed to the LiteDB provider.
            var loggerFactory = LoggerFactory.Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));

            var logger = loggerFactory.CreateLogger<SboCompany>();


            var company = new Company();

            // HANA uses SAPHost as the server and a fixed server type, while SQL Server uses
            // FullServerName and derives the server type from the stored database version.
            if (_tiposDeConexaoComBancoDeDados.IsHana())
            {
                company.CompanyDB = inventAppConnection.DBName;
                company.DbPassword = inventAppConnection.DBPassword;
                company.DbUserName = inventAppConnection.DBUser;
                company.Password = inventAppConnection.SAPUserPassword;
                company.Server = inventAppConnection.SAPHost;
                company.UserName = inventAppConnection.SAPUserName;
                company.UseTrusted = false;
                company.DbServerType = BoDataServerTypes.dst_HANADB;
                company.language = BoSuppLangs.ln_Portuguese_Br;
                company.XMLAsString = true;
            }
            else
            {
                logger.LogInformation("Tentando Connectar com a Empresa [" + inventAppConnection.DBName + "]");

                company.CompanyDB = inventAppConnection.DBName;
                company.DbPassword = inventAppConnection.DBPassword;
                company.DbUserName = inventAppConnection.DBUser;
                company.Password = inventAppConnection.SAPUserPassword;
                company.Server = inventAppConnection.FullServerName;
                company.UserName = inventAppConnection.SAPUserName;
                company.UseTrusted = false;
                company.DbServerType = ObterTipoDeServidorSql();
                company.language = BoSuppLangs.ln_Portuguese_Br;
                company.XmlExportType = BoXmlExportTypes.xet_ExportImportMode;
            }


            // Connect returns zero on success; any other code becomes an exception carrying the DI
            // API's last error description, so a Company that failed to connect is never cached.
            if (company.Connect() != 0)
            {
                var message = "Não foi possível conectar a empresa : " + company.CompanyDB + " \nError : " + company.GetLastErrorDescription();
                logger.LogError(message);
                throw new Exception(message);
            }
            else
                logger.LogInformation("Conexão com a empresa [" + inventAppConnection.DBName + "] estabelecida com sucesso!");

            // The returned Company is always inside a transaction, started here only if one is not
            // already open.
            if (!company.InTransaction)
                company.StartTransaction();


            return company;
        }

        /// <summary>
        /// Maps the Codigo of the stored database version to a DI API server type; for example "14"
        /// yields dst_MSSQL2017. Any code not listed, including values above "15", falls back to
        /// dst_MSSQL2008, the same result as "10".
        /// </summary>
        private BoDataServerTypes ObterTipoDeServidorSql()
        {
            var versaoDoBancoDeDados = _todasAsVersaoDoBancoDeDados.Obter();

            switch (versaoDoBancoDeDados.Codigo)
            {
                case "15":
                    return BoDataServerTypes.dst_MSSQL2019;
                case "14":
                    return BoDataServerTypes.dst_MSSQL2017;
                case "13":
                    return BoDataServerTypes.dst_MSSQL2016;
                case "12":
                    return BoDataServerTypes.dst_MSSQL2014;
                case "11":
                    return BoDataServerTypes.dst_MSSQL2012;
                case "10":
                    return BoDataServerTypes.dst_MSSQL2008;
                default:
                    return BoDataServerTypes.dst_MSSQL2008;
            }
        }
    }
}
