/*
 * Runs the print, online-registration and export actions of the billing-document form for two
 * grids, docView (documents) and lanView (lancamentos). Each click handler checks a permission,
 * gathers the selected rows through ObterDocumentoOuLancamentoContabilSelecionados and passes them
 * to the shared _servicoDeBoletoDeCobranca. It then reloads the grid with the selection restored
 * and reports success; any exception goes to ShowMessageError, and the cursor is reset in finally.
 * Long runs use a BackgroundWorker behind FormBarraDeProgresso: errors are caught inside the
 * worker and rethrown on the UI thread after the dialog returns. The Cria* methods attach context
 * menus so one button offers standard or carnê printing, or standard or batch export, while
 * PreencherEmpresaLocalLogada and PreencherFilialUsuario fill the selected company and the user's
 * branch list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using MeldeVel.Dominio.ContextoDaAplicacao;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.UI.Helpers.Extentions;
using Obberel.UI;
using Button = Obberel.UI.Button;
using CheckBox = Obberel.UI.CheckBox;
using Form = Obberel.UI.Form;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormImpressaoDeDocumento : Form
    {
        /// <summary>
        /// Registers the selected lancamentos online through the billing service and then shows
        /// either the reported failures or a success message.
        /// </summary>
        private void menuRegistrarLcApi_click(object sender, EventArgs e)
        {
            try
            {
                // Each handler in this file starts with a permission check against its own
                // Seguranca entry: registration here, printing or export in the others.
                _permissao.TemPermisssao(Seguranca.CentroImpressaoRegistrar, TipoDePermissaoEnum.Gerenciar);

                Cursor = Cursors.WaitCursor;

                // The progress form is built around this worker; cancellation is enabled here,
                // unlike in the print handlers.
                var worker = new BackgroundWorker();
                var f = new FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                // Exceptions thrown on the worker thread cannot reach this handler's catch
                // directly, so the lambda stores them here and they are rethrown once the dialog
                // has returned.
                Exception? excessao = null;

                // This check runs after the worker and form are created but before the worker
                // starts, so a missing company stops the operation before any progress dialog is
                // shown.
                if (_empresaLocalSelecionada == null)
                    throw new Exception("Selecione a Empresa");

                // Set to false before the service call in this handler and in every print handler;
                // the export handlers leave it untouched.
                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                // Initialised so the captured variable is definitely assigned; the worker
                // overwrites it with the service's result.
                List<BoletoExcecao> envioDeBoletosExcecao = new List<BoletoExcecao>();

                worker.DoWork += (object? workSender, DoWorkEventArgs workEvent) =>
                {
                    try
                    {
                        // Reads the lancamentos grid together with the installment checkbox, and
                        // both are read when the worker runs, not when the menu item was clicked.
                        var documentosParaRegistroEmLote = ObterDocumentoOuLancamentoContabilSelecionados(lanView, showInstallmentChecked.Checked);

                        // The returned list holds the failures the service reports; the handler
                        // treats an empty list as full success.
                        envioDeBoletosExcecao =  _servicoDeBoletoDeCobranca.RegistrarCobrancaOnline(documentosParaRegistroEmLote,
                                (total, progresso, mensagem) =>
                                {
                                    // The service supplies its own total, so the bar is scaled by
                                    // the service's count rather than by the size of the
                                    // selection.
                                    worker.StepProgress(progresso, total, mensagem);
                                }
                        );

                    }
                    catch (Exception e)
                    {
                        excessao = e;
                    }
                };

                // The worker is started before the modal dialog opens; ShowDialog blocks this
                // handler, so the exception and result checks below run only after the dialog
                // closes.
                worker.RunWorkerAsync();
                f.ShowDialog(this);

                if (excessao != null)
                    throw excessao;

                // When failures are reported they are listed in a separate form and the grid is
                // not reloaded; only a clean run refreshes and reports success.
                if (envioDeBoletosExcecao.Any())
                {
                    var formBoletoExcecao = new FormBoletoExcecao(envioDeBoletosExcecao, "Erros ocorridos no registro online pela API");
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    PreencherLancamentosEManterSelecionados();
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here, including the rethrown worker exception and the
                // missing-company error.
                ShowMessageError(ex);
            }
            finally
            {
                // Runs whether or not an exception was thrown, so the wait cursor does not stay on
                // after an error.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Picks the local company whose BancoDeDados matches the logged-in one; ordering by Codigo
        /// first means that if matches have codes 7 and 3, the one with code 3 is chosen. When
        /// nothing matches, it throws with the database name in the message.
        /// </summary>
        private void PreencherEmpresaLocalLogada()
        {
            _empresaLocalSelecionada = _empresasLocals.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);

            if (_empresaLocalSelecionada is null)
                throw new Exception(
                    $"Nenhuma empresa local para o banco de dados [{_empresaLocalLogada.BancoDeDados}] selecionada para o usuário");
        }

        /// <summary>
        /// Rebuilds _filiaisUsuario. It stays an empty list when _exibirSomenteTituloFilialUsuario
        /// is false; otherwise it is loaded for the connected user and an extra entry with
        /// FilialCodigo 0 for that user is appended.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            _filiaisUsuario = new List<FilialUsuario>();
            if (!_exibirSomenteTituloFilialUsuario)
                return;

            // The repository is resolved from the DI container at call time instead of being held
            // in a field.
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
            // With ?., a null result from ObterPor leaves _filiaisUsuario null and the extra entry
            // is not added.
            _filiaisUsuario?.Add(new FilialUsuario()
            {
                FilialCodigo = 0,
                UsuarioCodigo = _usuarioConectado.UserName
            });
        }

        /// <summary>
        /// Makes cmdPrintLc act as a menu button: a plain click opens a context menu at the mouse
        /// position with standard and carnê printing for the lancamentos grid. Each call creates a
        /// new strip and subscribes another Click handler.
        /// </summary>
        private void CriaMenuImpressaoLcm()
        {
            this.cmdPrintLc.ContextMenuStrip = new ContextMenuStrip();
            this.cmdPrintLc.ContextMenuStrip.Items.Add("Impressão padrão", null, this.impressaoPadraoLc_Click);
            this.cmdPrintLc.ContextMenuStrip.Items.Add("Impressão de carnês", null, this.impressaoDeCarnesLc_Click);
            this.cmdPrintLc.Click += (sender, args) => this.cmdPrintLc.ContextMenuStrip.Show(Cursor.Position);
        }
        /// <summary>
        /// Standard print for the lancamentos grid. When the general configuration asks for grouped
        /// batch printing, all selected rows go to ImprimirBoletosLote synchronously on the UI
        /// thread with no progress form; otherwise ImprimirBoletos runs in a worker behind the
        /// progress dialog. Both paths include installments regardless of the checkbox.
        /// </summary>
        private void impressaoPadraoLc_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CentroImpressaoImprimir, TipoDePermissaoEnum.Gerenciar);

                Cursor = Cursors.WaitCursor;

                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                // A null configuration takes the per-boleto worker path.
                if (_configuracaoGeral != null && _configuracaoGeral.ImprimirLoteBoletosAgrupado)
                {
                    var parametroCobranca = ObterParametroCobranca();
                    List<DocumentoOuParcela> parcelas = ObterDocumentoOuLancamentoContabilSelecionados(lanView, true);

                    if (!parcelas.Any())
                    {
                        throw new Exception("Nenhum documento selecionado para impressão");
                    }

                    this.Cursor = Cursors.WaitCursor;
                    _servicoDeBoletoDeCobranca.ImprimirBoletosLote(_empresaLocalSelecionada!, parcelas, parametroCobranca);
                }
                else
                {
                    var worker = new BackgroundWorker();
                    var f = new FormBarraDeProgresso(worker, 1.To<int>());
                    worker.WorkerReportsProgress = true;
                    // Cancellation is off for printing, unlike online registration.
                    worker.WorkerSupportsCancellation = false;
                    Exception? excessao = null;
                    worker.DoWork += (object? workSender, DoWorkEventArgs workEvent) =>
                    {
                        try
                        {
                            var documentosOuLancamentos = ObterDocumentoOuLancamentoContabilSelecionados(lanView, true);
                            // An empty selection is signalled by throwing inside the worker, so
                            // the user sees it through excessao after the dialog closes.
                            if (!documentosOuLancamentos.Any())
                            {
                                throw new Exception("Nenhum documento selecionado para impressão");
                            }

                            // The final false here, against true in the carnê handlers, is the
                            // only difference between the two print modes in this file. The
                            // progress total is the selection count: if the service reports 5
                            // while 20 rows are selected, the bar shows 5 of 20.
                            _servicoDeBoletoDeCobranca.ImprimirBoletos(_empresaLocalSelecionada!, documentosOuLancamentos,
                                    ObterParametroCobranca(),
                                    (progresso, mensagem) => { worker.StepProgress(progresso, documentosOuLancamentos.Count, mensagem); }
                                    , false
                                );
                        }
                        catch (Exception e)
                        {
                            excessao = e;
                        }
                    };

                    worker.RunWorkerAsync();
                    f.ShowDialog(this);

                    if (excessao != null)
                        throw excessao;
                }

                // Reached by both the grouped and the worker path once printing has finished
                // without an exception.
                PreencherLancamentosEManterSelecionados();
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
        /// Remembers the selected row handles, reloads the lancamentos, then selects the same
        /// handles again. Handles are grid positions, so the rows now at those positions are
        /// selected: with rows 0 and 4 selected before, rows 0 and 4 of the reloaded data are
        /// selected after.
        /// </summary>
        private void PreencherLancamentosEManterSelecionados()
        {
            var rows = lanView.GetSelectedRows();
            PreencherLancamentos();
            Array.ForEach(rows, linha => lanView.SelectRow(linha));
        }

        /// <summary>
        /// Carnê print for the lancamentos grid. It always uses the worker and progress dialog, has
        /// no grouped-batch branch, and passes true as the last argument of ImprimirBoletos.
        /// </summary>
        private void impressaoDeCarnesLc_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CentroImpressaoImprimir, TipoDePermissaoEnum.Gerenciar);

                Cursor = Cursors.WaitCursor;

                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                var worker = new BackgroundWorker();
                var f = new FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = false;
                Exception? excessao = null;

                worker.DoWork += (object? workSender, DoWorkEventArgs workEvent) =>
                {
                    try
                    {
                        var documentosOuLancamentos = ObterDocumentoOuLancamentoContabilSelecionados(lanView, true);
                        if (!documentosOuLancamentos.Any())
                        {
                            throw new Exception("Nenhum documento selecionado para impressão");
                        }

                        _servicoDeBoletoDeCobranca.ImprimirBoletos(_empresaLocalSelecionada!, documentosOuLancamentos,
                                ObterParametroCobranca(),
                                (progresso, mensagem) => { worker.StepProgress(progresso, documentosOuLancamentos.Count, mensagem); },
                                true
                            );
                    }
                    catch (Exception e)
                    {
                        excessao = e;
                    }
                };

                worker.RunWorkerAsync();
                f.ShowDialog(this);

                if (excessao != null)
                    throw excessao;

                PreencherLancamentosEManterSelecionados();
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
        /// Same menu setup as CriaMenuImpressaoLcm, for cmdPrintBOE and the documents grid.
        /// </summary>
        private void CriaMenuImpressao()
        {
            this.cmdPrintBOE.ContextMenuStrip = new ContextMenuStrip();
            this.cmdPrintBOE.ContextMenuStrip.Items.Add("Impressão padrão", null, this.impressaoPadrao_Click);
            this.cmdPrintBOE.ContextMenuStrip.Items.Add("Impressão de carnês", null, this.impressaoDeCarnes_Click);
            this.cmdPrintBOE.Click += (sender, args) => this.cmdPrintBOE.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Standard print for the documents grid. It has the same two paths as
        /// impressaoPadraoLc_Click, but it reads docView, honours the installment checkbox and
        /// reloads documents instead of lancamentos.
        /// </summary>
        private void impressaoPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CentroImpressaoImprimir, TipoDePermissaoEnum.Gerenciar);

                Cursor = Cursors.WaitCursor;
                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                if (_configuracaoGeral != null && _configuracaoGeral.ImprimirLoteBoletosAgrupado)
                {
                    var parametroCobranca = ObterParametroCobranca();
                    List<DocumentoOuParcela> parcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);

                    if (!parcelas.Any())
                    {
                        throw new Exception("Nenhum documento selecionado para impressão");
                    }

                    this.Cursor = Cursors.WaitCursor;
                    _servicoDeBoletoDeCobranca.ImprimirBoletosLote(_empresaLocalSelecionada!, parcelas, parametroCobranca);
                }
                else
                {
                    var worker = new BackgroundWorker();
                    var f = new FormBarraDeProgresso(worker, 1.To<int>());
                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = false;
                    Exception? excessao = null;
                    worker.DoWork += (object? workSender, DoWorkEventArgs workEvent) =>
                    {
                        try
                        {
                            var documentoOuLancamentoContabil = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);
                            if (!documentoOuLancamentoContabil.Any())
                            {
                                throw new Exception("Nenhum documento selecionado para impressão");
                            }

                            _servicoDeBoletoDeCobranca.ImprimirBoletos(_empresaLocalSelecionada!, documentoOuLancamentoContabil,
                                    ObterParametroCobranca(),
                                    (progresso, mensagem) => { worker.StepProgress(progresso, documentoOuLancamentoContabil.Count, mensagem); }
                                    , false
                                );
                        }
                        catch (Exception e)
                        {
                            excessao = e;
                        }
                    };

                    worker.RunWorkerAsync();
                    f.ShowDialog(this);

                    if (excessao != null)
                        throw excessao;
                }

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
        /// Carnê print for the documents grid. It mirrors impressaoDeCarnesLc_Click, except that
        /// rows come from docView with the installment checkbox state.
        /// </summary>
        private void impressaoDeCarnes_Click(object sender, EventArgs e)
        {
            try
            {

                _permissao.TemPermisssao(Seguranca.CentroImpressaoImprimir, TipoDePermissaoEnum.Gerenciar);

                Cursor = Cursors.WaitCursor;

                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;
                var worker = new BackgroundWorker();
                var f = new FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = false;
                Exception? excessao = null;

                worker.DoWork += (object? workSender, DoWorkEventArgs workEvent) =>
                {
                    try
                    {
                        var documentoOuLancamentoContabil = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);
                        if (!documentoOuLancamentoContabil.Any())
                        {
                            throw new Exception("Nenhum documento selecionado para impressão");
                        }

                        _servicoDeBoletoDeCobranca.ImprimirBoletos(_empresaLocalSelecionada!, documentoOuLancamentoContabil,
                                ObterParametroCobranca(),
                                (progresso, mensagem) =>
                                {
                                    worker.StepProgress(progresso, documentoOuLancamentoContabil.Count, mensagem);
                                }, true);
                    }
                    catch (Exception e)
                    {
                        excessao = e;
                    }
                };

                worker.RunWorkerAsync();
                f.ShowDialog(this);

                if (excessao != null)
                    throw excessao;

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
        /// Menu on cmdExport offering standard export through ExportarBoletos, or batch export
        /// through ExportarBoletosLote to the file named by ObterNomeDoArquivoParaExportacao.
        /// </summary>
        private void CriaMenuExportacao()
        {
            this.cmdExport.ContextMenuStrip = new ContextMenuStrip();
            this.cmdExport.ContextMenuStrip.Items.Add("Exportação padrão", null, this.exportacaoPadrao_Click);
            this.cmdExport.ContextMenuStrip.Items.Add("Exportação em Lote", null, this.exportacaoEmLote_Click);
            this.cmdExport.Click += (sender, args) => this.cmdExport.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// The same pair of export entries on cmdExportLc, for the lancamentos grid.
        /// </summary>
        private void CriaMenuExportacaoLcm()
        {
            this.cmdExportLc.ContextMenuStrip = new ContextMenuStrip();
            this.cmdExportLc.ContextMenuStrip.Items.Add("Exportação padrão", null, this.exportacaoLcPadrao_Click);
            this.cmdExportLc.ContextMenuStrip.Items.Add("Exportação em Lote", null, this.exportacaoLcEmLote_Click);
            this.cmdExportLc.Click += (sender, args) => this.cmdExportLc.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Batch export of the selected documents. The target path is stored on the service before
        /// exporting and read back from the service afterwards for the open prompt and the message,
        /// so the user sees whatever value the service leaves in that property.
        /// </summary>
        private void exportacaoEmLote_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CentroImpressaoExportar, TipoDePermissaoEnum.Gerenciar);

                List<DocumentoOuParcela> parcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);

                if (parcelas.IsEmpty()) throw new Exception("Não há documentos selecionados.");

                var parametro = ObterParametroCobranca();
                // The file name is derived from the charge parameters, which the ?. below allows
                // to be null.
                _servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao = ObterNomeDoArquivoParaExportacao(parametro);

                // The wait cursor is set only after the file name is obtained; the export itself
                // runs on the UI thread with no progress form.
                Cursor = Cursors.WaitCursor;
                // Defaults apply when parametro is null: no DANFE alongside the boleto and one
                // copy of each, so the call becomes ExportarBoletosLote(parcelas, false, 1, 1).
                // The call passes the boleto copies before the DANFE copies, the reverse of the
                // order in which they are declared.
                var imprimirDanfeJuntoComBoleto = parametro?.ImprimirDanfeJuntoComBoleto ?? false;
                var numeroCopiaDanfe = parametro?.NumeroCopiaDanfe ?? 1.To<int>();
                var numeroCopiaBoleto = parametro?.NumeroCopiaBoleto ?? 1.To<int>();
                _servicoDeBoletoDeCobranca.ExportarBoletosLote(parcelas, imprimirDanfeJuntoComBoleto
                                                               , numeroCopiaBoleto
                                                               , numeroCopiaDanfe);

                // Offers to open the result only when the path names an existing file.
                MostrarOArquivoSeNecessario(_servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao);
                PreencherDocumentosEManterSelecionados();
                ShowSucessfullMessage("Arquivo [" + _servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao + "] exportado com sucesso!");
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
        /// Asks whether to open the exported file and, on yes, opens it with its associated
        /// application. Nothing happens when the path is not an existing file, which covers a
        /// directory or a null path, because File.Exists returns false for those.
        /// </summary>
        private void MostrarOArquivoSeNecessario(string diretorioOuNomeDoArquivoParaExportacao)
        {
            if (!File.Exists(diretorioOuNomeDoArquivoParaExportacao))
                return;

            if (!this.ConfirmQuertion("Deseja abrir o arquivo [" + diretorioOuNomeDoArquivoParaExportacao + "] gerado?"))
                return;

            // UseShellExecute must be true to open a document path; without it, Process.Start
            // tries to launch the file itself as an executable.
            Process.Start(new ProcessStartInfo(diretorioOuNomeDoArquivoParaExportacao) { UseShellExecute = true });
        }

        /// <summary>
        /// Standard export of the selected documents. The service gets a directory from
        /// ObterDiretorioParaExportacaoSeNecessario and exports with the installment flag; unlike
        /// batch export, there is no open-file prompt and the message contains no path.
        /// </summary>
        private void exportacaoPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CentroImpressaoExportar, TipoDePermissaoEnum.Gerenciar);

                Cursor = Cursors.WaitCursor;
                List<DocumentoOuParcela> parcelas = ObterDocumentoOuLancamentoContabilSelecionados(docView, showInstallmentChecked.Checked);
                if (parcelas.IsEmpty()) throw new Exception("Não há documentos selecionados.");

                _servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao = ObterDiretorioParaExportacaoSeNecessario();
                _servicoDeBoletoDeCobranca.ExportarBoletos(parcelas, showInstallmentChecked.Checked);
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
        /// Batch export for the lancamentos grid. It follows the same steps as
        /// exportacaoEmLote_Click, but rows come from lanView with installments always included and
        /// the lancamentos grid is reloaded afterwards.
        /// </summary>
        private void exportacaoLcEmLote_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CentroImpressaoExportar, TipoDePermissaoEnum.Gerenciar);

                var parcelas = ObterDocumentoOuLancamentoContabilSelecionados(lanView, true);
                if (parcelas.IsEmpty()) throw new Exception("Não há documentos selecionados.");

                var parametro = ObterParametroCobranca();
                _servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao = ObterNomeDoArquivoParaExportacao(parametro);

                Cursor = Cursors.WaitCursor;
                var imprimirDanfeJuntoComBoleto = parametro?.ImprimirDanfeJuntoComBoleto ?? false;
                var numeroCopiaDanfe = parametro?.NumeroCopiaDanfe ?? 1.To<int>();
                var numeroCopiaBoleto = parametro?.NumeroCopiaBoleto ?? 1.To<int>();

                _servicoDeBoletoDeCobranca.ExportarBoletosLote(parcelas, imprimirDanfeJuntoComBoleto
                                                               , numeroCopiaBoleto
                                                               , numeroCopiaDanfe);


                MostrarOArquivoSeNecessario(_servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao);
                PreencherLancamentosEManterSelecionados();
                ShowSucessfullMessage("Arquivo [" + _servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao + "] exportado com sucesso!");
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
        /// Standard export for the lancamentos grid. Rows are collected with installments forced
        /// on, while ExportarBoletos still receives the checkbox state.
        /// </summary>
        private void exportacaoLcPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.CentroImpressaoExportar, TipoDePermissaoEnum.Gerenciar);

                Cursor = Cursors.WaitCursor;
                var parcelas = ObterDocumentoOuLancamentoContabilSelecionados(lanView, true);
                if (parcelas.IsEmpty()) throw new Exception("Não há documentos selecionados.");

                _servicoDeBoletoDeCobranca.DiretorioOuNomeDoArquivoParaExportacao = ObterDiretorioParaExportacaoSeNecessario();
                _servicoDeBoletoDeCobranca.ExportarBoletos(parcelas, showInstallmentChecked.Checked);
                PreencherLancamentosEManterSelecionados();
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
    }
}
