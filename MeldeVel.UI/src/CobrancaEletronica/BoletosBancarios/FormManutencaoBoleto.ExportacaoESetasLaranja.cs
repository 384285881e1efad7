/*
 * Handles the boleto maintenance screen's project lookups, export menu, filter and cancel buttons,
 * row colouring, selection totals and the orange-arrow buttons that open linked records. Most
 * handlers read the focused or selected rows of ViewBoe as BoletoDeCobranca, call the boleto or
 * company services, and route any exception to ShowMessageError, except the cancel button, which
 * writes errors to the status bar. The orange-arrow handlers open a linked record only when the
 * boleto's company uses the same database as the logged company. They do this by building
 * LinkedButtonEventArgs and passing them to Application.GetInstance().PeformLinkedButton.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Obberel.Framework;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Sbo;
using Application = Obberel.UI.Application;
using ButtonEdit = DevExpress.XtraEditors.ButtonEdit;
using ComboBoxEdit = DevExpress.XtraEditors.ComboBoxEdit;
using Form = Obberel.UI.Form;
using SelectionChangedEventArgs = DevExpress.Data.SelectionChangedEventArgs;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public partial class FormManutencaoBoleto : Form
    {
        #region Projeto

        private void CriarListaDeSelecaoParaProjeto()
        {
            // The code editor and the name editor share one lookup source and the same two
            // callbacks, so a pick in either editor fills both fields.
            var iListaDeSelecaoSboProjeto = this.Resolve<ITodasListaDeSelecao<SboProjeto>>();

            // The two parameters differ only in the column the lookup searches and returns:
            // PrjCode for the code editor and PrjName for the name editor.
            ListaDeSelecaoParametroSboProjeto listaDeSelecaoParametroCodigo = new ListaDeSelecaoParametroSboProjeto("PrjCode");
            ListaDeSelecaoParametroSboProjeto listaDeSelecaoParametroDescricao = new ListaDeSelecaoParametroSboProjeto("PrjName");

            projectEdit.CriarListaDeSelecaoPara(
                this,
                iListaDeSelecaoSboProjeto,
                listaDeSelecaoParametroCodigo,
                AntesDeSelecionarUmaProjeto,
                AposSelecionarUmProjeto);

            projectNameEdit.CriarListaDeSelecaoPara(
                this,
                iListaDeSelecaoSboProjeto,
                listaDeSelecaoParametroDescricao,
                AntesDeSelecionarUmaProjeto,
                AposSelecionarUmProjeto);
        }

        /// <summary>
        /// Writes both the code and the name of the chosen project, so the two editors stay
        /// consistent whichever one the user searched from. A null selection, such as a cancelled
        /// lookup, leaves both editors unchanged.
        /// </summary>
        private void AposSelecionarUmProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoArgs)
        {
            try
            {
                if (projetoArgs.ObjetoSelecionado == null) return;
                projectEdit.EditValue = projetoArgs.ObjetoSelecionado.PrjCode;
                projectNameEdit.EditValue = projetoArgs.ObjetoSelecionado.PrjName;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void AntesDeSelecionarUmaProjeto(object arg1, ListaDeSelecaoEventArg<SboProjeto> projetoArgs)
        {
            try
            {
                // Points the lookup at the database of the currently selected company, so the
                // projects listed belong to that company rather than to the logged one.
                projetoArgs.BancoDeDados = _empresaLocalSelecionada.BancoDeDados;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        #endregion

        #region Menu Export

        /// <summary>
        /// Wires the export button in one of two ways. If any of the user's local companies has
        /// ExportarXml set, a click pops up a context menu at the mouse position offering boleto or
        /// XML export. Otherwise a click exports boletos directly. Handlers are attached with +=,
        /// so this must run only once per form, or each click would fire them repeatedly.
        /// </summary>
        private void CriarMenuExportar()
        {
            try
            {
                // The permission check runs before any handler is attached.
                _permissao.TemPermisssao(Seguranca.TituloExportar, TipoDePermissaoEnum.Avancado, true);
                // Count(...) > 0 here means at least one of the user's companies allows XML
                // export, not the selected company.
                if (_empresasLocalUsuario.Count(x => x.ExportarXml) > 0)
                {
                    var menuExport = new ContextMenuStrip();
                    menuExport.Items.Add("Exportar Boleto", null, menuExportarBoleto_click);
                    menuExport.Items.Add("Exportar XML", null, menuExportarXml_click);
                    cmdExport.ContextMenuStrip = menuExport;
                    cmdExport.Click += (sender, args) => cmdExport.ContextMenuStrip.Show(Cursor.Position);
                }
                else
                {
                    cmdExport.Click += menuExportarBoleto_click;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports the selected boletos through the boleto service after setting the service's
        /// target directory. An empty selection raises an error that is shown to the user.
        /// </summary>
        private void menuExportarBoleto_click(object sender, EventArgs e)
        {
            try
            {
                var boletos = ObterBoletosSelecionados();
                if (boletos == null || boletos.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");

                // Cancelled boletos only trigger an informational notice. The whole list,
                // cancelled ones included, is still handed to the service, and the message tells
                // the user those are not exported.
                if (boletos.Count(b => b.StatusEnum == StatusDeBoletoEnum.Cancelado) > 0)
                {
                    MessageBox("Existem boletos cancelados selecionados!\nBoletos cancelados não serão exportados",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                Cursor = Cursors.WaitCursor;
                // The directory must be set on the service before ExportarBoletos runs. If the
                // user dismisses the folder dialog, the exception thrown skips the export and is
                // shown as an error.
                _servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao = ObterDiretorioParaExportacaoSeNecessario();
                _servicoDeBoletoDeCobranca.ExportarBoletos(boletos);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports the selected boletos as XML into a folder the user picks. The service returns
        /// the items that failed, and they are listed in an error form before the success message.
        /// </summary>
        private void menuExportarXml_click(object sender, EventArgs e)
        {
            try
            {
                var boletos = ObterBoletosSelecionados();
                if (boletos == null || boletos.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");

                if (boletos.Count(b => b.StatusEnum == StatusDeBoletoEnum.Cancelado) > 0)
                {
                    MessageBox("Existem boletos cancelados selecionados!\nBoletos cancelados não serão exportados",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                Cursor = Cursors.WaitCursor;
                var dialog = new FolderBrowserDialog();
                // Returning here after the WaitCursor is set still restores the default cursor,
                // because the finally block runs on return.
                if (dialog.ShowDialog() != DialogResult.OK) return;
                var nusNao = _servicoDeBoletoDeCobranca.ExportarXml(_empresaLocalSelecionada, boletos, dialog.SelectedPath);
                // Failures do not stop the flow: after the error dialog closes, the success
                // message is still shown.
                if (nusNao.Any())
                {
                    var titulo = "Erros Ocorridos na exportação do XML";
                    var formErroExportacao = new FormBoletoExcecao(nusNao, titulo);
                    formErroExportacao.ShowDialog();
                }
                
                ShowSucessfullMessage("Operação realizada com sucesso.");
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns an empty string when there is no general configuration or its
        /// directory-selection flag is off, leaving the service to its own default. When the flag
        /// is on, a folder dialog is shown and dismissing it throws instead of returning.
        /// </summary>
        private string ObterDiretorioParaExportacaoSeNecessario()
        {
            if (_configuracaoGeral == null || !_configuracaoGeral.SelecionarDiretorioNaExportacaoBoleto)
                return string.Empty;

            var dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                throw new Exception("O Diretório para a exportação do arquivo não foi selecionado");
            }
            return dialog.SelectedPath;
        }

        #endregion

        private void cmdFilter_Click(object sender, EventArgs e)
        {
            try
            {
                FiltrarBoletos();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            try
            {
                LimparControles();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Resets every filter control to its empty state and unbinds the grid, so no results
        /// remain until the next filter. Both combo boxes go back to their first item, and
        /// _numerosNotas is cleared along with the invoice-number text box that shows it.
        /// </summary>
        private void LimparControles()
        {
            txtCardCode.Text = string.Empty;
            txtCardName.Text = string.Empty;
            cboStatus.SelectedIndex = 0;
            cboSituacao.SelectedIndex = 0;
            txtContract.Text = string.Empty;
            txtContractName.Text = string.Empty;
            txtVencimentoInicio.EditValue = null;
            txtVencimentoFinal.EditValue = null;
            txtDataDocumentoInicio.EditValue = null;
            txtDataDocumentoFinal.EditValue = null;
            txtLancamentoInicio.EditValue = null;
            txtLancamentoFinal.EditValue = null;
            txtNossoNumero.Text = string.Empty;
            txtNumeroNfse.Text = string.Empty;
            _numerosNotas.Clear();
            txtSerial.Text = string.Empty;
            projectEdit.Text = string.Empty;
            projectNameEdit.Text = string.Empty;
            cboUf.Select(string.Empty);
            grdBoe.DataSource = null;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Cancels the selected boletos after a permission check, a yes/no confirmation and a
        /// reason entered in FormMotivoCancelamento. It then re-runs the filter so the grid shows
        /// the new statuses. Errors here go to the status bar instead of a message box.
        /// </summary>
        private void cmdBillOfExchangeCancel_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.TituloCancelar, TipoDePermissaoEnum.Avancado, true);
                Cursor = Cursors.WaitCursor;
                var boletos = ObterBoletosSelecionados();

                if (boletos == null || boletos.Count == 0)
                    throw new Exception("Não há Boletos selecionados.");

                const string message = "Deseja cancelar o(s) título(s) selecionado(s)?";
                if (MessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                string motivoCancelamento;
                // The reason form is disposed by the using block, so its value is copied into
                // motivoCancelamento before the block ends. Pressing anything other than OK aborts
                // without cancelling.
                using (var form = new FormMotivoCancelamento())
                {
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                    motivoCancelamento = form.MotivoCancelamento;
                }

                _servicoDeBoletoDeCobranca.CancelarBoletos(boletos, motivoCancelamento);

                ShowSucessfullMessage("Operação realizada com sucesso.");
                FiltrarBoletos();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #region SetaLaranja

        /// <summary>
        /// Opens the business partner whose code the clicked button editor holds, but only when the
        /// selected company and the logged company share a database.
        /// </summary>
        private void ViewDocParceiroCodigoLinkedClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente!");

                var buttonEdit = (ButtonEdit)sender;
                // OldEditValue is read rather than EditValue, so the code used is the editor's
                // committed value. A null or empty code does nothing.
                string code = buttonEdit.OldEditValue?.ToString();

                if (string.IsNullOrEmpty(code)) return;

                // The enum is converted to int and its absolute value is cast back, so
                // LinkedObjectType is always non-negative.
                var linkedObject = BoLinkedObject.lf_BusinessPartner.To<int>();

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(linkedObject),
                    Values = new List<object> { code }
                };

                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens the manual journal entry for notary expenses linked to the focused boleto. The
        /// grid is found through the sender's parent control, and its first view is used.
        /// </summary>
        private void CriarSetaLaranjaParaLcmDespesasCartorio(object sender, ButtonPressedEventArgs buttonPressedEventArgs)
        {
            try
            {
                var gc = (sender as ButtonEdit)?.Parent as GridControl;
                var gridview = gc?.Views[0] as GridView;
                if (gridview == null) return;

                if (!gridview.IsValidRowHandle(gridview.FocusedRowHandle)) return;
                var boleto = gridview.GetRow(gridview.FocusedRowHandle) as BoletoDeCobranca;
                if (boleto == null) return;

                var empresaId = boleto.EmpresaId;
                var id = boleto.CodigoLcmDespesasCartorio;
                // A boleto with EmpresaId converting to 0 or with CodigoLcmDespesasCartorio of 0
                // has no entry to open, so the click is ignored silently.
                bool vazio = ConvertExtentions.To<int>(empresaId) == 0 || id == 0;
                if (vazio) return;

                // The company is matched by Codigo among all local companies. If none matches,
                // empresaLocal is null and the null-conditional comparison decides whether the
                // error below is raised.
                var empresaLocal = _servicoDeEmpresaLocal.ObterTodas().FirstOrDefault(x => x.Codigo == empresaId);
                var ehIgual = empresaLocal?.BancoDeDados == _empresaLocalLogada.BancoDeDados;

                if (!ehIgual) throw new Exception("Lançamento contábil manual é de base diferente da base logada!");

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_JournalPosting,
                    Values = new List<object> { id }
                };

                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Paints every cell of a row OrangeRed when its boleto has an online-processing error
        /// text. Rows without that text keep the grid's default appearance.
        /// </summary>
        private void ViewBoe_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                // Invalid handles and rows that are not BoletoDeCobranca are skipped before the
                // row is read.
                if (!ViewBoe.IsValidRowHandle(e.RowHandle)) return;

                var row = ViewBoe.GetRow(e.RowHandle) as BoletoDeCobranca;
                if (row == null) return;

                if (!string.IsNullOrEmpty(row.ErroProcessamentoOnLine))
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ViewBoe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                SomarTotalSelecionado();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Recomputes the count and value total of the selected boletos on every selection change.
        /// Selected rows whose object is not a BoletoDeCobranca are skipped, so the count shown can
        /// be lower than SelectedRowsCount.
        /// </summary>
        private void SomarTotalSelecionado()
        {
            var boletosSelecionados = new List<BoletoDeCobranca>();
            for (int i = 0; i < ViewBoe.SelectedRowsCount; i++)
            {
                if (!(ViewBoe.GetRow(ViewBoe.GetSelectedRows()[i]) is BoletoDeCobranca bol)) continue;
                boletosSelecionados.Add(bol);
            }
            // Example: selected boletos of 100.00, 250.50 and 49.50 give a count of 3 and a sum of
            // 400.00.
            var sumTotal = boletosSelecionados.Sum(x => x.ValorDocumento);
            AtualizarLabelDocumentosSelecionados(boletosSelecionados.Count(), sumTotal);
        }

        private void AtualizarLabelDocumentosSelecionados(int totalDocSel, decimal sumTotal)
        {
            // N2 formats the total with two decimal places in the current culture, so 400 appears
            // as 400.00 or 400,00 depending on the culture settings.
            lblSumDocTotal.Text = $"Títulos Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }

        private void SetaLaranjaParaBoleto(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ExibirHistoricoBoletoSetaLaranja();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens the history of the focused boleto, and does nothing if the focused row is not a
        /// boleto.
        /// </summary>
        private void ExibirHistoricoBoletoSetaLaranja()
        {
            var boleto = ViewBoe.GetRow(ViewBoe.FocusedRowHandle) as BoletoDeCobranca;
            if (boleto == null) return;
            ExibirHistoricoBoleto(boleto);
        }

        /// <summary>
        /// Unlike the orange-arrow variant, this overload requires at least one selected row and
        /// throws otherwise. It still shows the history of the focused row, not of a selected one.
        /// </summary>
        private void ExibirHistoricoBoleto()
        {
            var boleto = ViewBoe.GetRow(ViewBoe.FocusedRowHandle) as BoletoDeCobranca;
            if (ViewBoe.GetSelectedRows().Length <= 0) throw new Exception("Nenhum boleto selecionado!");
            ExibirHistoricoBoleto(boleto);
        }

        private void ExibirHistoricoBoleto(BoletoDeCobranca boleto)
        {
            // The history form is shown modally with this form as owner, so the grid cannot be
            // used until it closes.
            var formHistoricoBoleto = new FormBoletoCobrancaHistorico(boleto);
            formHistoricoBoleto.ShowDialog(this);
        }

        /// <summary>
        /// Opens the focused boleto's business partner. The boleto's company is looked up by
        /// EmpresaId, and it must exist and share the logged company's database.
        /// </summary>
        private void SetaLaranjaParaParceiro(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (!ViewBoe.IsValidRowHandle(ViewBoe.FocusedRowHandle)) return;

                var boleto = ViewBoe.GetRow(ViewBoe.FocusedRowHandle) as BoletoDeCobranca;
                if (boleto == null) return;

                var empresa = _servicoDeEmpresaLocal.ObterPor(boleto.EmpresaId);

                if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { boleto.ParceiroCodigo }
                };

                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same guards as the partner arrow, but it opens the receivables document stored in
        /// CodigoDoContasReceber.
        /// </summary>
        private void SetaLaranjaParaContasReceber(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (!ViewBoe.IsValidRowHandle(ViewBoe.FocusedRowHandle)) return;

                var boleto = ViewBoe.GetRow(ViewBoe.FocusedRowHandle) as BoletoDeCobranca;
                if (boleto == null) return;

                var empresa = _servicoDeEmpresaLocal.ObterPor(boleto.EmpresaId);

                if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");

                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_Receipt,
                    Values = new List<object> { boleto.CodigoDoContasReceber }
                };

                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens the source document of the focused boleto after the same company-database check as
        /// the other arrows.
        /// </summary>
        private void SetaLaranjaParaDocumento(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (!ViewBoe.IsValidRowHandle(ViewBoe.FocusedRowHandle)) return;

                var boleto = ViewBoe.GetRow(ViewBoe.FocusedRowHandle) as BoletoDeCobranca;
                if (boleto == null) return;

                var empresa = _servicoDeEmpresaLocal.ObterPor(boleto.EmpresaId);

                if (empresa == null || empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente.");

                // Boletos with grouped installments have no single source document, so a non-modal
                // form listing the grouped installments opens instead and no linked object is
                // requested.
                if (boleto.ParcelasAgrupadas)
                {
                    var formLiquidacaoParcela = new FormBeletoAgrupadoParcela(boleto);
                    formLiquidacaoParcela.Show();
                    return;
                }

                // A boleto whose document type is NaoInformado has no origin to open, so this
                // raises an error.
                if (boleto.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NaoInformado)
                    throw new Exception("Tipo de documento sem origem!");

                // The stored numeric document type is cast directly to BoLinkedObject, so its
                // values must match the linked object type codes.
                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)boleto.TipoDeDocumento,
                    Values = new List<object> { boleto.DocumentoId }
                };

                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        #endregion
        
        /// <summary>
        /// Turns the named column's summary into a row count. For example, 1234 rows show as
        /// "Linhas 1,234" with the culture's group separator.
        /// </summary>
        private void AddCountSummary(GridView pGridView, string pFieldName)
        {
            var summaryItem = pGridView.Columns[pFieldName].SummaryItem;
            summaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            summaryItem.DisplayFormat = "Linhas {0:N0}";
        }
    }
}
