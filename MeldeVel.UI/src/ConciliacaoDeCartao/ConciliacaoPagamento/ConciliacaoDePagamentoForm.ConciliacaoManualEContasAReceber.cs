/*
 * Drives the payment reconciliation screen's actions: manual reconciliation of acquirer statement
 * movements against a card receipt, undoing reconciliations, generating receivables, and saving
 * observations. The reconciliation, undo and receivables handlers first call the permission check.
 * They then read the selected rows from the grid views, ask for confirmation and call the card
 * movement service. Afterwards they call AplicarFiltroDeMovimentoDeCartao to reload the grids.
 * Progress goes through AtualizarProgresso, which the service also receives as a callback. Inner
 * try/catch blocks show a service error without aborting, so the refresh still runs, and finally
 * blocks restore the label, buttons and cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ConciliacaoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Application = System.Windows.Forms.Application;

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento
{
	public partial class ConciliacaoDePagamentoForm : Obberel.UI.Form
	{
		private void cmdConciliarManual_Click(object sender, EventArgs e)
		{
			try
			{
				// If this check throws, the outer catch shows the error and nothing below runs.
				_permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoConciliarMan, TipoDePermissaoEnum.AcessoTotal, true);
				// The as cast yields null when no row is focused or the row is not a
				// ComprovanteDeCartaoSap; only the else branch rejects a null receipt.
				var comprovanteCartao = ViewComprovanteCartao.GetRow(ViewComprovanteCartao.FocusedRowHandle) as ComprovanteDeCartaoSap;
				var movimentosDeCartaoSelecionados = ViewExtratoAdquirente.GetRowsSelected<MovimentoDeCartao>();
				// Raw type codes compared with TipoDeMovimento, unlike the enum list used in the
				// else branch.
				var movimentoDeCancelamento = new List<int>() { 6, 7, 14 };
				// True only when at least one selected movement has a code in the list and none
				// has a code outside it. For example, codes {6, 14} give true, {6, 1} give false,
				// and an empty selection gives false because the first count is zero.
				var possuiCancelamentoAvulso = movimentosDeCartaoSelecionados.GroupBy(c => c.TipoDeMovimento).Where(c => movimentoDeCancelamento.Contains(c.Key)).Count() > 0
						&& movimentosDeCartaoSelecionados.GroupBy(c => c.TipoDeMovimento).Where(c => !movimentoDeCancelamento.Contains(c.Key)).Count() < 1;

                // An empty selection throws into the outer catch, so the error is shown and the
                // finally block resets the screen.
                if (!movimentosDeCartaoSelecionados.Any())
                {
					throw new Exception("Não há extrato da adquirente selecionado para conciliação manual!");
				}

				// A selection made only of the listed codes lets the user choose between
				// reconciling the statement or generating LCMs; the receipt is passed even when
				// null.
				if (possuiCancelamentoAvulso)
				{
					var mensagem = "Deseja realizar a conciliaçao manual do extrato da adquirente selecionado\nou gerar LCMs?";

					var confirmaArquivoSelecionado = new ConfirmacaoConcilicaoManualForm(mensagem, "Confirmação Concilição Manual");
					// Returning here still runs the finally block.
					if (confirmaArquivoSelecionado.ShowDialog(this) != DialogResult.OK) return;

					try
					{
						var movimento = confirmaArquivoSelecionado.TipoDeConciliacaoManualEnum == TipoDeConciliacaoManualEnum.ConciliarArquivo ? "[BankPlus] Realizando a gravação da conciliação manual do comprovante..." : "[BankPlus] Realizando geração do(s) LCMs comprovante(s)...";
						AtualizarProgresso(movimento);
						// The service reports its own steps through the AtualizarProgresso
						// callback.
						_servicoDeMovimentoDeCartao.GerarLcmOuConciliacaoDeMovimentoCancelamento(movimentosDeCartaoSelecionados, comprovanteCartao, 
																	confirmaArquivoSelecionado.TipoDeConciliacaoManualEnum, AtualizarProgresso);
					}
					catch (Exception ex)
					{
                        // Errors are shown without rethrowing, so the filter refresh below still
                        // runs.
                        ShowMessageError(ex, false);
					}
				}
                else
                {
					var listaDeTipoDeAjustes = new List<TipoDeMovimentoCartaoEnum> { TipoDeMovimentoCartaoEnum.Cancelamento, TipoDeMovimentoCartaoEnum.Estorno, TipoDeMovimentoCartaoEnum.CancelamentoC3, TipoDeMovimentoCartaoEnum.Chargeback };

					// A receipt is required only if some selected movement is not an adjustment
					// type, so a selection of only cancellations, reversals or chargebacks can
					// proceed with no receipt.
					if (movimentosDeCartaoSelecionados.Any(x => !listaDeTipoDeAjustes.Contains(x.TipoDeMovimentoEnum)) && comprovanteCartao is null)
					{
						throw new Exception("Não há comprovante de cartão selecionado para conciliação manual!");
					}

					var mensagem = "Deseja realizar a conciliaçao manual do extrato da adquirente selecionado?";

					if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

					// The label is cleared and shown before the service call so AtualizarProgresso
					// messages are visible during processing.
					lblMsgProcessamento.Text = string.Empty;
					lblMsgProcessamento.Visible = true;
					Cursor.Current = Cursors.WaitCursor;
						
					try
					{
						AtualizarProgresso("[BankPlus] Realizando a gravação da conciliação manual do comprovante...");
						_servicoDeMovimentoDeCartao.ProcessarConciliacaoDePagamentoManual(movimentosDeCartaoSelecionados, comprovanteCartao, AtualizarProgresso);
					}
					catch (Exception ex)
					{
						ShowMessageError(ex, false);
					}
				}

                // Runs whether the reconciliation succeeded, failed or was shown as an error, so
                // the grids reflect the stored state.
                try
                {
					AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
					AplicarFiltroDeMovimentoDeCartao();
				}
                catch (Exception exFiltro)
                {
					ShowMessageError(exFiltro, false);
				}
			}
            catch (Exception exPrincipal)
            {
				ShowMessageError(exPrincipal, false);
			}
            finally 
            {
				lblMsgProcessamento.Visible = false;
				Cursor.Current = Cursors.Default;
			}
		}


		/// <summary>
		/// Undoes the reconciliation of the selected reconciled movements after warning about
		/// grouped deposits or grouped accounting entries.
		/// </summary>
		private void cmdDesfazerConciliacao_Click(object sender, EventArgs e)
		{
			try
			{
				_permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoDesfazer, TipoDePermissaoEnum.AcessoTotal, true);
				var movimentosSelecionadosConciliados = ObterMovimentosConciliadosSelecionados();

                if (!movimentosSelecionadosConciliados.Any())
                {
					throw new Exception("Não há nehum movimento concilado selecionado para desfazer a conciliação!");
				}

				// Passed by reference so a validator that finds grouped items can record that it
				// already prompted the user.
				var mensagem = string.Empty;

				// Deposits are checked first, then accounting entries; either returns true when
				// the user declines, and the handler stops.
				if (ValidaMovimentosComDepositosAgrupados(movimentosSelecionadosConciliados, ref mensagem)) return;
				if (ValidaMovimentosComLancamentosAgrupados(movimentosSelecionadosConciliados, ref mensagem)) return;
				// The generic confirmation is asked only when neither validator prompted, so the
				// user confirms once.
				if (mensagem == string.Empty)
				{
					mensagem = "Deseja desfazer a conciliação dos movimentos conciliados selecionados?\nTodos os comprovantes voltarão a ficarem em aberto!\nDeseja continuar mesmo assim?";

					if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
				}

				lblMsgProcessamento.Visible = true;
				lblMsgProcessamento.Text = string.Empty;
				Cursor.Current = Cursors.WaitCursor;

                try
                {
					AtualizarProgresso("[BankPlus] Desfazendo a conciliação dos movimentos selecionados ...");
					// Hidden during the call because AtualizarProgresso pumps messages, and a
					// visible button could be clicked again; the finally block shows it again.
					cmdDesfazerConciliacao.Visible = false;
					_servicoDeMovimentoDeCartao.DesfazerConciliacaoDePagamento(movimentosSelecionadosConciliados);
                }
                catch (Exception exDesfazer)
                {
					ShowMessageError(exDesfazer, false);
				}
				
				try
				{
					AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
					AplicarFiltroDeMovimentoDeCartao();
				}
				catch (Exception exFiltro)
				{
					ShowMessageError(exFiltro, false);
				}
			}
			catch (Exception exPrincipal)
			{
				ShowMessageError(exPrincipal, false);
			}
			finally
			{
				lblMsgProcessamento.Visible = false;
				cmdDesfazerConciliacao.Visible = true;
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Realiza a validação se existe movimentos com LC agrupados 
		/// </summary>
		/// <param name="movimentosSelecionados"></param>
		/// <param name="mensagem"></param>
		/// <returns>Retorna verdadeiro para que seja cancelado o desfazer conciliação</returns>
		private bool ValidaMovimentosComLancamentosAgrupados(List<MovimentoDeCartao> movimentosSelecionados, ref string mensagem)
		{
			// An empty result means no grouped entries, so it returns false without prompting and
			// leaves mensagem unchanged.
			var movimentoCartaoComLcAgrupado = _servicoDeMovimentoDeCartao.ValidaMovimentoComLancamentoContabilAgrupado(movimentosSelecionados);

            if (movimentoCartaoComLcAgrupado.Count <= 0) return false;

			mensagem = "Existem movimentos com lançamentos contábeis agrupados !\nTodos os comprovantes que estão nesses lançamentos contábeis voltarão a ficarem em aberto!\nDeseja continuar mesmo assim?";

			// Any answer other than Yes returns true, which cancels the undo.
			return MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
		}

		/// <summary>
		/// Realiza a validação se existe movimentos com depósitos agrupados
		/// </summary>
		/// <param name="movimentosSelecionados"></param>
		/// <param name="mensagem"></param>
		/// <returns>Retorna verdadeiro para que seja cancelado o desfazer conciliação</returns>
		private bool ValidaMovimentosComDepositosAgrupados(List<MovimentoDeCartao> movimentosSelecionados, ref string mensagem)
		{
			var movimentoCartaoComLiquidez = _servicoDeMovimentoDeCartao.ValidaMovimentoComDepositoAgrupado(movimentosSelecionados);

			// Same rule as the accounting check: no grouped deposits means no prompt and a false
			// return.
			if (movimentoCartaoComLiquidez.Count <= 0) return false;

			mensagem = "Existem movimentos com depósitos financeiros agrupados !\nTodos os comprovantes que estão nesses depósitos financeiros voltarão a ficarem em aberto!\nDeseja continuar mesmo assim?";

			return MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
		}

		/// <summary>
		/// Validates the selected statement movements, shows them for confirmation and generates
		/// receivables for the confirmed ones, timing the run.
		/// </summary>
		private void cmdGerarContaReceber_Click(object sender, EventArgs e)
		{
			try
			{
				_permissao.TemPermisssao(Seguranca.ConciliacaoDePagamentoGerarContaReceber, TipoDePermissaoEnum.AcessoTotal, true);
				Cursor.Current = Cursors.WaitCursor;
				var movimentosDeExtratosSelecionados = ObterExtratosDaAdquirenteSelecionados();

				if (!movimentosDeExtratosSelecionados.Any())
				{
					throw new Exception("Não foi selecionado nenhum extrato disponível para gerar contas a receber!");
				}

				// The code of the filial chosen in the combo is handed to validation.
				var codigoFilialSelecionada = filialCombo.ObterCodigoGenerico(0);
				var movimentosValidados = new List<MovimentoDeCartao>();

				lblMsgProcessamento.Visible = true;
				lblMsgProcessamento.Text = string.Empty;
				Cursor.Current = Cursors.WaitCursor;

				try
				{
					if (movimentosDeExtratosSelecionados.Any())
					{
						AtualizarProgresso("[BankPlus] Realizando a validação dos comprovantes do extrato da adquirente ...");
						movimentosValidados = _servicoDeMovimentoDeCartao
						.ValidaGeracaoAutomaticaContasReceberDePagamento(movimentosDeExtratosSelecionados.ToList(), codigoFilialSelecionada);
					}
				}
				catch (Exception existe)
				{
					// If validation fails, the error is shown and movimentosValidados stays empty,
					// so the check below throws the "none found" error.
					ShowMessageError(existe, false);
				}
				if (!movimentosValidados.Any())
				{
					throw new Exception("Nenhum movimento de extrato da foi encontrato para geração de Contas a receber!");
				}

				// The confirmation form is resolved with named arguments: the validated movements,
				// the reconciliation type "Pagamento" and the process code "G_CR".
				var confirmacaoForm = AppExtentions.Resolve<ConfirmacaoDeContasReceberForm>(this,
							new KeyValuePair<string, object>("movimentos", movimentosValidados),
							new KeyValuePair<string, object>("tipoConciliacao", "Pagamento"),
							new KeyValuePair<string, object>("tipoProcesso", "G_CR"));

				if (confirmacaoForm.ShowDialog(this) != DialogResult.OK) return;

				if (!movimentosValidados.Any()) return;

				// The service receives the result of Copy rather than the list passed to the
				// confirmation form.
				var movimentosClone = movimentosValidados.Copy();
                try
                {
					// Elapsed time is end minus start. For example, a start of 10:00:00 and an end
					// of 10:02:05 format as 00.00:02:05 with the dd.hh:mm:ss pattern.
					var inicio = DateTime.Now;
					cmdGerarContaReceber.Visible = false;

					AtualizarProgresso("Geração dos contas a Receber!");
					_servicoDeMovimentoDeCartao.ProcessarGeracaoDeContasReceberDePagamento(movimentosClone, AtualizarProgresso);
					var termino = DateTime.Now;
					var tempoGasto = termino - inicio;
					var textoTimer = $"Geração de Contas a Receber de Venda de cartão, Inicio [{inicio}], termino [{termino}], tempo gasto [{tempoGasto:dd\\.hh\\:mm\\:ss}]";
					ApplicationSAP.GetInstance().StatusBar(textoTimer, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Warning);
                }
                catch (Exception exTransacao)
                {
					ShowMessageError(exTransacao, false);
				}
				
                try
                {
					AtualizarProgresso("[BankPlus] Aplicando os filtros novamente ...");
					AplicarFiltroDeMovimentoDeCartao();

				}
				catch (Exception exFiltro)
				{
					ShowMessageError(exFiltro, false);
				}
			}
			catch (Exception exPrincipal)
			{
				ShowMessageError(exPrincipal, false);
			}
			finally 
			{
				// Restores the button hidden during generation, even when an earlier step threw or
				// returned.
				cmdGerarContaReceber.Visible = true;
				lblMsgProcessamento.Visible = false;
				Cursor.Current = Cursors.Default;
			}
        }

		private List<MovimentoDeCartao> ObterExtratosDaAdquirenteSelecionados()
		{
			var movimentos = ViewExtratoAdquirente.GetRowsSelected<MovimentoDeCartao>();

			return movimentos;
		}

		/// <summary>
		/// Writes the message to the form label with a "Aguarde..." prefix and to the SAP status
		/// bar. It then calls Application.DoEvents so the label repaints while the synchronous
		/// service work is still running.
		/// </summary>
		private void AtualizarProgresso(string mensagemProgresso)
        {
			lblMsgProcessamento.Text = "Aguarde..."+mensagemProgresso;
			ApplicationSAP.GetInstance().StatusBar(mensagemProgresso, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Warning);
			Application.DoEvents();
		}

		/// <summary>
		/// Saves one observation text on every selected import line. The dialog opens before the
		/// selection is checked, so with no lines selected the typed text is discarded and an error
		/// is shown.
		/// </summary>
		private void btObservao_Click(object sender, EventArgs e)
        {
            try
            {
                var observacaoForm = AppExtentions.Resolve<ObservacaoConciliacaoCartaoForm>(this);
                if (observacaoForm.ShowDialog(this) != DialogResult.OK) return;
                var movimentos = ObterTodosOsMovimentosDeCartaoLinhaSelecionados();

                if (!movimentos.Any()) throw new Exception("Nenhum Registro Selecionado!");

                _servicoDeImportacaoDeMovimentoDeCartao.SalvarObservacaoMovimentoDeCartao(movimentos, observacaoForm.Observacao);
                // Reloads the open sales grids so the saved observation appears.
                PreencheGridVendasAbertos(ViewArquivos, ViewArquivoLinhas);
            }
            catch(Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private List<ImportacaoDeMovimentoDeCartaoLinha> ObterTodosOsMovimentosDeCartaoLinhaSelecionados()
        {
            return ViewArquivoLinhas.GetRowsSelected<ImportacaoDeMovimentoDeCartaoLinha>();
        }

        /// <summary>
        /// Saves one observation text on the selected reconciled movements and the selected
        /// statement movements, then reapplies the movement filters.
        /// </summary>
        private void btObservacaoMovimento_Click(object sender, EventArgs e)
        {
            try
            {
                var observacaoForm = AppExtentions.Resolve<ObservacaoConciliacaoCartaoForm>(this);
                if (observacaoForm.ShowDialog(this) != DialogResult.OK) return;
                var movimentos = ObterMovimentoCartaoParaAtualizarObservacao();

                if (!movimentos.Any()) throw new Exception("Nenhum Movimento Selecionado!");

                _servicoDeMovimentoDeCartao.AtuazarObservacaoDosMovimentos(movimentos, observacaoForm.Observacao);
                AplicarFiltroDeMovimentoDeCartao();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Joins the selected reconciled movements with the selected statement rows; no duplicates
        /// are removed.
        /// </summary>
        private List<MovimentoDeCartao> ObterMovimentoCartaoParaAtualizarObservacao()
        {
            var movimentos = new List<MovimentoDeCartao>();
            movimentos.AddRange(ObterMovimentosConciliadosSelecionados());
            movimentos.AddRange(ViewExtratoAdquirente.GetRowsSelected<MovimentoDeCartao>());
            return movimentos;
        }

        /// <summary>
        /// Frees the designer components container before the base form releases its own resources.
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
