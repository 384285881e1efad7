/*
 * Click handlers of the payment administration form. Listing runs a tab's filter under a wait
 * cursor. Clearing resets a tab's filter editors and unbinds its result grids. Closing defers to
 * button7_Click, and each contract arrow passes its tab's selected contract to AbrirContrato.
 * Every handler catches its own exceptions and shows them, so a failure leaves the form open and
 * usable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm
    {
        // The buttons the tabs' designers subscribe: list, clear, close, the contract arrows and the forecast
        // panel's cancel, each doing for its tab what the other tabs' buttons do for theirs.

        private void buttonFiltroDDA_Click(object sender, EventArgs e)
        {
            try
            {
                // The cursor is set inside try so the finally block restores it even when the
                // search throws.
                Cursor.Current = Cursors.WaitCursor;
                AplicarFiltroParaBuscaDeDda();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void listarPrevisaoButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                AplicarFiltroDePagamento();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void limparButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Every filter of the installments tab goes back to empty, and the note and
                // document number lists are emptied along with their editors.
                dataLancamentoInicialEdit.EditValue = null;
                dataLancamentoAteEdit.EditValue = null;
                dataVencimentoInicialEdit.EditValue = null;
                dataVencimentoAteEdit.EditValue = null;
                codigoParceiroDeNegocioEdit.EditValue = null;
                nomeDoParceiroDeNegocioEdit.EditValue = null;
                numeroNotaEdit.EditValue = null;
                _numeroDoDocumentoEditTextButton.EditValue = null;
                _numerosNotas.Clear();
                _numerosDocumentos.Clear();
                projetoEdit.EditValue = null;
                projetoNomeEdit.EditValue = null;
                txtNumRefFornecedor.EditValue = null;
                // The branch combo returns to the code for all branches, and the partner group
                // combo to -1, the same value the forecast tab's clear uses.
                filialCombo.AtribuirElementoPorCodigo(_codigoParaTodasAsFiliais);
                cboGrupoParceiro.AtribuirElementoPorCodigo(-1);
                cbFormPagamento.EditValue = null;
                // The result grid is unbound too, so no rows from the old filter stay on screen.
                gridDeParcelas.DataSource = null;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void limparCamposPrevisaoButton_Click(object sender, EventArgs e)
        {
            try
            {
                dataDaPrevisaDeEdit.EditValue = null;
                dataPrevisaoAteEdit.EditValue = null;
                codigoParceiroDeNegocioPrevisaoEdit.EditValue = null;
                nomeParceiroDeNegocioPrevisaoEdit.EditValue = null;
                codigoDoContratoPrevisaoEdit.EditValue = null;
                nomeDoContratoPrevisaoEdit.EditValue = null;
                // The selected forecast contract is replaced by a new empty contract rather than
                // set to null.
                _contratoSelecionadoPrevisao = new ContratoBancarioDePagamento();
                previsoesPagProjetoCodigoEdit.EditValue = null;
                previsoesPagProjetoNomeEdit.EditValue = null;
                codigoDeBarrasEdit.EditValue = null;
                tipoDePagamentoCombo.EditValue = null;
                cboFormaDePag.EditValue = null;
                cboGrupoParceiroPrevisao.AtribuirElementoPorCodigo(-1);
                checkedComboBoxEditSituacaoBoleto.EditValue = null;
                checkedComboBoxEditSituacaoBoleto.RefreshEditValue();
                checkedComboBoxEditBoletoStatus.EditValue = null;
                checkedComboBoxEditBoletoStatus.RefreshEditValue();
                // Both forecast grids, the boletos and the payment installments, are unbound so
                // nothing from the previous search remains.
                gridDeBoletos.DataSource = null;
                gridDeParcelasDoPagamento.DataSource = null;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Each tab's close button runs the same handler as button7, so closing behaves the same
        /// from any tab.
        /// </summary>
        private void fecharDeDdaButton_Click(object sender, EventArgs e) => button7_Click(sender, e);

        private void fecharDePrevisoesButton_Click(object sender, EventArgs e) => button7_Click(sender, e);

        /// <summary>
        /// Each arrow reads the contract selected on its own tab, and AbrirContrato shows any
        /// failure instead of letting it escape.
        /// </summary>
        private void linkedButton2_Click(object sender, EventArgs e) => AbrirContrato(ObterContratoSelecionadoDda());

        private void linkedButton3_Click(object sender, EventArgs e) => AbrirContrato(ObterContratoSelecionadoTransferencia());

        private void contratoLinkedButton_Click_1(object sender, EventArgs e) => AbrirContrato(ObterContratoSelecionadoPrevisao());

        /// <summary>Opens the payment contracts screen on the tab's contract, as the customer-transfer tab's arrow does.</summary>
        private void AbrirContrato(ContratoBancarioDePagamento contrato)
        {
            try
            {
                // A new contracts screen is resolved on each click and shown modeless, so this
                // form stays usable while it is open.
                var formContrato = this.Resolve<ContratosBancariosForm>();
                formContrato.FocarNoContrato(contrato);
                formContrato.Show();
                formContrato.BringToFront();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void projetoEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The project link is shown only while a project code is entered, as the partner's is.
            projetoLinked.Visible = !string.IsNullOrWhiteSpace(projetoEdit.Text);
        }

        /// <summary>Discards the forecasts being filled in: their tabs close and the installments can be picked again.</summary>
        private void botaoCancelarPrevisao_Click(object sender, EventArgs e)
        {
            try
            {
                // The pages are copied to a list first so removing them does not change the
                // collection being iterated.
                foreach (var pagina in paginasDeMeioDepagamento.TabPages.ToList())
                    paginasDeMeioDepagamento.TabPages.Remove(pagina);
                OcultarPainelMeioPagamentoParcelas();
                // With the forecast pages gone, the form goes back to OK mode, ending the forecast
                // entry.
                FormMode = BoFormMode.fm_OK_MODE;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
