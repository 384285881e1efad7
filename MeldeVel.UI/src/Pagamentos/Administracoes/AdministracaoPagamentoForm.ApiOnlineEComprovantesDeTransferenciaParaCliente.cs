/*
 * Runs the online payment API operations and the client-transfer receipt actions for the payment
 * administration form. The API menu collects payments either from the boleto rows selected in the
 * grid or from a selection dialog. It has the payment service turn them into a list and runs the
 * send or query call on a BackgroundWorker while a modal progress window is shown. Results and
 * exceptions are captured inside the worker and handled on the UI thread once the window closes.
 * The receipt handlers share one pattern: a permission check, the selected transfers plus a flag
 * saying whether every selected row is paid, an optional confirmation, then a receipt service
 * call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Obberel.UI;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using System.ComponentModel;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio;
using System.Diagnostics;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.UI.Comum;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.Extensoes;
using static MeldeVel.Dominio.AutorizacoesDeUsuario.Seguranca;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        /// <summary>
        /// The clicked item's Tag holds the operation verb. It is put into the prompts and compared
        /// with ProcessoEnvioPagamentoOnline to choose between sending and querying, so any other
        /// tag value falls through to a query.
        /// </summary>
        private void menuApiOnline_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                var tagPagamentoOnline = ((ToolStripItem)sender).Tag.ToString();
                // The permission check runs before any selection or dialog, so a refused
                // permission stops the operation before anything is shown to the user.
                _permissao.TemPermisssao(Dominio.AutorizacoesDeUsuario.Seguranca.PagamentoAdmPagamentoPrevisaoAddBarra, Dominio.AutorizacoesDeUsuario.TipoDePermissaoEnum.Consultar, true);
                var listaBoletoSelecionadoPrevisao = ObterPrevisaoPagamentoSelecionada();
                List<PagamentoSelecao> pagamentos;
                // When boletos are selected in the grid, the user confirms first and only then is
                // the list built. In the dialog path the list is built first and confirmation
                // comes last, so a cancelled prompt there has already called the service three
                // times.
                if (listaBoletoSelecionadoPrevisao.Any())
                {
                    if (MessageBox($"Deseja {tagPagamentoOnline} os pagamentos selecionados ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        return;

                    pagamentos = _servicoDePagamento.ObterPagamentosParaProcessamentoOnline(listaBoletoSelecionadoPrevisao);
                }
                else
                {
                    var contratoBancarioDePagamento = ObterContratoSelecionadoPrevisao();
                    // The lifted comparison on a null contract yields false, so the dialog locks
                    // the contract only when one with a positive code is selected. For example, a
                    // null contract or code 0 gives false, and code 7 gives true.
                    var bloqueiaContrato = contratoBancarioDePagamento?.Codigo > 0;

                    var janelaSelecaoPagamento = this.Resolve<SelecaoDePagamentosForm>(
                        new KeyValuePair<string, object>("contratoSelecionado", contratoBancarioDePagamento),
                        new KeyValuePair<string, object>("bloqueiaContrato", bloqueiaContrato),
                        new KeyValuePair<string, object>("pagamentoOnline", tagPagamentoOnline),
                        new KeyValuePair<string, object>("ehRemessaExclusao", false));

                    if (!(janelaSelecaoPagamento.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
                        return;

                    // The dialog can return OK with nothing picked in any of the three categories;
                    // in that case the method returns without prompting.
                    if (!janelaSelecaoPagamento.Boletos.Any()
                        && !janelaSelecaoPagamento.TransferenciasEntreContas.Any()
                        && !janelaSelecaoPagamento.TransferenciasParaClientes.Any()
                        )
                        return;

                    // The first call supplies the list and the next two append to it, so payments
                    // arrive in this order: boletos, then inter-account transfers, then client
                    // transfers.
                    pagamentos = _servicoDePagamento.ObterPagamentosParaProcessamentoOnline(janelaSelecaoPagamento.Boletos);
                    pagamentos.AddRange(_servicoDePagamento.ObterPagamentosParaProcessamentoOnline(janelaSelecaoPagamento.TransferenciasEntreContas));
                    pagamentos.AddRange(_servicoDePagamento.ObterPagamentosParaProcessamentoOnline(janelaSelecaoPagamento.TransferenciasParaClientes));

                    if (MessageBox($"Deseja {tagPagamentoOnline} os pagamentos selecionados ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        return;
                }

                // The number of payments sizes the progress window; the service callbacks report
                // steps against their own total.
                var totalProgresso = pagamentos.Count;

                var progressoInterno = new BackgroundWorker();
                var janelaInformacaoPrgresso = new FormBarraDeProgresso(progressoInterno, totalProgresso);

                progressoInterno.WorkerReportsProgress = true;
                // An exception escaping DoWork would not reach this method's catch, so it is
                // stored here and rethrown on the UI thread after the progress window closes.
                Exception excessao = null;
                // Starts empty so the check after the dialog works even if the service call never
                // assigns it.
                var pagamentoExcessao= new List<PagamentoExcessao>();
                progressoInterno.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        if (tagPagamentoOnline == ProcessoEnvioPagamentoOnline)
                        {
                            pagamentoExcessao = _servicoPagamentoOnline.EnviarPagamento(pagamentos, false, (progresso, total, mensagem) => progressoInterno.StepProgress(progresso, total, mensagem));
                        }
                        else
                        {
                            pagamentoExcessao = _servicoPagamentoOnline.ConsultarPagamento(pagamentos, (progresso, total, mensagem) => progressoInterno.StepProgress(progresso, total, mensagem));
                        }
                    }
                    catch (Exception esxcessaoInterna)
                    {
                        excessao = esxcessaoInterna;
                    }
                };

                // The worker starts before the modal window opens. The code after ShowDialog reads
                // excessao and pagamentoExcessao as the worker left them, so it relies on the
                // window closing only once the work is done.
                progressoInterno.RunWorkerAsync();
                janelaInformacaoPrgresso.ShowDialog(this);

                if (excessao is not null)
                    throw excessao;

                // Per-payment failures returned by the service are listed in their own window
                // instead of the success message. Such failures are not thrown.
                if (pagamentoExcessao.Any())
                {
                    var erroMessage = "Erros que ocorreram ao " + tagPagamentoOnline.ToLower() + " os pagamentos por API";
                    var erros = new FormPagamentoExcecao(pagamentoExcessao, erroMessage);

                    erros.ShowDialog();
                }
                else
                {
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }

                // The grid is refiltered after both success and per-payment errors, so statuses
                // changed by the API show up. It is skipped when an exception or an early return
                // occurs.
                AplicarFiltroDePagamento();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                // Runs on every exit, including the early returns after a cancelled prompt or
                // dialog, so the wait cursor is always cleared.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Walks the selected row handles and keeps only rows that cast to Boleto; null rows are
        /// skipped. No selection gives an empty list, which sends the caller down the selection
        /// dialog path.
        /// </summary>
        private List<Boleto> ObterPrevisaoPagamentoSelecionada()
        {
            var boletosSelecionado = new List<Boleto>();
            for (int i = 0; i < gridViewDeBoletos.SelectedRowsCount; i++)
            {
                var boletoSelecionado = gridViewDeBoletos.GetRow(gridViewDeBoletos.GetSelectedRows()[i]) as Boleto;
                if (boletoSelecionado is null)
                    continue;

                boletosSelecionado.Add(boletoSelecionado);
            }

            return boletosSelecionado;
        }

        private void TipoDePagamentoCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignores events from anything other than a ComboBoxSimple.
            if (!(sender is ComboBoxSimple combo))
                return;

            // The payment-form combo is emptied before any check, so the value-zero path leaves it
            // hidden and empty rather than holding stale options.
            cboFormaDePag.Properties.Items.Clear();
            cboFormaDePag.SelectedItem = null;

            var valorSelecionado = combo.ObterCodigo<int>();

            // The int code is promoted to decimal for the comparison, so a code of 0 hides the
            // payment-form label and combo.
            if (valorSelecionado == decimal.Zero)
            {
                formaDePagStatic.Visible = cboFormaDePag.Visible = false;
                return;
            }

            formaDePagStatic.Visible = cboFormaDePag.Visible = true;

            // This query is deferred, so it is re-evaluated inside each Contains call below. It
            // yields the bank payment-form codes linked to the selected payment method.
            var viculoFormaDePag = _viculoFormaDePagamento
                .Where(c => c.MeioDePagamento.To<int>() == valorSelecionado)
                .Select(c => c.FormaDePagamentoBanco.To<int>());

            // The entry with key 0 is kept whatever the link table says. For example, a method
            // linked to forms 10 and 20 shows keys 0, 10 and 20.
            var formaDePagamento = _todasFormaDePagamentoBanco
                .Where(c => viculoFormaDePag.Contains(c.Key) || c.Key == 0)
                .ToList();

            cboFormaDePag.PreencherComboCom(formaDePagamento, c => c.Key, c => c.Value);
        }

        /// <summary>
        /// Attaches the four receipt actions as a context menu and opens it at the mouse position
        /// on a normal click. Each call adds another Click handler, so running it twice opens the
        /// menu twice.
        /// </summary>
        private void CriarMenuParaComprovantePagamentoTransferenciaCliente()
        {
            var contextMenu = new ContextMenuStrip();
            contextMenu.Items.Add("Imprimir", null, ImprimirComprovanteTransferenciaCliente_Click);
            contextMenu.Items.Add("Emitir", null, EmitirComprovanteTransferenciaCliente_Click);
            contextMenu.Items.Add("Enviar por Email", null, EnviarComprovanteTransferenciaClienteEmail_Click);
            contextMenu.Items.Add("Exportar", null, ExportarComprovanteTransferenciaCliente_Click);
            cmdComprovanteTransCliente.ContextMenuStrip = contextMenu;

            cmdComprovanteTransCliente.Click += (object sender, EventArgs args) =>
                cmdComprovanteTransCliente.ContextMenuStrip.Show(Cursor.Position, ToolStripDropDownDirection.Default);
        }

        private void ImprimirComprovanteTransferenciaCliente_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(PagamentoAdmPagamentoPrevisaoAltSituacao, Dominio.AutorizacoesDeUsuario.TipoDePermissaoEnum.Consultar, true);
                // The out flag is false when some selected row is not paid. The message shown to
                // the user says only paid, liquidated rows are kept in the returned list.
                var listaDeTransferencia = ObterListaPagamentosComprovantesTransCliente(out bool todasComStatusPago);
                if (listaDeTransferencia.Any())
                {
                    // A confirmation appears only when some selected rows were dropped; declining
                    // returns before any receipt work.
                    if (!todasComStatusPago)
                    {
                        var mensagem = "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
                        const MessageBoxButtons botoes = MessageBoxButtons.YesNo;
                        const MessageBoxIcon icone = MessageBoxIcon.Question;
                        if (MessageBox(mensagem, botoes, icone) != DialogResult.Yes) return;
                    }
                    // The wait cursor is set only after the prompt, so the question is shown with
                    // the normal cursor.
                    Cursor.Current = Cursors.WaitCursor;
                    _servicoComprovanteDePagamento.ImprimirComprovante(listaDeTransferencia);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                else
                {
                    // An empty list is reported as a status-bar warning that lasts
                    // BoMessageTime.Bms5, not as a dialog.
                    SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.", BoMessageTime.Bms5, BoStatusBarMessageType.Warning);
                }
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
        /// Follows the same steps as printing but calls EmitirComprovante on the filtered list.
        /// </summary>
        private void EmitirComprovanteTransferenciaCliente_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same permission and Consultar level as the other receipt actions.
                _permissao.TemPermisssao(PagamentoAdmPagamentoPrevisaoAltSituacao, Dominio.AutorizacoesDeUsuario.TipoDePermissaoEnum.Consultar, true);
                var listaDeTransferencia = ObterListaPagamentosComprovantesTransCliente(out bool todasComStatusPago);
                if (listaDeTransferencia.Any())
                {
                    if (!todasComStatusPago)
                    {
                        var mensagem = "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
                        const MessageBoxButtons botoes = MessageBoxButtons.YesNo;
                        const MessageBoxIcon icone = MessageBoxIcon.Question;
                        if (MessageBox(mensagem, botoes, icone) != DialogResult.Yes) return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    // Success is shown only if the service call returns without throwing;
                    // otherwise the catch shows the error.
                    _servicoComprovanteDePagamento.EmitirComprovante(listaDeTransferencia);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                else
                {
                    SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.", BoMessageTime.Bms5, BoStatusBarMessageType.Warning);
                }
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
        /// Exports the filtered receipts as files into a folder the user picks, then opens that
        /// folder.
        /// </summary>
        private void ExportarComprovanteTransferenciaCliente_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(PagamentoAdmPagamentoPrevisaoAltSituacao, Dominio.AutorizacoesDeUsuario.TipoDePermissaoEnum.Consultar, true);
                var listaDeTransferencia = ObterListaPagamentosComprovantesTransCliente(out bool todasComStatusPago);
                if (listaDeTransferencia.Any())
                {
                    if (!todasComStatusPago)
                    {
                        var mensagem = "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
                        const MessageBoxButtons botoes = MessageBoxButtons.YesNo;
                        const MessageBoxIcon icone = MessageBoxIcon.Question;
                        if (MessageBox(mensagem, botoes, icone) != DialogResult.Yes) return;
                    }
                    // Cancelling the folder dialog returns before the wait cursor is set and
                    // before any export.
                    var folderBrowserDialog = new FolderBrowserDialog { SelectedPath = ".pdf", Description = "Salvar PDF Comprovante" };
                    if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK) return;
                    Cursor.Current = Cursors.WaitCursor;
                    var caminhoParaExportar = folderBrowserDialog.SelectedPath;
                    // The overload with a path writes the receipts into the chosen folder instead
                    // of printing them.
                    _servicoComprovanteDePagamento.ImprimirComprovante(listaDeTransferencia, caminhoParaExportar);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                    // Opens Windows Explorer on the export folder after the success message is
                    // closed.
                    Process.Start("explorer.exe", caminhoParaExportar);
                }
                else
                {
                    SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.", BoMessageTime.Bms5, BoStatusBarMessageType.Warning);
                }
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
        /// Sends the filtered receipts by email on a BackgroundWorker and shows a modal progress
        /// window. It then lists any partners the service reports.
        /// </summary>
        private void EnviarComprovanteTransferenciaClienteEmail_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(PagamentoAdmPagamentoPrevisaoAltSituacao, Dominio.AutorizacoesDeUsuario.TipoDePermissaoEnum.Consultar, true);
                var listaDeTransferencia = ObterListaPagamentosComprovantesTransCliente(out bool todasComStatusPago);
                if (listaDeTransferencia.Any())
                {
                    if (!todasComStatusPago)
                    {
                        var mensagem = "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
                        const MessageBoxButtons botoes = MessageBoxButtons.YesNo;
                        const MessageBoxIcon icone = MessageBoxIcon.Question;
                        if (MessageBox(mensagem, botoes, icone) != DialogResult.Yes) return;
                    }
                    // The progress window is sized by receipt count; the service callback can
                    // report against its own total.
                    var totalProgresso = listaDeTransferencia.Count;

                    var worker = new BackgroundWorker();
                    var janelaInformacaoPrgresso = new FormBarraDeProgresso(worker, totalProgresso);

                    worker.WorkerReportsProgress = true;
                    var listaParceirosSemEmail = new List<Parceiro>();
                    // The exception is captured inside the worker and rethrown after the window
                    // closes, for the same reason as in the API operation.
                    Exception excessao = null;
                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            // Step 0 is reported before the service call so the window shows a
                            // message while the first email is prepared.
                            const string mensagem = "[MeldeVel] Realizando o envio dos comprovantes dos pagamentos selecionados...";
                            worker.StepProgress(0, totalProgresso, mensagem);
                            // The callback forwards the service's progress object fields to the
                            // window. The returned list holds the partners the receipts could not
                            // be emailed to.
                            listaParceirosSemEmail = _servicoComprovanteDePagamento.EnviarEmailComprovante(listaDeTransferencia, (progresso) => worker.StepProgress(progresso.Progresso, progresso.QuantidadeTotal, progresso.Mensagem));
                            // Forces the bar to its end with a final message, whatever total the
                            // service reported.
                            worker.StepProgress(totalProgresso, totalProgresso, "Comprovantes Enviados!");
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    };

                    worker.RunWorkerAsync();
                    janelaInformacaoPrgresso.ShowDialog(this);
                    if (excessao is not null)
                        throw excessao;
                    // Partners without email are shown in their own window first; the success
                    // message follows regardless.
                    if (listaParceirosSemEmail.Any())
                        new ListaParceirosLogsEnvioEmailForm(listaParceirosSemEmail).ShowDialog(this);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                else
                {
                    SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.", BoMessageTime.Bms5, BoStatusBarMessageType.Warning);
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
            finally
            {
                // The wait cursor is never set in this handler, so this only restores the default.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
