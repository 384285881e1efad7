/*
 * Checks user permissions and the add-on license at connection time. CheckNewPermision passes the
 * authorization tree from Seguranca to the resolved IPermissao. CheckLicense builds a database
 * connection description, finds the SLD link and fills in the environment data. It then
 * initializes the license service and checks expiration.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.UI.Licenciamento;
using LicenseControl.DI;
using LicenseControlLib.Enums;
using DbServerType = LicenseControlLib.Enums.DbServerType;
using LicenseControlLib.Repositorio;
using LicenseControlLib;
using Obberel.DI;
using Obberel.UI;
using System.Reflection;
using SAPbouiCOM;

namespace MeldeVel.UI
{
    public class Security
    {
        public void CheckNewPermision()
        {
            var p = this.Resolve<IPermissao>();
            p.VerificaSeHaNovaPermissao(new Seguranca().ObterArvoreDeAutorizacao());
        }

        /// <summary>
        /// Init and CheckExpiration are called in that order on the same LicenseService singleton.
        /// </summary>
        internal void CheckLicense(string dbName)
        {
            LicenseService licenseService = LicenseService.Instance;
            ServicoDeExtracaoDeDados servicoDeExtracaoDeDados =  new ServicoDeExtracaoDeDados();
            // The version is read with a null-conditional operator, so AddOnVersion is null when
            // the assembly reports no version.
            string addOnVerison = Assembly.GetExecutingAssembly().GetName().Version?.ToString();
            DbConnectionString dbConnectionString = ObterStringDeConexao();
            string sldLink = licenseService.ObterSLDLinkPeloBanco(dbConnectionString);
            ApplicationSAP app = ApplicationSAP.GetInstance();
            // The SLD link stored in the company database is preferred. Only when it is null,
            // empty or whitespace is the path taken from the SAP application.
            if (string.IsNullOrWhiteSpace(sldLink))
            {
                sldLink = LicenseService.Instance.GetSldServerPath(app);
            }

            DadosDoAmbiente dataEnvironment = new DadosDoAmbiente
            {
                ProductName = Seguranca.ProdutoNome,
                AddOnVersion = addOnVerison,
                LoggedUser = Connection.Instance.ConnectionParameter.UserName,
                SLDLink = sldLink,
                InstallNumber = app.Company.InstallationId,
                SystemNumber = app.Company.SystemId
            };
            licenseService.Init(dbName, string.Empty, dataEnvironment, dbConnectionString,
                servicoDeExtracaoDeDados);
            licenseService.CheckExpiration(new LicenseParameters());
        }

        /// <summary>
        /// Maps the SAP connection parameters to a license connection. The provider is HANA when
        /// the connection is HANA and SQL Server 2016 otherwise.
        /// </summary>
        private DbConnectionString ObterStringDeConexao()
        {
            var p = Connection.Instance.ConnectionParameter;
            DbConnectionString dbConnectionString = new DbConnectionString()
            {
                DBProvider = Connection.Instance.IsHana ? DbServerType.dst_HANADB : DbServerType.dst_MSSQL2016,
                DBName = p.CompanyDb,
                ServerName = p.Server,
                UserName = p.DBUser,
                Password = p.DBPassword
            };

            return dbConnectionString;
        }
    }
}
