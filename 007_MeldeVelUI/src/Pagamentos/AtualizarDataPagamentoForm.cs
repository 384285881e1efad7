using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// Asks for the payment date to set on the selected DDA slips; the caller reads DataPagmento after an OK
    /// result.
    /// </summary>
    public class AtualizarDataPagamentoForm : Obberel.UI.Form
    {
        private readonly DateEdit dataPagamentoEdit = new DateEdit { Dock = DockStyle.Top };

        public DateTime DataPagmento { get; private set; }

        public AtualizarDataPagamentoForm()
        {
            Text = "Atualizar Data de Pagamento";
            Size = new System.Drawing.Size(300, 120);
            dataPagamentoEdit.EditValue = DateTime.Today;
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += cmdOK_Click;
            var cmdCancel = new Obberel.UI.Button { Text = "Cancelar", Width = 75 };
            cmdCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            botoes.Controls.Add(cmdCancel);
            Controls.Add(dataPagamentoEdit);
            Controls.Add(new Label { Text = "Data de Pagamento", Dock = DockStyle.Top });
            Controls.Add(botoes);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataPagamentoEdit.DateTime == DateTime.MinValue) throw new Exception("Informe a data de pagamento!");
                DataPagmento = dataPagamentoEdit.DateTime;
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
