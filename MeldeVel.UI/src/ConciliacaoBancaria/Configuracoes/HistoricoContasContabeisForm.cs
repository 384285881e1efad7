/*
 * Edits a grid of history-text and account rows for one statement category. The constructor stores
 * the repository and category, builds the controls, defines the columns and account pick lists,
 * and only then binds the grid. Edits on existing rows go straight into the bound objects through
 * the grid. Edits or picks on the new-item row append a new object to the bound list by hand.
 * Every change or row deletion moves the form into update mode unless it is in add mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Sbo;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using Obberel.DI;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
	/// <summary>
	/// Dialog editing the description-to-account list of one statement category; the grid is bound
	/// to a copy of the category's list and rows, which is handed back to the category on OK.
	/// </summary>
	public class HistoricoContasContabeisForm : Obberel.UI.Form
	{
		private readonly ITodosOsExtratoConfiguracaoHistoricoContaContabil _todosOsExtratoConfiguracaoHistoricoContaContabil;
		private readonly ExtratoConfiguracaoCategoria _configuracaoCategoriaDeExtratoCorrente;
		private Obberel.UI.Button cmdCancel;
		private Obberel.UI.Button cmdOk;
		private DevExpress.XtraGrid.GridControl gridHistoricoContaContabil;
		private GridView viewHistoricoContaContabil;
		private IContainer components = null;

		public HistoricoContasContabeisForm(ITodosOsExtratoConfiguracaoHistoricoContaContabil todosOsExtratoConfiguracaoHistoricoContaContabil,
			ExtratoConfiguracaoCategoria configuracaoCategoriaDeExtratoCorrente)
		{
			_todosOsExtratoConfiguracaoHistoricoContaContabil = todosOsExtratoConfiguracaoHistoricoContaContabil;
			_configuracaoCategoriaDeExtratoCorrente = configuracaoCategoriaDeExtratoCorrente;

			// InitializeComponent must run first because the later steps use the view it creates;
			// columns are defined before binding because AutoPopulateColumns is off.
			InitializeComponent();
			FormatarControles();
			PreencherDadosDaGrid();
		}

		private void FormatarControles()
		{
			// The field names given here ("ContaContabil", "ContaContabilDescricao") are the keys
			// that CriarListaDeSelecaoParaHistoricoContaContabil uses to look up the columns.
			viewHistoricoContaContabil.DefinirColunasCom<ExtratoConfiguracaoHistoricoContaContabil>().IncluirCampo(e => e.Historico, "Histórico", false)
																									.PermitirEdicao()
																									.IncluirCampo(p => p.ContaContabil, "Conta Contábil", false)
																									.PermitirEdicao()
																									.IncluirCampo(p => p.ContaContabilDescricao, "Descrição da Conta Contábil", false)
																									.PermitirEdicao();

			viewHistoricoContaContabil.CreateMenuExport();
			viewHistoricoContaContabil.CellValueChanged += gridviewHistoricoContaContabil_CellValueChanged;
			viewHistoricoContaContabil.IncluirMenuDeExclusao((s, e) => AtualizarModoParaUpdate());
			CriarListaDeSelecaoParaHistoricoContaContabil();
		}

		private void PreencherDadosDaGrid()
		{
			// The grid edits a copy, so the category is untouched until OK; both handlers cast
			// DataSource to List<ExtratoConfiguracaoHistoricoContaContabil>, so the copy must be
			// that type.
			gridHistoricoContaContabil.DataSource = _configuracaoCategoriaDeExtratoCorrente.HistoricoContaContabil.Copy();
			viewHistoricoContaContabil.BestFitColumns();
		}

		private void CriarListaDeSelecaoParaHistoricoContaContabil()
		{
			var todasContasContabeis = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();

			// Each pick list gets its own parameter built from the ContaContabilDoSap field its
			// column shows, code or name, and both run the same callback.
			var contaContabilParametroListaDeSelecao = new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Codigo));
			var contaContabilDescricaoParametroListaDeSelecao = new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Nome));

			var contasContabilId = viewHistoricoContaContabil.Columns["ContaContabil"];
			contasContabilId.CriarListaDeSelecaoPara(viewHistoricoContaContabil, this, todasContasContabeis, contaContabilParametroListaDeSelecao,
				null, AposSelecionarContaContabil);
			contasContabilId.ComoSetaLaranja(BoLinkedObject.lf_GLAccounts);

			var contasContabilDescricao = viewHistoricoContaContabil.Columns["ContaContabilDescricao"];
			contasContabilDescricao.CriarListaDeSelecaoPara(viewHistoricoContaContabil, this, todasContasContabeis, contaContabilDescricaoParametroListaDeSelecao,
				null, AposSelecionarContaContabil);
		}

		private void AposSelecionarContaContabil(object sender, Dominio.Comum.ListaDeSelecao.ListaDeSelecaoEventArg<ContaContabilDoSap> sboContaContabilArg)
		{
			try
			{
				// A closed pick list with nothing chosen leaves the row unchanged.
				if (null == sboContaContabilArg.ObjetoSelecionado) return;

				var rowHandle = viewHistoricoContaContabil.FocusedRowHandle;
				var historicoContaContabil = viewHistoricoContaContabil.GetFocusedRow() as ExtratoConfiguracaoHistoricoContaContabil;
				// The focused row has no object when the cursor is on the new-item row, so one is
				// appended; for example, with 3 rows the new object sits at index 3, which becomes
				// its handle.
				if (null == historicoContaContabil)
				{
					historicoContaContabil = new ExtratoConfiguracaoHistoricoContaContabil();
					var listaHistoricoContaContabil = (List<ExtratoConfiguracaoHistoricoContaContabil>)viewHistoricoContaContabil.DataSource;
					listaHistoricoContaContabil.Add(historicoContaContabil);
					rowHandle = listaHistoricoContaContabil.Count - 1;
				}

				historicoContaContabil.ContaContabil = sboContaContabilArg.ObjetoSelecionado.Codigo;
				historicoContaContabil.ContaContabilDescricao = sboContaContabilArg.ObjetoSelecionado.Nome;
				// The values were set on the object rather than through the grid, so the view must
				// refresh to show them, and focus is restored afterwards.
				viewHistoricoContaContabil.RefreshData();

				viewHistoricoContaContabil.FocusedRowHandle = rowHandle;
				AtualizarModoParaUpdate();
			}
			catch (Exception errorException)
			{
				ShowMessageError(errorException);
			}
		}

		private void gridviewHistoricoContaContabil_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			try
			{
				// A bound row has already received the value through data binding; only the
				// new-item row reaches the code below.
				if (viewHistoricoContaContabil.GetRow(e.RowHandle) is ExtratoConfiguracaoHistoricoContaContabil) return;
				var editor = (sender as GridView)?.ActiveEditor;

				var historicoContaContabilEntidade = new ExtratoConfiguracaoHistoricoContaContabil();
				var listaHistoricoContaContabil = (List<ExtratoConfiguracaoHistoricoContaContabil>)viewHistoricoContaContabil.DataSource;
				listaHistoricoContaContabil.Add(historicoContaContabilEntidade);

				// The column's FieldName selects the property to fill by reflection; a null editor
				// value leaves that property at its default.
				var propertyInfo = historicoContaContabilEntidade.GetType().GetProperty(e.Column.FieldName);
				if (propertyInfo != null && editor?.EditValue != null)
					propertyInfo.SetPropertyValue(historicoContaContabilEntidade, editor?.EditValue);

				viewHistoricoContaContabil.RefreshData();
				AtualizarModoParaUpdate();
				// The appended object is last in the list, so Count - 1 focuses it.
				viewHistoricoContaContabil.FocusedRowHandle = listaHistoricoContaContabil.Count - 1;
			}
			catch (Exception errorException)
			{
				ShowMessageError(errorException);
			}
		}

		private void AtualizarModoParaUpdate()
		{
			// A form in add mode stays in add mode; any other mode becomes update mode via the Ok
			// button.
			if (FormMode != BoFormMode.fm_ADD_MODE)
				UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Cancel discards all edits, since the category still holds its original list.
				DialogResult = DialogResult.Cancel;

				Close();
			}
			catch (Exception errorException)
			{
				ShowMessageError(errorException);
			}
		}

		private void cmdOk_Click(object sender, EventArgs e)
		{
			try
			{
				// The edited copy itself, not a new copy, becomes the category's list.
				_configuracaoCategoriaDeExtratoCorrente.HistoricoContaContabil = viewHistoricoContaContabil.DataSource as List<ExtratoConfiguracaoHistoricoContaContabil>;

				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception errorException)
			{
				ShowMessageError(errorException);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AllowAddRows with NewItemRowPosition.Bottom provides the new-item row that the two
		/// handlers complete by hand.
		/// </summary>
		private void InitializeComponent()
		{
			cmdCancel = new Obberel.UI.Button();
			cmdOk = new Obberel.UI.Button();
			gridHistoricoContaContabil = new DevExpress.XtraGrid.GridControl();
			viewHistoricoContaContabil = new GridView();
			((ISupportInitialize)gridHistoricoContaContabil).BeginInit();
			((ISupportInitialize)viewHistoricoContaContabil).BeginInit();
			SuspendLayout();

			cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdCancel.Location = new System.Drawing.Point(93, 370);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 21);
			cmdCancel.TabIndex = 96;
			cmdCancel.Text = "Cancelar";
			cmdCancel.Click += cmdCancel_Click;

			cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdOk.Location = new System.Drawing.Point(12, 370);
			cmdOk.Name = "cmdOk";
			cmdOk.Size = new System.Drawing.Size(75, 21);
			cmdOk.TabIndex = 95;
			cmdOk.Text = "Ok";
			cmdOk.Click += cmdOk_Click;

			gridHistoricoContaContabil.Location = new System.Drawing.Point(8, 8);
			gridHistoricoContaContabil.MainView = viewHistoricoContaContabil;
			gridHistoricoContaContabil.Name = "gridHistoricoContaContabil";
			gridHistoricoContaContabil.Size = new System.Drawing.Size(698, 356);
			gridHistoricoContaContabil.TabIndex = 97;
			gridHistoricoContaContabil.ViewCollection.AddRange(new BaseView[] { viewHistoricoContaContabil });

			viewHistoricoContaContabil.GridControl = gridHistoricoContaContabil;
			viewHistoricoContaContabil.Name = "viewHistoricoContaContabil";
			viewHistoricoContaContabil.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			viewHistoricoContaContabil.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			viewHistoricoContaContabil.OptionsBehavior.AutoPopulateColumns = false;
			viewHistoricoContaContabil.OptionsDetail.EnableMasterViewMode = false;
			viewHistoricoContaContabil.OptionsView.ColumnAutoWidth = true;
			viewHistoricoContaContabil.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			viewHistoricoContaContabil.OptionsView.ShowGroupPanel = false;

			Appearance.Options.UseFont = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(711, 394);
			Controls.Add(gridHistoricoContaContabil);
			Controls.Add(cmdCancel);
			Controls.Add(cmdOk);
			IconOptions.ShowIcon = false;
			Name = "HistoricoContasContabeisForm";
			Text = "Histórico e Conta Contábil";
			((ISupportInitialize)gridHistoricoContaContabil).EndInit();
			((ISupportInitialize)viewHistoricoContaContabil).EndInit();
			ResumeLayout(false);
		}
	}
}
