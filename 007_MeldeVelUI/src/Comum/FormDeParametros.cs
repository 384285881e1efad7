using System;
using System.Windows.Forms;

namespace MeldeVel.UI.Comum
{
    /// <summary>
    /// A settings screen: the stored parameters in a property grid; OK saves them through the given action,
    /// Cancelar closes without saving.
    /// </summary>
    public class FormDeParametros : Obberel.UI.Form
    {
        private readonly Action _salvar;

        public FormDeParametros(string titulo, object parametros, Action salvar)
        {
            _salvar = salvar;
            Text = titulo;
            Size = new System.Drawing.Size(600, 500);
            var propriedades = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = parametros };
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += cmdOK_Click;
            var cmdCancel = new Obberel.UI.Button { Text = "Cancelar", Width = 75 };
            cmdCancel.Click += (s, e) => Close();
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            botoes.Controls.Add(cmdCancel);
            Controls.Add(propriedades);
            Controls.Add(botoes);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                _salvar();
                ShowSucessfullMessage();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
