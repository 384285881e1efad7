/*
 * Drives the transfer-between-accounts tab of the payment administration form and part of its
 * transfer-to-client tab. Search handlers read the filter editors into a filter object, query the
 * transfer service and bind the result to the grid. Each bulk action (remove, manual settle,
 * reverse, cancel) follows the same order: collect the selected grid rows, ask for confirmation,
 * call the service, then rerun the same search so the grid shows the new state. Receipt emission
 * and export share one selection helper that keeps only paid and liquidated rows, and both check a
 * permission before doing anything. Most failures end up as a status bar message rather than
 * propagating.
 */
#region USINGS
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaEntreContas;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace MeldeVel.UI.Pagamentos.Administracoes
{
	public partial class AdministracaoPagamentoForm : Obberel.UI.Form
	{
		/// <summary>
		/// AplicarFiltroParaBuscaDeTransferencias already catches and reports its own errors, so
		/// this catch only covers what happens outside that call.
		/// </summary>
		private void listarTrasfButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				AplicarFiltroParaBuscaDeTransferencias();
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Returns only the selected rows whose StatusEnum is Pago and SituacaoEnum is Liquidada.
		/// The out flag is true only when the selection is non-empty and every selected transfer
		/// qualified. For example, three selected rows, two paid and liquidated and one open, give
		/// a list of two and a false flag. No selection gives an empty list and false. Rows that
		/// don't cast to a transfer are skipped without touching the flag.
		/// </summary>
		private List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta> ObterListaPagamentosComprovantesTransEntreContas(out bool statusPagoSituacaoLiquidado)
		{
			int[] selectedRows = gridViewTransferencia.GetSelectedRows();
			var transferenciaEntreContas = new List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>();
			if (!selectedRows.Any())
			{
				statusPagoSituacaoLiquidado = false;
				return transferenciaEntreContas;
			}
			statusPagoSituacaoLiquidado = true;
			transferenciaEntreContas = new List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>();
			foreach (var row in selectedRows)
			{
				var transferencia = gridViewTransferencia.GetRow(row) as MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta;
				if (transferencia is null) continue;
				if (transferencia.StatusEnum != BoletoStatus.Pago ||
					 transferencia.SituacaoEnum != BoletoSituacao.Liquidada)
					statusPagoSituacaoLiquidado = false;
				else transferenciaEntreContas.Add(transferencia);
			}
			return transferenciaEntreContas;
		}
		/// <summary>
		/// Attaches a menu with Emitir and Exportar to the receipt button, and makes a plain left
		/// click open that menu above and to the left of the cursor. Without the Click handler, the
		/// menu would only appear on right click.
		/// </summary>
		private void CriarMenuParaComprovantePagamentoTransferenciaEntreConta()
		{
			var menuContext = new ContextMenuStrip();
			menuContext.Items.Add("Emitir", null, new EventHandler(EmitirComprovanteTransferenciaEntreConta_Click));
			menuContext.Items.Add("Exportar", null, new EventHandler(ExportarComprovanteTransferenciaEntreConta_Click));
			cmdComprovanteTransContas.ContextMenuStrip = menuContext;
			cmdComprovanteTransContas.Click += delegate (object sender, EventArgs args) { cmdComprovanteTransContas.ContextMenuStrip.Show(Cursor.Position, ToolStripDropDownDirection.AboveLeft); };
		}
		/// <summary>
		/// The third argument appears to make the permission check raise on denial, and the catch
		/// below shows that as an error. The handler then uses the shared selection helper and
		/// passes the filtered list to the receipt service.
		/// </summary>
		private void EmitirComprovanteTransferenciaEntreConta_Click(object sender, EventArgs e)
		{
			try
			{
				// The third argument appears to make the check raise on denial, which the catch
				// shows as an error; the export handler below applies the same check.
				_permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAltSituacao,
												TipoDePermissaoEnum.Consultar, true);
				var transferenciaEntreContas = ObterListaPagamentosComprovantesTransEntreContas(out bool statusPagoSituacaoLiquidado);
				// An empty list covers two cases: nothing was selected, or no selected row was
				// paid and liquidated. That is why the message names both conditions.
				if (transferenciaEntreContas.Any())
				{
					// A false flag with a non-empty list means some selected rows were dropped.
					// The user must agree to go ahead with only the qualifying ones.
					if (!statusPagoSituacaoLiquidado)
					{
						var mensagem = "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
						if (!(MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)) return;
					}
					Cursor.Current = Cursors.WaitCursor;
        			// The second argument is null here, while the export handler passes the folder
        			// the user picked. Both flows share this one service call.
        			_servicoComprovanteDePagamento.ImprimirComprovante(transferenciaEntreContas, null);
					ShowSucessfullMessage("Operação realizada com sucesso.");
				}
				else
				{
					SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.",
										BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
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
		/// Runs the same permission check, selection and confirmation steps as the emit handler,
		/// then asks for a destination folder before calling the receipt service.
		/// </summary>
		private void ExportarComprovanteTransferenciaEntreConta_Click(object sender, EventArgs e)
		{
			try
			{
				_permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAltSituacao,
										TipoDePermissaoEnum.Consultar, true);
				var transferenciaEntreContas = ObterListaPagamentosComprovantesTransEntreContas(out bool statusPagoSituacaoLiquidado);
				if (transferenciaEntreContas.Any())
				{
					if (!statusPagoSituacaoLiquidado)
					{
						var mensagem = "Somente as linhas com status Pago e situação Liquidado serão consideradas. Continuar?";
						if (!(MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)) return;
					}
					var folderBrowserDialog = new FolderBrowserDialog { SelectedPath = ".pdf", Description = "Salvar PDF Comprovante" };
					// Cancelling the folder dialog returns before the wait cursor is set or any
					// receipt is produced.
					if (!(folderBrowserDialog.ShowDialog(this) == DialogResult.OK)) return;

					Cursor.Current = Cursors.WaitCursor;
					var caminho = folderBrowserDialog.SelectedPath;
					_servicoComprovanteDePagamento.ImprimirComprovante(transferenciaEntreContas, caminho);
					ShowSucessfullMessage("Operação realizada com sucesso.");
					// Opens Windows Explorer on the chosen folder after the service call succeeds,
					// so the user sees the generated files.
					Process.Start("explorer.exe", caminho);
				}
				else
				{
					SetTextOnStatusBar("Nenhuma linha com status Pago e situação Liquidado selecionada.",
										BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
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
		/// Both grids are cleared before the query runs. If the service fails, the grid stays empty
		/// instead of showing stale rows. The catch reports the error and does not rethrow, so
		/// callers such as the remove or cancel handlers still go on to show their success message.
		/// </summary>
		private void AplicarFiltroParaBuscaDeTransferencias()
		{
			try
			{
				var filtroTransferencia = ObterFiltrosParaTransferenciaEntreContas();
				gridViewTransferencia.GridControl.DataSource = null;
				// The occurrence grid is cleared here and not rebound by this method.
				gridViewTransfOcorrencia.GridControl.DataSource = null;
				var transferenciaPorFiltro = _servicoDeTransferenciaEntreConta.ObterPor(filtroTransferencia);

				gridViewTransferencia.GridControl.DataSource = transferenciaPorFiltro;

				gridViewTransfOcorrencia.BestFitColumns();
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
		}
		/// <summary>
		/// Builds the transfer search filter from the tab's editors. An empty DevExpress date
		/// editor reports DateTime.MinValue, and ObterNullIfDateMin is applied to each of the four
		/// bounds to map that to null.
		/// </summary>
		private FiltroTransferenciaEntreConta ObterFiltrosParaTransferenciaEntreContas()
		{
			var filtroTransferenciaEntreConta = new FiltroTransferenciaEntreConta();
			filtroTransferenciaEntreConta.DataLancamentoDe = dataLancamentoTransfDeEdit.DateTime.ObterNullIfDateMin();
			filtroTransferenciaEntreConta.DataLancamentoAte = dataLancamentoTransfAteEdit.DateTime.ObterNullIfDateMin();
			filtroTransferenciaEntreConta.DataVencimentoDe = dataVencimentoTrasnfDeEdit.DateTime.ObterNullIfDateMin();
			filtroTransferenciaEntreConta.DataVencimentoAte = dataVencimentoTrasnfAteEdit.DateTime.ObterNullIfDateMin();
			var contratoBancarioSelecionado = ObterContratoSelecionadoTransferencia();
			// An explicitly chosen contract (code above zero) takes precedence and becomes the
			// only contract in the filter. Otherwise, if the form is limited to the user's
			// branches and multiple branches are enabled, every contract belonging to those
			// branches is looked up and used. For example, a user in branches 1 and 3 gets the
			// codes of all contracts filtered for branches 1 and 3. In all other cases
			// ContratosCodigo is left unset.
			if (contratoBancarioSelecionado.Codigo > 0)
			{
				filtroTransferenciaEntreConta.ContratosCodigo = new List<int>() { contratoBancarioSelecionado.Codigo };
			}
			else
			{
				if (_exibirSomenteTituloFilialUsuario && _detalhesDaEmpresa.MultiplasFiliaisAtivada)
				{
					var filtroFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
					filtroFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
					var contratosBancarios = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { filtroFilial }, false);
					filtroTransferenciaEntreConta.ContratosCodigo = contratosBancarios.Select(x => x.Codigo).ToList();
				}
			}

			// The checked values are cast to int. Each list is assigned only when something is
			// checked, so an unchecked combo leaves that filter property untouched.
			var listSituacoesTransferencia = checkedComboBoxEditSituacaoTransf.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
			if (listSituacoesTransferencia.Any())
			{
				filtroTransferenciaEntreConta.ListaDeSituacao = listSituacoesTransferencia;
			}

			var listSituacaoSatusTransferencia = checkedComboBoxEditStatusTransf.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
			if (!listSituacaoSatusTransferencia.Any()) return filtroTransferenciaEntreConta;
			filtroTransferenciaEntreConta.ListaDeStatus = listSituacaoSatusTransferencia;

			return filtroTransferenciaEntreConta;
		}
		/// <summary>
		/// Empties the search editors, both grids and the remembered contract without running a new
		/// search. RefreshEditValue follows each null assignment so the checked combos update their
		/// displayed text.
		/// </summary>
		private void limparTransferenciaButton_Click(object sender, EventArgs e)
		{
			try
			{
				dataLancamentoTransfDeEdit.EditValue = null;
				dataLancamentoTransfAteEdit.EditValue = null;
				dataVencimentoTrasnfDeEdit.EditValue = null;
				dataVencimentoTrasnfAteEdit.EditValue = null;
				codigoDoContratoTransfEdit.EditValue = null;
				nomeDoContratoTransfEdit.EditValue = null;
				// Replaces the remembered contract with a new instance alongside clearing its code
				// and name editors.
				_contratoSelecionadoTransferencia = new ContratoBancarioDePagamento();
				checkedComboBoxEditSituacaoTransf.EditValue = null;
				checkedComboBoxEditSituacaoTransf.RefreshEditValue();
				checkedComboBoxEditStatusTransf.EditValue = null;
				checkedComboBoxEditStatusTransf.RefreshEditValue();
				gridViewTransferencia.GridControl.DataSource = null;
				gridViewTransfOcorrencia.GridControl.DataSource = null;
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
		}
		/// <summary>
		/// Checks the add-transfer permission, then resolves the editing form with two named
		/// constructor arguments: the currently chosen contract and a new transfer. The new
		/// transfer's launch date comes from the server clock, not the local machine.
		/// </summary>
		private void cmdNovoTransf_Click(object sender, EventArgs e)
		{
			try
			{
				_permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAddTrans,
										TipoDePermissaoEnum.Consultar, true);
				var contratoBancarioDePagamento = ObterContratoSelecionadoTransferencia();
				var novoTransferenciaEntreContaForm = this.Resolve<TransferenciaEntreContasForm>(
					new KeyValuePair<string, object>("contratoBancarioDoFiltro", contratoBancarioDePagamento),
					new KeyValuePair<string, object>("transferenciaEntreConta", new MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta()
					{
						DataLancamento = _dataDoServidor.DataAgora()
					}));
				// Only an OK result continues. The list is then searched again so the new transfer
				// appears.
				if (!(novoTransferenciaEntreContaForm.ShowDialog(this) == DialogResult.OK)) return;

				Cursor.Current = Cursors.WaitCursor;
				ShowSucessfullMessage("Operação realizada com sucesso.");
				AplicarFiltroParaBuscaDeTransferencias();
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		private void cmdRemoverTransf_Click(object sender, EventArgs e)
		{
			try
			{
				// The selection helper throws when nothing is selected. That happens before the
				// confirmation prompt, and the message lands on the status bar.
				var transferenciasSelecionadas = ObterTransferenciaEntreContaSelecionadas();
				if (!this.ConfirmQuertion("Deseja remover as Transferencias entre contas selecionadas?")) return;

				Cursor.Current = Cursors.WaitCursor;
				_servicoDeTransferenciaEntreConta.Remover(transferenciasSelecionadas);
				AplicarFiltroParaBuscaDeTransferencias();
				ShowSucessfullMessage("Operação realizada com sucesso.");
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Throws when the grid has no selected rows. Selected rows that don't cast to a transfer
		/// are skipped, so the returned list can still be empty.
		/// </summary>
		private List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta> ObterTransferenciaEntreContaSelecionadas()
		{
			var transferenciasSelecionadas = gridViewTransferencia.GetSelectedRows();
			if (!transferenciasSelecionadas.Any()) throw new Exception("Não ha trasnferencias selecionadas!");
			var listaDeTransferencias = new List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>();
			foreach (var rowHandle in transferenciasSelecionadas)
			{
				var transferenciaSelecionada = gridViewTransferencia.GetRow(rowHandle) as MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta;
				if (transferenciaSelecionada is null) continue;
				listaDeTransferencias.Add(transferenciaSelecionada);
			}
			return listaDeTransferencias;
		}
		private void cmdBaixarTransf_Click(object sender, EventArgs e)
		{
			try
			{
				var transferenciasSelecionadas = ObterTransferenciaEntreContaSelecionadas();
				if (!this.ConfirmQuertion("Deseja Baixar Manualmente as Transferencias entre contas selecionadas?")) return;
				Cursor.Current = Cursors.WaitCursor;
				// The selected transfers go to the service's manual settle call together with a
				// true flag. The list is refreshed only after that call returns.
				_servicoDeTransferenciaEntreConta.Baixar(transferenciasSelecionadas, true);

				AplicarFiltroParaBuscaDeTransferencias();
				ShowSucessfullMessage("Operação realizada com sucesso.");
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Runs the reversal on a BackgroundWorker while a modal progress form is shown. The
		/// worker's result and any exception are passed back through the captured locals
		/// transferenciasComErros and excessao.
		/// </summary>
		private void cmdEstornarBaixaTranf_Click(object sender, EventArgs e)
		{
			try
			{
				var listaDeTransferencias = ObterTransferenciaEntreContaSelecionadas();
				if (!this.ConfirmQuertion("Deseja estornar as baixas das Transferencias entre contas selecionadas?")) return;

				Cursor.Current = Cursors.WaitCursor;
				var totalProgresso = listaDeTransferencias.Count;
				var worker = new BackgroundWorker();
				var formBarraProgresso = new FormBarraDeProgresso(worker, totalProgresso);
				worker.WorkerReportsProgress = true;
				List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta> transferenciasComErros = new List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta>();
				Exception? excessao = null;
				// DoWork runs on a worker thread. The service reports progress through the
				// callback, which forwards each step to the progress bar.
				worker.DoWork += (workSender, workEvent) =>
				{
					try
					{
						string mensagem = "[MeldeVel] Realizando estorno das transferencias selecionados...";
						// Sets the bar to zero out of the number of selected transfers before the
						// service starts.
						worker.StepProgress(0, totalProgresso, mensagem);
						transferenciasComErros = _servicoDeTransferenciaEntreConta.Estornar(listaDeTransferencias, (int progresso, int total, string msg) =>
						{
							worker.StepProgress(progresso, total, msg);
						});
					}
					catch (Exception ex)
					{
						// The exception is stored rather than thrown, because an exception inside
						// DoWork would not reach this handler's catch.
						excessao = ex;
					}
				};
				worker.RunWorkerAsync();
				// ShowDialog blocks this method until the progress form closes. Only after that
				// are the captured locals read.
				formBarraProgresso.ShowDialog(this);
				// Rethrowing on the UI thread routes a worker failure to the status bar through
				// the outer catch.
				if (excessao != null) throw excessao;
				// Transfers the service returned as failed are listed in a dialog. The grid is
				// still refreshed and the success message is still shown afterwards.
				if (transferenciasComErros.Any())
					new ListaTranserenciaEntreContasComErro(transferenciasComErros).ShowDialog(this);
				AplicarFiltroParaBuscaDeTransferencias();
				ShowSucessfullMessage("Operação realizada com sucesso.");
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Same select, confirm, service call and refresh order as the other bulk actions, this
		/// time calling Cancelar.
		/// </summary>
		private void cmdCancelarTransf_Click(object sender, EventArgs e)
		{
			try
			{
				var listaDeTransferencias = ObterTransferenciaEntreContaSelecionadas();
				if (!this.ConfirmQuertion("Deseja cancelar as Transferencias entre contas selecionadas?")) return;
				Cursor.Current = Cursors.WaitCursor;

				_servicoDeTransferenciaEntreConta.Cancelar(listaDeTransferencias);

				AplicarFiltroParaBuscaDeTransferencias();
				ShowSucessfullMessage("Operação realizada com sucesso.");
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		private void button7_Click(object sender, EventArgs e)
		{
			try
			{
				// In edit mode, closing goes through ConfirmAndClose. Otherwise the form closes
				// directly.
				if (FormMode == BoFormMode.fm_EDIT_MODE)
				{
					this.ConfirmAndClose();
				}
				else
				{
					Close();
				}
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}
		/// <summary>
		/// Returns the branch code to use when filtering contracts. Zero is returned when no
		/// parameters exist, when the combo holds the all-branches code, or when
		/// FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento is off. For example, branch 5
		/// selected with the parameter on returns 5, and with it off returns 0.
		/// </summary>
		public int ObterFilialSelecionadaNoFiltro()
		{
			var parametros = _todosOsParametros.Obter();
			if (parametros is null) return Convert.ToInt32(0m);

			var codigoFilialSelecionado = filialCombo.ObterCodigo<int>();
			codigoFilialSelecionado = codigoFilialSelecionado == _codigoParaTodasAsFiliais ?
									  Convert.ToInt32(0m) :
									  codigoFilialSelecionado;

			return parametros.FiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento ?
				   codigoFilialSelecionado :
				   Convert.ToInt32(0m);
		}
		private void cmdEmitirComprovante_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The prompt appears only in edit mode. Declining sets e.Cancel to true, which keeps the
		/// form open; confirming leaves e.Cancel unchanged.
		/// </summary>
		private void AdministracaoPagamentoForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (FormMode != BoFormMode.fm_EDIT_MODE) return;
				var confirmarCancelar = this.ConfirmQuertion("Deseja cancelar a edição do meio de pagamento?");
				if (!confirmarCancelar)
					e.Cancel = !confirmarCancelar;
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Same close behaviour as the between-accounts tab's close button.
		/// </summary>
		private void btTransferenciaClienteFechar_Click(object sender, EventArgs e)
		{
			try
			{
				if (FormMode == BoFormMode.fm_EDIT_MODE)
				{
					this.ConfirmAndClose();
				}
				else
				{
					Close();
				}
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Clears the client-transfer filters, including the business partner editors, and empties
		/// all three client grids. No remembered contract is reset here, unlike the
		/// between-accounts clear.
		/// </summary>
		private void btLimparTransfCliente_Click(object sender, EventArgs e)
		{
			try
			{
				dataLancamentoTransfClienteDeEdit.EditValue = null;
				dataLancamentoTransfClienteAteEdit.EditValue = null;
				dataVencimentoTrasnfClienteDeEdit.EditValue = null;
				dataVencimentoTrasnfClienteAteEdit.EditValue = null;
				codigoDoContratoTransfClienteEdit.EditValue = null;
				nomeDoContratoTransfClienteEdit.EditValue = null;
				checkedComboBoxEditSituacaoTransfCliente.EditValue = null;
				checkedComboBoxEditSituacaoTransfCliente.RefreshEditValue();
				checkedComboBoxEditStatusTransfCliente.EditValue = null;
				checkedComboBoxEditStatusTransfCliente.RefreshEditValue();
				viewTransferenciaCliente.GridControl.DataSource = null;
				viewTransfClienteOcorrencia.GridControl.DataSource = null;
				codigoParceiroDeNegocioTransfClienteEdit.EditValue = null;
				nomeDoParceiroDeNegocioTransfClienteEdit.EditValue = null;
				gridTransferenciaClienteParcelas.DataSource = null;
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Any exception thrown by the client search reaches this catch, because
		/// AplicarFiltroParaBuscaDeTransferenciaParaCliente has no handler of its own.
		/// </summary>
		private void btListarTranfCliente_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				AplicarFiltroParaBuscaDeTransferenciaParaCliente();
			}
			catch (Exception ex)
			{
				SetTextOnStatusBar(ex.Message, BoMessageTime.waUntilNextMessage, BoStatusBarMessageType.smt_Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Clears the main, occurrence and installment grids, then rebinds only the main grid to
		/// the service result. Column widths are refitted on all three views.
		/// </summary>
		private void AplicarFiltroParaBuscaDeTransferenciaParaCliente()
		{
			var listaFiltros = ObterListaDeFiltrosParaTransferenciaParaClientes();
			gridTransferenciaCliente.DataSource = null;
			gridTransfClienteOcorrencia.DataSource = null;
			gridTransferenciaClienteParcelas.DataSource = null;
			gridTransferenciaCliente.DataSource = _servicoDeTransferenciaParaCliente.ObterPor(listaFiltros);
			viewTransfClienteOcorrencia.BestFitColumns();
			viewTransferenciaCliente.BestFitColumns();
			viewTransferenciaClienteParcelas.BestFitColumns();
		}
	}
}
