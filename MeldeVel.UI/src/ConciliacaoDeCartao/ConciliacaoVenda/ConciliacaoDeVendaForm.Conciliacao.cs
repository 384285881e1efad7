/*
 * Handles the reconciliation side of the card sales reconciliation form: it cancels approval of
 * imported files, lists acquirer statement movements against card vouchers, runs automatic and
 * manual reconciliation, and undoes reconciliations. Each action handler first checks a
 * permission, then calls a service, then reloads the grids through
 * AplicarFiltroDeMovimentoDeCartao so they show the stored state after the change. The voucher
 * filter objects are form fields that are reused and reconfigured on every query. The handlers
 * also read back what the grids are bound to, so the binding done by
 * AplicarFiltroDeMovimentoDeCartao or DefinirLimpezaDeFiltrosDaConciliacao decides which rows they
 * work on.
 */
using DevExpress.Pdf;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Filtros;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    public partial class ConciliacaoDeVendaForm : Obberel.UI.Form
    {
        private void cmdCancelarAprovacao_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission is checked before the selection, so a user without the right gets
                // that error even when no file is selected.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendasCancelar, TipoDePermissaoEnum.Consultar, true);
                // An empty selection becomes an exception, which the catch below shows as an error
                // message.
                if (!ViewArquivos.GetSelectedRows().Any())
                    throw new Exception("Não há nenhuma arquivo selecionado");

                // A non-empty grid selection can still produce no files here; in that case the
                // handler returns without a message.
                var arquivosSelecionados = ObterArquivosSelecionados();
                if (!arquivosSelecionados.Any())
                    return;

                if (!this.ConfirmQuertion($"Deseja cancelar a aprovação do(s) Arquivo(s) [{arquivosSelecionados.Count}]?\n" +
                                          $"O(s) arquivo(s) selecionado(s) voltará para o status de aberto."))
                    return;

                Cursor.Current = Cursors.WaitCursor;
                // The button is hidden while the loop runs, which keeps it from being clicked
                // again; the finally block shows it again on every exit path.
                cmdCancelarAprovacao.Visible = false;

                // Files are cancelled one by one. An exception ends the loop and skips both the
                // success message and the refresh, and files cancelled before it are not revisited
                // here.
                foreach (var importacaoMovimento in arquivosSelecionados)
                {
                    _servicoDeImportacaoDeMovimentoDeCartao.Cancelar(importacaoMovimento);
                }

                this.ShowSucessfullMessage("Operação realizada com sucesso.");
                // Reloads the file list so the cancelled files show their new status.
                AplicarFiltroDeImportacaoDeArquivo();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                cmdCancelarAprovacao.Visible = true;
            }
        }

        private void cmdListarConciliacao_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the form's own Cursor property, while the other handlers set
                // Cursor.Current.
                Cursor = Cursors.WaitCursor;
                AplicarFiltroDeMovimentoDeCartao();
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
        /// Rebuilds all three reconciliation grids from the current filter controls: movements come
        /// from the movement service, vouchers from the voucher repository, and the movements are
        /// split by status into the statement grid and the reconciled grid. Movements with any
        /// other status appear in neither grid.
        /// </summary>
        private void AplicarFiltroDeMovimentoDeCartao()
        {
            // Resets the selected-statement count and total to zero, because the grids are about
            // to be rebound.
            AtualizarLabelExtratoAdquirenteSelecionados(0, 0m);

            var filtros = ObterListaDeFiltrosParaMovimentoDeCartao();
            var filtroComprovante = ObterListaDeFiltroParaComprovante();

            var movimentosDeCartao = _servicoDeMovimentoDeCartao.ObterPor(filtros);

            var comprovantesDeCartao = _todosComprovanteDeCartaoDoSap.ObterPor(filtroComprovante.ToArray());

            // Both Where calls are deferred queries over the same result. The grids are bound to
            // these queries and not to lists, which matters to ObterExtratosDaAdquirente.
            var movimentosConcilados = movimentosDeCartao.Where(m => m.StatusEnum == StatusDoMovimentoDeCartaoEnum.Conciliado);
            var extratoAdquirente = movimentosDeCartao.Where(m => m.StatusEnum == StatusDoMovimentoDeCartaoEnum.ExtratoAdquirente);

            grdComprovanteCartao.DataSource = comprovantesDeCartao;
            ViewComprovanteCartao.FocusedRowHandle = -100;

            grdExtratoAdquirente.DataSource = extratoAdquirente;
            ViewExtratoAdquirente.FocusedRowHandle = -100;

            grdMovimentoConciliado.DataSource = movimentosConcilados;
            ViewMovimentoConciliado.FocusedRowHandle = -100;
            // The edit button's state depends on the reconciliation consolidator combo, so it is
            // recomputed after every reload.
            HebilitarDesabilitarEdicaoDeExtrato();
        }
        /// <summary>
        /// Enables statement editing only when a consolidator is selected, is found, and has
        /// PermitirAlterarMovimentoCartao set; with no selection or no match the button is
        /// disabled.
        /// </summary>
        private void HebilitarDesabilitarEdicaoDeExtrato()
        {
            var idConsolidador = consolidadorConciliacaoCombo.ObterCodigoGenerico<string>();
            var consolidadorDeCartao = _todosConsolidadorDeCartao.ObterPor(idConsolidador);
            cmdEditarExtrato.Enabled = consolidadorDeCartao != null && consolidadorDeCartao.PermitirAlterarMovimentoCartao;
        }
        /// <summary>
        /// Builds the voucher query from four filter fields that are always included, plus the
        /// branch filter when there are branch ids. The same filter instances are reused and
        /// mutated on every call, so values left over from an earlier call stay until they are
        /// overwritten here.
        /// </summary>
        private List<IFiltroComprovanteDeCartao> ObterListaDeFiltroParaComprovante()
        {
            var filialId = new List<int>();
            var filtros = new List<IFiltroComprovanteDeCartao>()
            {
                _filtroContasReceberCartaoPorStatusBaixa,
                _filtroContasReceberCartaoPorStatusReconhecimento,
                _filtroComprovanteDeCartaoPorStatusCancelado,
                _filtroContasReceberCartaoPorDataDoDocumento
            };

            // A branch chosen in the combo (id above zero) is the only branch filtered.
            var paramFilialId = filialCombo.ObterCodigoGenerico<int>();
            if (paramFilialId > 0)
            {
                filialId.Add(paramFilialId);
            }
            else
            {
                // With no branch chosen, the list is filled with the user's own branches only when
                // the form is limited to them; otherwise it stays empty.
                if (_exibirSomenteTituloFilialUsuario)
                {
                    var filiaisDoUsuario = _filiaisUsuario.Select(c => c.FilialCodigo).ToList();
                    filialId = filialId.Where(x => filiaisDoUsuario.Contains(x)).ToList();
                    filialId.AddRange(filiaisDoUsuario);
                }
            }

            // An empty list leaves out the branch filter entirely, so vouchers of every branch are
            // returned.
            if (filialId.Any())
            {
                _filtroComprovanteDeCartaoPorFilial.FilialIds = filialId;
                filtros.Add(_filtroComprovanteDeCartaoPorFilial);
            }

            // These flags are set after the filters were added to the list. This still works
            // because the list holds the same instances. Convert.ToInt32(false) yields 0, so each
            // of the three filters is set to 0.
            _filtroContasReceberCartaoPorStatusBaixa.Baixado = Convert.ToInt32(false);
            _filtroContasReceberCartaoPorStatusReconhecimento.Reconhecido = Convert.ToInt32(false);
            _filtroComprovanteDeCartaoPorStatusCancelado.Cancelado = Convert.ToInt32(false);

            var consolidador = consolidadorCombo.ObterCodigoGenerico<string>();
            var modalidade = operadoraConciliacaoCombo.ObterCodigoGenerico<string>();

            // The default contract keeps transaction-date filtering off when no consolidator and
            // modality pair is chosen.
            var contratoDeCartao = new ContratoDeCartaoDeCredito { UsarDataTransacaoCartao = false };

            // Reads consolidadorCombo and operadoraConciliacaoCombo, and looks up a contract only
            // when both have a code. The first match wins.
            if ((!string.IsNullOrEmpty(consolidador)) && (!string.IsNullOrEmpty(modalidade)))
                contratoDeCartao = _servicoDeContratoDeCartaoDeCredito.ObterPorOperadora(consolidador, modalidade).FirstOrDefault();

            // The lookup can return no contract, which makes FirstOrDefault null; the
            // null-conditional with ?? false then falls back to filtering by document date.
            _filtroContasReceberCartaoPorDataDoDocumento.UsarDataDaTransacao = contratoDeCartao?.UsarDataTransacaoCartao ?? false;
            // The date range comes from the sale date editors, passed through ObterNullIfDateMin
            // before it is stored on the filter.
            _filtroContasReceberCartaoPorDataDoDocumento.DataDeInicio = vendaInicioEdit.DateTime.ObterNullIfDateMin();
            _filtroContasReceberCartaoPorDataDoDocumento.DataDeTermino = vendaFinalEdit.DateTime.ObterNullIfDateMin();


            return filtros;
        }

        private void cmdLimparConciliacao_Click(object sender, EventArgs e)
        {
            try
            {
                DefinirLimpezaDeFiltrosDaConciliacao();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Resets every reconciliation filter control and empties the three grids without querying
        /// anything.
        /// </summary>
        private void DefinirLimpezaDeFiltrosDaConciliacao()
        {
            AtualizarLabelExtratoAdquirenteSelecionados(0, 0m);

            vendaInicioEdit.EditValue = "";
            vendaFinalEdit.EditValue = "";
            debitoCreditoInicioEdit.EditValue = "";
            debitoCreditoFinalEdit.EditValue = "";
            vencimentoInicioEdit.EditValue = "";
            vencimentoFinalEdit.EditValue = "";
            filialCombo.EditValue = null;
            consolidadorConciliacaoCombo.EditValue = null;
            operadoraConciliacaoCombo.EditValue = null;
            tipoDeMovimentoCombo.AtribuirElementoPorCodigo(0);
            // Unchecks every status in the checklist, leaving no status marked.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in ckbStatusDaConciliacao.Properties.Items)
            {
                item.CheckState = CheckState.Unchecked;
            }
            // Binds empty typed lists instead of null. ObterExtratosDaAdquirente then casts the
            // source to an empty List, and the reconcile button reports that there is no statement
            // to reconcile.
            ViewExtratoAdquirente.GridControl.DataSource = new List<MovimentoDeCartao>();
            ViewMovimentoConciliado.GridControl.DataSource = new List<MovimentoDeCartao>();
            ViewComprovanteCartao.GridControl.DataSource = new List<ComprovanteDeCartaoSap>();
        }

        private void cmdConciliar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendasConciliar, TipoDePermissaoEnum.Consultar, true);

                // Uses the selected statement rows, or every listed statement row when none is
                // selected.
                var movimentosSelecionados = ObterExtratosDaAdquirente();
                if (!movimentosSelecionados.Any())
                    throw new Exception("Não existe nenhum extrato da adquitente disponivel para conciliar!");

                var paramFilialId = filialCombo.ObterCodigoGenerico<int>();

                var movimentosConciliadosAutomaticamente = new List<MovimentoDeCartao>();

                lblMsgProcessamento.Text = string.Empty;
                lblMsgProcessamento.Visible = true;
                Cursor.Current = Cursors.WaitCursor;

                // Errors from the automatic identification are shown here and execution continues
                // with the empty result. The check below then throws, so the user sees a second
                // message.
                try
                {
                    if (movimentosSelecionados.Any())
                    {
                        AtualizarProgresso("[BankPlus] Realizando a identificação dos comprovantes do extrato da adquirente ...");

                        // Sends the candidate movements and the branch code from the combo to the
                        // service, which returns the movements it matched to vouchers.
                        movimentosConciliadosAutomaticamente
                            = _servicoDeMovimentoDeCartao.ValidaConciliacaoAutomaticaDeVenda(movimentosSelecionados.ToList(), paramFilialId);
                    }
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }

                if (!movimentosConciliadosAutomaticamente.Any())
                {
                    throw new Exception("Nenhum movimento de extrato da adquirente foi identificado na conciliação!");
                }


                // Opens the confirmation dialog with the matched movements, passed under the key
                // "movimentos". Anything other than OK ends the handler, and the finally block
                // still restores the controls.
                var confirmacaoDeConciliacaoDeVendaForm =
                this.Resolve<ConfirmacaoDeConciliacaoDeVendaForm>(
                    new KeyValuePair<string, object>("movimentos", movimentosConciliadosAutomaticamente));

                if (confirmacaoDeConciliacaoDeVendaForm.ShowDialog(this) != DialogResult.OK)
                    return;

                if (!movimentosConciliadosAutomaticamente.Any())
                    return;

                try
                {
                    var DataInicio = DateTime.Now;
                    cmdConciliar.Visible = false;
                    lblMsgProcessamento.Text = "Aguarde a Conciliação de Vendas..";
                    lblMsgProcessamento.Visible = true;

                    // Lets the wait label repaint before the long call blocks the UI thread.
                    Application.DoEvents();

                    // AtualizarProgresso is passed as a callback so the service can update the
                    // progress label while it processes.
                    _servicoDeMovimentoDeCartao
                        .ProcessarConciliacaoDeVenda(movimentosConciliadosAutomaticamente,
                                                     AtualizarProgresso);
                    
                    var DataTermino = DateTime.Now;
                    var tempoTotal = (DataTermino - DataInicio);
                    // The elapsed time uses a days.hours:minutes:seconds format; for example, a
                    // run of 1 minute 5 seconds shows as 00.00:01:05.
                    var msg = $"Conciliação de Cartão Vendas, Inicio [{DataInicio}], termino [{DataTermino}], tempo gasto [{String.Format("{0:dd\\.hh\\:mm\\:ss}", tempoTotal)}]";

                    // The timing message goes to ApplicationSAP's status bar only when processing
                    // did not throw.
                    Obberel.UI.ApplicationSAP.GetInstance().StatusBar(msg, Obberel.UI.BoMessageTime.bmt_Medium, Obberel.UI.BoStatusBarMessageType.smt_Success);
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }

                // The reload runs whether or not processing succeeded, so the grids reflect
                // whatever was stored.
                try
                {
                    AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                    AplicarFiltroDeMovimentoDeCartao();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                cmdConciliar.Visible = true;
                this.lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Selected rows take precedence. With 3 of 10 listed rows selected, only those 3 are
        /// returned; with none selected, all 10 are.
        /// </summary>
        private List<MovimentoDeCartao> ObterExtratosDaAdquirente()
        {
            var movimentosSelecionados = ObterExtratosDaAdquirenteSelecionados();

            if (movimentosSelecionados.Any())
                return movimentosSelecionados;

            var movimentosFiltrados = ViewExtratoAdquirente.GridControl.DataSource as IEnumerable<MovimentoDeCartao>;
            // The grid is normally bound to a deferred Where query, so the List cast fails and
            // ToList enumerates the query. After a clear the source is already a List and is
            // returned as is.
            movimentosSelecionados = movimentosFiltrados as List<MovimentoDeCartao> ?? movimentosFiltrados?.ToList();
            return movimentosSelecionados;
        }


        private List<MovimentoDeCartao> ObterExtratosDaAdquirenteSelecionados()
        {
            var movimentosSelecionados = ViewExtratoAdquirente.GetRowsSelected<MovimentoDeCartao>();

            return movimentosSelecionados;
        }

        /// <summary>
        /// Manual reconciliation works on the focused row of each grid, not on the multi-row
        /// selections.
        /// </summary>
        private void cmdConciliarManual_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendasConciliarMan, TipoDePermissaoEnum.Consultar, true);
                var comprovanteSelecionado = ViewComprovanteCartao.GetRow(ViewComprovanteCartao.FocusedRowHandle) as ComprovanteDeCartaoSap;
                var movimentoSelecionado = ViewExtratoAdquirente.GetRow(ViewExtratoAdquirente.FocusedRowHandle) as MovimentoDeCartao;
                var msg = "Deseja realizar a conciliaçao manual do extrato da adquirente selecionado?";

                if (movimentoSelecionado == null)
                {
                    throw new Exception("Não há extrato da adquirente selecionado para conciliação manual!");
                }

                // A voucher may be missing only when the movement is a purchase rejection or an
                // automatic cancellation; every other movement type needs a focused voucher.
                if (comprovanteSelecionado == null && (movimentoSelecionado.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.Rejeicao_de_Compra && movimentoSelecionado.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.Cancelamento_Automatico) )
                {
                    throw new Exception("Não há comprovante de cartão selecionado para conciliação manual!");
                }

                if (MessageBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                lblMsgProcessamento.Text = string.Empty;
                lblMsgProcessamento.Visible = true;
                Cursor.Current = Cursors.WaitCursor;

                // A failed save is shown, and the grids are still reloaded afterwards.
                try
                {
                    AtualizarProgresso("[BankPlus] Realizando a gravação da conciliação manual do comprovante...");

                    _servicoDeMovimentoDeCartao
                        .ProcessarConciliacaoDeVendaManual(movimentoSelecionado, comprovanteSelecionado);
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }

                try
                {
                    AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                    AplicarFiltroDeMovimentoDeCartao();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                this.lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        private List<MovimentoDeCartao> ObterMovimentosConciliadosSelecionados()
        {
            var movimentosSelecionados = ViewMovimentoConciliado.GetRowsSelected<MovimentoDeCartao>();

            return movimentosSelecionados;
        }

        /// <summary>
        /// Undoes reconciliation of the selected reconciled movements after up to three
        /// confirmations, then reloads the grids.
        /// </summary>
        private void cmdDesfazerConciliacao_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeVendasDesfazer, TipoDePermissaoEnum.Consultar, true);

                var movimentosSelecionados = ObterMovimentosConciliadosSelecionados();

                if (!movimentosSelecionados.Any())
                {
                    throw new Exception("Não há nehum movimento concilado selecionado para desfazer a conciliação!");
                }

                string msg = string.Empty;
                // The grouped-deposit check runs before the grouped-accounting check. Each check
                // returns true when the user declines, which ends the handler. When the user
                // accepts, the check sets msg, and the generic question below is skipped.
                if (ValidaMovimentosComDepositosAgrupados(movimentosSelecionados, ref msg))
                    return;

                if (ValidaMovimentosComLancamentosAgrupados(movimentosSelecionados, ref msg))
                    return;

                // Example: with grouped deposits accepted, msg is no longer empty, so only the
                // grouped prompts were shown. With nothing grouped, msg stays empty and this
                // generic confirmation is asked.
                if (msg == string.Empty)
                {
                    msg = "Deseja desfazer a conciliação dos movimentos conciliados selecionados?\nTodos os comprovantes voltarão a ficarem em aberto!\nDeseja continuar mesmo assim?";

                    if (MessageBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }

                lblMsgProcessamento.Text = string.Empty;
                lblMsgProcessamento.Visible = true;
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // Hidden here and shown again in the finally block, so the undo cannot be
                    // started twice at the same time.
                    cmdDesfazerConciliacao.Visible = false;
                    AtualizarProgresso("[BankPlus] Desfazendo a conciliação dos movimentos selecionados ...");

                    // A service error is shown, and the reload below still runs.
                    _servicoDeMovimentoDeCartao
                        .DesfazerConciliacaoDeVenda(movimentosSelecionados);
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }

                try
                {
                    AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
                    AplicarFiltroDeMovimentoDeCartao();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
            finally
            {
                cmdDesfazerConciliacao.Visible = true;
                this.lblMsgProcessamento.Visible = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns false without asking when the service finds no selected movement with grouped
        /// accounting entries. Otherwise it warns, writes the warning into mensagem, and returns
        /// true only if the user does not answer Yes.
        /// </summary>
        private bool ValidaMovimentosComLancamentosAgrupados(List<MovimentoDeCartao> movimentosSelecionados, ref string mensagem)
        {
            var movimentos = _servicoDeMovimentoDeCartao.ValidaMovimentoComLancamentoContabilAgrupado(movimentosSelecionados);
            if (movimentos.Count <= 0) return false;

            mensagem = "Existem movimentos com lançamentos contábeis agrupados !\nTodos os comprovantes que estão nesses lançamentos contábeis voltarão a ficarem em aberto!\nDeseja continuar mesmo assim?";

            return MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
        }

        /// <summary>
        /// Works the same way for grouped financial deposits: false when there are none, true only
        /// when the user declines the warning. mensagem is set whenever the warning is shown.
        /// </summary>
        private bool ValidaMovimentosComDepositosAgrupados(List<MovimentoDeCartao> movimentosSelecionados, ref string mensagem)
        {
            var movimentos = _servicoDeMovimentoDeCartao.ValidaMovimentoComDepositoAgrupado(movimentosSelecionados);
            if (movimentos.Count <= 0) return false;

            mensagem = "Existem movimentos com depositos financeiros agrupados !\nTodos os comprovantes que estão nesses depositos financeiros voltarão a ficarem em aberto!\nDeseja continuar mesmo assim?";

            return MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
        }
    }
}
