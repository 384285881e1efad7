using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MeldeVel.UI.ConciliacaoDeCartao
{
    /// <summary>
    /// Asks for the new credit date of the selected acquirer-statement movements; the caller reads DataCredito
    /// after an OK result.
    /// </summary>
    public class AlterarDataDeCreditoDeMovimentoForm : Obberel.UI.Form
    {
        private readonly DateEdit dataCreditoEdit = new DateEdit { Dock = DockStyle.Top };

        public DateTime DataCredito { get; private set; }

        public AlterarDataDeCreditoDeMovimentoForm()
        {
            Text = "Alterar Data de Crédito";
            Size = new System.Drawing.Size(300, 120);
            dataCreditoEdit.EditValue = DateTime.Today;
            var cmdOK = new Obberel.UI.Button { Text = "OK", Width = 75 };
            cmdOK.Click += cmdOK_Click;
            var cmdCancel = new Obberel.UI.Button { Text = "Cancelar", Width = 75 };
            cmdCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            botoes.Controls.Add(cmdOK);
            botoes.Controls.Add(cmdCancel);
            Controls.Add(dataCreditoEdit);
            Controls.Add(new Label { Text = "Data de Crédito", Dock = DockStyle.Top });
            Controls.Add(botoes);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataCreditoEdit.DateTime == DateTime.MinValue) throw new Exception("Informe a data de crédito!");
                DataCredito = dataCreditoEdit.DateTime;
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
