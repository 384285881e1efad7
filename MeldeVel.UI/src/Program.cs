/*
 * Starts the add-on over the SAP Business One client and wires its lifecycle. On connection, the
 * handler starts the startup object and runs pre-migration, and it may shrink the DevExpress
 * default font. It then starts the database object, runs migrations behind a waiting status and
 * checks permissions and the license. After a version update it also runs notification and
 * authorization cleanup. Menus are built when the start-menu event fires, and shutdown removes the
 * add-on menu before exiting. Item events for one form type hide or show the open WinForms
 * windows, and a combo selection in find mode on HANA activates a menu.
 */
using Ninject;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.Users;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Sbo.Autorizacao;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Integrity;
using MeldeVel.UI.Inicializacao;
using MeldeVel.UI.Inicializacao.Menus;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obberel.DI.B1.Helpers;
using SAPbobsCOM;
using SAPbouiCOM;
using ApplicationSAP = Obberel.UI.ApplicationSAP;
using BoEventTypes = SAPbouiCOM.BoEventTypes;
using BoFormMode = SAPbouiCOM.BoFormMode;
using BoMessageTime = SAPbouiCOM.BoMessageTime;
using ItemEvent = SAPbouiCOM.ItemEvent;

namespace MeldeVel.UI
{
    internal static class Program
    {
        /// <summary>
        /// Creates the add-on application over the SAP client, subscribes the start, menu, item-event and shutdown
        /// handlers and runs the message loop.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var app = new ApplicationSAP();
            app.OnStartConnection += app_OnStartConnection;
            app.OnStartCreateMenu += app_OnStartCreateMenu;
            app.OnShutDown += app_OnShutDown;
            app.SAPApp.ItemEvent += SAPApp_ItemEvent;
            app.Run();
        }

        /// <summary>
        /// Removes the add-on menu and ends the WinForms loop. A failure in the removal is
        /// swallowed so Exit still runs, and anything thrown after that goes to the status bar.
        /// </summary>
        private static void app_OnShutDown(object sender, ApplicationEventArgs e)
        {
            try
            {
                try {
                    ApplicationSAP.GetInstance().SAPApp.Menus.RemoveEx(CriadorDeMenus.MenuId);
                }
                catch{
                }
                System.Windows.Forms.Application.Exit();
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().SAPApp
                    .SetStatusBarMessage(
                        exception.Message,
                        BoMessageTime.bmt_Short, true);
            }
        }

