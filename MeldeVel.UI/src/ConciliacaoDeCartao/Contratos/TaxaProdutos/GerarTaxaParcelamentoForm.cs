/*
 * Dialog with spin editors for the first installment, the last installment and the rate. On OK, it
 * checks that the first is at least 1 and not above the last, fills TaxaParcelamentos and closes
 * with an OK result. A failed check is shown as an error, and the dialog stays open with the list
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos.TaxaProdutos;

/// <summary>
/// Generates one installment rate per installment number from the first to the last one asked, all with the
/// same rate; the caller appends TaxaParcelamentos to its list after an OK result.
/// </summary>
public class GerarTaxaParcelamentoForm : Obberel.UI.Form
{
    /// <summary>
    /// With the defaults of 1 and 12, typing only the percentage yields twelve rates.
    /// </summary>
    private readonly SpinEdit parcelaInicialEdit = new SpinEdit { Value = 1 };
    private readonly SpinEdit parcelaFinalEdit = new SpinEdit { Value = 12 };
    private readonly SpinEdit taxaEdit = new SpinEdit();

    public List<TaxaParcelamento> TaxaParcelamentos { get; } = new List<TaxaParcelamento>();

    public GerarTaxaParcelamentoForm()
    {
        Text = "Gerar Taxas de Parcelamento";
        Size = new System.Drawing.Size(320, 180);
        var campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
        campos.Controls.Add(new Label { Text = "Parcela inicial", AutoSize = true });
        campos.Controls.Add(parcelaInicialEdit);
        campos.Controls.Add(new Label { Text = "Parcela final", AutoSize = true });
        campos.Controls.Add(parcelaFinalEdit);
        campos.Controls.Add(new Label { Text = "% Taxa", AutoSize = true });
        campos.Controls.Add(taxaEdit);
        Controls.Add(campos);
        Controls.Add(this.BotoesOkCancelar(cmdOK_Click));
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            // The cast truncates the decimal spin value, so 2.7 counts as installment 2.
            var inicial = (int)parcelaInicialEdit.Value;
            var final = (int)parcelaFinalEdit.Value;
            if (inicial < 1 || final < inicial)
                throw new Exception("Informe a parcela inicial e a parcela final (a final não pode ser menor que a inicial).");

            // Cleared first so the list holds only the range from the latest successful OK.
            TaxaParcelamentos.Clear();
            // For example, first 3, last 5 and rate 2.5 give installments "3", "4" and "5", each
            // at 2.5; the installment number is stored as text.
            for (var parcela = inicial; parcela <= final; parcela++)
                TaxaParcelamentos.Add(new TaxaParcelamento { NumeroParcela = parcela.ToString(), Taxa = taxaEdit.Value });

            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }
}
