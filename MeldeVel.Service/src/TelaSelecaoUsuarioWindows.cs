/*
 * Dialog that shows the Windows user and password for the services, pre-filled from ServiceConfig.
 * After the user confirms, it applies them through ProcessoDoServico.AlterarUsuarioDosServicos and
 * closes with OK. Errors are shown with ShowMessageError.
 */
using MeldeVel.Service.Configuration;
using System;
using System.Windows.Forms;
using Obberel.UI;
using DevExpress.XtraEditors;
using MeldeVel.Service.Servicos;

namespace MeldeVel.Service
{
    public partial class TelaSelecaoUsuarioWindows : Obberel.UI.Form
    {
        public TelaSelecaoUsuarioWindows()
        {
            InitializeComponent();
            usuarioEdit.Text = ServiceConfig.WindowsUser;
            senhaEdit.Text = ServiceConfig.WindowsPassword;
        }

        /// <summary>
        /// An empty user throws, and the exception is caught below and displayed; the password may
        /// be empty. Answering No leaves the form open. OK is set only after the change call
        /// returns without throwing.
        /// </summary>
        private void atribuirBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(usuarioEdit.Text))
                    throw new Exception("Preencha o usuário");

                if (MessageBox("Deseja atualizar o usuário Windows dos serviços?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                    return;

                var usuario = usuarioEdit.Text;
                var senha = senhaEdit.Text;

                ProcessoDoServico.AlterarUsuarioDosServicos(usuario, senha);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
    }
}
