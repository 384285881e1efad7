/*
 * Handles the actions of the billing-slip screen. It generates bank slips for the documents or
 * installments ticked in the document grid, previews slips that already exist, and keeps grid
 * selection and totals in step with the Selecionado checkbox column. It also refills the branch
 * combos when a company code changes and opens the e-mail option menu. Generation collects
 * parameters, an optional bank contract and manual fine, interest and discount, then runs the
 * service on a BackgroundWorker behind a modal progress form. After that it shows per-document
 * exceptions, offers a preview and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using MeldeVel.UI.CobrancaEletronica.Emails;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using Obberel.UI;
using ComboBox = Obberel.UI.ComboBox;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormImpressaoDeDocumento : Obberel.UI.Form
    {
        #region Metodos do Formulario

        #region Imprimir/Gerar Boleto

        private void cmdCreateBOE_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission check runs before the cursor or any service state is touched.
                _permissao.TemPermisssao(Seguranca.CentroImpressaoGerarBoleto, TipoDePermissaoEnum.Visualizar, true);

                Cursor = Cursors.WaitCursor;
                // Parameters are pushed into the shared service before generation, because the
                // GerarBoleto and GerarBoletoAgrupado calls below read them from the service
                // rather than taking them as arguments.
                _servicoDeBoletoDeCobranca.Parametros = ObterParametroCobranca();

                var documentoOuParcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);
                // The selection check runs before any dialog opens, so the contract and rate
                // prompts are not shown for an empty selection.
                VerificaSeAhDocumentosSelecionados(documentoOuParcelas);

                // Each prompt below can be cancelled by the user. A false return stops the handler
                // before any slip is generated. The contract prompt is skipped entirely, leaving
                // contratoId at 0, when configuration does not allow choosing a contract.
                if (!ObterContratoCodigoSeNecessario(out int contratoId, documentoOuParcelas)) return;
                ServicoFormularioDeEntrada servicoFormularioDeEntrada = new ServicoFormularioDeEntrada(documentoOuParcelas, _empresaLocalSelecionada);

                if (!servicoFormularioDeEntrada.ObterJurosEMultaManualSeNecessario(out decimal multaPercentual, out decimal jurosPercentual, out DateTime dataDeVencimento, this, contratoId))
                    return;


                if (!servicoFormularioDeEntrada.ObterDescontoManualSeNecessario(out decimal descontoPercentual, this, contratoId)) return;


                // These lists are replaced from inside the worker lambda. They are read only after
                // the modal progress dialog returns.
                List<BoletoDeCobranca> boletosCobrancas = new List<BoletoDeCobranca>();
                var documentosExcessao = new List<DocumentoExcessao>();

                // Grouped generation lets the service merge documents into shared slips,
                // optionally split by due date. The else branch generates slips document by
                // document.
                if (createGroupedBoeCheckBox.Checked)
                {
                    Cursor = Cursors.WaitCursor;
                    var worker = new BackgroundWorker();
                    // The progress form takes the worker and the value 1, which is the result of
                    // converting decimal.One.
                    var barraDeProgesso = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;


                    // Exceptions from the worker thread are captured here instead of escaping it,
                    // then rethrown on the UI thread so the outer catch can report them.
                    Exception excessao = null;

                    worker.DoWork += ((workSender, workEvent) =>
                    {
                        try
                        {
                            const string mensagem = "Aguarde.. Gerando  os boletos";
                            worker.ThowIfTherIsCancelationPeding();
                            worker.StepProgress(0, 1, mensagem);
                            // The service reports its own position and total to the progress bar,
                            // so the bar follows however many groups it produces.
                            var resultado = _servicoDeBoletoDeCobranca.GerarBoletoAgrupado(documentoOuParcelas, _empresaLocalSelecionada, descontoPercentual, multaPercentual,
                                jurosPercentual, dataDeVencimento, createGroupedBoeCheckBox.Checked, groupByDueDateCheckBox.Checked, contratoId, false,
                                (posicao, total, message) => worker.StepProgress(posicao, total, message));

                            boletosCobrancas = resultado.Item1;
                            documentosExcessao = resultado.Item2;
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    });

                    worker.RunWorkerAsync();

                    // ShowDialog blocks this handler while the worker runs on its own thread, so
                    // the results below are read only after the dialog has closed.
                    barraDeProgesso.ShowDialog(this);
                    Cursor = Cursors.Default;

                    if (documentosExcessao.Any())
                    {
                        ExibirTelaComDocumentosEExcessaoSeNecessario(documentosExcessao);
                        // The list is cleared after it is shown so the shared check after both
                        // branches does not show the same documents a second time.
                        documentosExcessao.Clear();
                    }

                    // Grouped slips go through a confirmation form first. Any result other than OK
                    // ends the handler without a preview, without a reload and without the success
                    // message.
                    FormBoletosAgrupados formBoletosAgrupados = new FormBoletosAgrupados(boletosCobrancas);
                    DialogResult dialogResult = formBoletosAgrupados.ShowDialog(this);
                    if (dialogResult != DialogResult.OK)
                        return;

                    if (excessao != null)
                        throw excessao;
                }
                else
                {
                    Cursor = Cursors.WaitCursor;
                    var worker = new BackgroundWorker();
                    var barraDeProgesso = new FormBarraDeProgresso(worker, decimal.One.To<int>());
                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;

                    Exception excessao = null;

                    worker.DoWork += ((workSender, workEvent) =>
                    {
                        try
                        {
                            const string mensagem = "Aguarde.. Gerando  os boletos";
                            worker.ThowIfTherIsCancelationPeding();
                            worker.StepProgress(0, 1, mensagem);
                            // The per-document callback gives only a position, so the total is
                            // taken from the selection. For example, with 5 selected documents, a
                            // callback of (3, msg) becomes StepProgress(3, 5, msg).
                            var resultado = _servicoDeBoletoDeCobranca.GerarBoleto(documentoOuParcelas, _empresaLocalSelecionada, descontoPercentual, multaPercentual,
                                jurosPercentual, dataDeVencimento, contratoId, false,
                                (posicao, message) => worker.StepProgress(posicao, documentoOuParcelas.Count, message));
                            boletosCobrancas = resultado.Item1;
                            documentosExcessao = resultado.Item2;
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    });

                    worker.RunWorkerAsync();
                    barraDeProgesso.ShowDialog(this);

                    if (excessao != null)
                        throw excessao;

                    Cursor = Cursors.Default;
                }

                if (documentosExcessao.Any())
                {
                    ExibirTelaComDocumentosEExcessaoSeNecessario(documentosExcessao);
                    documentosExcessao.Clear();
                }

                // An empty result is not treated as an error. The message explains that the
                // selected documents either need no slip or already have one.
                if (!boletosCobrancas.Any())
                {
                    MessageBox("Nenhum boleto foi gerado! \nMotivo: Não há necessidade de criar boletos, ou todos os boletos já foram gerados para os documentos selecionados", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (MessageBox("Deseja visualizar os boletos gerados?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;

                    var listRelatorioModeloFatura = new List<RelatorioModeloFatura>();
                    // The service fills listRelatorioModeloFatura as a side effect, and the same
                    // list is then handed to the viewer together with the streams.
                    var boletosEncoderStreams = _servicoDeBoletoDeCobranca.ObterBoletosParaImpressao(boletosCobrancas, listRelatorioModeloFatura);
                    if (!boletosEncoderStreams.Any()) return;

                    FormVisualizacaoDeBoleto formVisualizacaoDeBoleto = new FormVisualizacaoDeBoleto(boletosEncoderStreams, listRelatorioModeloFatura) { WindowState = FormWindowState.Maximized };

                    Cursor = Cursors.Default;
                    formVisualizacaoDeBoleto.ShowDialog(this);
                }

                // The combo value is converted to int and cast to SimNaoEnum. If the combo or its
                // selection is null, zero is used instead. The result decides whether the grid
                // reload keeps the current ticks or starts fresh.
                var gerarDocumento = (SimNaoEnum)(cboBoeStatus?.Selected?.Value ?? decimal.Zero).To<int>();

                if (gerarDocumento != SimNaoEnum.Sim)
                {
                    PreencherDocumentosEManterSelecionados();
                }
                else
                {
                    PreencherDocumentos();
                }

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns false only when the contract dialog is cancelled. Returns true with code 0 when
        /// configuration disables contract selection, and true with the chosen contract's code
        /// otherwise.
        /// </summary>
        private bool ObterContratoCodigoSeNecessario(out int contratoCodigo, List<DocumentoOuParcela> documentoOuParcelas)
        {
            contratoCodigo = 0;
            if (!_configuracaoGeral.PermiteSelecionarContratoNaGeracaoDeBoleto)
                return true;


            // GroupBy and Key give the distinct company ids of the selection. For example,
            // documents from companies 7, 7 and 9 pass [7, 9] to the contract form.
            var parceirosId = documentoOuParcelas.GroupBy(x => x.EmpresaId).Select(x => x.Key).ToList();
            var formSelecaoDeContratoBancario = new FormSelecaoDeContratoBancario(_empresaLocalSelecionada, parceirosId);

            var resultado = formSelecaoDeContratoBancario.ShowDialog(this);

            if (resultado != DialogResult.OK)
                return false;

            contratoCodigo = formSelecaoDeContratoBancario.ContratoBancario.Codigo;
            return true;
        }

        #endregion

        private void cmdViewerBOE_Click(object sender, EventArgs e)
        {
            try
            {
                // The viewing permission is checked before the company check and before the
                // service is called.
                _permissao.TemPermisssao(Seguranca.CentroImpressaoVisualizar, TipoDePermissaoEnum.Visualizar, true);
                Cursor = Cursors.WaitCursor;
                if (_empresaLocalSelecionada == null)
                    throw new Exception("Selecione a Empresa");

                var listRelatorioModeloFatura = new List<RelatorioModeloFatura>();

                // The installment flag is passed both when collecting the rows and when asking the
                // service, so the rows and the service agree on whether they are documents or
                // installments.
                var boletosEncoderStreams = _servicoDeBoletoDeCobranca.ObterBoletosParaImpressao(ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked),
                    listRelatorioModeloFatura, showInstallmentChecked.Checked);

                if (boletosEncoderStreams == null || !boletosEncoderStreams
                        .Any())
                {
                    throw new Exception("Nenhum boleto disponivel para visualização!");
                }

                FormVisualizacaoDeBoleto formVisualizacaoDeBoleto = new FormVisualizacaoDeBoleto(boletosEncoderStreams, listRelatorioModeloFatura)
                { WindowState = FormWindowState.Maximized };
                formVisualizacaoDeBoleto.ShowDialog(this);

                // After viewing, the grid is reloaded with the current ticks kept, so the user can
                // act again on the same rows.
                PreencherDocumentosEManterSelecionados();
                ShowSucessfullMessage("Operação realizada com sucesso.");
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
        /// Totals are recomputed only after the Selecionado value has been committed, so the sum
        /// reflects the new tick state.
        /// </summary>
        private void ViewDocument_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "Selecionado")
                    SomarTotalizador();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// The edited value is committed to the focused row at once, and the row's grid selection
        /// is made to match the checkbox. Ticking selects the row and unticking unselects it, so
        /// code reading either the ticks or the selection sees the same rows.
        /// </summary>
        private void ViewDocument_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Column.FieldName != "Selecionado") return;
                docView.SetFocusedValue(e.Value);
                docView.RefreshRow(e.RowHandle);

                if (e.Value.To<bool>()) docView.SelectRange(e.RowHandle, e.RowHandle);
                else docView.UnselectRow(e.RowHandle);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Changing the installment view changes the shape of the rows, so the list is cleared and
        /// the grid columns are reformatted before anything is listed again.
        /// </summary>
        private void installmentView_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LimparLista();
                FormatarGridDocumento();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, true);
            }
        }

        private void createGroupedBoeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The due-date grouping option only applies to grouped generation, so it is
                // visible only while grouping is ticked.
                groupByDueDateCheckBox.Visible = createGroupedBoeCheckBox.Checked;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void showInstallmentChecked_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the installment option reruns the same listing as the List button.
                cmdList_Click(sender, e);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void txtCodCompany_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var txt = (EditTextButton)sender;
                // Blank text and a code that converts to zero both mean no company. In that case
                // the branch combo is emptied and not refilled.
                if (string.IsNullOrWhiteSpace(txt?.Text) || txt?.Text?.To<int>() == decimal.Zero)
                {
                    cboBplId.ValidValues.Clear();
                    return;
                }

                var empresaId = txt.Text.To<int>();
                // If the typed code matches no loaded company, empresaLocal is null.
                // PreencherComboFilial then falls back to the single branch built from the company
                // details.
                var empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);

                FormatarComboFilial(empresaLocal);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
        private void FormatarComboFilial(EmpresaLocal empresaLocal)
        {
            if (empresaLocal == null) cboBplId.ValidValues.Clear();
            PreencherComboFilial(empresaLocal, cboBplId);
        }

        /// <summary>
        /// This mirrors txtCodCompany_EditValueChanged for the ledger-entry tab and fills
        /// cboBplIdLc instead.
        /// </summary>
        private void txtCodCompanyLc_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var txt = (EditTextButton)sender;
                if (string.IsNullOrWhiteSpace(txt?.Text) || txt?.Text?.To<int>() == decimal.Zero)
                {
                    cboBplIdLc.ValidValues.Clear();
                    return;
                }

                var empresaId = txt.Text.To<int>();
                var empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);

                FormatarComboFilialLc(empresaLocal);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
        private void FormatarComboFilialLc(EmpresaLocal empresaLocal)
        {
            if (empresaLocal == null) cboBplIdLc.ValidValues.Clear();
            PreencherComboFilial(empresaLocal, cboBplIdLc);
        }

        /// <summary>
        /// The empty key labelled "Todas Filiais" is always added first and selected at the end, so
        /// a freshly filled combo defaults to all branches.
        /// </summary>
        private void PreencherComboFilial(EmpresaLocal empresaLocal, ComboBox comboPreencher)
        {
            comboPreencher.ValidValues.Clear();
            comboPreencher.ValidValues.Add(string.Empty, "Todas Filiais");

            var filiais = new List<Filial>();
            // A company with a positive branch code loads every branch from its database. Any
            // other case, including a null company, gets one entry built from the company details.
            if (empresaLocal?.CodigoDaFilial != null && empresaLocal.CodigoDaFilial > 0)
            {
                filiais = _todasAsFiliais.ObterTodas(empresaLocal.BancoDeDados);
                // When the user may only see their own branches, the list is narrowed to codes
                // present in _filiaisUsuario.
                if (_exibirSomenteTituloFilialUsuario)
                {
                    filiais = filiais.Where(x => _filiaisUsuario.Select(f => f.FilialCodigo).Contains(x.Codigo)).ToList();
                }
            }
            else
            {
                filiais.Add(_detalhesDaEmpresa.ConvertEmpresaEmFilial());
            }

            foreach (var filial in filiais)
            {
                // Inactive branches are left out of the combo.
                if (!filial.Ativa) continue;
                comboPreencher.ValidValues.Add(filial.Codigo, filial.NomeDaEmpresa);
            }
            comboPreencher.Select(string.Empty);
        }

        private void cmdListLc_Click(object sender, EventArgs e)
        {
            try
            {
                // The ledger-entry list is cleared before it is refilled, so rows from an earlier
                // search do not mix with the new ones.
                Cursor = Cursors.WaitCursor;
                LimparListaLc();
                PreencherLancamentos();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ViewLancamento_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "Selecionado")
                    SomarTotalizadorLc();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// This is the ledger-entry counterpart of ViewDocument_CellValueChanging. It keeps
        /// lanView's selection matched to the Selecionado ticks.
        /// </summary>
        private void ViewLancamento_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Column.FieldName != "Selecionado") return;
                lanView.SetFocusedValue(e.Value);
                lanView.RefreshRow(e.RowHandle);

                if (e.Value.To<bool>()) lanView.SelectRange(e.RowHandle, e.RowHandle);
                else lanView.UnselectRow(e.RowHandle);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }


        #region Metodos do Botao Enviar Email


        private void cmdSendEmail_Click(object sender, EventArgs e)
        {
            try
            {
                var control = sender as Control;

                // The menu opens at offset (10, 10) relative to the clicked control. A sender that
                // is not a Control throws InvalidOperationException, and the catch below shows
                // that error on the status bar. If _optionMenu is null, the null-conditional call
                // skips evaluating the arguments, so nothing is thrown.
                _optionMenu?.Show(control ?? throw new InvalidOperationException(),
                                  new Point(10, 10));
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Runs only when the e-mail arguments list partners with e-mail problems. If the user
        /// closes the partner form with anything but OK, Cancelar is set on the arguments.
        /// </summary>
        private void SeHouveParceirosComErros(object arg1, EnviarEmailArgs arg2)
        {
            // The int count is compared with decimal zero, so an empty partner list returns
            // without showing the form.
            if (arg2.ParceirosEmail.Count <= decimal.Zero) return;

            try
            {
                var frmInformacaoEmailDeParceiro = new FormInformacaoEmailDeParceiro(arg2.ParceirosEmail);
                if (frmInformacaoEmailDeParceiro.ShowDialog() != DialogResult.OK)
                    arg2.Cancelar = true;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        #endregion

        #endregion
    }
}
