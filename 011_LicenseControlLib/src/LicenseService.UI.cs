using System;
using LicenseControl.DI;
using Obberel.UI;
using Obberel.UI.Helpers;

namespace LicenseControlLib
{
    /// <summary>
    /// The add-on's side of the licence service: its menu entry, its messages on the client's
    /// status bar and the SLD address the client knows.
    /// </summary>
    public partial class LicenseService
    {
        /// <summary>
        /// Adds "Administração de Licença" under the menu. It shows the stored licence only to a
        /// super user; errors are shown in a message form rather than thrown out of the menu event.
        /// </summary>
        public void CreateMenu(MenuItem taxOneMenu)
        {
            if (taxOneMenu == null)
                throw new Exception("O menu base da licença não pode ser nula.");

            var menu = new MenuItem(taxOneMenu, BoMenuType.mt_STRING, "Administração de Licença");
            menu.OnAfterClick += (sender, args) =>
            {
                try
                {
                    ThrowErrorIfUserNotASuperUser();
                    var licInfo = GetLicenseInfo();
                    Application.GetInstance().MessageBox(string.Format("Licença do [{0}]: {1}, expira em [{2:D}]. Usuários: {3}.",
                        licInfo.ProductName, licInfo.LicenceType.GetName(), licInfo.DateExpiration.Date, string.Join(", ", licInfo.LinkedUsers)));
                }
                catch (Exception ex)
                {
                    MessageExceptionForm.Show(ex);
                }
            };
        }

        /// <summary>
        /// The SLD server of the client's DI company: its licence server, else its SLD server, as an
        /// https address. Empty when the client has no DI company.
        /// </summary>
        public string GetSldServerPath(ApplicationSAP app)
        {
            var company = app?.Company?.GetDICompany() as SAPbobsCOM.Company;
            if (company == null)
                return string.Empty;

            var sldServerPath = string.IsNullOrWhiteSpace(company.LicenseServer) ? company.SLDServer : company.LicenseServer;
            if (string.IsNullOrWhiteSpace(sldServerPath))
                return string.Empty;

            return sldServerPath.Contains("https://") ? sldServerPath : "https://" + sldServerPath;
        }

        partial void ShowAlert(string message)
        {
            Application.GetInstance().SetTextOnStatusBar(message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Warning);
        }

        partial void ShowError(Exception exception)
        {
            Application.GetInstance().SetTextOnStatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }
}
