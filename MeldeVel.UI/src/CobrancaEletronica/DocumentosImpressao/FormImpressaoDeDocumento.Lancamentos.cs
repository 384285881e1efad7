/*
 * Drives the accounting-entry tab of the document printing form. It builds a filter from the
 * on-screen fields, loads matching entries into `lanGrid`, and turns the rows selected in
 * `lanView` into payment slips, either grouped or one per item. Generation runs on a
 * `BackgroundWorker` while a modal progress form is shown. Afterwards the user can review items
 * that failed and preview the new slips, and the grid is reloaded. Loading, generating and viewing
 * all depend on `_empresaLocalSelecionada` being set, and `LimparFiltrosLc` resets it to the
 * logged-in company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ninject;

using Obberel.UI;
using Obberel.DI;
using Obberel.DI.B1;



using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;

using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using System.Data;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using System.ComponentModel;
using System.Drawing;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormImpressaoDeDocumento : Obberel.UI.Form
    {
        /// <summary>
        /// Not wrapped in try/catch, so a missing company, an unparsable date or a service failure
        /// propagates to the calling handler, which shows the error.
        /// </summary>
        private void PreencherLancamentos()
        {
            // Checked before anything else because both the filter and the `ObterPorLcm` call need
            // the selected company.
            if (_empresaLocalSelecionada == null) throw new Exception("Selecione a empresa");

            // May return null. The filter below falls back to a new `ParametroCobranca`, so
            // `Parametros` is never null.
            ParametroCobranca parametroCobranca = ObterParametroCobranca();

            FiltroDocumentoImpressao filtros = new FiltroDocumentoImpressao
            {
                EmpresaLocal = this._empresaLocalSelecionada,
                ParceiroCodigo = txtCardCodeLc.Text,
                Projeto = string.IsNullOrWhiteSpace(this.projectEditLc.Text) ? (parametroCobranca?.Projeto ?? "") : this.projectEditLc.Text.Trim(),
                Parametros = parametroCobranca ?? new ParametroCobranca(),
                GrupoDoParceiro = (cboGrupoPnLcm.Selected?.Value ?? string.Empty).ToString(),
            };

            // Each date bound is set only when its box has text, so any bound left blank stays
            // unset on the filter. `Convert.ToDateTime` throws on text it cannot parse. Start
            // dates pass through `FirstHour` and end dates through `LastHour`.
            if (!string.IsNullOrEmpty(txtTaxDateStartLc.Text))
                filtros.DataDocumentoInicial = Convert.ToDateTime(txtTaxDateStartLc.Text).FirstHour();

            if (!string.IsNullOrEmpty(this.txtTaxDateEndLc.Text))
                filtros.DataDocumentoFinal = Convert.ToDateTime(txtTaxDateEndLc.Text).LastHour();


            if (!string.IsNullOrEmpty(this.txtDocDateStartLc.Text))
                filtros.DataLancamentoInicial = Convert.ToDateTime(txtDocDateStartLc.Text).FirstHour();

            if (!string.IsNullOrEmpty(this.txtDocDateEndLc.Text))
                filtros.DataLancamentoFinal = Convert.ToDateTime(this.txtDocDateEndLc.Text).LastHour();

            // Uses the editor's `EditValue`, not its text. A null `EditValue` leaves
            // `NumeroSerial` null even when the text is non-empty.
            if (!string.IsNullOrEmpty(this.txtNumeroLc.Text))
                filtros.NumeroSerial = this.txtNumeroLc.EditValue?.To<int>();

            // A transaction id narrows the search to a list holding that single id.
            if (!string.IsNullOrEmpty(txtTransacaoId.Text))
                filtros.DocumentoIds = new List<int>() { this.txtTransacaoId.EditValue.To<int>() };

            // With nothing selected the combo yields 0M. That value is converted to int and cast
            // to `SimNaoEnum`, the same way the create handler reads this combo later.
            filtros.BoletoCriado =
                (SimNaoEnum)(this.cboBoeStatusLc?.Selected?.Value ?? 0M).To<int>();


            // Marks the query as one over accounting entries, which this tab lists.
            filtros.EhLancamentoLcm = true;


            // A positive branch code restricts the search to that branch. Otherwise, when
            // `_exibirSomenteTituloFilialUsuario` is set, the search covers every branch in
            // `_filiaisUsuario`. If neither applies, `CodigosFilial` is left untouched.
            var codigoFilial = (this.cboBplIdLc?.Selected?.Value ?? 0M).To<int>();

            if (codigoFilial > 0)
            {
                filtros.CodigosFilial = new List<int> { codigoFilial };
            }
            else
            {
                if (_exibirSomenteTituloFilialUsuario)
                {
                    filtros.CodigosFilial = _filiaisUsuario.Select(c => c.FilialCodigo).ToList();
                }
            }
            var documentosImpressoes = _servicoDeDocumentoImpressao.ObterPorLcm(_empresaLocalSelecionada, filtros);

            // The data source is cleared before the new list is assigned, so the grid drops the
            // previous binding first.
            this.lanGrid.DataSource = null;
            this.lanGrid.DataSource = documentosImpressoes;

            // Column widths are refitted to the newly loaded content.
            this.lanView.BestFitColumns();

            // A fresh load has no selection, so the label goes back to zero entries and a total of
            // 0.
            AtualizarLabelDocumentosSelecionadosLc(0.To<int>());
            // Only the status bar reports an empty result. The grid is still rebound to the empty
            // list.
            if (documentosImpressoes.Count == 0)
                this.SetTextOnStatusBar("Não encontrado registros!");

        }

        /// <summary>
        /// `sumTotal` defaults to 0 and is formatted with N2, giving two decimal places and
        /// culture-specific group separators.
        /// </summary>
        private void AtualizarLabelDocumentosSelecionadosLc(int totalDocSel, decimal sumTotal = 0)
        {

            this.lblSumDocTotalLc.Text =
                $"Lançamentos Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }

        /// <summary>
        /// `LimparListaLc` runs under try/catch so any failure is shown as an error message instead
        /// of escaping the event.
        /// </summary>
        private void cmdClearListLc_Click(object sender, EventArgs e)
        {
            try
            {
                this.LimparListaLc();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdClearFilterLc_Click(object sender, EventArgs e)
        {
            try
            {
                this.LimparFiltrosLc();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Clears the entry filters, then the grid, then restores the logged-in company as the
        /// selected one.
        /// </summary>
        private void LimparFiltrosLc()
        {
            txtCardCodeLc.Text = string.Empty;
            txtCardNameLc.Text = string.Empty;


            // The company fields are cleared only when a configuration exists and
            // `ListarDocumentoSomenteDaBaseLogada` is false. Otherwise they keep their values.
            if (_configuracaoGeral != null && !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada)
            {
                this.txtCompanyNameLc.Text = string.Empty;
                this.txtCodCompanyLc.Text = string.Empty;
            }

            this.txtTaxDateStartLc.Text = string.Empty;
            this.txtTaxDateEndLc.Text = string.Empty;

            txtDocDateStartLc.Text = string.Empty;
            this.txtDocDateEndLc.Text = string.Empty;
            this.txtTransacaoId.Text = string.Empty;

            // Selecting by an empty description resets the combo. The branch, payment-form and
            // partner-group combos are all reset this way.
            this.cboBplIdLc.Select(string.Empty, BoSearchKey.psk_ByDescription);

            this.LimparListaLc();
            // Picks the local company whose database matches the logged-in one. If none matches,
            // `FirstOrDefault` yields null, and the next `PreencherLancamentos` then throws
            // "Selecione a empresa".
            this._empresaLocalSelecionada =
                _empresasLocals.FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);
            this.cboFormaDePagamento.Select(string.Empty, BoSearchKey.psk_ByDescription);
            this.cboGrupoPnLcm.Select(string.Empty, BoSearchKey.psk_ByDescription);
        }
        
        /// <summary>
        /// Every step runs inside one try/catch/finally. A failure at any point shows an error, and
        /// the finally block always restores the default cursor, including after the early returns.
        /// </summary>
        private void cmdCreateLc_Click(object sender, EventArgs e)
        {

            try
            {
                // The permission check comes first, so nothing is collected or generated when it
                // raises.
                _permissao.TemPermisssao(Seguranca.CentroImpressaoGerarBoleto, TipoDePermissaoEnum.OperacaoEditar);

                // The collection parameters are assigned to the service before any generation or
                // print call below uses it.
                _servicoDeBoletoDeCobranca.Parametros = this.ObterParametroCobranca();

                // Reads the rows selected in `lanView`. `VerificaSeAhDocumentosSelecionados` then
                // validates that list before any prompts appear.
                List<DocumentoOuParcela> documentoOuParcelas = this.ObterDocumentoOuLancamentoContabilSelecionados(this.lanView, true);
                this.VerificaSeAhDocumentosSelecionados(documentoOuParcelas);

                this.PreencherFormaDePagamentoSeNecessario(documentoOuParcelas);

                int contratoId;
                // This and each following `...SeNecessario` call may ask the user for input. A
                // false result cancels the operation silently: no boletos are created and no
                // message is shown.
                if (!this.ObterContratoCodigoSeNecessario(out contratoId, documentoOuParcelas))
                    return;

                ServicoFormularioDeEntrada servicoFormularioDeEntrada = new CobrancaEletronica.BoletosBancarios.ServicoFormularioDeEntrada(documentoOuParcelas, _empresaLocalSelecionada);

                decimal multaPercentual, jurosPercentual;
                DateTime dataDeVencimento;

                if (!servicoFormularioDeEntrada.ObterJurosEMultaManualSeNecessario(out multaPercentual, out jurosPercentual, out dataDeVencimento, this, contratoId))
                    return;

                decimal descontoPercentual;

                if (!servicoFormularioDeEntrada.ObterDescontoManualSeNecessario(out descontoPercentual, this, contratoId))
                    return;

                List<BoletoDeCobranca> boletosCobrancas = new List<BoletoDeCobranca>();
                List<DocumentoExcessao> documentosExcessao = new List<DocumentoExcessao>();

                // The grouped path calls `GerarBoletoAgrupado`, which also receives the
                // group-by-due-date flag. The other path calls `GerarBoleto`. Both run on a worker
                // thread behind the same kind of progress form.
                if (this.createGroupedBoeCheckBoxLc.Checked)
                {
                    Cursor = Cursors.WaitCursor;

                    var worker = new BackgroundWorker();
                    var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1.To<int>());
                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;

                    // The worker thread cannot throw into the UI thread. Its exception is captured
                    // here and rethrown after the progress dialog returns, so the outer catch
                    // reports it.
                    Exception excessao = null;
                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            var gerandoBoletosLabel = "Aguarde.. Gerando  os boletos";
                            worker.ThowIfTherIsCancelationPeding();
                            worker.StepProgress(0, 1, gerandoBoletosLabel);

                            // The service reports progress with its own position and total, which
                            // are passed straight to the progress form.
                            var resultadoGeracao =
                                _servicoDeBoletoDeCobranca.GerarBoletoAgrupado(documentoOuParcelas, _empresaLocalSelecionada,
                                                              descontoPercentual,
                                                              multaPercentual, jurosPercentual, dataDeVencimento,
                                                              this.createGroupedBoeCheckBoxLc.Checked,
                                                              this.groupByDueDateCheckBoxLc.Checked, contratoId, geradoPeloServico: false,
                                                              barraProgresso: (posicao, total, mensagem) =>
                                                                                                {
                                                                                                    worker.StepProgress(posicao, total, mensagem);
                                                                                                });
                            
                            // Results are written to the lists captured from the enclosing method.
                            // The UI thread reads them only after `ShowDialog` below has returned.
                            boletosCobrancas = resultadoGeracao.Item1;
                            documentosExcessao = resultadoGeracao.Item2;
                        }
                        catch (Exception e)
                        {
                            excessao = e;
                        }
                    };
                    worker.RunWorkerAsync();
                    // Modal, so the code below waits until the progress form closes.
                    formBarraDeProgresso.ShowDialog(this);

                    if (excessao != null) throw excessao;
                    Cursor = Cursors.Default;

                    this.ExibirTelaComDocumentosEExcessaoSeNecessario(documentosExcessao);

                    FormBoletosAgrupados formBoletosAgrupados = new FormBoletosAgrupados(boletosCobrancas);
                    DialogResult resultado = formBoletosAgrupados.ShowDialog(this);
                    // Closing the grouped-slip review with anything but OK ends the operation
                    // before the preview and reload.
                    if (resultado != DialogResult.OK) return;
                }
                else
                {
                    Cursor = Cursors.WaitCursor;
                    var worker = new BackgroundWorker();
                    var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1.To<int>());
                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;

                    Exception excessao = null;
                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            var gerandoBoletosLabel = "Aguarde.. Gerando  os boletos";
                            worker.ThowIfTherIsCancelationPeding();
                            worker.StepProgress(0, 1, gerandoBoletosLabel);

                            var resultadoGeracao =
                                this._servicoDeBoletoDeCobranca.GerarBoleto(documentoOuParcelas, _empresaLocalSelecionada,
                                                              descontoPercentual,
                                                              multaPercentual, jurosPercentual, dataDeVencimento, contratoId, geradoPeloServico: false,                                                              
                                                              barraProgresso: (posicao, mensagem) =>
                                                                                                        {
                                                                                                            worker.StepProgress(posicao, documentoOuParcelas.Count, mensagem);
                                                                                                        });
                            boletosCobrancas = resultadoGeracao.Item1;
                            documentosExcessao = resultadoGeracao.Item2;
                        }
                        catch (Exception e)
                        {
                            excessao = e;
                        }
                    };
                    worker.RunWorkerAsync();
                    formBarraDeProgresso.ShowDialog(this);

                    if (excessao != null) throw excessao;
                    
                    Cursor = Cursors.Default;
                }

                this.ExibirTelaComDocumentosEExcessaoSeNecessario(documentosExcessao);

                // When nothing was generated the user is informed and the method returns, skipping
                // the preview and the grid reload.
                if (!boletosCobrancas.Any())
                {
                    this.MessageBox("Nenhum boleto foi gerado! \nMotivo: Não há necessidade de criar boletos, ou todos os boletos já foram gerados para os documentos selecionados",
                        icon: MessageBoxIcon.Information);
                    return;
                }

                if (this.MessageBox("Deseja visualizar os boletos gerados?", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;

                    var relatoriosModeloFaturas = new List<RelatorioModeloFatura>();
                    // `relatoriosModeloFaturas` starts empty and is passed to the service together
                    // with the generated slips. The same list is then handed to the viewer with
                    // the print data.
                    var boletosParaImpressao = _servicoDeBoletoDeCobranca.ObterBoletosParaImpressao(boletosCobrancas, relatoriosModeloFaturas, ehTeste: false, false);

                    // If nothing comes back for printing, the method returns without reloading the
                    // grid or showing the success message.
                    if (!boletosParaImpressao.Any()) return;

                    var formBoletoSelecionados = new CobrancaEletronica.BoletosBancarios.FormVisualizacaoDeBoleto(boletosParaImpressao, relatoriosModeloFaturas)
                        {
                            WindowState = FormWindowState.Maximized
                        };

                    Cursor = Cursors.Default;
                    formBoletoSelecionados.ShowDialog(this);
                }

                // The status filter is read again here. For any value other than `SimNaoEnum.Nao`
                // the grid is reloaded keeping the current selection. For `Nao` a plain reload
                // runs, which also resets the selection label to zero.
                var boeStatus = (SimNaoEnum)(this.cboBoeStatusLc?.Selected?.Value ?? 0M).To<int>();
                if (boeStatus != SimNaoEnum.Nao)
                {
                    this.PreencherLancamentosEManterSelecionados();
                }
                else
                {
                    PreencherLancamentos();
                }
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Does nothing when the list is empty. Otherwise it asks the user, and only on Yes opens
        /// the exception list maximized.
        /// </summary>
        private void ExibirTelaComDocumentosEExcessaoSeNecessario(List<DocumentoExcessao> documentosExcessao)
        {
            if (!documentosExcessao.Any()) return;
            if (this.MessageBox("Houve erros na Geração de Boletos para alguns documentos!\nDeseja visualizar os documentos com erros?", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question)
                    != DialogResult.Yes)
                return;

            FormGeracaoBoletoExcecao formGeracaoBoletoExcecao = new FormGeracaoBoletoExcecao(documentosExcessao)
            {
                WindowState = FormWindowState.Maximized
            };

            // Opened as a modal dialog without an owner.
            formGeracaoBoletoExcecao.ShowDialog();
            Cursor = Cursors.Default;
        }

        private void PreencherFormaDePagamentoSeNecessario(List<DocumentoOuParcela> documentoOuParcelas)
        {
            // A missing combo, no selection or an empty value all end in an early return.
            var formaDePagamento = this.cboFormaDePagamento?.Selected?.Value?.ToString() ?? "";
            if (string.IsNullOrEmpty(formaDePagamento)) return;

            documentoOuParcelas.ForEach(dif => {  });
        }

        /// <summary>
        /// Shows `_optionMenuLcm` at offset (10, 10) relative to the clicked control. Nothing
        /// happens when the menu is null.
        /// </summary>
        private void cmdSendLc_Click(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a `Control` raises `InvalidOperationException`.
                _optionMenuLcm?.Show((sender as Control) ?? throw new InvalidOperationException(), new Point(10, 10));
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one reports errors on the application status bar
                // rather than in a dialog.
                ApplicationSAP.GetInstance().StatusBar(ex.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
            }
        }

        private void cmdViewLc_Click(object sender, EventArgs e)
        {
            try
            {
                // The viewing permission is checked with the edit operation type.
                _permissao.TemPermisssao(Seguranca.CentroImpressaoVisualizar, TipoDePermissaoEnum.OperacaoEditar);

                Cursor = Cursors.WaitCursor;

                // The company check comes after the wait cursor is set, and the finally block
                // restores the cursor when it throws.
                if (_empresaLocalSelecionada == null) throw new Exception("Selecione a empresa");

                var relatoriosModeloFaturas = new List<RelatorioModeloFatura>();
                // Passes the current grid selection straight to the print query with
                // `exibirParcela` set to true. No slips are generated here.
                var boletosParaImpressao = _servicoDeBoletoDeCobranca.ObterBoletosParaImpressao(ObterDocumentoOuLancamentoContabilSelecionados(this.lanView, true), relatoriosModeloFaturas, exibirParcela: true, false);

                // With nothing to print, the method returns without a message and without
                // reloading the grid.
                if (!boletosParaImpressao.Any()) return;

                var formBoletoSelecionados = new CobrancaEletronica.BoletosBancarios.FormVisualizacaoDeBoleto(boletosParaImpressao, relatoriosModeloFaturas)
                    {
                        WindowState = FormWindowState.Maximized
                    };

                formBoletoSelecionados.ShowDialog(this);
                // After the viewer closes, the list is refreshed while keeping the rows that were
                // selected.
                this.PreencherLancamentosEManterSelecionados();

                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The due-date grouping option is visible only while grouped generation is checked. Its
        /// `Checked` value is still read on every grouped run.
        /// </summary>
        private void createGroupedBoeCheckBoxLc_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.groupByDueDateCheckBoxLc.Visible = this.createGroupedBoeCheckBoxLc.Checked;
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Disposes the designer `components` container only on an explicit dispose, then defers to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
