/*
 * Dialog that collects a fine percentage, an interest percentage and an optional due date, which
 * callers read from its properties after it closes with OK. The constructor picks which inputs are
 * shown. The OK handler copies the editor values into the properties, checks both percentages, and
 * only then closes with OK. Cancel closes without setting them.
 */
using System;
using Obberel.UI;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormPercentualJuros : Obberel.UI.Form
    {
        #region public Constructors

        public FormPercentualJuros(bool mostrarVencimento, bool mostrarJurosEMultas)
        {
            InitializeComponent();

            // With the date editor hidden, the OK handler never reads it and DataDeVemcimento
            // keeps its prior value.
            dueDateStaticText.Visible = dueDate.Visible = mostrarVencimento;
            interestPercentStaticText.Visible = finePercentStaticText.Visible = finePercentEdit.Visible = interestPercentEdit.Visible = mostrarJurosEMultas;
        }

        #endregion

        #region public Properties

        public decimal PercentualMulta { get; set; }

        public decimal PercentualJuros { get; set; }

        public DateTime DataDeVemcimento { get; set; }

        #endregion

        #region private Methods

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Values are stored before the checks below, so a failing check leaves them set
                // while the dialog stays open showing the error.
                PercentualMulta = finePercentEdit.EditValue.To<decimal>();
                PercentualJuros = interestPercentEdit.EditValue.To<decimal>();
                // A hidden or empty date leaves the property at default(DateTime) unless the
                // caller set it.
                if (dueDate.Visible && dueDate.EditValue != null)
                    DataDeVemcimento = dueDate.EditValue.To<DateTime>();
                PercentualMulta.ValidaSeEhPercentualValido();
                PercentualJuros.ValidaSeEhPercentualValido();


                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }
        #endregion
    }
}
