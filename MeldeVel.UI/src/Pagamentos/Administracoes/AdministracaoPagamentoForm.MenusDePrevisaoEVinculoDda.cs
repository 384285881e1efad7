/*
 * Drives the payment administration screen's batch actions: it fills the situation and status
 * check-combos, lays out the forecast buttons, and builds the context menus for payment-method
 * forecasts and automatic DDA linking. Each batch handler follows the same path: a permission
 * check, then reading rows from the screen, then a parameter or confirmation dialog resolved
 * through Resolve, then a BackgroundWorker whose progress bar is shown modally, and finally
 * reapplying the screen's filter. Results computed inside a worker lambda are assigned to captured
 * locals and are read only after the progress dialog's ShowDialog returns. Exceptions inside
 * workers are shown as message dialogs and leave those locals at their previous value, usually an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.PagamentosManual;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.PixQrCodes;
using MeldeVel.UI.Properties;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Obberel.UI.Helpers;
using MeldeVel.UI.Comum.BarrasDeProgesso;
namespace MeldeVel.UI.Pagamentos.Administracoes
{
	public partial class AdministracaoPagamentoForm : Obberel.UI.Form
	{
		#region FORMULÁRIO

		#region COMBO EXIBIR SITUAÇÃO

		/// <summary>
		/// Loads the boleto situation combo with every situation pre-checked, so by default no
		/// situation is filtered out.
		/// </summary>
		private void DefinirEscolhasParaComoboExibirSituacaoBoleto()
		{
			CheckedListBoxItem[] checkedListBoxItens = ObterBoletoSituacaoParaCheckedListBox();
			checkedComboBoxEditSituacaoBoleto.Properties.Items.AddRange(checkedListBoxItens);
		}

		/// <summary>
		/// Fills a caller-supplied combo with the same boleto situation list, so transfer screens
		/// offer the same ten choices and values.
		/// </summary>
		private void DefinirEscolhasParaComoboExibirSituacaoDeTransferencia(CheckedComboBoxEdit checkedComboBoxEdit)
		{
			CheckedListBoxItem[] checkedListBoxItens = ObterBoletoSituacaoParaCheckedListBox();
			checkedComboBoxEdit.Properties.Items.AddRange(checkedListBoxItens);
		}

		/// <summary>
		/// Each call builds new item objects, so each combo gets its own instances; Value holds the
		/// enum cast to int, which is what the filter code reads back rather than the Description
		/// text.
		/// </summary>
		private static CheckedListBoxItem[] ObterBoletoSituacaoParaCheckedListBox()
		{
			return new CheckedListBoxItem[10]
			{
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Gerado", Enabled = true, Value = (int)BoletoSituacao.Gerado },
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Remessa", Enabled = true, Value = (int)BoletoSituacao.Remessa },
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Agendado", Enabled = true, Value = (int)BoletoSituacao.Agendado },
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Rejeitado", Enabled = true, Value = (int)BoletoSituacao.Rejeitado },
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Liquidado", Enabled = true, Value = (int)BoletoSituacao.Liquidado },
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Cancelado", Enabled = true, Value = (int)BoletoSituacao.Cancelado },
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Vinculado OP", Enabled = true, Value = (int)BoletoSituacao.VinculadoOp },
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Aguardando Aprovação", Enabled = true, Value = (int)BoletoSituacao.AguardandoAprovacao},
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Estorno", Enabled = true, Value = (int)BoletoSituacao.Estorno},
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Antecipado", Enabled = true, Value = (int)BoletoSituacao.Antecipado},
			};
		}

		#endregion

		#region COMBO EXIBIR STATUS

		/// <summary>
		/// Loads the boleto status combo, with all three statuses checked initially.
		/// </summary>
		private void DefinirEscolhasParaComoboDeStatusDoBoleto()
		{
			CheckedListBoxItem[] checkedListBoxItems = ObterBoletoStatusParaCheckedListBox();
			checkedComboBoxEditBoletoStatus.Properties.Items.AddRange(checkedListBoxItems);
		}

		/// <summary>
		/// Gives a transfer status combo the same three boleto statuses as the boleto combo.
		/// </summary>
		private void DefinirEscolhasParaComoboDeStatusDoTransferencia(CheckedComboBoxEdit checkedComboBoxEditStatus)
		{
			CheckedListBoxItem[] checkedListBoxItems = ObterBoletoStatusParaCheckedListBox();
			checkedComboBoxEditStatus.Properties.Items.AddRange(checkedListBoxItems);
		}

		/// <summary>
		/// Same pattern as the situation list: fresh, checked, enabled items whose Value is the
		/// integer of the status enum.
		/// </summary>
		private static CheckedListBoxItem[] ObterBoletoStatusParaCheckedListBox()
		{
			return new CheckedListBoxItem[3]
			{
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Gerado", Enabled = true, Value = (int) BoletoStatus.Gerado},
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Pago", Enabled = true, Value = (int) BoletoStatus.Pago},
				new CheckedListBoxItem { CheckState = CheckState.Checked, Description = "Cancelado", Enabled = true, Value = (int) BoletoStatus.Cancelado},
			};
		}

		#endregion

		private void DefinirControlesDePrevisaoNaMesmaPosicao()
		{
			//Definir os controles na mesma posição
			previsaoDePagamentoButton.Location = salvarPrevisaoButton.Location;
			// Both buttons first take the save button's position, so the forecast and cancel
			// buttons overlap it and can be swapped by toggling visibility.
			cancelarPrevisaoButton.Location = salvarPrevisaoButton.Location;

			// The cancel button is then moved left by its own width plus a 10-pixel gap; for
			// example, with the forecast button at Left 500 and a cancel width of 80, cancel ends
			// at Left 410.
			cancelarPrevisaoButton.Left = previsaoDePagamentoButton.Left - cancelarPrevisaoButton.Width - 10;
		}

		#endregion

		#region PAINEL MEIO DE PAGAMENTO

		/// <summary>
		/// Closing a payment-method tab asks for confirmation first; declining leaves the tab open
		/// and nothing is removed.
		/// </summary>
		private void PaginasDeMeioDepagamento_CloseButtonClick(object sender, EventArgs e)
		{
			try
			{
				if (!this.ConfirmQuertion("Deseja cancelar a edição do meio de pagamento?")) return;

				RemoverPainelCorrente();
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Removes the currently selected tab and hides the whole installment panel once the last
		/// tab is gone, so an empty tab control is never left visible.
		/// </summary>
		private void RemoverPainelCorrente()
		{
			//remove a guia de parcela da lista das páginas
			paginasDeMeioDepagamento.TabPages.Remove(paginasDeMeioDepagamento.SelectedTabPage);
			//se não tiver mais nenhuma parcela na tela de parcelas.
			if (!paginasDeMeioDepagamento.TabPages.Any())
			{
				OcultarPainelMeioPagamentoParcelas();
			}
		}

		#endregion

		#region MENU PREVIÃO DE PAGAMENTOS

		/// <summary>
		/// Builds the forecast button's menu with one entry per payment-method type from the
		/// factory, followed by six fixed batch entries. Each call also adds another Click handler
		/// to the button, so this should run once per form.
		/// </summary>
		private void CriarMenuDeMeiosDePagamento()
		{
			ContextMenuStrip menu = new ContextMenuStrip();

			foreach (var meio in _fabricaDeControlesDeMeiosDePagto.TiposDeMeioDePagamentos)
			{
				IncluirMeioDePagamentoNoMenu(menu, meio.Value);
			}

			previsaoDePagamentoButton.ContextMenuStrip = menu;

			// Reads back the same menu instance just assigned, so the fixed batch items below are
			// appended after the factory-generated ones.
			ContextMenuStrip meioDePagPrevisao = previsaoDePagamentoButton.ContextMenuStrip;

			var menuItemTransferenciaEmLote = meioDePagPrevisao.Items.Add("Transferência em Lote", Resources.pagar_com_credito_em_conta_16x16);
			menuItemTransferenciaEmLote.Click += MenuItemTransferenciaEmLote_Click;

			var menuItemTributosSemCodigoDeBarrasEmLote = meioDePagPrevisao.Items.Add("Tributos sem Código de Barras", Resources.calculator_icon16);
			menuItemTributosSemCodigoDeBarrasEmLote.Click += menuItemTributosSemCodigoDeBarrasEmLote_Click;

			ToolStripItem menuItemBoletoEmLote = meioDePagPrevisao.Items.Add("Documento com Código de Barras em Lote", Resources.pagar_com_boleto_16x16);
			menuItemBoletoEmLote.Click += MenuItemBoletoEmLote_Click;

			var menuItemOrDemADisposicaoEmLote = meioDePagPrevisao.Items.Add("Ordem de Pagamento à Disposição", Resources.OrdemPagamento_16x16);
			menuItemOrDemADisposicaoEmLote.Click += MenuItemOrDemADisposicaoEmLote_Click;

			var menuItemPixQrCodeEmLote = meioDePagPrevisao.Items.Add("PIX QrCode em Lote", Resources.qrCode16x16);
			menuItemPixQrCodeEmLote.Click += MenuItemPixQrCodeEmLote_Click;

			var menuItemPagamentoManualEmLote = meioDePagPrevisao.Items.Add("Pagamento Manual", Resources.vincular_meio_pagamento_botao16x16);
			menuItemPagamentoManualEmLote.Click += MenuItemPagamentoManualEmLote_Click;

			previsaoDePagamentoButton.ContextMenuStrip = meioDePagPrevisao;
			previsaoDePagamentoButton.Click += PrevisaoDePagamentoButton_Click;
		}

		/// <summary>
		/// Opens the manual-payment dialog for the selected installments. If nothing is selected,
		/// an exception is raised, which the catch below shows to the user.
		/// </summary>
		private void MenuItemPagamentoManualEmLote_Click(object sender, EventArgs e)
		{
			try
			{
				_permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoBaixarPagamentoManual, TipoDePermissaoEnum.X_ControleAcessoPorAplicacao, true);

				var parcelas = ObtemParcelasSeleciondas();
				if (!parcelas.Any())
					throw new Exception("Não há nenhuma parcela selecionada!");

				// The suggested payment date from the date editor is written on each element of
				// this new list before the dialog opens.
				var parcelasCopia = new List<Dominio.Pagamentos.Parcelas.Parcela>(parcelas);
				parcelasCopia.ForEach(c => c.DataPagamento = dataPagamentoSugestaoEdit.DateTime);

				var form = this.Resolve<PagamentoManualForm>(new KeyValuePair<string, object>("parcelas", parcelas));

				// Cancelling the dialog stops here, without refreshing the grid or reporting
				// errors.
				if (form.ShowDialog(this) != DialogResult.OK) return;

				//Tem que mostrar as parcelas que deram erro ao gerar a remessa e não carrega as que não são daquele tipo.
				MostraParcelasNaoGeradasCasoNecessario(form.ParcelasComErro);
				AplicarFiltroDeBuscaDeParcelas();
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Batch PIX QR code flow: it rounds the selected installments, asks for the batch
		/// parameters, builds a forecast list behind a waiting indicator, lets the user confirm it,
		/// then generates the codes in a background worker and refreshes the grid.
		/// </summary>
		private void MenuItemPixQrCodeEmLote_Click(object sender, EventArgs e)
		{
			try
			{
				_permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoPrevisaoAddBarraL, TipoDePermissaoEnum.X_ControleAcessoPorAplicacao, true);

				IList<Dominio.Pagamentos.Parcelas.Parcela> parcelasSelecionadas = ObtemParcelasSeleciondas();
				List<Dominio.Pagamentos.Parcelas.Parcela> parcelaList = new List<Dominio.Pagamentos.Parcelas.Parcela>();

				foreach (Dominio.Pagamentos.Parcelas.Parcela item in parcelasSelecionadas)
				{
					// Rounds the selected installment in place to two decimals; decimal.Round
					// defaults to banker's rounding, so 10.125 becomes 10.12 while 10.135 becomes
					// 10.14.
					item.TotalDoPagamento = decimal.Round(item.TotalDoPagamento, 2);
					parcelaList.Add(item);
				}

				// An empty selection simply returns, without a message.
				if (parcelaList.Count() == 0) return;

				int filialSelecionada = ObterFilialSelecionadaNoFiltro();

				DateTime? dataPagamentoSugestao = null;

				// An editor holding DateTime.MinValue is treated as having no suggested date, and
				// null is passed to the parameter form instead.
				if (dataPagamentoSugestaoEdit.DateTime.Date != DateTime.MinValue)
				{
					dataPagamentoSugestao = dataPagamentoSugestaoEdit.DateTime.Date;
				}

				// The keys must match the constructor parameter names of the resolved form, since
				// Resolve receives them as named arguments.
				var parametros = new List<KeyValuePair<string, object>>()
				{
					new("listaDeParcelas", parcelaList),
					new("projeto", projetoEdit.Text),
					new("filialSelecionada", filialSelecionada),
					new("dataPagamentoSugestao", dataPagamentoSugestao)
				};

				var form = this.Resolve<ParametrosParaPixQrCodeEmLoteForm>(parametros.ToArray());
				if (form.ShowDialog(this) != DialogResult.OK) return;

				ParametroParaPixQrCodeEmLote parametroPixQrCodeEmLote = form.ParametroParaPixQrCodeEmLote;

				List<Dominio.Pagamentos.Administracoes.Boletos.Boleto> listaDePrevisaoDePagamento = new List<Dominio.Pagamentos.Administracoes.Boletos.Boleto>();

				// If building the forecast fails, the error is shown inside the lambda and the
				// list stays empty, so the check after this returns without opening the
				// confirmation dialog.
				WaitingStatusHelper.WaintigFor(() =>
				{
					try
					{
						listaDePrevisaoDePagamento = _servicoDePagamento.ObterListaDePrevisaoPorPixQrCodeEmLote(parcelaList, parametroPixQrCodeEmLote);
					}
					catch (Exception ex)
					{
						ShowMessageError(ex);
					}
				}, "[MeldeVel] Preparando as parcelas selecionadas para os PIX QrCode ...");

				if (!listaDePrevisaoDePagamento.Any()) return;

				var confirmaPixQrCodeEmLoteForm = this
					.Resolve<ConfirmaPixQrCodeEmLoteForm>(
						new KeyValuePair<string, object>("listaDePrevisao", listaDePrevisaoDePagamento),
						new KeyValuePair<string, object>("parametroParaPixQrCodeEmLote", parametroPixQrCodeEmLote));

				if (confirmaPixQrCodeEmLoteForm.ShowDialog(this) != DialogResult.OK) return;

				//Caso a lista esteja vazia, Interroper a execução.
				if (listaDePrevisaoDePagamento.Count == 0)
					return;

				BackgroundWorker worker = new BackgroundWorker();
				// The bar's maximum is the number of forecast entries, and the service reports
				// progress against that count through the callback.
				int tamanhoMaximo = listaDePrevisaoDePagamento.Count;
				FormBarraDeProgresso formBarraDeProgresso = new(worker, tamanhoMaximo);

				worker.WorkerReportsProgress = true;

				List<Dominio.Pagamentos.Parcelas.Parcela> listaParcelaNaoGerada = new List<Dominio.Pagamentos.Parcelas.Parcela>();

				// Runs on the worker thread; listaParcelaNaoGerada is replaced by the service's
				// result and read only after the progress dialog closes.
				worker.DoWork += (workSender, workEvent) =>
				{
					try
					{
						string mensagem = "[MeldeVel] Realizando a geração dos PIX QrCode selecionadas ...";

						worker.StepProgress(0, tamanhoMaximo, mensagem);

						listaParcelaNaoGerada = _servicoDePagamento.GeraPixQrCodeEmLote(listaDePrevisaoDePagamento, progresso =>
						{
							worker.StepProgress(progresso, tamanhoMaximo, mensagem);
						});

						worker.StepProgress(tamanhoMaximo, tamanhoMaximo, "[MeldeVel] Aplicando os filtros de parcelas novamente...");
					}
					catch (Exception ex)
					{
						ShowMessageError(ex);
					}
				};
				worker.RunWorkerAsync();

				// ShowDialog blocks until the progress form closes, which keeps the error report
				// and filter refresh below from running while generation is still in progress.
				formBarraDeProgresso.ShowDialog(this);

				//Tem que mostrar as parcelas que deram erro ao gerar a remessa e não carrega as que não são daquele tipo!
				MostraParcelasNaoGeradasCasoNecessario(listaParcelaNaoGerada);

				AplicarFiltroDeBuscaDeParcelas();
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		#endregion

		#region VINCULO DDA

		/// <summary>
		/// Each of the three menu entries stores its link criterion in Tag, and all of them share
		/// one handler, which reads the criterion back from the clicked item.
		/// </summary>
		private void CriarMenuDeVinculoAutomaticoDeDda()
		{
			ContextMenuStrip menu = new ContextMenuStrip();

			var menuItemIdentFiscalVinculoDda = menu.Items.Add("Identificação Fiscal", null, VinculaDdaAutomaticoClick);
			menuItemIdentFiscalVinculoDda.Tag = TipoVinculoDdaEnum.IdentificacaoFiscal;

			var menuItemNumDocVinculoDda = menu.Items.Add("Nº do Documento", null, VinculaDdaAutomaticoClick);
			menuItemNumDocVinculoDda.Tag = TipoVinculoDdaEnum.NumeroDocumento;

			var menuItemNumFaturaVinculoDda = menu.Items.Add("Nº da Fatura", null, VinculaDdaAutomaticoClick);
			menuItemNumFaturaVinculoDda.Tag = TipoVinculoDdaEnum.NumeroFatura;

			buttonVinculoAutomaticoDDA.ContextMenuStrip = menu;
			// A left click on the button opens the same context menu at the mouse position, so the
			// menu is reachable without a right click.
			buttonVinculoAutomaticoDDA.Click += (o, e) =>
			{
				buttonVinculoAutomaticoDDA.ContextMenuStrip.Show(Cursor.Position);
			};
		}

		/// <summary>
		/// Automatic DDA linking takes two worker passes. The first asks the service to match the
		/// open DDAs in the grid using the chosen criterion. After the user confirms, the second
		/// links the payments and returns the DDAs that failed, which are shown in the same
		/// confirmation form flagged as an error list.
		/// </summary>
		private void VinculaDdaAutomaticoClick(object sender, EventArgs e)
		{
			try
			{
				ToolStripMenuItem menuVinculoDdaClicado = sender as ToolStripMenuItem;

				// Only clicks coming from a ToolStripMenuItem carry a Tag to read, so any other
				// sender is ignored.
				if (menuVinculoDdaClicado is null)
					return;

				_permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoDdaVincA, TipoDePermissaoEnum.X_ControleAcessoPorAplicacao, true);
				List<Dda> listaDeDda = new List<Dda>();

				ObterDdasParaVincular(listaDeDda);

				if (listaDeDda.Any() == false)
				{
					throw new Exception("Nenhum Dda disponível na tela para o Vínculo Automático!");
				}

				BackgroundWorker worker = new BackgroundWorker();
				// The lookup reports no per-item progress, so the bar uses a maximum of 1 and only
				// steps at 0.
				int tamanhoMaximo = 1;
				FormBarraDeProgresso formBarraDeProgresso = new(worker, tamanhoMaximo);

				worker.WorkerReportsProgress = true;

				string mensagem = "[MeldeVel] Aguarde, buscando documentos...";

				worker.DoWork += (workSender, workEvent) =>
				{
					try
					{
						worker.StepProgress(0, tamanhoMaximo, mensagem);

						// Replaces the captured list with the service's result; if this throws,
						// the list keeps the DDAs read from the grid.
						listaDeDda = _servicoDeDda.MontarListaDeDdaEmAberto(listaDeDda, (TipoVinculoDdaEnum)menuVinculoDdaClicado.Tag);
					}
					catch (Exception ex)
					{
						ShowMessageError(ex);
					}
				};

				worker.RunWorkerAsync();

				formBarraDeProgresso.ShowDialog(this);

				var vinculoDdaForm = this.Resolve<ConfirmacaoDeVinculoDdaForm>(new KeyValuePair<string, object>("listaDeDda", listaDeDda),
					new KeyValuePair<string, object>("listaComErro", false),
					new KeyValuePair<string, object>("tipoVinculoDda", menuVinculoDdaClicado.Tag));

				// A null form or any result other than OK ends the routine, leaving the grid
				// unchanged.
				if (vinculoDdaForm?.ShowDialog(this) != DialogResult.OK) return;

				//Caso não existe nenhum DDA então não continua a rotina
				if (listaDeDda.Any() == false)
					return;

				worker = new BackgroundWorker();
				// The second bar is sized to the confirmed list, since the link service reports
				// one step per DDA.
				tamanhoMaximo = listaDeDda.Count();
				formBarraDeProgresso = new(worker, tamanhoMaximo);

				worker.WorkerReportsProgress = true;

				var ddasComErros = new List<Dda>();
				// mensagem is shared with the first pass and overwritten here; the first worker
				// has already finished by then, because its dialog has closed.
				worker.DoWork += (workSender, workEvent) =>
				{
					try
					{
						mensagem = "[MeldeVel] Aguarde, realizando o vínculo dos pagamentos...";

						worker.StepProgress(0, tamanhoMaximo, mensagem);

						ddasComErros = _servicoDeDda.VinculaPagamentoNoDda(listaDeDda, progresso =>
						{
							worker.StepProgress(progresso, tamanhoMaximo, mensagem);
						});

						worker.StepProgress(tamanhoMaximo, tamanhoMaximo, "[MeldeVel] Aplicando os filtros para busca de DDA novamente...");
					}
					catch (Exception ex)
					{
						ShowMessageError(ex);
					}
				};

				worker.RunWorkerAsync();

				formBarraDeProgresso.ShowDialog(this);

				// Only DDAs returned as failed are reopened, with listaComErro set to true and the
				// same criterion.
				if (ddasComErros.Any())
				{
					vinculoDdaForm = this.Resolve<ConfirmacaoDeVinculoDdaForm>(new KeyValuePair<string, object>("listaDeDda", ddasComErros),
					new KeyValuePair<string, object>("listaComErro", true),
					new KeyValuePair<string, object>("tipoVinculoDda", menuVinculoDdaClicado.Tag));

					vinculoDdaForm?.ShowDialog(this);
				}

				AplicarFiltroParaBuscaDeDda();
			}
			catch (Exception ex)
			{
				// Unlike the other handlers, errors here go to the status bar instead of a message
				// dialog.
				SetTextOnStatusBar(ex.Message, BoMessageTime.Medium, BoStatusBarMessageType.Error);
			}
		}

		//Obtém todos os DDa disponíveis na tela.
		private void ObterDdasParaVincular(IList<Dda> listaDeDda)
		{
			// Reads rows through the grid's main view, so DataRowCount counts only the rows
			// currently shown after the view's filtering.
			DevExpress.XtraGrid.Views.Grid.GridView gridViewInterno = ((DevExpress.XtraGrid.Views.Grid.GridView)gridControlDDA.MainView);
			listaDeDda.Clear();

			// The caller's list is filled in place rather than returned, and any previous contents
			// are cleared first.
			Enumerable.Range(0, gridViewInterno.DataRowCount).ToList().ForEach(Index =>
			{
				var dda = gridViewInterno.GetRow(Index) as Dda;

				// Only DDAs still open (not linked yet) are collected. Rows without a Dda are
				// skipped.
				if (dda is null || dda.StatusId != (int)MeldeVel.Infra.Arquivos.Pagamento.DDAs.Enumeradores.EnumDdaTipoStatus.EmAberto)
					return;

				listaDeDda.Add(dda);
			});
		}

		#endregion

		#region BUSCA COLABORTOR DDA

		//Botão de busca de novos documento do colaborador DDA.
		private void ButtonBuscarDdaEmAberto_Click(object sender, EventArgs e)
		{
			// Searches the bank for open DDA documents, then repeatedly tries to link them
			// automatically, refetching between passes, and finally reapplies the DDA filter for
			// the company selected in the branch filter.
			try
			{
				//todos os filtros só busca alguma coisa com a empreza selecionada!
				if (!ValidaCabecalho())
					return;

				// Runs after header validation, so the permission is checked only once the header
				// has passed validation.
				_permissao.TemPermisssao(Seguranca.PagamentoAdmPagamentoDdaAdd, TipoDePermissaoEnum.X_ControleAcessoPorAplicacao, true);

				string mensagem = "[MeldeVel] Pesquisando por Documentos em Aberto no Banco Efetivo...";

				BackgroundWorker worker = new BackgroundWorker();
				// The bar's maximum is the Length of the configured open-DDA value, and the
				// search's progress callback is measured against it.
				int tamanhoMaximo = _servicoDeDda.Configuracao.Caminho0DdaEmAberto.Length;
				FormBarraDeProgresso formBarraDeProgresso = new(worker, tamanhoMaximo);

				worker.WorkerReportsProgress = true;

				List<Dda> listaDeDda = new List<Dda>();

				worker.DoWork += (workSender, workEvent) =>
				{
					try
					{
						worker.StepProgress(0, tamanhoMaximo, mensagem);

						listaDeDda = _servicoDeDda.BuscarDdaEmAberto(progresso =>
						{
							worker.StepProgress(progresso, tamanhoMaximo, mensagem);
						});

						worker.StepProgress(tamanhoMaximo, tamanhoMaximo, "[MeldeVel] Aplicando os filtros para busca de DDA novamente...");
					}
					catch (Exception ex)
					{
						ShowMessageError(ex);
					}
				};

				worker.RunWorkerAsync();

				formBarraDeProgresso.ShowDialog(this);

				// The first linking pass is sized by the number of DDAs the search returned.
				int tamanhoMaximo2 = listaDeDda.Count();
				List<Dda> listaVinculadosAutomaticamente = new();

				// Each pass links what it can, then refetches the open DDAs and drops the ones
				// just linked, using Dda's equality in Except. The loop stops when a pass links
				// nothing or nothing remains. For example, 5 fetched with 2 linked leaves 3 for
				// the next pass, and a pass that links 0 ends the loop.
				do
				{
					listaVinculadosAutomaticamente.Clear();

					// Each pass gets its own worker and bar, so only one handler runs per pass.
					var worker2 = new BackgroundWorker();
					worker2.WorkerReportsProgress = true;
					FormBarraDeProgresso formBarraDeProgresso2 = new(worker2, tamanhoMaximo2);

					worker2.DoWork += (workSender, workEvent) =>
					{
						try
						{
							mensagem = "[MeldeVel] Tentando vincular os Dda's automaticamente...";

							worker2.StepProgress(0, tamanhoMaximo2, mensagem);

							listaVinculadosAutomaticamente = _servicoDeDda.TentarVincularDdaAutomaticamente(listaDeDda, progresso =>
							{
								worker2.StepProgress(progresso, tamanhoMaximo2, mensagem);
							});

							worker2.StepProgress(tamanhoMaximo2, tamanhoMaximo2, "[MeldeVel] Aplicando os filtros para busca de DDA novamente...");
						}
						catch (Exception ex)
						{
							ShowMessageError(ex);
						}
					};

					worker2.RunWorkerAsync();

					formBarraDeProgresso2.ShowDialog(this);

					//busca e tentar vincular ddas
					listaDeDda = _servicoDeDda.BuscarDdaEmAberto(progresso =>
					{
						worker2.StepProgress(progresso, tamanhoMaximo2, mensagem);
					})
					.Except(listaVinculadosAutomaticamente).ToList();

					tamanhoMaximo2 = listaDeDda.Count;
				} while (listaVinculadosAutomaticamente.Any() && listaDeDda.Any());

				//apos terminar mostrar a empresa que estava selecionada.
				EmpresaDadosBase empresa = ObterEmpresaSelecionadaNaFilial();

				// With no company resolved from the branch filter, the routine ends without
				// updating the current company or refreshing the grid.
				if (empresa is null)
					return;

				IdEmpresaCorrentePorOrgId = empresa.OrgId;

				AplicarFiltroParaBuscaDeDda();
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		#endregion RECEBENDO DDA

		#region RELATÓRIOS

		/// <summary>
		/// Opens the payment reports form modelessly with this form as owner, after checking the
		/// general payment administration permission.
		/// </summary>
		private void OpenRelatorioForm()
		{
			try
			{
				_permissao.TemPermisssao(Seguranca.PagamentoAdmPagamento, TipoDePermissaoEnum.X_ControleAcessoPorAplicacao, true);

				RelatoriosPagamento.RelatorioPagamentoForm relatorioManager = this.Resolve<RelatoriosPagamento.RelatorioPagamentoForm>();
				relatorioManager.Show(this);
			}
			catch (Exception ex)
			{
				ShowMessageError(ex);
			}
		}

		#endregion
	}
}
