using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// Asks for the reason of a cancellation (payments, DDAs); the caller reads Comments after an OK
    /// result.
    /// </summary>
    public class MotivoDeCancelamento : Obberel.UI.Form
    {
        private readonly MemoEdit motivoEdit = new MemoEdit { Dock = DockStyle.Fill };

        public string Comments { get; private set; }

        public MotivoDeCancelamento()
        {
            Text = "Motivo do Cancelamento";
            Size = new System.Drawing.Size(450, 220);
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += cmdOK_Click;
            var cmdCancel = new Obberel.UI.Button { Text = "Cancelar", Width = 75 };
            cmdCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            botoes.Controls.Add(cmdCancel);
            Controls.Add(motivoEdit);
            Controls.Add(botoes);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Comments = motivoEdit.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
