using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// Edits the history text template of a branch of a payment contract; the caller reads Template after an OK
    /// result.
    /// </summary>
    public class HistoricoFilialForm : Obberel.UI.Form
    {
        private readonly MemoEdit templateEdit = new MemoEdit { Dock = DockStyle.Fill };

        public string Template { get; private set; }

        public HistoricoFilialForm(string template)
        {
            Template = template;
            Text = "Histórico da Filial";
            Size = new System.Drawing.Size(450, 220);
            templateEdit.Text = template;
            Controls.Add(templateEdit);
            Controls.Add(this.BotoesOkCancelar(cmdOK_Click));
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Template = templateEdit.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
