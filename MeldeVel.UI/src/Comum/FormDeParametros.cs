using System;
using System.Windows.Forms;
using static MeldeVel.UI.Comum.BotoesDeDialogo;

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
            Controls.Add(propriedades);
            Controls.Add(this.BotoesOkCancelar(cmdOK_Click));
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
