/*
 * Sets up and drives the DevExpress grids of a bank-statement processing form. A master grid lists
 * statement processings, and detail grids list their lines in open, processed or reconciled state.
 * Moving the focus in the master reloads the detail grid, and each reload resets which columns can
 * be edited from the selected bank configuration and the detail grid's name. The remove, process
 * and cancel buttons share one flow: check permission, collect the checked rows of the grid for
 * the required status, confirm, run the service call on a BackgroundWorker behind a modal progress
 * form, then rethrow any captured error and reapply filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.ConciliacaoBancaria.Configuracoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos
{
    public partial class ExtratoBancarioProcessamentoForm : Obberel.UI.Form
    {
        #region Metodos Privados
        /// <summary>
        /// Builds the master grid's columns and wires it to a detail grid. The Bank column is a
        /// combo over _todoExtratoConfiguracao that shows "code - name". Rows that had processing
        /// errors are painted by ViewProcessamento_CustomDrawCell.
        /// </summary>
        private void FormataGridExtratoProcessamento(GridView viewProcessamento, GridView viewProcessamentoLinhas)
        {
            viewProcessamento.DefinirColunasCom<ExtratoProcessamento>()
                .IncluirCampo(c => c.Id, "Nº")
                .ComoNumerico()
                .IncluirCampo(c => c.StatusEnum, "Status")
                .IncluirCampo(c => c.BancoCodigo, "Banco")
                .ComoCombo(_todoExtratoConfiguracao, c => c.BancoCodigo, c => $"{c.BancoCodigo} - {c.BancoNome}")
                .IncluirCampo(c => c.Descricao, "Descrição")
                .IncluirCampo(c => c.DataExtrato, "Data do Extrato")
                .ComoData()
                .IncluirCampo(c => c.DataDeCriacao, "Data de Processamento")
                .ComoData()
                .IncluirCampo(c => c.SaldoInicial, "Saldo Inicial")
                .ComoDecimal(2)
                .IncluirCampo(c => c.UsuarioProcesso, "Usuário Responsável")
                .IncluirCampo(c => c.ErroDeProcessamento, "Erro no Processamento")
                .ComoBooleano()
                .IncluirCampo(c => c.NrTentativaProcessamento, "Nº Tentativas de Processamento");

            // The rows checked here are what GetSelectedRows hands back to
            // ObterExtratoProcessamentoSelecionados when a button acts on a selection.
            viewProcessamento
                .MultiSelecaoComCheckoBox();


            viewProcessamento.CustomDrawCell += ViewProcessamento_CustomDrawCell;
            // The lambda captures both views, so this master always drives the same detail grid.
            // Errors are caught inside the handler and shown as a message, so they do not escape
            // the grid event.
            viewProcessamento.FocusedRowChanged += (s, e) =>
            {
                try
                {
                    PreencheGridExtratoProcessamentoLinha(viewProcessamento, viewProcessamentoLinhas);
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };

            viewProcessamento.CreateMenuExport();
        }

        /// <summary>The columns every statement-lines grid shows.</summary>
        private static MeldeVel.Service.Extencoes.IColumnOrColumns<ExtratoProcessamentoLinha> ColunasDaLinha(GridView viewLinhas) =>
            viewLinhas.DefinirColunasCom<ExtratoProcessamentoLinha>()
                .IncluirCampo(c => c.DataLancamento, "Data do Lançamento").ComoData()
                .IncluirCampo(c => c.Banco, "Banco")
                .IncluirCampo(c => c.Agencia, "Agência")
                .IncluirCampo(c => c.Conta, "Conta")
                .IncluirCampo(c => c.Documento, "Documento")
                .IncluirCampo(c => c.Categoria, "Categoria")
                .IncluirCampo(c => c.Historico, "Histórico")
                .IncluirCampo(c => c.TipoOperacaoDescricao, "Operação")
                .IncluirCampo(c => c.ValorLancamento, "Valor").ComoDecimal(2).SomarNoRodape()
                .IncluirCampo(c => c.TipoLancamentoDescricao, "Tipo de Lançamento")
                .IncluirCampo(c => c.ContaContabil, "Conta Contábil")
                .IncluirCampo(c => c.ContaContabilContraPartida, "Conta Contrapartida")
                .IncluirCampo(c => c.DescricaoContraPartida, "Descrição da Contrapartida")
                .IncluirCampo(c => c.TransacaoIdentificadaDescricao, "Transação Identificada");

        /// <summary>
        /// Open lines get only the shared columns plus the cell-change handler. Which cells can be
        /// edited is decided later, on each reload in PreencheGridExtratoProcessamentoLinha.
        /// </summary>
        private void FormataGridExtratoProcesssamentoLinhasAbertas(GridView viewLinhas)
        {
            ColunasDaLinha(viewLinhas);
            viewLinhas.CellValueChanged += viewLinhasAbertas_CellValueChanged;
            viewLinhas.CreateMenuExport();
        }

        /// <summary>
        /// Processed lines may still be edited: counter-account, project and dimensions, each with its pick-list.
        /// </summary>
        private void FormataGridExtratoProcesssamentoLinhasProcessadas(GridView viewLinhas)
        {
            // Adds the project column and five dimension columns on top of the shared set. The
            // category pick-list and the focus, draw and change handlers are attached to this grid
            // only.
            ColunasDaLinha(viewLinhas)
                .IncluirCampo(c => c.Projeto, "Projeto")
                .IncluirCampo(c => c.Dimensao1, "Dimensão 1")
                .IncluirCampo(c => c.Dimensao2, "Dimensão 2")
                .IncluirCampo(c => c.Dimensao3, "Dimensão 3")
                .IncluirCampo(c => c.Dimensao4, "Dimensão 4")
                .IncluirCampo(c => c.Dimensao5, "Dimensão 5");
            CriarListaDeSelecaoParaCategorias(viewLinhas);
            viewLinhas.FocusedRowChanged += ViewLinhasProcessadas_FocusedRowChanged;
            viewLinhas.CustomDrawCell += viewLinhasProcessadas_CustomDrawCell;
            viewLinhas.CellValueChanged += viewLinhasProcessadas_CellValueChanged;
            viewLinhas.CreateMenuExport();
        }

        /// <summary>
        /// Reconciled lines add the SAP statement code and the reconciliation id. Clicking the
        /// orange arrow on either column calls the handler passed to it.
        /// </summary>
        private void FormataGridExtratoProcesssamentoLinhasConciliadas(GridView viewLinhas)
        {
            ColunasDaLinha(viewLinhas)
                .IncluirCampo(c => c.CodigoDoExtratoNoSap, "Extrato no SAP").ComSetaLaranja(AoClicarSetaDeCodigoDoExtratoNoSap)
                .IncluirCampo(c => c.ConciliacaoId, "Reconciliação").ComSetaLaranja(AoClicarSetaDeReconciliacao);
            viewLinhas.CreateMenuExport();
        }

        /// <summary>
        /// Paints a cell OrangeRed when its row's statement has ErroDeProcessamento set. Cells of
        /// other rows keep their default appearance.
        /// </summary>
        private void ViewProcessamento_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                var viewHistoricos = sender as GridView;
                // Row handles that are not valid, such as a group row, are skipped before GetRow
                // is called.
                if (viewHistoricos is not null && !viewHistoricos.IsValidRowHandle(e.RowHandle))
                    return;

                // If the sender is not a GridView, the null-conditional yields null, the pattern
                // fails and the method returns.
                if (viewHistoricos?.GetRow(e.RowHandle) is not ExtratoProcessamento extratoProcessamentoEncontrado)
                    return;

                if (extratoProcessamentoEncontrado.ErroDeProcessamento)
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Reloads the detail grid for the statement focused in the master and sets which line
        /// columns are editable. The grid's Name ("ViewLinhasProcessadas" or "ViewLinhasAbertas")
        /// selects which rules apply.
        /// </summary>
        private void PreencheGridExtratoProcessamentoLinha(GridView viewProcessamentos, GridView viewProcessamentoLinhas)
        {
            // The detail grid is emptied first. An invalid focus, or a focused row that is not an
            // ExtratoProcessamento, then leaves it empty instead of showing the previous
            // statement's lines.
            viewProcessamentoLinhas.GridControl.DataSource = new List<ExtratoProcessamentoLinha>();
            if (!viewProcessamentos.IsValidRowHandle(viewProcessamentos.FocusedRowHandle))
                return;

            if (viewProcessamentos.GetFocusedRow() is not ExtratoProcessamento
                extratoProcessamentoSelecionado)
                return;

            // These three columns are locked on every reload and unlocked below only when allowed.
            // The same grid therefore never keeps an unlock granted under an earlier
            // configuration.
            viewProcessamentoLinhas.Columns["ContaContabilContraPartida"]?.NaoPermitirEdicao();
            viewProcessamentoLinhas.Columns["DescricaoContraPartida"]?.NaoPermitirEdicao();
            viewProcessamentoLinhas.Columns["TipoDeLancamento"]?.NaoPermitirEdicao();


            // Only the processed-lines grid unlocks the counter-account columns, and only when
            // PermitirAlteracaoNoProcessamento is set. ObterExtratoConfiguracaoSelecionado is
            // called again for each rule and may query the service each time.
            if (ObterExtratoConfiguracaoSelecionado().PermitirAlteracaoNoProcessamento && viewProcessamentoLinhas.Name.Equals("ViewLinhasProcessadas"))
            {
                viewProcessamentoLinhas.Columns["ContaContabilContraPartida"]?.PermitirEdicao();
                viewProcessamentoLinhas.Columns["DescricaoContraPartida"]?.PermitirEdicao();
                viewProcessamentoLinhas.Columns["TipoDeLancamento"]?.PermitirEdicao();
            }

            if (viewProcessamentoLinhas.Name.Equals("ViewLinhasProcessadas"))
            {
                // Project is locked first, then PermitirEditarProjetoEDimensoes receives the
                // AlterProjetoEDimensoesProcessamento flag and the grid.
                viewProcessamentoLinhas.Columns["Projeto"]?.NaoPermitirEdicao();
                PermitirEditarProjetoEDimensoes(
                    ObterExtratoConfiguracaoSelecionado().AlterProjetoEDimensoesProcessamento,
                    viewProcessamentoLinhas);
            }

            // On the open-lines grid, PermitirAlterarOperacaoNoProcessamento unlocks the entry
            // type and the operation type.
            if (ObterExtratoConfiguracaoSelecionado().PermitirAlterarOperacaoNoProcessamento && viewProcessamentoLinhas.Name.Equals("ViewLinhasAbertas"))
            {
                viewProcessamentoLinhas.Columns["TipoDeLancamento"].PermitirEdicao();
                viewProcessamentoLinhas.Columns["TipoDeOperacao"]?.PermitirEdicao();
            }
                


            // The data source is cleared before the new list is assigned, so the grid drops its
            // previous binding before it rebinds.
            viewProcessamentoLinhas.GridControl.DataSource = null;
            // Asks the service for the lines of the single focused statement, passing its Id in a
            // one-element array.
            viewProcessamentoLinhas.GridControl.DataSource = _servicoDeProcessamentoDeExtrato.ObterLinhasPor(new[] { extratoProcessamentoSelecionado.Id }, false);
            viewProcessamentoLinhas.GridControl.Refresh();
        }

        /// <summary>
        /// Removes the checked open statements in the background, then refreshes the grids through
        /// AplicarFiltros.
        /// </summary>
        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                // Permission is checked before the selection is read or any confirmation is asked.
                _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtratoRemover,
                    TipoDePermissaoEnum.ForcaExececoes);

                // Only rows checked in the open-statements grid are taken, because the Aberto
                // status maps to ViewAbertas.
                var extratoProcessamentoSelecionados = ObterExtratoProcessamentoSelecionados(
                    ExtratoProcessamentoStatusEnum.Aberto);

                // An empty selection becomes an exception. The catch below reapplies the filters
                // and shows its message.
                if (!extratoProcessamentoSelecionados.Any())
                    throw new Exception("Não há arquivo de extratos selecionados!");

                if (!ConfirmQuertion("Deseja remover os arquivo(s) de extrato selecionado(s)?"))
                    return;

                Cursor.Current = Cursors.WaitCursor;
                var processReturnBackGround = new BackgroundWorker();
                // The progress form is bound to the worker before it starts, so StepProgress calls
                // made in DoWork can reach it.
                var frmExecutaProcessos = new FormBarraDeProgresso(processReturnBackGround, decimal.Zero.To<int>());

                processReturnBackGround.WorkerReportsProgress = true;
                processReturnBackGround.WorkerSupportsCancellation = true;

                // These buttons stay disabled until AddReturnBackGround_RunWorkerCompleted turns
                // them back on.
                cmdAdicionar.Enabled = false;
                cmdRemover.Enabled = false;
                cmdProcessar.Enabled = false;

                processReturnBackGround.RunWorkerCompleted += AddReturnBackGround_RunWorkerCompleted;
                // DoWork runs off the UI thread, so a failure is stored in this captured variable
                // and rethrown on the UI thread after the dialog closes.
                Exception excessao = null;

                processReturnBackGround.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoDeProcessamentoDeExtrato.Remover(extratoProcessamentoSelecionados, (posicao, total, mensagem) =>
                        {
                            // Each progress report from the service (position, total, message) is
                            // passed on to the worker's progress.
                            processReturnBackGround.StepProgress(posicao, total, mensagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };


                processReturnBackGround.RunWorkerAsync();

                // ShowDialog blocks this handler, so excessao is read only after the progress form
                // has closed.
                frmExecutaProcessos.ShowDialog(this);
                if (excessao is not null)
                    throw excessao;

                ShowSucessfullMessage("Operação realizada com sucesso.");
                AplicarFiltros();
            }
            catch (Exception ex)
            {
                // Filters are reapplied on failure too, so the grids show whatever the service
                // already changed.
                AplicarFiltros();
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps a status to its grid and returns the statements whose rows are checked there. It
        /// returns an empty list when nothing is checked. Any other status throws.
        /// </summary>
        private List<ExtratoProcessamento> ObterExtratoProcessamentoSelecionados(ExtratoProcessamentoStatusEnum statusDoProcessamento)
        {
            var gridParaASelecao = statusDoProcessamento switch
            {
                ExtratoProcessamentoStatusEnum.Aberto => ViewAbertas,
                ExtratoProcessamentoStatusEnum.Processado => ViewProcessadas,
                ExtratoProcessamentoStatusEnum.Procesado_Reconciliado => ViewConciliadas,
                _ => throw new Exception(
                    "Status [statusDoProcessamento] não permitido para obter processamento de extrato selecionados")
            };

            // GetSelectedRows returns row handles, not data objects. Each handle is turned into
            // its row below.
            var linhasSelecionada = gridParaASelecao.GetSelectedRows()
                .ToList();

            var retornosSelecionados = new List<ExtratoProcessamento>();
            linhasSelecionada.ForEach(linha =>
            {
                // Handles whose row is not an ExtratoProcessamento, such as group rows, are left
                // out.
                if (gridParaASelecao.GetRow(linha) is ExtratoProcessamento extratoProcessamento)
                    retornosSelecionados.Add(extratoProcessamento);
            });

            return retornosSelecionados;
        }

        /// <summary>
        /// Processes the checked open statements with the same worker and progress flow as removal.
        /// </summary>
        private void cmdProcessar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtratoProcessar,
                TipoDePermissaoEnum.ForcaExececoes);

                var extratoProcessamentoSelecionados = ObterExtratoProcessamentoSelecionados(
                    ExtratoProcessamentoStatusEnum.Aberto);

                if (!extratoProcessamentoSelecionados.Any())
                    throw new Exception("Não há arquivo de extratos selecionados!");

                if (!ConfirmQuertion("Deseja processar os arquivos de extratos selecionados?"))
                    return;

                Cursor.Current = Cursors.WaitCursor;

                var processReturnBackGround = new BackgroundWorker();
                var frmExecutaProcessos = new FormBarraDeProgresso(processReturnBackGround, decimal.Zero.To<int>());

                processReturnBackGround.WorkerReportsProgress = true;
                processReturnBackGround.WorkerSupportsCancellation = true;

                cmdAdicionar.Enabled = false;
                cmdRemover.Enabled = false;
                cmdProcessar.Enabled = false;

                processReturnBackGround.RunWorkerCompleted += AddReturnBackGround_RunWorkerCompleted;
                Exception excessao = null;

                processReturnBackGround.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoDeProcessamentoDeExtrato.Processar(extratoProcessamentoSelecionados, (posicao, total, mensagem) =>
                        {
                            processReturnBackGround.StepProgress(posicao, total, mensagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };


                processReturnBackGround.RunWorkerAsync();

                frmExecutaProcessos.ShowDialog(this);
                if (excessao is not null)
                    throw excessao;

                // Filters are applied before the open-lines grid is reloaded, so the reload reads
                // the focus of the refreshed master grid.
                AplicarFiltros();
                PreencheGridExtratoProcessamentoLinha(ViewAbertas, ViewLinhasAbertas);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                AplicarFiltros();
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared completion handler for all three operations. It turns on all six buttons,
        /// including ones the calling operation did not disable. For example, removal re-enables
        /// cmdCancelar and cmdReconciliar as well.
        /// </summary>
        private void AddReturnBackGround_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cmdAdicionar.Enabled = true;
            cmdRemover.Enabled = true;
            cmdProcessar.Enabled = true;
            cmdCancelar.Enabled = true;
            cmdReconciliar.Enabled = true;
            cmdDesfazerReconciliacao.Enabled = true;
        }

        /// <summary>
        /// Cancels processing of the checked processed statements; the confirmation says they
        /// return to the open status.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtratoCancelar,
                    TipoDePermissaoEnum.ForcaExececoes);

                // Selection is read from ViewProcessadas, because the Processado status maps
                // there.
                var extratoProcessamentoSelecionados = ObterExtratoProcessamentoSelecionados(
                    ExtratoProcessamentoStatusEnum.Processado);

                if (!extratoProcessamentoSelecionados.Any())
                    throw new Exception("Não há arquivo de extratos selecionados!!");

                if (!ConfirmQuertion("Deseja cancelar o processamento dos arquivos de extratos selecionados?" +
                                     "\nOs arquivos selecionados voltarão para o status de aberto."))
                    return;

                Cursor.Current = Cursors.WaitCursor;
                var processReturnBackGround = new BackgroundWorker();
                var frmExecutaProcessos = new FormBarraDeProgresso(processReturnBackGround, decimal.Zero.To<int>());

                processReturnBackGround.WorkerReportsProgress = true;
                processReturnBackGround.WorkerSupportsCancellation = true;

                // Only cancel and reconcile are disabled here, but the completion handler
                // re-enables all six buttons.
                cmdCancelar.Enabled = false;
                cmdReconciliar.Enabled = false;

                processReturnBackGround.RunWorkerCompleted += AddReturnBackGround_RunWorkerCompleted;
                Exception excessao = null;

                processReturnBackGround.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoDeProcessamentoDeExtrato.Cancelar(extratoProcessamentoSelecionados, (posicao, total, mensagem) =>
                        {
                            processReturnBackGround.StepProgress(posicao, total, mensagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        excessao = ex;
                    }
                };


                processReturnBackGround.RunWorkerAsync();

                frmExecutaProcessos.ShowDialog(this);
                if (excessao is not null)
                    throw excessao;

                AplicarFiltros();
                // After cancelling, the processed-lines grid is reloaded for whatever row is now
                // focused in ViewProcessadas.
                PreencheGridExtratoProcessamentoLinha(ViewProcessadas, ViewLinhasProcessadas);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                AplicarFiltros();
                ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Resolves the bank configuration in order. It first returns the cached one if its Id is
        /// positive. Otherwise, if the bank-code box has text, it asks the service with that code.
        /// If both fail, it returns a new ExtratoConfiguracao whose flags keep their defaults. For
        /// example, with no cached Id and an empty box, every permission check that uses the result
        /// sees a default configuration.
        /// </summary>
        public ExtratoConfiguracao ObterExtratoConfiguracaoSelecionado()
        {
            if (_extratoConfiguracaoSelecionado?.Id > 0)
            {
                return _extratoConfiguracaoSelecionado;
            }
            else if (!string.IsNullOrEmpty(codigoDoBancoEdit.Text))
            {
                return _servicoDeExtratoConfiguracao.ObterPor(codigoDoBancoEdit.Text);
            }

            return new ExtratoConfiguracao();
        }

        /// <summary>
        /// Opens the configuration form focused on the current bank. Show is non-modal, so this
        /// form stays usable.
        /// </summary>
        private void ExtratoConfiguracaoLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                var extratoConfiguracaoForm = this.Resolve<ExtratoConfiguracaoForm>();
                var extratoConfiguracao = ObterExtratoConfiguracaoSelecionado();
                extratoConfiguracaoForm.FocarNoBancoSelecionado(extratoConfiguracao);
                extratoConfiguracaoForm.Show();
                extratoConfiguracaoForm.BringToFront();

            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// On each tab change, the Atualizar button's visibility is recomputed for the new page
        /// index.
        /// </summary>
        private void tbcRetornoBancario_Selected(object sender, TabPageEventArgs e)
        {
            try
            {
                MostarEsconderAtualizar(e.PageIndex);

            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Shows cmdAtualizar only in fm_OK_MODE and only when the page's rule allows it. Every
        /// page other than 0 and 1 hides the button.
        /// </summary>
        private void MostarEsconderAtualizar(int ePageIndex)
        {
            switch (ePageIndex)
            {
                case 1:
                    // In C#, | binds tighter than &&. The last condition is therefore
                    // (PermitirAlteracaoNoProcessamento | AlterProjetoEDimensoesProcessamento), so
                    // on page 1 in OK mode either flag alone is enough to show the button.
                    cmdAtualizar.Visible = 
                        (ePageIndex == 1 
                        || ePageIndex == 0)
                        && FormMode == BoFormMode.fm_OK_MODE 
                        && _extratoConfiguracaoSelecionado.PermitirAlteracaoNoProcessamento | _extratoConfiguracaoSelecionado.AlterProjetoEDimensoesProcessamento;
                    break;
                case 0:
                    // On page 0, only PermitirAlterarOperacaoNoProcessamento decides, matching the
                    // operation-type unlock in the open-lines grid.
                    cmdAtualizar.Visible =
                        ePageIndex == 0
                        && FormMode == BoFormMode.fm_OK_MODE
                        && _extratoConfiguracaoSelecionado.PermitirAlterarOperacaoNoProcessamento;
                    break;
                default:
                    cmdAtualizar.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// On explicit disposal, the components container is disposed first, and then the base form
        /// releases its own resources.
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
