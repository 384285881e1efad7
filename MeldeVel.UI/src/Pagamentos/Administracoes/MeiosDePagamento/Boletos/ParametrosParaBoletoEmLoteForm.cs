/*
 * Collects the parameters for a slip batch in a modal dialog. The constructor filters the
 * contracts, fills the combo in the same order as _contratos and builds the layout. The OK handler
 * checks that a contract was chosen, copies every value into ParametroParaBoletoEmLote and closes
 * with OK. A validation failure is shown by ShowMessageError and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.UI.Comum;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos
{
    /// <summary>
    /// Asks for the parameters of a slip batch (contract, payment date, form item, project rules);
    /// the caller reads ParametroParaBoletoEmLote after an OK result. Contracts of the selected branch
    /// (and those of no branch) are offered; with no branch selected, all.
    /// </summary>
    public class ParametrosParaBoletoEmLoteForm : Obberel.UI.Form
    {
        /// <summary>
        /// Items are added in the same order as _contratos, so SelectedIndex indexes that list
        /// directly. DropDownList allows no free text, so -1 only means nothing was chosen.
        /// </summary>
        private readonly ComboBox contratoCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 360 };
        private readonly DateTimePicker dataDoPagamentoEdit = new DateTimePicker { Format = DateTimePickerFormat.Short };
        /// <summary>
        /// The maximum keeps the int cast in cmdOK_Click from overflowing, and the default minimum
        /// of zero keeps the value non-negative.
        /// </summary>
        private readonly NumericUpDown itemDeFormularioEdit = new NumericUpDown { Maximum = int.MaxValue };
        private readonly CheckBox chkSugerirVencimento = new CheckBox { Text = "Pagar na data de vencimento da parcela", AutoSize = true };
        private readonly CheckBox chkPagarNoContratoPadraoDaFilial = new CheckBox { Text = "Pagar no contrato padrão da filial", AutoSize = true };
        private readonly CheckBox chkRestringirProjeto = new CheckBox { Text = "Restringir projeto", AutoSize = true };
        private readonly List<ContratoBancarioDePagamento> _contratos;

        /// <summary>
        /// Created by the constructor holding only Projeto; the other values are set only by OK, so
        /// a cancelled dialog leaves them unset.
        /// </summary>
        public ParametroParaBoletoEmLote ParametroParaBoletoEmLote { get; private set; }

        public ParametrosParaBoletoEmLoteForm(List<Parcela> listaDeParcelas, string projeto, int filialSelecionada,
            DateTime? dataPagamentoSugestao, IServicoDoContrato servicoDoContrato)
        {
            // Example: three installments with totals 100, 50.5 and 20 give "(3 parcelas, total
            // 170.50)", with separators that follow the current culture.
            Text = $"Parâmetros para Boletos em Lote ({listaDeParcelas.Count} parcelas, total {listaDeParcelas.Sum(p => p.TotalDoPagamento):N2})";
            Size = new System.Drawing.Size(420, 300);
            _contratos = servicoDoContrato.ObterTodos()
                .Where(c => filialSelecionada == 0 || c.CodigoDaFilial == 0 || c.CodigoDaFilial == filialSelecionada).ToList();
            contratoCombo.Items.AddRange(_contratos.Select(c => (object)$"{c.Codigo} - {c.DescricaoComContaEBanco}").ToArray());
            // Without a suggested date, the payment date defaults to today.
            dataDoPagamentoEdit.Value = dataPagamentoSugestao ?? DateTime.Today;
            ParametroParaBoletoEmLote = new ParametroParaBoletoEmLote { Projeto = projeto };

            var painel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            painel.Controls.Add(new Label { Text = "Contrato", AutoSize = true });
            painel.Controls.Add(contratoCombo);
            painel.Controls.Add(new Label { Text = "Data do pagamento", AutoSize = true });
            painel.Controls.Add(dataDoPagamentoEdit);
            painel.Controls.Add(new Label { Text = "Item de formulário", AutoSize = true });
            painel.Controls.Add(itemDeFormularioEdit);
            painel.Controls.Add(chkSugerirVencimento);
            painel.Controls.Add(chkPagarNoContratoPadraoDaFilial);
            painel.Controls.Add(chkRestringirProjeto);
            Controls.Add(painel);
            Controls.Add(this.BotoesOkCancelar(cmdOK_Click));
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The batch reads the contract's branch rules, so a contract is required.
                if (contratoCombo.SelectedIndex < 0)
                    throw new Exception("Selecione o contrato bancário!");

                // Safe to index because the combo items and _contratos never change after the
                // constructor.
                var contrato = _contratos[contratoCombo.SelectedIndex];
                ParametroParaBoletoEmLote.Contrato = contrato;
                ParametroParaBoletoEmLote.ContratoCodigo = contrato.Codigo;
                ParametroParaBoletoEmLote.ContratoCombo = contratoCombo.Text;
                // Only the date part is stored; the picker's time of day is dropped.
                ParametroParaBoletoEmLote.DataDoPagamento = dataDoPagamentoEdit.Value.Date;
                // Whole-number value within int range, so the cast keeps it exact.
                ParametroParaBoletoEmLote.ItemDeFormulario = (int)itemDeFormularioEdit.Value;
                ParametroParaBoletoEmLote.SugerirVencimentoComoDataDePagamento = chkSugerirVencimento.Checked;
                ParametroParaBoletoEmLote.PagarNoContratoPadraoDaFilial = chkPagarNoContratoPadraoDaFilial.Checked;
                ParametroParaBoletoEmLote.RestringirProjeto = chkRestringirProjeto.Checked;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
