/*
 * Lists the history of integrations with VANs over an API in a grid, filtered by bank, file date,
 * processing date, status and process, and starts batch jobs on selected rows or on the VAN
 * itself. The constructor wires events and calls PreparaTela, which builds the grid and filter
 * controls, then CriacaoMenus, which hangs four actions on the Processar button. Saving files and
 * sending pending files act on selected grid rows, chosen by
 * ObterHistoricoIntegracaoVanSelecionados by status. The other three actions (download, re-offer
 * for download, download backup) take their parameters from a dialog. Each job runs in a
 * BackgroundWorker behind a modal progress form, then AplicarFiltros reloads the grid, and any
 * error from the worker is rethrown on the UI thread and shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Enums;
using MeldeVel.Dominio.IntegracaosVanOnline.Layouts;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.Arquivos.VansOnlinePorApi;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.ConciliacaoBancaria.Configuracoes;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Pagamentos;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using ConvertExtentions = MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using Keys = System.Windows.Forms.Keys;

namespace MeldeVel.UI.IntegracaosVanOnline
{
    public partial class FormHistoricoIntegracaoVanApi : Form
    {
        #region Campos

        /// <summary>
        /// Service behind every query and job on this form: ObterPor for the grid, and
        /// SalvarArquivos, ProcessarEnvio, ProcessarRetorno,
        /// ProcessarRedisponibilizarArquivoParaDownload and ProcessarBaixaDeBackup for the menu
        /// actions.
        /// </summary>
        private readonly IServicoIntegracaoVanApi _servicoIntegracaoVanApi;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// Bank picked last through either bank selection list; AplicarFiltros reads its Codigo,
        /// and clearing the filter empties the edits without resetting this field.
        /// </summary>
        private Banco _bancoSelecionado;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IServicoDeExtratoConfiguracao _servicoDeExtratoConfiguracao;
        /// <summary>
        /// Builds the list of integration origins; the download and backup actions call MontaLista
        /// before reading OrigemDeIntegracaoVanApi from it.
        /// </summary>
        private readonly IFabricaDeOrigemIntegracaoVanApi _fabricaDeOrigemIntegracaoVanApi;
        /// <summary>
        /// Resolved before any other step so the view permission is checked before the controls are
        /// built; each action checks its own permission again when clicked.
        /// </summary>
        private readonly IPermissao _permissao;

        #endregion

        public FormHistoricoIntegracaoVanApi(IServicoIntegracaoVanApi servicoIntegracaoVanApi, ITodosOsEnumeradores todosOsEnumeradores)
        {
            _servicoIntegracaoVanApi = servicoIntegracaoVanApi;
            _todosOsEnumeradores = todosOsEnumeradores;
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.IntegracaoComVanHistorico, TipoDePermissaoEnum.Visualizar);
            // The designer controls must exist before the handlers below are attached and before
            // PreparaTela and CriacaoMenus touch them.
            InitializeComponent();

            _servicoDoContrato = this.Resolve<IServicoDoContrato>();
            _servicoDeExtratoConfiguracao = this.Resolve<IServicoDeExtratoConfiguracao>();
            _fabricaDeOrigemIntegracaoVanApi = this.Resolve<IFabricaDeOrigemIntegracaoVanApi>();

            // The OK button only closes the form; Escape does the same through the KeyPress
            // handler set in PreparaTela.
            cmdSalvar.Click += CmdSalvarOnClick;
            
            cmdOK.Click += delegate
            {
                try
                {
                    Close();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };

            PreparaTela();
            CriacaoMenus();
        }

        /// <summary>
        /// Saves the return files of the selected rows whose status is Processado; rows with any
        /// other status are silently left out, and an empty result is raised as an error that the
        /// catch shows.
        /// </summary>
        private void CmdSalvarOnClick(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.IntegracaoComVanHistoricoSalvarArquivo,TipoDePermissaoEnum.EditarExcluir);
                var historicosSelecionados = ObterHistoricoIntegracaoVanSelecionados(StatusProcessamentoVanEnum.Processado);

                if (!historicosSelecionados.Any())
                    throw new Exception("Não há arquivo processados selecionados!");

                // Declining the confirmation returns before the cursor changes; the finally block
                // still resets it.
                if (!this.ConfirmQuertion("Deseja salvar os arquivos de retorno selecionados?"))
                    return;

                // The worker and progress form are built per click; the progress form receives the
                // worker and is shown modally below, so the form is blocked while the job runs.
                var worker = new BackgroundWorker();
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1);
                Exception excessao = null;

                Cursor.Current = Cursors.WaitCursor;

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                // DoWork runs on a worker thread, so an exception there cannot reach this
                // handler's catch directly; it is stored in the captured variable and rethrown
                // after the dialog returns.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // The callback forwards each progress step from the service to the worker,
                        // which the progress form displays.
                        _servicoIntegracaoVanApi.SalvarArquivos(historicosSelecionados,
                            (progresso, total, mensagem) =>
                                worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };

                worker.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);
                // The grid is reloaded before the stored error is rethrown, so rows whose status
                // the service already changed show up even when the job fails part way.
                AplicarFiltros();
                if (excessao != null)
                    throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                try
                {
                    // A second reload inside its own empty catch makes sure a failing refresh
                    // cannot replace the original error that is shown next.
                    AplicarFiltros();
                }
                catch (Exception)
                {
                }
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds a context menu with four job entries and makes a plain click on the Processar
        /// button open it at the mouse position, so the button acts as a drop-down.
        /// </summary>
        private void CriacaoMenus()
        {
            var _cmsProcessar = new System.Windows.Forms.ContextMenuStrip();
            cmdProcessar.ContextMenuStrip = _cmsProcessar;
                
            var menu = cmdProcessar.ContextMenuStrip;

            var menuEnviarParaVan =  menu.Items.Add("Enviar Arquivos Pendentes para VAN", Properties.Resources.Text);
            menuEnviarParaVan.Click += menuEnviarParaVan_Click;
            var menuBaixarDaVan =  menu.Items.Add("Baixar Arquivos Disponíveis na VAN", Properties.Resources.Text);
            menuBaixarDaVan.Click += menuBaixarDaVan_Click;
            
            var menuRedisponibilizarNaVan = menu.Items.Add("Redisponibilizar Arquivos para Downloads na VAN", Properties.Resources.Text);
            menuRedisponibilizarNaVan.Click += menuRedisponibilizarNaVan_Click;

            var menuBaixarBackupNaVan = menu.Items.Add("Baixar Arquivos do Backup na VAN", Properties.Resources.Text);
            menuBaixarBackupNaVan.Click += menuBaixarBackupNaVan_Click;

            cmdProcessar.ContextMenuStrip = menu;

      cmdProcessar.Click += (sender, args) => cmdProcessar.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Downloads files from the VAN backup: builds the origin list, asks for the VAN and file
        /// names in a parameter dialog, then passes all three to ProcessarBaixaDeBackup on the
        /// worker.
        /// </summary>
        private void menuBaixarBackupNaVan_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.IntegracaoComVanHistoricoProcRet, TipoDePermissaoEnum.EditarExcluir);

                // MontaLista fills the factory's list, so it must run before
                // OrigemDeIntegracaoVanApi is read on the next line.
                _fabricaDeOrigemIntegracaoVanApi.MontaLista();
                var origensDeIntegracaoVanApi = _fabricaDeOrigemIntegracaoVanApi.OrigemDeIntegracaoVanApi;
                
                var worker = new BackgroundWorker();
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1);
                Exception excessao = null;

                var paramImportacaoBakcupWebService = new FormParamVanApiRedisponibilizarDownloadWebService();
                paramImportacaoBakcupWebService.Text = "Parametros para Baixar Arquivos do Backup na VAN pelo WebService";
                // Any result but OK raises an exception, so a cancelled dialog ends up as an error
                // message from the catch below rather than a silent return.
                if (paramImportacaoBakcupWebService.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    throw new Exception("Operação de Baixa de arquivos do backup cancelada!");
                }
                
                Cursor.Current = Cursors.WaitCursor;

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoIntegracaoVanApi.ProcessarBaixaDeBackup(origensDeIntegracaoVanApi,paramImportacaoBakcupWebService.VanOnlineApiSelecionada,
                            paramImportacaoBakcupWebService.NomesDosArquivos,
                            (progresso, total, mensagem) =>
                                worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };

                worker.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);
                // Unlike saving and sending, the catch here does not reload the grid, so an error
                // thrown before this line (such as a cancelled dialog) leaves the grid as it was.
                AplicarFiltros();
                if (excessao != null)
                    throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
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
        
        /// <summary>
        /// Asks the VAN to offer files for download again, using the same parameter dialog as the
        /// backup download but with its default title and without building the origin list.
        /// </summary>
        private void menuRedisponibilizarNaVan_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.IntegracaoComVanHistoricoProcRet, TipoDePermissaoEnum.EditarExcluir);

                var worker = new BackgroundWorker();
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1);
                Exception excessao = null;

                var paramDisponibilizarNoWebService = new FormParamVanApiRedisponibilizarDownloadWebService();
                if (paramDisponibilizarNoWebService.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    // Cancelling raises an exception that the catch shows as an error.
                    throw new Exception("Operação de disponibilização de arquivos para downloads cancelada!");
                }
                
                Cursor.Current = Cursors.WaitCursor;

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // Only the VAN selected in the dialog and its file names reach the
                        // service.
                        _servicoIntegracaoVanApi.ProcessarRedisponibilizarArquivoParaDownload(paramDisponibilizarNoWebService.VanOnlineApiSelecionada,paramDisponibilizarNoWebService.NomesDosArquivos,
                            (progresso, total, mensagem) =>
                                worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };

                worker.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);
                AplicarFiltros();
                if (excessao != null)
                    throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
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

        /// <summary>
        /// Sends the selected rows whose status is Pendente to the VAN; the flow matches saving
        /// files, including the guarded second reload when anything fails.
        /// </summary>
        private void menuEnviarParaVan_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.IntegracaoComVanHistoricoProcEnv, TipoDePermissaoEnum.EditarExcluir);
                // Example: with three rows selected, two Pendente and one Processado, only the two
                // pending rows are sent.
                var integracaoVanSelecionados = ObterHistoricoIntegracaoVanSelecionados(StatusProcessamentoVanEnum.Pendente);

                if (!integracaoVanSelecionados.Any())
                    throw new Exception("Não há arquivo pendentes selecionados!");

                if (!this.ConfirmQuertion("Deseja enviar os arquivos pedentes selecionados para a VAN?"))
                    return;

                var worker = new BackgroundWorker();
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1);
                Exception excessao = null;

                Cursor.Current = Cursors.WaitCursor;

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoIntegracaoVanApi.ProcessarEnvio(integracaoVanSelecionados,
                            (progresso, total, mensagem) =>
                                worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };

                worker.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);
                AplicarFiltros();
                if (excessao != null)
                    throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                try
                {
                    AplicarFiltros();
                }
                catch (Exception)
                {
                }
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Downloads the files available on the VAN for the origins built by the factory, after the
        /// user confirms a parameter dialog.
        /// </summary>
        private void menuBaixarDaVan_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.IntegracaoComVanHistoricoProcRet, TipoDePermissaoEnum.EditarExcluir);

                _fabricaDeOrigemIntegracaoVanApi.MontaLista();
                var origensDeIntegracaoVanApi = _fabricaDeOrigemIntegracaoVanApi.OrigemDeIntegracaoVanApi;
                
                var worker = new BackgroundWorker();
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1);
                Exception excessao = null;

                // The dialog is resolved from the container with the origin list passed as the
                // named argument origensDeIntegracaoVanApi.
                var paramImportacaoWebService = this.Resolve<FormParamIntegracaoVanApiWebService>(new KeyValuePair<string, object>("origensDeIntegracaoVanApi", origensDeIntegracaoVanApi));
                if (paramImportacaoWebService.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    throw new Exception("Operação de Baixa de arquivos cancelada!");
                }
                
                Cursor.Current = Cursors.WaitCursor;

                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // Only the origin list reaches ProcessarRetorno; the dialog's OK is what
                        // lets the job start.
                        _servicoIntegracaoVanApi.ProcessarRetorno(origensDeIntegracaoVanApi,
                            (progresso, total, mensagem) =>
                                worker.StepProgress(progresso, total, mensagem));
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };

                worker.RunWorkerAsync();
                formBarraDeProgresso.ShowDialog(this);
                AplicarFiltros();
                if (excessao != null)
                    throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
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

        /// <summary>
        /// Defines the grid columns from HistoricoIntegracaoVanApi properties with their captions
        /// and formats, in the order shown.
        /// </summary>
        private void FormataGrid()
        {
            // The contract column gets an orange arrow button whose click opens the matching
            // contract screen through AoClicarSetaDoContrato.
            viewHistorico
                .DefinirColunasCom<HistoricoIntegracaoVanApi>()
                .IncluirCampo(c => c.Id, "Código")
                .IncluirCampo(c => c.DataProcesso, "Data do Processo").ComoDataHora()
                .IncluirCampo(c => c.ProcessoVanEnum, "Processo")
                .IncluirCampo(c => c.StatusEnum, "Status")
                .IncluirCampo(c => c.CodigoApi, "API")
                .IncluirCampo(c => c.Banco, "Banco")
                .IncluirCampo(c => c.Agencia, "Agência")
                .IncluirCampo(c => c.Contabancaria, "Conta Bancária")
                .IncluirCampo(c => c.ContratoId, "Contrato").ComSetaLaranja(AoClicarSetaDoContrato)
                .IncluirCampo(c => c.NomeDoArquivo, "Arquivo")
                .IncluirCampo(c => c.DataArquivo, "Data do Arquivo").ComoData()
                .IncluirCampo(c => c.Usuario, "Usuário")
                .IncluirCampo(c => c.ErroProcessamento, "Erro").ComoBooleano()
                .IncluirCampo(c => c.LogProcessamento, "Log");
            // Hooks the drawing handler that paints every cell of a row with a processing error in
            // orange-red.
            viewHistorico.CustomDrawCell += ViewviewHistorico_CustomDrawCell;
        }

        /// <summary>
        /// Sets up the screen in order: grid columns, bank selection lists, status and process
        /// combos, then the default date ranges, before the buttons and keys are wired.
        /// </summary>
        private void PreparaTela()
        {
            FormataGrid();

            PrepararListaDeSelecaoDeBancos();

            PreencherComboDeStatus();

            PreencherComboDeProcessos();

            CarregarFiltrosIniciais();

            buttonLimparFiltro.Click += ButtonLimparFiltro_Click;

            buttonListar.Click += ButtonListar_Click;

            // KeyPreview lets the form see key presses before the focused control, so Escape
            // closes the form from any field.
            KeyPreview = true;

            KeyPress += delegate (object sender, System.Windows.Forms.KeyPressEventArgs args)
            {
                try
                {
                    if (args.KeyChar == (char)Keys.Escape) Close();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };

            // All four date editors share one handler so Delete or Backspace empties any of them
            // at once.
            dataDoArquivoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataDoArquivoDeEdit.KeyDown += LimparCampoData_KeyDown;
            dataDoProcessamentoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataDoProcessamentoDeEdit.KeyDown += LimparCampoData_KeyDown;
        }

        /// <summary>
        /// Clearing the value to null, rather than editing the masked text piece by piece, takes
        /// the date out of the filter in one key press.
        /// </summary>
        private void LimparCampoData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                ((EditDateTime)sender).EditValue = null;
        }

        private void ButtonListar_Click(object sender, EventArgs e)
        {
            try
            {
                AplicarFiltros();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Resets every filter: index 0 of both combos is the entry relabelled as all, and the bank
        /// and date editors are emptied, so the next listing has no date limits at all, unlike the
        /// defaults set on opening.
        /// </summary>
        private void ButtonLimparFiltro_Click(object sender, EventArgs e)
        {
            try
            {
                statusCbo.SelectedIndex = 0;
                processoCbo.SelectedIndex = 0;
                codigoDoBancoEdit.EditValue = null;
                nomeDoContratoEdit.EditValue = null;
                dataDoArquivoAteEdit.EditValue = null;
                dataDoArquivoDeEdit.EditValue = null;
                dataDoProcessamentoDeEdit.EditValue = null;
                dataDoProcessamentoAteEdit.EditValue = null;

                // Focus returns to the bank code editor, the first filter field.
                codigoDoBancoEdit.Focus();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The sender is the in-place button editor, whose Parent is the grid control; Views[0] is
        /// viewHistorico, the only view in its ViewCollection.
        /// </summary>
        private void AoClicarSetaDoContrato(object sender, ButtonPressedEventArgs e)
        {
            // Pegando o gridView
            var gridControl = (sender as ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
            var gridView = gridControl?.Views[0] as GridView;
            try
            {
                ExibirTelaDeContrato(gridView);
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Opens the screen that matches the focused row's process, using ContratoId as the key; an
        /// invalid focused handle or a row of another type does nothing.
        /// </summary>
        private void ExibirTelaDeContrato(GridView gridViewBase)
        {
            if (gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle) == false) return;

            var linhaAtual = gridViewBase.GetRow(gridViewBase.FocusedRowHandle) as HistoricoIntegracaoVanApi;
            if (linhaAtual == null) return;

            switch (linhaAtual.ProcessoVanEnum)
            {
                // Both billing processes open the bank contract form in edit mode for that id.
                case ProcessoVanEnum.CobrancaRemessa:
                case ProcessoVanEnum.CobrancaRetorno:
                {
                    var form = new FormContratoBancario(null, BoFormMode.Edit, linhaAtual.ContratoId);
                    form.Show();
                    break;
                }
                // Both payment processes open the contracts form and focus it on the contract
                // fetched by code; errors are shown here so they do not reach the caller.
                case ProcessoVanEnum.PagamentoRemessa:
                case ProcessoVanEnum.PagamentoRetorno:
                {
                    try
                    {
                        var form = this.Resolve<ContratosBancariosForm>();
                        var dadoDoContrato = _servicoDoContrato.ObterPorCodigo(linhaAtual.ContratoId);
                        form.FocarNoContrato(dadoDoContrato);
                        form.Show();
                        form.BringToFront();
                    }
                    catch (Exception erro)
                    {
                        ShowMessageError(erro);
                    }
                    break;
                }
                // For reconciliation the id is looked up as a statement configuration and that
                // configuration form is focused on it.
                case ProcessoVanEnum.Conciliacao:
                {
                    try
                    {
                        var form = this.Resolve<ExtratoConfiguracaoForm>();
                        var dadoDoContrato = _servicoDeExtratoConfiguracao.ObterPor(linhaAtual.ContratoId);
                        form.FocarNoBancoSelecionado(dadoDoContrato);
                        form.Show();
                        form.BringToFront();
                    }
                    catch (Exception erro)
                    {
                        ShowMessageError(erro);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Runs for every cell drawn; only rows whose ErroProcessamento is true are recoloured, and
        /// invalid handles or rows of another type keep the default look.
        /// </summary>
        private void ViewviewHistorico_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (sender is GridView gridView && !gridView.IsValidRowHandle(e.RowHandle)) return;

                if (!((sender as GridView)?.GetRow(e.RowHandle) is
                    HistoricoIntegracaoVanApi historicoIntegracaoVanApi))
                    return;

                if (!historicoIntegracaoVanApi.ErroProcessamento)
                    return;

                e.Appearance.BackColor = Color.OrangeRed;
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Default ranges cover yesterday and today for both dates; for example, opened on the
        /// 10th, both filters run from the 9th to the 10th.
        /// </summary>
        private void CarregarFiltrosIniciais()
        {
            dataDoArquivoDeEdit.DateTime = DateTime.Today.AddDays(-1);
            dataDoArquivoAteEdit.DateTime = DateTime.Today;

            dataDoProcessamentoDeEdit.DateTime = DateTime.Today.AddDays(-1);
            dataDoProcessamentoAteEdit.DateTime = DateTime.Today;
        }

        /// <summary>
        /// Builds a filter from the controls, asks the service for matching history and binds the
        /// result to the grid.
        /// </summary>
        private void AplicarFiltros()
        {
            var filtroHistoricoIntegracaoVanApi = new Dominio.IntegracaosVanOnline.Filtros.FiltroHistoricoIntegracaoVanApi();

            if (!string.IsNullOrEmpty(codigoDoBancoEdit.Text) && _bancoSelecionado != null)
            {
                // The bank filter comes from _bancoSelecionado, which only AposSelecionarUmBanco
                // sets, so typed text that never went through the selection list leaves this
                // field unset.
                filtroHistoricoIntegracaoVanApi.Banco = _bancoSelecionado.Codigo;
            }
            
            // The end date is read only when a start date is set, so an Até date alone is ignored.
            if (!string.IsNullOrEmpty(dataDoArquivoDeEdit.Text))
            {
                filtroHistoricoIntegracaoVanApi.DataArquivoIni = Convert.ToDateTime(dataDoArquivoDeEdit.EditValue);
                
                if (!string.IsNullOrEmpty(dataDoArquivoAteEdit.Text))
                {
                    filtroHistoricoIntegracaoVanApi.DataArquivoFin = Convert.ToDateTime(dataDoArquivoAteEdit.EditValue);
                }            
            }
            
            if (!string.IsNullOrEmpty(dataDoProcessamentoDeEdit.Text))
            {
                filtroHistoricoIntegracaoVanApi.DataProcessoIni = Convert.ToDateTime(dataDoProcessamentoDeEdit.EditValue);
                
                if (!string.IsNullOrEmpty(dataDoProcessamentoAteEdit.Text))
                {
                    filtroHistoricoIntegracaoVanApi.DataProcessoFin = Convert.ToDateTime(dataDoProcessamentoAteEdit.EditValue);
                }            
            }

            // A code of 0 leaves the status unset, meaning all statuses; any other code is cast to
            // StatusProcessamentoVanEnum.
            var statusFiltro = statusCbo.ObterCodigoGenerico(0);
            if (statusFiltro != 0)
            {
                filtroHistoricoIntegracaoVanApi.Status =
                    (StatusProcessamentoVanEnum) statusFiltro;
            }
            
            // Same rule for the process: 0 means all, otherwise the code is assigned as is.
            var processoVan = processoCbo.ObterCodigoGenerico(0);
            if (processoVan != 0)
            {
                filtroHistoricoIntegracaoVanApi.ProcessoVan = processoVan;
            }
                        
            var historicoIntegracaoVan = _servicoIntegracaoVanApi.ObterPor(filtroHistoricoIntegracaoVanApi);
            grdHistorico.DataSource = historicoIntegracaoVan;

            // Column auto width is off in the view, so widths are fitted to the new data after
            // every load.
            viewHistorico.BestFitColumns();
        }

        /// <summary>
        /// Fills the status combo with every StatusProcessamentoVanEnum value; the first entry is
        /// relabelled so it reads as the all-statuses choice.
        /// </summary>
        private void PreencherComboDeStatus()
        {
            var todasAsModalidades = this.Resolve<ITodosOsEnumeradores>().ObterTodos<StatusProcessamentoVanEnum>();

            todasAsModalidades[0].Description = "Todos os status"; // incluindo no combo a opção de todas as modalidades

            statusCbo.PreencherComboCom(todasAsModalidades, opcao => opcao.ID.To<int>(), opcao => opcao.Description);
            statusCbo.SelectedIndex = 0; // selecionando no combo a opção de todas as modalidades
        }
        
        /// <summary>
        /// Same pattern for ProcessoVanEnum: the first entry is relabelled as all processes and
        /// selected.
        /// </summary>
        private void PreencherComboDeProcessos()
        {
            var todosOsProcessos = this.Resolve<ITodosOsEnumeradores>().ObterTodos<ProcessoVanEnum>();

            todosOsProcessos[0].Description = "Todos os Processos"; // incluindo no combo a opção de todos os processos

            processoCbo.PreencherComboCom(todosOsProcessos, opcao => opcao.ID.To<int>(), opcao => opcao.Description);
            processoCbo.SelectedIndex = 0; // selecionando no combo a opção de todos os processos
        }
        
        /// <summary>
        /// Both bank editors open a selection list over the same bank source, one keyed by Codigo
        /// and the other by Nome, and share one callback so either choice fills both.
        /// </summary>
        private void PrepararListaDeSelecaoDeBancos()
        {
            var repositorioDeBancos = this.Resolve<ITodasListaDeSelecao<Banco>>();
            
            codigoDoBancoEdit.CriarListaDeSelecaoPara(this, repositorioDeBancos, new ListaDeSelecaoParametroBanco(nameof(Banco.Codigo)), antesDeSelecionar: null,
                aposSelecionar: AposSelecionarUmBanco);
            
            nomeDoContratoEdit.CriarListaDeSelecaoPara(this, repositorioDeBancos, new ListaDeSelecaoParametroBanco(nameof(Banco.Nome)), antesDeSelecionar: null,
                aposSelecionar: AposSelecionarUmBanco);
        }
        
        /// <summary>
        /// A null selection keeps the previous bank; otherwise both editors are filled and the bank
        /// is stored for AplicarFiltros.
        /// </summary>
        private void AposSelecionarUmBanco(object arg1, ListaDeSelecaoEventArg<Banco> bancoEventArg)
        {
            try
            {
                if (bancoEventArg.ObjetoSelecionado == null)
                    return;

                codigoDoBancoEdit.EditValue = bancoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = bancoEventArg.ObjetoSelecionado.Nome;
                _bancoSelecionado = bancoEventArg.ObjetoSelecionado;
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Returns the selected grid rows that are HistoricoIntegracaoVanApi with exactly the given
        /// status, in selection order; with nothing selected or no match the list is empty, never
        /// null.
        /// </summary>
        private List<HistoricoIntegracaoVanApi> ObterHistoricoIntegracaoVanSelecionados(StatusProcessamentoVanEnum statusFiltro)
        {
            var linhasSelecionadasNaGrid = viewHistorico.GetSelectedRows().ToList();
            List<HistoricoIntegracaoVanApi> historicosSelecionados = new List<HistoricoIntegracaoVanApi>();
            
            linhasSelecionadasNaGrid.ForEach(linha =>
            {
                var historicoIntegracaoVan =
                    viewHistorico.GetRow(linha) as HistoricoIntegracaoVanApi;

                // Handles that do not map to a history object, such as group rows, give null and
                // are skipped; return here only leaves the lambda for that row.
                if (historicoIntegracaoVan == null)
                    return;

                if (historicoIntegracaoVan.StatusEnum == statusFiltro)
                {
                    historicosSelecionados.Add(historicoIntegracaoVan);
                }
            });
            
            return historicosSelecionados;
        }
    }
}
