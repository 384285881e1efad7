// Stand-in for the maker's Obberel.UI library: the add-on's Form (on the DevExpress stand-in's XtraForm) with its
// mode (FormMode / UpdateFormMode), error and question dialogs, and the exception dialog. Called members only.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obberel.UI.Helpers;

namespace Obberel.UI
{
    public class Form : XtraForm
    {
        public Form()
        {
            Font = new Font("Tahoma", 8.25F);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>The form's mode; the OK/Add/Update button's caption follows it.</summary>
        public BoFormMode FormMode { get; set; } = BoFormMode.fm_OK_MODE;

        /// <summary>Sets the mode and the caption of the form's confirm button: OK, Adicionar or Atualizar.</summary>
        public void UpdateFormMode(System.Windows.Forms.Control button, BoFormMode mode)
        {
            FormMode = mode;
            if (button == null) return;
            switch (mode)
            {
                case BoFormMode.fm_ADD_MODE: button.Text = "Adicionar"; break;
                case BoFormMode.fm_UPDATE_MODE:
                case BoFormMode.fm_UPDATE_NO_LOAD_MODE:
                case BoFormMode.fm_EDIT_MODE: button.Text = "Atualizar"; break;
                case BoFormMode.fm_FIND_MODE: button.Text = "Procurar"; break;
                default: button.Text = "OK"; break;
            }
        }

        /// <summary>Switches between OK mode and update mode (a second press after saving returns to OK).</summary>
        public void UpdateFormMode(System.Windows.Forms.Control button)
            => UpdateFormMode(button, FormMode == BoFormMode.fm_OK_MODE ? BoFormMode.fm_UPDATE_MODE : BoFormMode.fm_OK_MODE);

        /// <summary>Shows the error in the exception dialog; logException also writes it, with its stack, to the log (stderr).</summary>
        public void ShowMessageError(Exception exception, bool logException = true)
        {
            if (logException) Console.Error.WriteLine(exception);
            MessageExceptionForm.Show(exception);
        }

        public void ShowMessageErrorInStatusBar(Exception exception)
            => Application.GetInstance().SetTextOnStatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);

        /// <summary>Tells the user the operation went well (status bar, success).</summary>
        public void ShowSucessfullMessage(string message = "Operação realizada com sucesso.")
            => Application.GetInstance().SetTextOnStatusBar(message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Success);

        public void SetTextOnStatusBar(string text, BoMessageTime messageTime = BoMessageTime.bmt_Short, BoStatusBarMessageType type = BoStatusBarMessageType.smt_Error)
            => Application.GetInstance().SetTextOnStatusBar(text, messageTime, type);

        public DialogResult MessageBox(string message, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
            => XtraMessageBox.Show(message, Text, buttons, icon);

        /// <summary>Asks a yes/no question; true for yes.</summary>
        public bool ConfirmQuertion(string question)
            => XtraMessageBox.Show(question, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        /// <summary>Closes the form after the user confirms.</summary>
        public void ConfirmAndClose()
        {
            if (ConfirmQuertion("Deseja fechar o formulário?")) Close();
        }

        /// <summary>Whether the window shows in the task bar.</summary>
        public void SetShowInTaskBar(bool mostrar) => ShowInTaskbar = mostrar;

        /// <summary>True while this window is the application's active window.</summary>
        public bool IsActive => ActiveForm == this;

        /// <summary>Gives the confirm button the caption of the mode (OK, Adicionar, Atualizar, Procurar).</summary>
        public void SetTextButton(System.Windows.Forms.Control button, BoFormMode mode) => UpdateFormMode(button, mode);
    }
}

namespace Obberel.UI.Helpers
{
    /// <summary>The add-on's exception dialog: the message and, on request, the details.</summary>
    public partial class MessageExceptionForm : System.Windows.Forms.Form
    {
        public MessageExceptionForm(Exception exception)
        {
            Text = "Erro";
            Size = new Size(480, 220);
            StartPosition = FormStartPosition.CenterScreen;
            var box = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Text = exception.Message + Environment.NewLine + Environment.NewLine + exception };
            var ok = new System.Windows.Forms.Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(box);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public static void Show(Exception exception)
        {
            Console.Error.WriteLine("[Erro] " + exception.Message);
            if (Environment.GetEnvironmentVariable("MELDEVEL_UI_UNATTENDED") == "1") { Console.Error.WriteLine(exception); return; }
            using var f = new MessageExceptionForm(exception);
            f.ShowDialog();
        }
    }
}
