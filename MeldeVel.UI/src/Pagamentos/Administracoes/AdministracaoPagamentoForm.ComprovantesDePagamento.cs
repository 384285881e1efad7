/*
 * Handles the payment-proof menu and several grid and form events of the payment administration
 * form. Selected boleto rows are filtered by ObterListaPagamentosComprovantes down to those with
 * status Pago and situation Liquidado. The print, emit, export and email actions each ask for
 * confirmation when some selected rows were dropped, then pass the filtered list to
 * _servicoComprovanteDePagamento. Email sending runs on a BackgroundWorker behind a modal progress
 * form, and its results and errors are shown once that form closes. Clicking a client transfer
 * loads its occurrences and installments into two detail grids, and other handlers undo DDA links,
 * fill the payment-form combo and apply the default contract to the DDA, forecast and transfer
 * filters.
 */
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using Obberel.UI;
using System;
using System.Linq;
using Obberel.DI;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using TaskDriver = System.Threading.Tasks.Task;
using TaskStatus = System.Threading.Tasks.TaskStatus;
using MeldeVel.UI.Comum.BarrasDeProgesso;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// Loads the installments of the focused client transfer; when the focused row is not a
        /// TransferenciaParaCliente (for example when nothing is focused) it returns before
        /// touching the grid, so the previous rows stay shown.
        /// </summary>
        private void PreencherGridTransferenciaParaClienteParcelas()
        {
            try
            {
                if (!(viewTransferenciaCliente.GetFocusedRow() is TransferenciaParaCliente transferenciaFiltro))
                    return;
                // Clearing the source before the service call means that if the call throws, the
                // grid is left empty instead of still showing the installments of the previously
                // clicked transfer.
                gridTransferenciaClienteParcelas.DataSource = null;
                gridTransferenciaClienteParcelas.DataSource =
                    _servicoDeTransferenciaParaCliente.ObterTransferenciaClienteParcelasPor(transferenciaFiltro.Id);
                viewTransferenciaClienteParcelas.BestFitColumns();
            }
            catch (Exception ex)
            {
                // Errors go only to the status bar, as an error-type message that lasts until the
                // mouse moves, not to a dialog.
                SetTextOnStatusBar(ex.Message, BoMessageTime.waitUntilMouseMove, BoStatusBarMessageType.smt_Error);
            }

        }

        /// <summary>
        /// Occurrences are loaded before installments, and each loader catches its own exceptions,
        /// so a failure in one still lets the other grid refresh.
        /// </summary>
        private void ViewTransferenciaCliente_RowClick(object sender, RowClickEventArgs e)
        {
            PreencherGridOcorrenciaTransferenciaCliente();
            PreencherGridTransferenciaParaClienteParcelas();
        }

        private void PreencherGridOcorrenciaTransferenciaCliente()
        {
            try
            {
                if (!(viewTransferenciaCliente.GetFocusedRow() is TransferenciaParaCliente transferenciaFiltro))
                    return;
                // As with the installments grid, the source is cleared first so a failing query
                // leaves this grid empty rather than showing the previous transfer's occurrences.
                gridTransfClienteOcorrencia.DataSource = null;
                List<OcorrenciasDoPagamento> ocs =
                    _todasOcorrenciasDoPagamento.ObterPorTransferenciaCliente(transferenciaFiltro.Id);
                gridTransfClienteOcorrencia.DataSource = ocs;
                viewTransfClienteOcorrencia.BestFitColumns();
            }
            catch (Exception ex)
            {
                SetTextOnStatusBar(ex.Message, BoMessageTime.waitUntilMouseMove, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Submenu do botão comprovante
        /// </summary>
        private void CriarMenuParaComprovantePagamento()
        {
            // A new menu is built on each call, and each call also attaches one more Click handler
            // to cmdComprovante, so calling it twice would open the menu twice per click.
            ContextMenuStrip subMenu = new ContextMenuStrip();
            subMenu.Items.Add("Imprimir", null, ImprimirComprovante_Click);
            subMenu.Items.Add("Emitir", null, EmitirComprovante_Click);
            var itemEnviarEmail = subMenu.Items.Add("Enviar por Email", null, EnviarComprovanteEmail_Click);
            // Both email items share EnviarComprovanteEmail_Click; the Tag holds the process
            // constant that the handler reads back through ToString to tell a plain email send
            // from a send to the requester.
            itemEnviarEmail.Tag = ProcessoEnvioPorEmail;
            var itemEnviarSolicitante = subMenu.Items.Add("Enviar ao Solicitante", null, EnviarComprovanteEmail_Click);
            itemEnviarSolicitante.Tag = ProcessoEnvioSolicitante;
            subMenu.Items.Add("Exportar", null, ExportarComprovante_Click);

            cmdComprovante.ContextMenuStrip = subMenu;
            // A click on the button opens the menu at the mouse position, opening upward and to
            // the left.
            cmdComprovante.Click += (s, args) => cmdComprovante.ContextMenuStrip.Show(Cursor.Position, ToolStripDropDownDirection.AboveLeft);
        }

        /// <summary>
        /// Imprimir Documento
        /// </summary>
        private void ImprimirComprovante_Click(object sender, EventArgs e)
        {
            try
            {
                // The out flag is false whenever some selected row failed the Pago/Liquidado
                // filter; e.g. three selected boletos of which one is not Pago give a two-item
                // list and false, which triggers the prompt below.
                var listaDeBoletos = ObterListaPagamentosComprovantes(out bool statusPagoSituacaoLiquidado);

                if (listaDeBoletos.Any())
                {
                    // The prompt only appears when some rows were dropped; answering No returns
                    // before anything is printed, and finally still restores the cursor.
                    if (!statusPagoSituacaoLiquidado)
                    {
                        const string message =
                            "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
                        if (MessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return;
                    }

                    // The wait cursor is set only after the confirmation, so it is not shown while
                    // the question box is open.
                    Cursor.Current = Cursors.WaitCursor;
                    _servicoComprovanteDePagamento.ImprimirComprovante(listaDeBoletos);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                else
                {
                    // Reached both when nothing is selected and when no selected row qualifies,
                    // since both cases yield an empty list.
                    SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.",
                        BoMessageTime.waitUntilMouseMove, BoStatusBarMessageType.smt_Error);
                }
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Exportar Comprovantes
        /// </summary>
        private void ExportarComprovante_Click(object sender, EventArgs e)
        {
            try
            {
                var listaDeBoletos = ObterListaPagamentosComprovantes(out bool statusPagoSituacaoLiquidado);

                if (listaDeBoletos.Any())
                {
                    if (!statusPagoSituacaoLiquidado)
                    {
                        const string message =
                            "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
                        if (MessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return;
                    }

                    // The dialog picks a folder, not a file; its path is later passed to the
                    // ImprimirComprovante overload that takes a directory.
                    var dialog = new FolderBrowserDialog
                    {
                        SelectedPath = ".pdf",
                        Description = "Salvar PDF Comprovante"
                    };

                    // Cancelling returns before the wait cursor is set or the service is called.
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;

                    Cursor.Current = Cursors.WaitCursor;

                    var diretorioDoComprovante = dialog.SelectedPath;

                    _servicoComprovanteDePagamento.ImprimirComprovante(listaDeBoletos, diretorioDoComprovante);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                    // After the success message call returns, Windows Explorer is opened on the
                    // chosen folder.
                    Process.Start("explorer.exe", diretorioDoComprovante);
                }
                else
                {
                    SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.",
                        BoMessageTime.waitUntilMouseMove, BoStatusBarMessageType.smt_Error);
                }
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Envia por Email
        /// </summary>
        private void EnviarComprovanteEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // Read first, before the permission check; the value is compared with
                // ProcessoEnvioSolicitante further down to pick the recipient mode.
                string tagEnvioEmail = ((ToolStripItem)sender).Tag.ToString();
                // The email actions use the same permission key and type as manual emission in
                // EmitirComprovante_Click.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAltSituacao, TipoDePermissaoEnum.Alteração, true);
                
                var listaDeBoletos = ObterListaPagamentosComprovantes(out bool statusPagoSituacaoLiquidado);

                if (listaDeBoletos.Any())
                {
                    if (!statusPagoSituacaoLiquidado)
                    {
                        const string message =
                            "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
                        if (MessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return;
                    }

                    // The number of qualifying boletos is the progress total; e.g. five boletos
                    // give a bar running from 0 to 5.
                    var totalProgresso = listaDeBoletos.Count;

                    var worker = new BackgroundWorker();
                    var formularioProgressoBar = new FormBarraDeProgresso(worker, totalProgresso);
                    // BackgroundWorker allows ReportProgress only when this is true, and it is set
                    // before RunWorkerAsync starts DoWork.
                    worker.WorkerReportsProgress = true;

                    // Both locals are captured by the DoWork lambda and read back on the UI thread
                    // after the dialog; the list starts empty so the Any check below still works
                    // if the service is never reached.
                    var comprovanteExcecao = new List<ComprovanteExcecao>();
                    Exception erroEnvio = null;

                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            var mensagem = "[MeldeVel] Realizando o envio dos comprovantes dos pagamentos selecionados...";
                            // Puts the bar at 0 of the total with a start message before the
                            // service call.
                            worker.StepProgress(0, totalProgresso, mensagem);

                            // The callback forwards each progress step the service reports; the
                            // last argument is true only for the Enviar ao Solicitante menu item.
                            comprovanteExcecao = _servicoComprovanteDePagamento.EnviarEmailComprovante(listaDeBoletos, progresso =>
                            { worker.StepProgress(progresso.Progresso, progresso.QuantidadeTotal, progresso.Mensagem); }, tagEnvioEmail == ProcessoEnvioSolicitante);

                            // Sets the bar to full once the service call has returned without
                            // throwing.
                            worker.StepProgress(totalProgresso, totalProgresso, "Comprovantes Enviados!");
                        }
                        catch (Exception exErro)
                        {
                            // This runs on the BackgroundWorker thread, not the UI thread. The
                            // error is kept and shown on the UI thread once the dialog closes.
                            erroEnvio = exErro;
                        }
                    };
                    // RunWorkerAsync starts DoWork on a background thread, and ShowDialog then
                    // blocks this handler until the progress form closes, so the checks below see
                    // the final values of erroEnvio and comprovanteExcecao.
                    worker.RunWorkerAsync();
                    formularioProgressoBar.ShowDialog(this);

                    // A worker error ends the handler here, so neither the failure list nor the
                    // success message is shown.
                    if (erroEnvio != null)
                    {
                        ShowMessageError(erroEnvio);
                        return;
                    }
                    
                    // Boletos returned by the service in comprovanteExcecao are listed in their
                    // own dialog; the success message follows after that dialog closes.
                    if (comprovanteExcecao.Any())
                        new ListaBoletosLogsEnvioEmailForm(comprovanteExcecao).ShowDialog(this);
                    
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                else
                {
                    SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.",
                        BoMessageTime.waitUntilMouseMove, BoStatusBarMessageType.smt_Error);
                }
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Emissão Manual de Comprovantes
        /// </summary>
        private void EmitirComprovante_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission check runs before the selection is read, ahead of any prompt.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAltSituacao, TipoDePermissaoEnum.Alteração, true);
                
                var listaDeBoletos = ObterListaPagamentosComprovantes(out var statusPagoSituacaoLiquidado);

                if (listaDeBoletos.Any())
                {
                    if (!statusPagoSituacaoLiquidado)
                    {
                        const string message = "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
                        if (MessageBox(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return;
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // Sends only the filtered Pago/Liquidado boletos, not every selected row.
                    _servicoComprovanteDePagamento.EmitirComprovante(listaDeBoletos);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                else
                {
                    SetTextOnStatusBar($"Nenhuma linha com status Pago e situação Liquidado selecionada.", BoMessageTime.waitUntilMouseMove, BoStatusBarMessageType.smt_Error);
                }
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Verifica linhas selcionadas
        /// Se Selecionado Pago e Liquidados true()
        /// Senão false()
        /// </summary>
        private List<Boleto> ObterListaPagamentosComprovantes(out bool statusPagoSituacaoLiquidado)
        {
            // GetSelectedRows gives row handles; GetRow below maps each handle to its bound
            // object.
            var rows = gridViewDeBoletos.GetSelectedRows();
            var listaDeBoletos = new List<Boleto>();

            // With no selection the flag is false and the list is empty, which callers report as
            // nothing selected.
            if (!rows.Any())
            {
                statusPagoSituacaoLiquidado = false;
                return listaDeBoletos;
            }

            // The flag starts true and the loop can only clear it, never set it back.
            statusPagoSituacaoLiquidado = true;
            listaDeBoletos = new List<Boleto>();

            foreach (var row in rows)
            {
                var boleto = gridViewDeBoletos.GetRow(row) as Boleto;
                if (boleto is null)
                    continue;
                    
                // Only rows that are Pago and whose SituacaoDoBoleto is Liquidado go into the list. Any
                // other row clears the flag so callers can ask before carrying on. Rows that don't
                // resolve to a Boleto are skipped without touching the flag.
                if (boleto.BoeStatusEnum != BoletoStatus.Pago || boleto.SituacaoDoBoleto != (int)BoletoSituacao.Liquidado)
                    statusPagoSituacaoLiquidado = false;
                else
                    listaDeBoletos.Add(boleto);
            }
            
            return listaDeBoletos;

        }
        
        /// <summary>
        /// Applies the same Pago/Liquidado filter and flag rules to the client-transfer grid,
        /// comparing StatusEnum and SituacaoEnum as enums instead of casting the situation to int.
        /// </summary>
        private List<TransferenciaParaCliente> ObterListaPagamentosComprovantesTransCliente(out bool statusPagoSituacaoLiquidado)
        {
            var rows = viewTransferenciaCliente.GetSelectedRows();
            var listaDeBoletos = new List<TransferenciaParaCliente>();

            if (!rows.Any())
            {
                statusPagoSituacaoLiquidado = false;
                return listaDeBoletos;
            }

            statusPagoSituacaoLiquidado = true;
            listaDeBoletos = new List<TransferenciaParaCliente>();

            foreach (var row in rows)
            {
                var boleto = viewTransferenciaCliente.GetRow(row) as TransferenciaParaCliente;
                if (boleto is null)
                    continue;

                if (boleto.StatusEnum != BoletoStatus.Pago || boleto.SituacaoEnum != BoletoSituacao.Liquidado)
                    statusPagoSituacaoLiquidado = false;
                else
                    listaDeBoletos.Add(boleto);
            }

            return listaDeBoletos;

        }


        /// <summary>
        /// Close runs inside try so any exception raised while the form closes is reported through
        /// ShowMessageError.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        private void AdministracaoPagamentoForm_Resize(object sender, EventArgs e)
        {
            try
            {
                // Places the total box from half the form width; e.g. a form 1000 wide, a box 200
                // wide and a button 120 wide give 500 - 200 + 120 + 10 = 430.
                this.totalSelecionadoTxt.Left = this.Width / 2 - this.totalSelecionadoTxt.Width + this.previsaoDePagamentoButton.Width + 10;
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        private void ButtonDesfazerVinculoDda_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlinking requires the DDA link permission with the Alteração type, checked
                // before the selection is read.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoDdaVincA, TipoDePermissaoEnum.Alteração, true);
                
                List<Dda> listaDeDda = new List<Dda>();

                // The list is filled in place by the helper, which adds only DDAs whose status is
                // Vinculado.
                ObterDdasVinculadosParaDesfazerVinculo(listaDeDda);

                //verificar se os ddas selecionados são vinculados a pagamentos para desfazer o vinculo
                if (!listaDeDda.Any())
                {
                    // Thrown rather than returned so the outer catch shows it to the user through
                    // ShowMessageError.
                    throw new Exception("Nenhum DDA Vínculado selecionado para desfazer o vínculo!");
                }

                //mensagem informativa de aviso do desfazer do vínculo
                const string mensagem = "Deseja desfazer o vínculo dos DDAs Selecionados ?" + "\n" +
                                        "Todos os pagamentos vinculados aos DDAs serão cancelados!" + "\n" +
                                        "Deseja continuar mesmo assim?";
                var result = MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                
                if (result != DialogResult.Yes) return;

                // The service returns the text shown in the success message; the DDA search filter
                // is then applied again to reload the list.
                var mensagemRetorno = _servicoDeDda.DesfazerVinculo(listaDeDda);
                ShowSucessfullMessage(mensagemRetorno);

                AplicarFiltroParaBuscaDeDda();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro);
            }
        }

        /// <summary>
        /// Fills the list passed in by the caller instead of returning a new one.
        /// </summary>
        private void ObterDdasVinculadosParaDesfazerVinculo(List<Dda> listaDeDda)
        {
            //Obtenção dos Ddas que contem algum pagamento vinculado
            for (var i = 0; i < viewDDA.SelectedRowsCount; i++)
            {
                // GetSelectedRows is called on every pass. Rows that are null or not linked are
                // skipped, so only linked DDAs are collected for unlinking.
                Dda dda = viewDDA.GetRow(viewDDA.GetSelectedRows()[i]) as Dda;
                // StatusId is compared with the integer value of EnumDdaTipoStatus.Vinculado from
                // the infrastructure layer; a null row gives a null StatusId, which never matches.
                if (dda?.StatusId != (int)MeldeVel.Infra.Arquivos.Pagamento.DDAs.Enumeradores.EnumDdaTipoStatus.Vinculado) continue;
                listaDeDda.Add(dda);
            }
        }
        
        #region Combos
        
        private void PreencherComboFormaPagamento()
        {
            // Fills cbFormPagamento from _formasDePagamentoTipoPagamento, with Codigo as each
            // item's code and Descricao as its text.
            cbFormPagamento.PreencherComboCom(
                valores: _formasDePagamentoTipoPagamento,
                obterCodigo: c => c.Codigo,
                descricao: c => c.Descricao);
        }

        #endregion
        
        private void LimparCampoData_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace clears the date editor to null; sender must be an EditDateTime,
            // because the cast throws for any other control.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                ((EditDateTime)sender).EditValue = null;
        }

        #region Contratos
        private void SetContratoPadrao()
        {
            // When _exibirSomenteTituloFilialUsuario is set, the default contract must also belong
            // to one of the user's branches; e.g. with default contracts at branches 1 and 2 and a
            // user only at branch 2, the branch 2 contract is chosen. Otherwise the first contract
            // marked as default wins.
            var contratoPadrao = _exibirSomenteTituloFilialUsuario
                ? _dicionarioDeTodosOsContratos.FirstOrDefault(x => x.ContratoPadrao &&
                                                                     _filiaisUsuario.Select(f => f.FilialCodigo)
                                                                         .Contains(x.CodigoDaFilial))
                : _dicionarioDeTodosOsContratos.FirstOrDefault(x => x.ContratoPadrao);

            // With no default contract the three filters keep their current values; otherwise the
            // same code, DescricaoComContaEBanco and contract object are written to the DDA,
            // forecast and transfer editors and their selected-contract fields.
            if (contratoPadrao is null) return;

            // DDA
            codigoDoContratoDdaEdit.EditValue =
                contratoPadrao.Codigo;
            nomeDoContratoDdaEdit.EditValue =
                contratoPadrao.DescricaoComContaEBanco;
            _contratoSelecionadoDda = contratoPadrao;
            // Previsão
            codigoDoContratoPrevisaoEdit.EditValue =
                contratoPadrao.Codigo;
            nomeDoContratoPrevisaoEdit.EditValue =
                contratoPadrao.DescricaoComContaEBanco;
            _contratoSelecionadoPrevisao = contratoPadrao;
            // Transferência
            codigoDoContratoTransfEdit.EditValue =
                contratoPadrao.Codigo;
            nomeDoContratoTransfEdit.EditValue =
                contratoPadrao.DescricaoComContaEBanco;
            _contratoSelecionadoTransferencia = contratoPadrao;
        }
        #endregion
    }
}