        /// <summary>
        /// The steps are grouped so that a failure in startup, in migration or in the update block
        /// is shown, and the later steps still run. The permission and license checks have no catch
        /// of their own in this method.
        /// </summary>
        private static void app_OnStartConnection(object sender, ApplicationEventArgs e)
        {
            var p = Obberel.UI.Application.GetInstance().GetParam();
            DbMeldeVel dbMeldeVel = new DbMeldeVel();
            var bankPlusStartup = new MeldeVelStartup();
            try
            {
                // In hosted environments the connection's CompanyDb is passed as the add-on
                // database; otherwise the name held by dbMeldeVel is used. A throw here skips
                // PreMigracao and the font change, but not the steps after the catch.
                bankPlusStartup.Start(GetCompanyDb(), Connection.Instance.ConnectionParameter.IsHostedEnvironment ? Connection.Instance.ConnectionParameter.CompanyDb : dbMeldeVel.DataBaseName, Convert.ToInt32(1m), p.UserName, string.Empty);
                bankPlusStartup.PreMigracao();
                if (Connection.Instance.IsHana && bankPlusStartup.EhSap10OuSuperior())
                {
                    int tamanhoFonte = bankPlusStartup.ObterTamanhoFonte(p.UserName);
                    // Only sizes 1 to 9 are scaled by 5.55/10: a size of 8 gives 8 × 5.55 / 10 =
                    // 4.44 points in Tahoma. Zero, negative values and 10 or more keep the default
                    // font.
                    if (tamanhoFonte > 0 && tamanhoFonte < 10)
                    {
                        float novoTamanho = (float)tamanhoFonte * 5.55F / 10.0F;
                        WindowsFormsSettings.DefaultFont = new System.Drawing.Font(new System.Drawing.FontFamily("Tahoma"), novoTamanho);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }

            dbMeldeVel.Start(p);
            // Migracao runs under the waiting status text, and its errors are caught inside the
            // action, so the security checks below still run.
            WaitingStatusHelper.WaintigFor(() =>
            {
                try
                {
                    bankPlusStartup.Migracao();
                }
                catch (Exception exception)
                {
                    ShowMessageError(exception);
                }
            }
                , "[BankPlus] Realizando atualizações de banco de dados ...");
            // Neither check is wrapped in a try here, so an exception from either leaves this
            // handler and skips the update block.
            var security = new Security();
            security.CheckNewPermision();

            security.CheckLicense(dbMeldeVel.DataBaseName);

            try
            {
                // The notification update and the authorization cleanup run only when dbMeldeVel
                // reports a version update.
                if (dbMeldeVel.UpdateVersion)
                {
                    var update = new TransNotificationUpdate();
                    update.Update(GetCompanyDb());

                    // sender only serves as the receiver of the extension method; the instance
                    // comes from the shared kernel.
                    var autonetExclusao = sender.Resolve<IAutorizacaoExclusao>();
                    autonetExclusao.ExcluirAutorizacaoSeNecessario();
                }
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Lets Hide and Show be passed to Control.Invoke, which runs them on the thread that owns
        /// each form.
        /// </summary>
        private delegate void CloseDelegate();

        /// <summary>
        /// Reacts only in the before-action phase. bubbleEvent is true unless an exception occurs;
        /// in that case it is false, so SAP does not go on with the event, and the error is shown.
        /// </summary>
        private static void SAPApp_ItemEvent(string formUid, ref ItemEvent pVal, out bool bubbleEvent)
        {
            try
            {
                if (pVal.BeforeAction)
                {
                    string resultadoTelasSelecaoSiscoserv = "821";
                    // Event types are matched by their enum name as text. When a form of this type
                    // loads, every open WinForms form is hidden.
                    if (pVal.FormTypeEx.Equals(resultadoTelasSelecaoSiscoserv) &&
                        pVal.EventType.ToString().Equals("et_FORM_LOAD"))
                    {
                        foreach (System.Windows.Forms.Form openForm in System.Windows.Forms.Application.OpenForms)
                        {
                            openForm.Invoke(new CloseDelegate(openForm.Hide));
                        }
                    }
                    else if (pVal.FormTypeEx.Equals(resultadoTelasSelecaoSiscoserv) &&
                             pVal.EventType.ToString().Equals("et_FORM_CLOSE"))
                    {
                        // When that form type closes, forms that are Obberel.UI.Form are shown
                        // again and every other open form stays hidden.
                        foreach (System.Windows.Forms.Form openForm in System.Windows.Forms.Application.OpenForms)
                        {
                            openForm.Invoke(openForm is not Obberel.UI.Form ? new CloseDelegate(openForm.Hide) : new CloseDelegate(openForm.Show));
                        }
                    }

                    string itemUidCboModoDeConsulta = "234000007";
                    // The form mode is compared as a decimal against fm_FIND_MODE. All four
                    // conditions must hold, and the menu is activated only when it is enabled.
                    if (pVal.EventType == BoEventTypes.et_COMBO_SELECT
                        && pVal.ItemUID == itemUidCboModoDeConsulta
                        && pVal.FormMode == Convert.ToDecimal(BoFormMode.fm_FIND_MODE)
                        && Connection.Instance.IsHana)
                    {
                        string paiMenuExpressoes = "1304";
                        if(ApplicationSAP.GetInstance().GetMenu(paiMenuExpressoes).Enabled)                    
                            ApplicationSAP.GetInstance().SAPApp.ActivateMenuItem(paiMenuExpressoes);
                    }
                }
                bubbleEvent = true;
            }
            catch (Exception exception)
            {
                bubbleEvent = false;
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Builds the add-on menus and the form system handler only while the main form is not
        /// disposed; otherwise nothing is created.
        /// </summary>
        private static void app_OnStartCreateMenu(object sender, ApplicationEventArgs e)
        {
            var application = Obberel.UI.Application.GetInstance();
            if (!application.MainForm().IsDisposed)
            {
                var menu = sender.Resolve<ICriadorDeMenus>();
                menu.CreateMenus();
                menu.AddFormSystemHandler();
            }
        }

        /// <summary>
        /// Looks up the user record by the current user name and company database, both of which
        /// are null when no company is attached.
        /// </summary>
        internal static User GetCurrentUser()
        {
            return B1Helper.GetUser(GetCurrentUserName(), GetCompanyDb());
        }

        internal static string GetCompanyDb()
        {
            return Obberel.UI.Application.GetInstance().Company?.DatabaseName;
        }

        internal static string GetCurrentUserName()
        {
            return Obberel.UI.Application.GetInstance().Company?.UserName;
        }

        private static void ShowMessageError(Exception exception)
        {
            MessageExceptionForm.Show(exception);
        }

        internal static void SetTextStatus(Exception exception)
        {
            Obberel.UI.Application.GetInstance().SetTextOnStatusBar(exception.Message);
        }
    }
}
