/*
 * Asks for one date in a fixed-size dialog centered on its owner and hands it back through
 * DataDeCredito. The constructor builds and places every control by hand and wires both buttons.
 * OK copies the editor's date into the property and closes with DialogResult.OK. Cancel closes
 * with DialogResult.Cancel and leaves the property as it was. A caller should read DataDeCredito
 * only after an OK result, because otherwise it still holds default(DateTime).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obberel.UI;
using Button = Obberel.UI.Button;
using Form = Obberel.UI.Form;

namespace MeldeVel.UI.CobrancaEletronica.RetornosBancario.RetornosDeCobranca
{
    /// <summary>
    /// Asks for the credit date to set on the occurrences of a return; OK hands it back in
    /// DataDeCredito.
    /// </summary>
    public class FormRetornoDataCredito : Form
    {
        private readonly StaticText lblDataDeCredito;
        private readonly EditDateTime txtDataDeCredito;
        private readonly Button cmdOk;
        private readonly Button cmdCancelar;

        public FormRetornoDataCredito()
        {
            lblDataDeCredito = new StaticText { Text = "Data de Crédito", Location = new Point(12, 15), Size = new Size(90, 14) };
            txtDataDeCredito = new EditDateTime { Name = "txtDataDeCredito", Location = new Point(108, 12), Size = new Size(120, 20) };
            // Starts on today's date, so pressing OK without editing returns today.
            txtDataDeCredito.DateTime = DateTime.Today;
            cmdOk = new Button { Name = "cmdOk", Text = "OK", Location = new Point(12, 44), Size = new Size(75, 23) };
            cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(93, 44), Size = new Size(75, 23) };
            cmdOk.Click += cmdOk_Click;
            cmdCancelar.Click += cmdCancelar_Click;
            lblDataDeCredito.LinkedTo = txtDataDeCredito;
            Controls.AddRange(new Control[] { lblDataDeCredito, txtDataDeCredito, cmdOk, cmdCancelar });
            ClientSize = new Size(244, 77);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Data de Crédito";
        }

        /// <summary>
        /// Only cmdOk_Click sets this, so after Cancel or closing the window it keeps its previous
        /// value.
        /// </summary>
        public DateTime DataDeCredito { get; private set; }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // The date is copied before the form closes, so it is already in place when the caller
            // sees the OK result.
            DataDeCredito = txtDataDeCredito.DateTime;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
