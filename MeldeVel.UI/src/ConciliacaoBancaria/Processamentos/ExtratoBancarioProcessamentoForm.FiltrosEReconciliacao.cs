/*
 * Lists bank statement processing records in three grids by status, reconciles the selected
 * processed statements on a background worker behind a modal progress dialog, and opens SAP
 * screens prefilled from a focused statement line. AplicarFiltros is the hub: it builds a
 * FiltraExtratoProcessamento from the filter controls, makes a single query to the processing
 * service and splits the result by status into the imported, processed and reconciled views. The
 * list button calls it, and a reconciliation run calls it afterwards. The chosen bank
 * configuration lives in _extratoConfiguracaoSelecionado. It is set by the default bank lookup or
 * by either bank selection list, and reset when filters are cleared.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
#nullable enable
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;
using MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obberel.DI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos
{
	public partial class ExtratoBancarioProcessamentoForm : Obberel.UI.Form
	{
		private void CmdReconciliar_Click(object sender, EventArgs e)
		{
			// Becomes true just before the worker starts, so the catch block reloads the grids
			// only when a run may have changed stored data.
			var reconciliacaoIniciada = false;
			try
			{
				_permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtratoReconciliar, TipoDePermissaoEnum.Atualizar);

				var extratoProcessamentoSelecionados = ObterExtratoProcessamentoSelecionados(ExtratoProcessamentoStatusEnum.Processado);

				// An empty selection throws into the catch below and is shown as an error; no
				// refresh happens, because the flag is still false.
				if (!extratoProcessamentoSelecionados.Any())
					throw new Exception("Não há arquivo de extratos selecionados!");

				if (!this.ConfirmQuertion("Deseja Reconciliar os arquivos de extrato selecionados?"))
					return;

				// In update mode a second confirmation is needed, because the grids are reloaded
				// after the run and unsaved edits would be replaced.
				if (FormMode == BoFormMode.fm_UPDATE_MODE)
					if (!this.ConfirmQuertion(
						"Existem alterações não salvas. Os dados serão perdidos. Deseja continuar mesmo assim?"))
						return;

				Cursor.Current = Cursors.WaitCursor;

				var processReturnBackGround = new BackgroundWorker();
				var form = new FormBarraDeProgresso(processReturnBackGround, decimal.Zero.To<int>());
				processReturnBackGround.WorkerReportsProgress = true;
				processReturnBackGround.WorkerSupportsCancellation = true;
				// Both buttons are disabled before the run so a second reconciliation cannot be
				// started from them while this one is in progress.
				cmdReconciliar.Enabled = false;
				cmdDesfazerReconciliacao.Enabled = false;

				processReturnBackGround.RunWorkerCompleted += AddReturnBackGround_RunWorkerCompleted;
				// DoWork runs on a worker thread, so an exception there is stored in this variable
				// rather than thrown, and is rethrown on the UI thread once the dialog returns.
				Exception? excessao = null;

				processReturnBackGround.DoWork += delegate (object? workSender, DoWorkEventArgs workEvent)
				{
					try
					{
						// Each progress callback from the service is forwarded to the worker
						// through StepProgress, with its position, total and message.
						_servicoDeProcessamentoDeExtrato.Reconciliar(extratoProcessamentoSelecionados, (posicao, total, mensagem) =>
						{
							processReturnBackGround.StepProgress(posicao, total, mensagem);
						});
					}
					catch (Exception ex)
					{
						excessao = ex;
					}
				};

				reconciliacaoIniciada = true;
				// The worker is started before ShowDialog, because ShowDialog blocks this handler
				// until the progress form closes; the checks below run only after that.
				processReturnBackGround.RunWorkerAsync();
				form.ShowDialog(this);

				// Rethrowing sends the worker's error to the catch block, which refreshes the
				// grids and then shows the message.
				if (excessao != null) throw excessao;

				AplicarFiltros();
				// Reloading the grids replaces their data sources, so the line grid of the
				// processed view is filled again here.
				PreencheGridExtratoProcessamentoLinha(ViewProcessadas, ViewLinhasProcessadas);
				ShowSucessfullMessage("Operação realizada com sucesso.");
			}
			catch (Exception exception)
			{
				// The grids are refreshed on failure after the run started, so they show the stored
				// state of each statement after a partly finished run.
				if (reconciliacaoIniciada)
					AplicarFiltros();
				ShowMessageError(exception, false);
			}
			finally
			{
				// Runs on every exit, including the early returns after a declined confirmation.
				Cursor.Current = Cursors.Default;
			}
		}

		private void LimparCampoData_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete or Backspace empties the date editor; the cast requires that the handler is
			// attached only to EditDateTime controls.
			if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
				((EditDateTime) sender).EditValue = null;
		}

		private void ButtonListar_Click(object sender, EventArgs e)
		{
			try
			{
				AplicarFiltros();
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		private void ButtonLimparFiltro_Click(object sender, EventArgs e)
		{
			try
			{
				statusDoRetornoCbo.SelectedIndex = 0;
				codigoDoBancoEdit.EditValue = null;
				nomeDoContratoEdit.EditValue = null;
				dataDoExtratoAteEdit.EditValue = null;
				dataDoExtratoDeEdit.EditValue = null;
				usuarioEdit.EditValue = null;
				ContaBancariaEdit.EditValue = null;

				// A fresh configuration replaces the selected bank, so no stale bank choice
				// remains after the editors are cleared.
				_extratoConfiguracaoSelecionado = new ExtratoConfiguracao();
				var listaVazia = new List<ExtratoProcessamento>();

				// The three grids are emptied from a local empty list, without querying the
				// service.
				AtualizaGridComExtratoProcessamentos(ViewAbertas, listaVazia, ExtratoProcessamentoStatusEnum.Importado);
				AtualizaGridComExtratoProcessamentos(ViewProcessadas, listaVazia, ExtratoProcessamentoStatusEnum.Processado);
				AtualizaGridComExtratoProcessamentos(ViewConciliadas, listaVazia, ExtratoProcessamentoStatusEnum.Conciliado);

				codigoDoBancoEdit.Focus();
				cmdAtualizar.Visible = false;
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		#region Preenche Grid
		private void FormataGrid()
		{
			FormataGridExtratoProcessamento(ViewAbertas, ViewLinhasAbertas);
			FormataGridExtratoProcessamento(ViewProcessadas, ViewLinhasProcessadas);
			FormataGridExtratoProcessamento(ViewConciliadas, ViewLinhasConciliadas);

			FormataGridExtratoProcesssamentoLinhasAbertas(ViewLinhasAbertas);
			FormataGridExtratoProcesssamentoLinhasProcessadas(ViewLinhasProcessadas);
			FormataGridExtratoProcesssamentoLinhasConciliadas(ViewLinhasConciliadas);
		}

		private void CarregarFiltrosIniciais()
		{
			SetBancoPadrao();
			dataDoExtratoDeEdit.DateTime = DateTime.Today.AddDays(-1);
			dataDoExtratoAteEdit.DateTime = DateTime.Today;
		}

		/// <summary>
		/// Each criterion is set only when its control shows text; empty controls leave that
		/// criterion unset in the filter.
		/// </summary>
		private void AplicarFiltros()
		{
			var extratoProcessamentoFiltros = new FiltraExtratoProcessamento();

			if (!string.IsNullOrEmpty(codigoDoBancoEdit.Text))
			{
				extratoProcessamentoFiltros.BancoCodigo =
					ObterExtratoConfiguracaoSelecionado().BancoCodigo;
			}


			if (!string.IsNullOrEmpty(dataDoExtratoDeEdit.Text))
			{
				extratoProcessamentoFiltros.DataExtratoIni =
					Convert.ToDateTime(dataDoExtratoDeEdit.EditValue);

				// An end date is used only together with a start date. For example, with only the
				// "até" field filled, no statement date filter is applied at all.
				if (!string.IsNullOrEmpty(dataDoExtratoAteEdit.Text))
				{
					extratoProcessamentoFiltros.DataExtratoFim =
						Convert.ToDateTime(dataDoExtratoAteEdit.EditValue);
				}
			}

			if (!string.IsNullOrEmpty(dataDoProcessamentoDeEdit.Text))
			{
				extratoProcessamentoFiltros.DataCriacaoIni =
					Convert.ToDateTime(dataDoProcessamentoDeEdit.EditValue);

				if (!string.IsNullOrEmpty(dataDoProcessamentoAteEdit.Text))
				{
					extratoProcessamentoFiltros.DataCriacaoFim =
						Convert.ToDateTime(dataDoProcessamentoAteEdit.EditValue);
				}
			}

			var extratoProcessamentoStatus =
				statusDoRetornoCbo.ObterCodigoGenerico<int>();

			// A status code of 0 adds no status restriction, so every status is returned and split
			// across the three grids.
			if (extratoProcessamentoStatus != 0)
			{
				extratoProcessamentoFiltros.StatusIds = new List<int> { extratoProcessamentoStatus };
			}

			if (!string.IsNullOrEmpty(usuarioEdit.Text))
			{
				extratoProcessamentoFiltros.UsuarioProcesso = usuarioEdit.Text;
			}

			if (!string.IsNullOrEmpty(ContaBancariaEdit.Text))
			{
				extratoProcessamentoFiltros.ContaBancaria = ContaBancariaEdit.Text;
			}

			var extratoProcessamentos =
					_servicoDeProcessamentoDeExtrato.ObterPor(extratoProcessamentoFiltros);

			AtualizaGridComExtratoProcessamentos(ViewAbertas, extratoProcessamentos, ExtratoProcessamentoStatusEnum.Importado);
			AtualizaGridComExtratoProcessamentos(ViewProcessadas, extratoProcessamentos, ExtratoProcessamentoStatusEnum.Processado);
			AtualizaGridComExtratoProcessamentos(ViewConciliadas, extratoProcessamentos, ExtratoProcessamentoStatusEnum.Conciliado);

			// A chosen status moves to the tab at status minus one, so a status code of 2 selects
			// tab index 1; with no status the current tab is kept.
			tbcRetornoBancario.SelectedTabPageIndex =
				extratoProcessamentoStatus == default ? tbcRetornoBancario.SelectedTabPageIndex : extratoProcessamentoStatus - 1;

			// After a reload the form goes back to view mode, and the update button's visibility
			// is then set from the tab now selected.
			UpdateFormMode(cmdAtualizar, BoFormMode.fm_VIEW_MODE);
			MostarEsconderAtualizar(tbcRetornoBancario.SelectedTabPageIndex);
		}

		private void AtualizaGridComExtratoProcessamentos(GridView gridView, List<ExtratoProcessamento>? extratoProcessamentos, ExtratoProcessamentoStatusEnum statusDoProcessamento)
		{
			// Each grid gets only the records of its own status, newest Id first. The same query
			// result is passed to all three calls.
			gridView.GridControl.DataSource = extratoProcessamentos.Where(x => x.StatusEnum == statusDoProcessamento).OrderByDescending(x => x.Id).ToList();
			gridView.BestFitColumns();
			gridView.FocusedRowHandle = -100;
			// Replaced on every grid refresh, so line edits recorded before a reload or a filter
			// clear are discarded.
			_extratoProcessamentoLinhaAlteradas = new List<ExtratoProcessamentoLinha>();
		}
		#endregion

		#region Carregar Combos e Listas
		private void PreencherComboDeStatus()
		{
			var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
			var statusDeRetorno = todosOsEnumeradores
				.ObterTodos<ExtratoProcessamentoStatusEnum>();
			statusDeRetorno.First().Description = "Todos os status";

			statusDoRetornoCbo.PreencherComboCom(statusDeRetorno,
				s => s.ID.To<int>(),
				d => d.Description);

			statusDoRetornoCbo.SelectedIndex = 0;
		}

		private void PrepararListaDeSelecaoDeBancos()
		{
			var todasListaDeSelecao = this
				.Resolve<ITodasListaDeSelecao<ExtratoConfiguracao>>();

			var listaDeSelecaoPagamentoBancoCodigo =
				new ListaDeSelecaoParametroExtratoConfiguracao(nameof(ExtratoConfiguracao.BancoCodigo));
			// The code lookup and the name lookup share one callback, so picking from either fills
			// both editors and the selected configuration.
			codigoDoBancoEdit.CriarListaDeSelecaoPara(
				this,
				todasListaDeSelecao,
				listaDeSelecaoPagamentoBancoCodigo,
				aposSelecionar: AposSelecionarUmBanco);

			var listaDeSelecaoParametroExtratoConfiguracao =
				new ListaDeSelecaoParametroExtratoConfiguracao(nameof(ExtratoConfiguracao.BancoNome));
			nomeDoContratoEdit.CriarListaDeSelecaoPara(
				this,
				todasListaDeSelecao,
				listaDeSelecaoParametroExtratoConfiguracao,
				aposSelecionar: AposSelecionarUmBanco);

			_extratoConfiguracaoSelecionado = new ExtratoConfiguracao();
		}
		#endregion

		private void SetBancoPadrao()
		{
			// Only the first configuration marked DefinirComoPadrao is used; when none is marked,
			// the editors and the selected configuration stay as they were.
			var extratoConfiguracao = _servicoDeExtratoConfiguracao.ObterTodos().FirstOrDefault(x => x.DefinirComoPadrao);
			if (extratoConfiguracao == null) return;

			codigoDoBancoEdit.EditValue = extratoConfiguracao.BancoCodigo;
			nomeDoContratoEdit.EditValue = extratoConfiguracao.BancoNome;
			_extratoConfiguracaoSelecionado = extratoConfiguracao;
		}

		private void AposSelecionarUmBanco(object arg1, ListaDeSelecaoEventArg<ExtratoConfiguracao> extratoConfiguracaoEventArg)
		{
			try
			{
				var registroSelecionado = extratoConfiguracaoEventArg.ObjetoSelecionado;

				// A null selection leaves both editors and the stored configuration unchanged.
				if (registroSelecionado == null) return;

				codigoDoBancoEdit.EditValue = registroSelecionado.BancoCodigo;
				nomeDoContratoEdit.EditValue = registroSelecionado.BancoNome;
				_extratoConfiguracaoSelecionado = registroSelecionado;
			}
			catch (Exception exception)
			{
				ShowMessageError(exception, false);
			}
		}

		/// <summary>
		/// Permite definir o nome em mmonetario para os Subtotais
		/// </summary>
		private void AddGroupSummary(GridView pGridView, string pFieldName)
		{
			// Group rows show the column's sum with two decimals; for example, 1234.5 is shown
			// with two decimal places, such as 1,234.50 depending on culture.
			pGridView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, pFieldName,
				pGridView.Columns[pFieldName], "{0:N2}");
		}

		/// <summary>
		/// Permite definir o nome em contador para os Subtotais
		/// </summary>
		private void AddGroupCount(GridView pGridView, string pFieldName)
		{
			// Group rows show the row count with a prefix; for example, a group of 12 rows reads
			// "Linhas 12".
			pGridView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Count, pFieldName,
				pGridView.Columns[pFieldName], "Linhas {0:N0}");
		}

		private void ViewLinhasConciliadas_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			try
			{
				// Handles that are not valid, such as those of group rows, are left with their
				// default appearance.
				if (sender is GridView && (sender as GridView).IsValidRowHandle(e.RowHandle) == false) return;

				var extratoLinha = (sender as GridView)?.GetRow(e.RowHandle)
												  as ExtratoProcessamentoLinha;

				if (extratoLinha == null)
					return;

				// The first matching condition decides the color. A line that is both unidentified
				// and reconciled shows yellow, and one that is reconciled and has a log text shows
				// green.
				if (extratoLinha.NaoIdentificadoParceiro)
				{
					e.Appearance.BackColor = Color.Yellow;
				}
				else if (extratoLinha.Conciliado)
				{
					e.Appearance.BackColor = Color.LightGreen;
				}
				else if (extratoLinha.PreLancamento > 0)
				{
					e.Appearance.BackColor = Color.Khaki;
				}
				else if (extratoLinha.ErroNaConciliacao)
				{
					e.Appearance.BackColor = Color.OrangeRed;
				}
				else if (!string.IsNullOrEmpty(extratoLinha.LogDoErro))
				{
					e.Appearance.BackColor = Color.Khaki;
				}

			}
			catch (Exception ex)
			{
				ShowMessageError(ex, false);
			}
		}

		private void AoClicarSetaReconsiliacaoExterna(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				// The button editor is hosted in the grid while editing, so its Parent is taken as
				// the GridControl, and that control's first view is used.
				var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
				GridView? gridView = gridControl?.Views[0] as GridView;
				ExibirTelaDeReconcilicoesExterna(gridView);
			}
			catch (Exception ex)
			{
				ShowMessageError(ex, false);
			}
		}

		private void AoClicarSetaDeCodigoDoExtratoNoSap(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			GridView? gridView = null;

			// Here the grid is resolved outside the try; only the screen call is guarded.
			if ((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is DevExpress.XtraGrid.GridControl gridControl)
			{
				gridView = gridControl.Views[0] as GridView;
			}

			try
			{
				ExibirTelaDeProcessarExtratoBancarioExterno(gridView);
			}
			catch (Exception ex)
			{
				ShowMessageError(ex, false);
			}
		}

		private void AoClicarSetaDeReconciliacao(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			GridView? gridView = null;

			if ((sender as DevExpress.XtraEditors.ButtonEdit)?.Parent is DevExpress.XtraGrid.GridControl gridControl)
			{
				gridView = gridControl.Views[0] as GridView;
			}

			try
			{
				ExibirTelaDeAdministrarReconciliacoesExternasAnteriores(gridView);
			}
			catch (Exception ex)
			{
				ShowMessageError(ex, false);
			}

		}

		private void ExibirTelaDeProcessarExtratoBancarioExterno(GridView gridViewBase)
		{
			// Nothing happens unless the focused row is valid and holds an
			// ExtratoProcessamentoLinha.
			if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;

			if (!(gridViewBase.GetFocusedRow() is ExtratoProcessamentoLinha extratoProcessamentoLinha)) return;

			// The SAP menu is activated first, so that the form looked up next exists; its first
			// instance of that type is then taken.
			var menu = Obberel.UI.Application.GetInstance().GetMenu(MenuSapProcessarExtratoBancarioExterno);
			menu.Activate();

			var form = ApplicationSAP.GetInstance().SAPApp.Forms.GetFormByTypeAndCount(FormSapProcessarExtratoBancarioExterno, 1);

			var contacontabilItem = (SAPbouiCOM.EditText)form.Items.Item("18").Specific;
			var DataInicial = (SAPbouiCOM.EditText)form.Items.Item("540002002").Specific;
			var DataFinal = (SAPbouiCOM.EditText)form.Items.Item("540002004").Specific;
			contacontabilItem.Value = extratoProcessamentoLinha.ContaContabil;
			// Start and end dates both get the line's accounting date in yyyyMMdd form, so the SAP
			// screen covers that single day.
			DataInicial.Value = extratoProcessamentoLinha.DataContabil.ToString("yyyyMMdd");
			DataFinal.Value = extratoProcessamentoLinha.DataContabil.ToString("yyyyMMdd");
			// Each item is updated after its value is written, so the SAP form takes in the new
			// values.
			form.Items.Item("18").Update();
			form.Items.Item("540002002").Update();
			form.Items.Item("540002004").Update();

		}

		private void ExibirTelaDeReconcilicoesExterna(GridView gridViewBase)
		{
			if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;

			if (!(gridViewBase.GetFocusedRow() is ExtratoProcessamentoLinha extratoProcessamentoLinha)) return;

			var menu = Obberel.UI.Application.GetInstance().GetMenu(MenuSapAdministradorReconciliacoesExternas);
			menu.Activate();

			var form = ApplicationSAP.GetInstance().SAPApp.Forms.GetFormByTypeAndCount(FormSapAdministradorReconciliacoesExternas, 1);

			var contaContabilInicioItem = (SAPbouiCOM.EditText)form.Items.Item("120000116").Specific;
			var contaContabilFimItem = (SAPbouiCOM.EditText)form.Items.Item("120000117").Specific;
			var dataContabilInicioItem = (SAPbouiCOM.EditText)form.Items.Item("242000001").Specific;
			var dataContabilFimItem = (SAPbouiCOM.EditText)form.Items.Item("120000067").Specific;

			// The account range starts and ends at the same account, which limits the screen to
			// the line's account.
			contaContabilInicioItem.Value = extratoProcessamentoLinha.ContaContabil;
			contaContabilFimItem.Value = extratoProcessamentoLinha.ContaContabil;
			dataContabilInicioItem.Value = extratoProcessamentoLinha.DataContabil.ToString("yyyyMMdd");
			dataContabilFimItem.Value = extratoProcessamentoLinha.DataContabil.ToString("yyyyMMdd");


			form.Items.Item("120000116").Update();
			form.Items.Item("120000117").Update();
			form.Items.Item("242000001").Update();
			form.Items.Item("120000067").Update();

			// After the fields are filled and updated, one more item of the SAP form is clicked.
			form.Items.Item("120000053").Click();
		}
	}
}
