/*
 * Drives the bank-contract form's conditional controls: boleto interest and due-date options, the
 * remittance account, three advanced-discount rows and five cost-center dimensions, plus exporting
 * the stored custom layout to files. Handlers read a combo or check box, cast the selected value
 * to an enum and set `Visible` on groups of controls through chained assignment. Every handler
 * wraps its work in try/catch and routes any exception to `ShowMessageError`, so a missing
 * selection shows a message instead of crashing the form. State is shared through
 * `_contratoBancario`, which holds the saved layout, company and profit centers, and
 * `_servicoDeSboCentroDeCusto`, which supplies dimensions and cost centers.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using log4net;
using Obberel.UI;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : Obberel.UI.Form
    {
        /// <summary>
        /// Shows the due-date combo only when interest is enabled and an origin is defined. A
        /// missing selection falls back to 0 through `?? 0` instead of throwing, unlike the
        /// SelectedValueChanged handlers below, which read `Selected.Value` directly.
        /// </summary>
        private void ShowDueDateInterest()
        {
            var tipoOrigemJurosESeguridade = (OrigemDeJurosEMultasEnum)Convert.ToInt32(interestBoeModeCombBox.Selected?.Value ?? 0);
            dueDateInterestBoeModeCombBox.Visible = dueDateInterestBoeModeCombBox.Visible = interestBoeEnableCheck.Checked && !tipoOrigemJurosESeguridade.EhNaoDefinido();
        }

        /// <summary>
        /// Both the fine and the default-interest field-name pairs use the same rule: they are
        /// visible only while interest is enabled and the origin is taken by field name.
        /// </summary>
        private void ShowInterestFields()
        {
            var tipoOrigemDeJurosESeguridade = (OrigemDeJurosEMultasEnum)Convert.ToInt32(interestBoeModeCombBox.Selected?.Value ?? 0);
            interestFineBoeFieldStatic.Visible = interestFineBoeFieldEditText.Visible = interestBoeEnableCheck.Checked && tipoOrigemDeJurosESeguridade.EhPeloNomeDoCampo();
            defaultInterestBoeFieldStatic.Visible = defaultInterestBoeFieldEditText.Visible = interestBoeEnableCheck.Checked && tipoOrigemDeJurosESeguridade.EhPeloNomeDoCampo();
        }

        /// <summary>
        /// The installment field label, its text box and the use-due-date-if-null check are visible
        /// only while interest is enabled and the due-date origin is the installment's user field;
        /// an empty combo falls back to 0.
        /// </summary>
        private void ShowInstallmentField()
        {
            var tipoOrigemDoVencimentoDoBoleto = (OrigemDeVencimentoDoBoletoEnum)Convert.ToInt32(dueDateInterestBoeModeCombBox.Selected?.Value ?? 0);
            installmentBoeFieldStatic.Visible = installmentBoeFieldEditText.Visible = useDueDateIfUserIsNullCheck.Visible = interestBoeEnableCheck.Checked && tipoOrigemDoVencimentoDoBoleto.EhCampoDeUsuarioDaParcela();
        }

        /// <summary>
        /// Unlike the Show* helpers, this handler ignores `interestBoeEnableCheck` when it sets the
        /// field-name and installment controls. Only the final call to `ShowDueDateInterest` takes
        /// that check into account.
        /// </summary>
        private void interestBoeModeCombBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // `Selected` is read without a null check, so an empty combo throws and the catch
                // block reports it.
                var tipoOrigemJurosESeguridade = (OrigemDeJurosEMultasEnum)interestBoeModeCombBox.Selected.Value.To<int>();
                interestFineBoeFieldStatic.Visible = interestFineBoeFieldEditText.Visible = tipoOrigemJurosESeguridade.EhPeloNomeDoCampo();
                defaultInterestBoeFieldStatic.Visible = defaultInterestBoeFieldEditText.Visible = tipoOrigemJurosESeguridade.EhPeloNomeDoCampo();
                // Here the installment widgets appear for any defined origin. That is broader than
                // `ShowInstallmentField`, which also requires the due-date origin to be the
                // installment user field, so whichever code runs last decides their visibility.
                installmentBoeFieldEditText.Visible = useDueDateIfUserIsNullCheck.Visible = installmentBoeFieldStatic.Visible = !tipoOrigemJurosESeguridade.EhNaoDefinido();
                // Runs after the field visibilities so the due-date combo reflects the origin just
                // selected together with the enable check.
                ShowDueDateInterest();
            }
            catch (Exception exc)
            {
                base.ShowMessageError(exc);
            }
        }

        /// <summary>
        /// Sets the installment widgets from the due-date origin alone, then recomputes the
        /// due-date combo visibility from the interest origin and the enable check.
        /// </summary>
        private void dueDateInterestBoeModeCombBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var tipoOrigemDoVencimentoDoBoleto = (OrigemDeVencimentoDoBoletoEnum)dueDateInterestBoeModeCombBox.Selected.Value.To<int>();
                installmentBoeFieldEditText.Visible = useDueDateIfUserIsNullCheck.Visible = installmentBoeFieldStatic.Visible = tipoOrigemDoVencimentoDoBoleto.EhCampoDeUsuarioDaParcela();
                ShowDueDateInterest();
            }
            catch (Exception exc)
            {
                base.ShowMessageError(exc);
            }
        }

        /// <summary>
        /// The account and branch labels and edits for remittance all follow the check box, so
        /// unchecking it hides all four together.
        /// </summary>
        private void remittanceAccountCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                remittanceAccountLabel.Visible = remittanceAccountEdit.Visible = remittanceBranchLabel.Visible = remittanceBranchEdit.Visible = remittanceAccountCheckBox.Checked;
            }
            catch (Exception ex)
            {
                base.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Writes the stored front layout to the chosen file and the back layout, if present, to a
        /// sibling file, then reports every path written. If both layouts are null or empty,
        /// nothing is written and the message shows an empty path inside the brackets.
        /// </summary>
        private void ExportPersonLayoutButtonClick(object sender, EventArgs e)
        {
            try
            {
                string path="";

                // Checked before the dialog opens, so the user is not asked for a file name when
                // there is nothing to export.
                if(_contratoBancario.ContratoLayout == null)
                    throw new Exception("Não há layout personalizado salvo no banco de dados para o contrato atual!");

                var formSaveFile = new SaveFileDialog();
                // Cancelling the dialog returns silently, with no message.
                if (formSaveFile.ShowDialog() != DialogResult.OK)
                    return;
                
                if(_contratoBancario.ContratoLayout.Layout != null && _contratoBancario.ContratoLayout.Layout.Length > 0)
                {
                    // The stream contents are written as UTF-8 text; `File.WriteAllText` replaces
                    // any existing file at that path.
                    File.WriteAllText(formSaveFile.FileName, new StreamReader(_contratoBancario.ContratoLayout.LayoutStream).ReadToEnd(), Encoding.UTF8);
                    path = formSaveFile.FileName;
                }

                if (_contratoBancario.ContratoLayout.LayoutVerso != null && _contratoBancario.ContratoLayout.LayoutVerso.Length > 0)
                {
                    // The back-side file name is built by inserting "_Verso" before the extension, so
                    // "layout.txt" becomes "layout_Verso.txt" next to the front file.
                    var pathVerso = formSaveFile.FileName == null ? null : Path.Combine(Path.GetDirectoryName(formSaveFile.FileName) ?? "", Path.GetFileNameWithoutExtension(formSaveFile.FileName) + "_Verso" + Path.GetExtension(formSaveFile.FileName));
                    if(pathVerso == null) return;
                    File.WriteAllText(pathVerso, new StreamReader(_contratoBancario.ContratoLayout.LayoutVersoStream).ReadToEnd(), Encoding.UTF8);
                    // Paths are joined with a comma: saving both sides as layout.txt gives
                    // "layout.txt,layout_Verso.txt", and a back-only export gives just
                    // "layout_Verso.txt".
                    path = string.IsNullOrEmpty(path) ? pathVerso : path + "," + pathVerso;
                }

                base.ShowSucessfullMessage($"Layout(s) salvo(s) em [{path}]");
            }
            catch (Exception exc)
            {
                base.ShowMessageError(exc);
            }
        }

        /// <summary>
        /// Toggles the three advanced-discount rows, hides every value input, then lets each row's
        /// FormatCamp method show again whatever its current type needs. The reset must come before
        /// the FormatCamp calls, or inputs from a previous type could stay visible.
        /// </summary>
        private void advancementDiscountCheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not an `Obberel.UI.CheckBox`, `checkBox` is null and the next
                // line throws into the catch block.
                var checkBox = sender as Obberel.UI.CheckBox;
                // The per-day-of-advance discount check follows the master check along with the
                // day, percentage-label and combo controls of all three rows.
                lblFromDay1.Visible = advFromDay1txt.Visible = lblBeforePercentage1.Visible = advancementDiscountCombo1.Visible = lblFromDay2.Visible = advFromDay2txt.Visible = lblBeforePercentage2.Visible = advancementDiscountCombo2.Visible = lblFromDay3.Visible = advFromDay3txt.Visible = lblBeforePercentage3.Visible = advancementDiscountCombo3.Visible = chkDescontoPorDiaDeAntecipacao.Visible = checkBox.Checked;

                advDiscountPrcnt1txt.Visible = advDiscountPrcnt2txt.Visible = advDiscountPrcnt3txt.Visible = advInstamentUser1Text.Visible = advInstamentUser2Text.Visible = advInstamentUser3Text.Visible = false;

                lblAdvInstamentUser1.Visible = lblAdvInstamentUser2.Visible = lblAdvInstamentUser3.Visible = lblPercentage1.Visible = lblPercentage2.Visible = lblPercentage3.Visible = false;

                // An empty combo throws here, which stops rows 2 and 3 from being formatted,
                // because all three rows share one try block.
                var tipoDeDescontoAvancado1 = (TipoDeDescontoAvancadoEnum)advancementDiscountCombo1.Selected.Value.To<int>();
                FormatCamp1(tipoDeDescontoAvancado1);

                var tipoDeDescontoAvancado2 = (TipoDeDescontoAvancadoEnum)advancementDiscountCombo2.Selected.Value.To<int>();
                FormatCamp2(tipoDeDescontoAvancado2);

                var tipoDeDescontoAvancado3 = (TipoDeDescontoAvancadoEnum)advancementDiscountCombo3.Selected.Value.To<int>();
                FormatCamp3(tipoDeDescontoAvancado3);
            }
            catch (Exception exc)
            {
                base.ShowMessageError(exc);
            }
        }

        /// <summary>
        /// Requires a company code first. A code of 0 throws before any visibility changes, so the
        /// controls keep their previous state while the check box shows its new one.
        /// </summary>
        private void EnableCenterCostCheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var codEmpresa = txtCompany.EditValue.To<int>();

                if (codEmpresa == 0)
                    throw new Exception("Por favor informe uma empresa.");
                                
                // The five dimension pairs and the four journal-entry options follow the check.
                // When it is checked, `PreencherCentroDeCusto` then narrows the dimension pairs to
                // active dimensions only.
                lblOcrCode.Visible = cboOcrCode.Visible = lblOcrCode2.Visible = cboOcrCode2.Visible = lblOcrCode3.Visible 
                    = cboOcrCode3.Visible = lblOcrCode4.Visible = cboOcrCode4.Visible = lblOcrCode5.Visible = cboOcrCode5.Visible =
                    AllowChangeOnDocumentCheck.Visible = chkCenterCostForJournalEntries.Visible = chkJournalEntryExpenses.Visible = chkJournalEntryRevenues.Visible = EnableCenterCostCheck.Checked;

                if (EnableCenterCostCheck.Checked)
                    PreencherCentroDeCusto();
            }
            catch (Exception exc)
            {
                base.ShowMessageError(exc);
            }
        }

        /// <summary>
        /// Reads dimensions and cost centers for `_contratoBancario.EmpresaLocal`, not for the code
        /// typed in `txtCompany` that the caller validated. Each of the five slots is matched by
        /// the service's `DimensaoId1`..`DimensaoId5`, labelled with the dimension's description,
        /// filled with its cost centers, and set to the contract's saved profit center for that
        /// slot.
        /// </summary>
        private void PreencherCentroDeCusto()
        {
            var lstDimensoes = _servicoDeSboCentroDeCusto.ObterTodasDimensaoPor(_contratoBancario.EmpresaLocal);
            var dim1 = lstDimensoes.FirstOrDefault(c => c.Codigo == _servicoDeSboCentroDeCusto.DimensaoId1);
            var dim2 = lstDimensoes.FirstOrDefault(c => c.Codigo == _servicoDeSboCentroDeCusto.DimensaoId2);
            var dim3 = lstDimensoes.FirstOrDefault(c => c.Codigo == _servicoDeSboCentroDeCusto.DimensaoId3);
            var dim4 = lstDimensoes.FirstOrDefault(c => c.Codigo == _servicoDeSboCentroDeCusto.DimensaoId4);
            var dim5 = lstDimensoes.FirstOrDefault(c => c.Codigo == _servicoDeSboCentroDeCusto.DimensaoId5);

            lblOcrCode.Text = dim1?.Descricao;
            lblOcrCode2.Text = dim2?.Descricao;
            lblOcrCode3.Text = dim3?.Descricao;
            lblOcrCode4.Text = dim4?.Descricao;
            lblOcrCode5.Text = dim5?.Descricao;

            // A dimension that is not found, or is inactive, leaves its label and combo hidden. A
            // missing dimension also gives its label null text.
            lblOcrCode.Visible = cboOcrCode.Visible = dim1?.EhAtivo ?? false;
            lblOcrCode2.Visible = cboOcrCode2.Visible = dim2?.EhAtivo ?? false;
            lblOcrCode3.Visible = cboOcrCode3.Visible = dim3?.EhAtivo ?? false;
            lblOcrCode4.Visible = cboOcrCode4.Visible = dim4?.EhAtivo ?? false;
            lblOcrCode5.Visible = cboOcrCode5.Visible = dim5?.EhAtivo ?? false;

            // Cleared before filling so that toggling the check again does not append duplicate
            // entries.
            cboOcrCode.ValidValues.Clear();
            var dict = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId1, _contratoBancario.EmpresaLocal);
            // The blank-key entry comes first, so an unset profit center has a value to map to.
            cboOcrCode.ValidValues.Add("", "Não informado");
            foreach (var item in dict)
            {
                cboOcrCode.ValidValues.Add(item.Key, item.Value);
            }
            // Selection happens only for a non-empty saved value; an empty one leaves the combo's
            // selection as it is.
            if(!_contratoBancario.CentroDeLucro.IsEmpty())
                cboOcrCode.Select(_contratoBancario.CentroDeLucro);

            // Dimensions 2 to 5 repeat the same clear, blank entry, fill and select sequence, each
            // with its own dimension id and `CentroDeLucro` field.
            cboOcrCode2.ValidValues.Clear();
            var dict2 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId2, _contratoBancario.EmpresaLocal);
            cboOcrCode2.ValidValues.Add("", "Não informado");
            foreach (var item in dict2)
            {
                cboOcrCode2.ValidValues.Add(item.Key, item.Value);
            }
            if (!_contratoBancario.CentroDeLucro2.IsEmpty())
                cboOcrCode2.Select(_contratoBancario.CentroDeLucro2);

            cboOcrCode3.ValidValues.Clear();
            var dict3 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId3, _contratoBancario.EmpresaLocal);
            cboOcrCode3.ValidValues.Add("", "Não informado");
            foreach (var item in dict3)
            {
                cboOcrCode3.ValidValues.Add(item.Key, item.Value);
            }
            if (!_contratoBancario.CentroDeLucro3.IsEmpty())
                cboOcrCode3.Select(_contratoBancario.CentroDeLucro3);

            cboOcrCode4.ValidValues.Clear();
            var dict4 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId4, _contratoBancario.EmpresaLocal);
            cboOcrCode4.ValidValues.Add("", "Não informado");
            foreach (var item in dict4)
            {
                cboOcrCode4.ValidValues.Add(item.Key, item.Value);
            }
            if (!_contratoBancario.CentroDeLucro4.IsEmpty())
                cboOcrCode4.Select(_contratoBancario.CentroDeLucro4);

            cboOcrCode5.ValidValues.Clear();
            var dict5 = _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(_servicoDeSboCentroDeCusto.DimensaoId5, _contratoBancario.EmpresaLocal);
            cboOcrCode5.ValidValues.Add("", "Não informado");
            foreach (var item in dict5)
            {
                cboOcrCode5.ValidValues.Add(item.Key, item.Value);
            }
            if (!_contratoBancario.CentroDeLucro5.IsEmpty())
                cboOcrCode5.Select(_contratoBancario.CentroDeLucro5);

        }

        /// <summary>
        /// Reformats row 1 whenever its discount type changes; an empty selection throws and is
        /// reported.
        /// </summary>
        private void advancementDiscountCombo1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var tipoDeDescontoAvancado = (TipoDeDescontoAvancadoEnum)advancementDiscountCombo1.Selected.Value.To<int>();
                FormatCamp1(tipoDeDescontoAvancado);
            }
            catch (Exception exc)
            {
                base.ShowMessageError(exc);
            }
        }

        /// <summary>
        /// Same as row 1, applied to row 2.
        /// </summary>
        private void advancementDiscountCombo2_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var tipoDeDescontoAvancado = (TipoDeDescontoAvancadoEnum)advancementDiscountCombo2.Selected.Value.To<int>();
                FormatCamp2(tipoDeDescontoAvancado);
            }
            catch (Exception exc)
            {
                base.ShowMessageError(exc);
            }
        }
        
        /// <summary>
        /// Same as row 1, applied to row 3.
        /// </summary>
        private void advancementDiscountCombo3_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var tipoDeDescontoAvancado = (TipoDeDescontoAvancadoEnum)advancementDiscountCombo3.Selected.Value.To<int>();
                FormatCamp3(tipoDeDescontoAvancado);
            }
            catch (Exception exc)
            {
                base.ShowMessageError(exc);
            }
        }

        /// <summary>
        /// Maps row 1's discount type to a layout: Booleano shows the fixed percentage, Inteiro and
        /// BtnUsuario show the installment user field, NaoDefinido and BtnValor hide both inputs,
        /// and any other value goes to `DefaultNonePercentual1`. Unlike rows 2 and 3, BtnValor here
        /// hides the inputs instead of showing the user field.
        /// </summary>
        private void FormatCamp1(TipoDeDescontoAvancadoEnum selected)
        {
            switch (selected)
            {
                case TipoDeDescontoAvancadoEnum.Booleano:
                    PercentualFixedVisible1();
                    break;

                case TipoDeDescontoAvancadoEnum.Inteiro:
                case TipoDeDescontoAvancadoEnum.BtnUsuario:
                    PortionUserVisible1();
                    break;

                case TipoDeDescontoAvancadoEnum.NaoDefinido:
                case TipoDeDescontoAvancadoEnum.BtnValor:
                    NaoDefinido1();
                    break;

                default:
                    DefaultNonePercentual1();
                    break;
            }
        }

        /// <summary>
        /// Hides both the percentage and the installment-user pairs of row 1; in the code shown,
        /// `DefaultNonePercentual1` has the same effect.
        /// </summary>
        private void NaoDefinido1()
        {
            lblPercentage1.Visible = lblAdvInstamentUser1.Visible = false;
            advDiscountPrcnt1txt.Visible = advInstamentUser1Text.Visible = false;
        }

        /// <summary>
        /// Row 2 differs from row 1 in that BtnValor also shows the installment user field.
        /// </summary>
        private void FormatCamp2(TipoDeDescontoAvancadoEnum selected)
        {
            switch (selected)
            {
                case TipoDeDescontoAvancadoEnum.Booleano:
                    PercentualFixedVisible2();
                    break;

                case TipoDeDescontoAvancadoEnum.Inteiro:
                case TipoDeDescontoAvancadoEnum.BtnValor:
                case TipoDeDescontoAvancadoEnum.BtnUsuario:
                    PortionUserVisible2();
                    break;

                case TipoDeDescontoAvancadoEnum.NaoDefinido:
                    NaoDefinido2();
                    break;

                default:
                    DefaultNonePercentual2();
                    break;
            }
        }

        /// <summary>
        /// Hides both value pairs of row 2.
        /// </summary>
        private void NaoDefinido2()
        {
            lblPercentage2.Visible = lblAdvInstamentUser2.Visible = false;
            advDiscountPrcnt2txt.Visible = advInstamentUser2Text.Visible = false;
        }

        /// <summary>
        /// Row 3 uses the same mapping as row 2.
        /// </summary>
        private void FormatCamp3(TipoDeDescontoAvancadoEnum selected)
        {
            switch (selected)
            {
                case TipoDeDescontoAvancadoEnum.Booleano:
                    PercentualFixedVisible3();
                    break;

                case TipoDeDescontoAvancadoEnum.Inteiro:
                case TipoDeDescontoAvancadoEnum.BtnValor:
                case TipoDeDescontoAvancadoEnum.BtnUsuario:
                    PortionUserVisible3();
                    break;

                case TipoDeDescontoAvancadoEnum.NaoDefinido:
                    NaoDefinido3();
                    break;

                default:
                    DefaultNonePercentual3();
                    break;
            }
        }
        /// <summary>
        /// Hides both value pairs of row 3.
        /// </summary>
        private void NaoDefinido3()
        {
            lblPercentage3.Visible = lblAdvInstamentUser3.Visible = false;
            advDiscountPrcnt3txt.Visible = advInstamentUser3Text.Visible = false;
        }
                
        /// <summary>
        /// The user field shows only while the master discount check is on, so a call from
        /// `advancementDiscountCheck_CheckedChanged` with the check off keeps it hidden. Focus then
        /// moves to the user text box.
        /// </summary>
        private void PortionUserVisible1()
        {
            lblAdvInstamentUser1.Visible = advInstamentUser1Text.Visible = advancementDiscountCheck.Checked;
            lblPercentage1.Visible = advDiscountPrcnt1txt.Visible = false;
            advInstamentUser1Text.Focus();
        }
        /// <summary>
        /// Hides both value pairs of row 1, the same as `NaoDefinido1`.
        /// </summary>
        private void DefaultNonePercentual1()
        {
            lblAdvInstamentUser1.Visible = advInstamentUser1Text.Visible = false;
            lblPercentage1.Visible = advDiscountPrcnt1txt.Visible = false;
        }
    }
}
