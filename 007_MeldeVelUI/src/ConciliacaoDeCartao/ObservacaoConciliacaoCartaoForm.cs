using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MeldeVel.UI.ConciliacaoDeCartao
{
    /// <summary>
    /// Asks for the note that the card reconciliation screens write on the selected movements; the caller reads
    /// Observacao after an OK result.
    /// </summary>
    public class ObservacaoConciliacaoCartaoForm : Obberel.UI.Form
    {
        private readonly MemoEdit observacaoEdit = new MemoEdit { Dock = DockStyle.Fill };

        public string Observacao { get; private set; }

        public ObservacaoConciliacaoCartaoForm()
        {
            Text = "Observação";
            Size = new System.Drawing.Size(450, 220);
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += cmdOK_Click;
            var cmdCancel = new Obberel.UI.Button { Text = "Cancelar", Width = 75 };
            cmdCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            botoes.Controls.Add(cmdCancel);
            Controls.Add(observacaoEdit);
            Controls.Add(botoes);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Observacao = observacaoEdit.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
