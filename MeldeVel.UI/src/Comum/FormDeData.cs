using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MeldeVel.UI.Comum
{
    /// <summary>
    /// Asks for one date, today at first, under the given label; OK refuses an empty date, keeps it in Data and
    /// closes with an OK result.
    /// </summary>
    public abstract class FormDeData : Obberel.UI.Form
    {
        private readonly DateEdit dataEdit = new DateEdit { Dock = DockStyle.Top };
        private readonly string _rotulo;

        protected DateTime Data { get; private set; }

        protected FormDeData(string titulo, string rotulo)
        {
            _rotulo = rotulo;
            Text = titulo;
            Size = new System.Drawing.Size(300, 120);
            dataEdit.EditValue = DateTime.Today;
            Controls.Add(dataEdit);
            Controls.Add(new Label { Text = rotulo, Dock = DockStyle.Top });
            Controls.Add(this.BotoesOkCancelar(cmdOK_Click));
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataEdit.DateTime == DateTime.MinValue) throw new Exception($"Informe a {_rotulo.ToLower()}!");
                Data = dataEdit.DateTime;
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
