/*
 * Supplies the SAP Business One DI API Company that belongs to the running UI client session. The
 * EmpresaSboLogada getter caches it in _company: it first takes the company from the UI
 * application's GetDICompany, and it rebuilds it through GetConnection when it is disconnected or
 * the lookup throws. GetConnection binds a new CompanyClass to the UI session through a context
 * cookie, using the shared application first and a freshly connected one second. A counter shared
 * with the getter limits the retries. Invalidate disconnects and drops the cache so that the next
 * read reconnects.
 */
using System;
using MeldeVel.Dominio.Integridade;
using Obberel.UI;
using SAPbobsCOM;
using SAPbouiCOM;
using Company = SAPbobsCOM.Company;
using Application = SAPbouiCOM.Application;

namespace MeldeVel.UI.Sbo
{
    public class SboCompanyByApplication : ISboCompany<Company>
    {
        private Company _company;
        private const int MaximoReconexao = 3;
        private int _nrTentativaReconexao;
        public Company EmpresaSboLogada
        {
            get
            {
                try
                {
                    _nrTentativaReconexao = 0;
                    if (_company == null)
                    {
                        _company = ApplicationSAP.GetInstance().SAPApp.Company.GetDICompany() as Company;
                    }
                    if (_company != null && !_company.Connected)
                    {
                        _company = GetConnection();
                    }
                    return _company;
                }
                catch (Exception)
                {
                    // If GetConnection had already used up its rounds and thrown, the counter is
                    // above MaximoReconexao, so no second attempt runs and the previously cached
                    // _company is returned unchanged.
                    if (_nrTentativaReconexao < MaximoReconexao) _company = this.GetConnection();
                    return _company;
                }
            }
        }

        /// <summary>
        /// Gets a new DI connection
        /// </summary>
        private Company GetConnection()
        {
            int code = 1;
            // With the counter reset to 0 and MaximoReconexao at 3, up to four rounds run, each
            // trying the cached application and then a renewed one; the fourth failed round
            // throws.
            while (_nrTentativaReconexao <= MaximoReconexao && code != 0)
            {
                try
                {
                    var oCompany = new CompanyClass();
                    var cookie = oCompany.GetContextCookie();
                    var application = this.GetApplication();
                    // The new company's cookie is exchanged through the UI application for a
                    // connection context, which lets Connect join the logged-in session.
                    var connectionContext = application.Company.GetConnectionContext(cookie);
                    oCompany.SetSboLoginContext(connectionContext);
                    code = (int)oCompany.Connect();
                    if (code == 0)
                    {
                        return oCompany;
                    }
                    oCompany = new CompanyClass();
                    cookie = oCompany.GetContextCookie();
                    application = this.GetApplication(true);
                    connectionContext = application.Company.GetConnectionContext(cookie);
                    oCompany.SetSboLoginContext(connectionContext);
                    code = (int)oCompany.Connect();
                    if (code != 0)
                    {
                        // A failed second attempt becomes an exception carrying the DI error code
                        // and description, so the catch below counts it as one failed round.
                        throw new Exception($"{oCompany.GetLastErrorCode()} - {oCompany.GetLastErrorDescription()}");
                    }
                    return oCompany;
                }
                catch (Exception exc)
                {
                    _nrTentativaReconexao++;
                    if(_nrTentativaReconexao > MaximoReconexao) throw new Exception("Erro [" + exc.Message + "] ao reconectar com a company DI");
                }
            }
            return null;
        }

        private Application GetApplication(bool renew = false)
        {
            if (renew)
            {
                var appWizard = new SboGuiApiClass();
                var clientArgument =
                  "0030002C0030002C00530041005000420044005F00440061007400650076002C0050004C006F006D0056004900490056";
                // A first command-line argument, when present, replaces the built-in string passed
                // to SboGuiApiClass.Connect.
                if (Environment.GetCommandLineArgs().Length > 1)
                    clientArgument = (string)Environment.GetCommandLineArgs().GetValue(1);
                appWizard.Connect(clientArgument);
                var newApplication = appWizard.GetApplication(-1);
                return newApplication;
            }
            return ApplicationSAP.GetInstance().SAPApp;
        }

        public void Invalidate()
        {
            // A cached company that is already disconnected is kept rather than cleared, and the
            // getter then replaces it through GetConnection.
            if (_company == null) return;
            if (!_company.Connected) return;
            _company.Disconnect();
            _company = null;
        }
    }
}
