using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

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
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += cmdOK_Click;
            var cmdCancel = new Obberel.UI.Button { Text = "Cancelar", Width = 75 };
            cmdCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            botoes.Controls.Add(cmdCancel);
            Controls.Add(templateEdit);
            Controls.Add(botoes);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Template = templateEdit.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
