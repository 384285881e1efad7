/*
 * Loads every protest instruction from the service into an editable grid, then saves the whole
 * list back when OK is pressed. The grid edits the same List<InstrucaoDeProtesto> that
 * ObterInstrucoesDaGrid returns, so the grid and the save share one object. FormMode is the shared
 * state. It starts in OK mode, an edit or a row deletion moves it to update mode, and a successful
 * save returns it to OK mode. The constructor has to build the controls before PrepararTela
 * configures and fills them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.Comum;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.InstrucoesDeProtesto
{
    public class FormInstrucaoDeProtesto : Obberel.UI.Form
    {
        private readonly IServicoDeInstrucaoDeProtesto _servicoDeInstrucaoDeProtesto;
        /// <summary>
        /// Kept as a field because cmdOk_Click checks a second permission with it each time the
        /// button is pressed.
        /// </summary>
        private readonly IPermissao _permissao;
        private Obberel.UI.DataGrid grdProtest;
        private DevExpress.XtraGrid.Views.Grid.GridView viewProtest;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOk;
        private System.ComponentModel.IContainer components = null;

        public FormInstrucaoDeProtesto()
        {
            InitializeComponent();
            _permissao = this.Resolve<IPermissao>();
            // The view permission is checked before the service is resolved or any data is loaded.
            // The call's return value is not used.
            _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoInstrucaoProtesto); 
            _servicoDeInstrucaoDeProtesto = this.Resolve<IServicoDeInstrucaoDeProtesto>();
            // This has to run after InitializeComponent, because it configures and fills
            // viewProtest.
            PrepararTela();
        }

        private void PrepararTela()
        {
            // Columns are defined before the data source is bound, so the loaded rows appear under
            // these captions and editing flags.
            FormatarControles();
            PreencherControles();
            // In OK mode cmdOk only closes, until an edit or a deletion switches to update mode.
            UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
        }
        private void FormatarControles()
        {
            viewProtest.DefinirColunasCom<InstrucaoDeProtesto>()
               .IncluirCampo(p => p.Codigo, "Código", false)
               .IncluirCampo(p => p.Descricao, "Descrição", false).PermitirEdicao()
               .IncluirCampo(p => p.Dias, "Dias", false).PermitirEdicao()
               .IncluirCampo(p => p.ProtestarEmDiaUtil, "Protesto em Dias Úteis", false).PermitirEdicao()
               .IncluirCampo(p => p.MensagemDeProtesto, "Mensagem de Protesto", false).PermitirEdicao()
               .IncluirCampo(p => p.NaoProtesta, "Não Protesta", false).PermitirEdicao();

            // Codigo stays bound to each row but is hidden, so users never see or edit it.
            viewProtest.SetVisible(new List<string> { nameof(InstrucaoDeProtesto.Codigo) }, false);

            viewProtest.CellValueChanged += ViewProtest_CellValueChanged;
            // Deleting a row also switches to update mode, so the next OK saves the removal.
            viewProtest.IncluirMenuDeExclusao((s, e) => AlterarParaAtualizacaoSeNecessario());
        }

        private void ViewProtest_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // The mode switches before any other step. A failure later in this handler
                // therefore still leaves OK ready to save.
                AlterarParaAtualizacaoSeNecessario();
                var linhaAlterada = viewProtest.GetRow(e.RowHandle) as InstrucaoDeProtesto;
                // A row that already maps to an InstrucaoDeProtesto was edited in place. Only an
                // edit with no bound object goes on to build and append one.
                if (linhaAlterada != null) return;
                // The typed value is read from the active editor, since no row object exists yet
                // to hold it.
                BaseEdit viewValue = (sender as DevExpress.XtraGrid.Views.Grid.GridView)?.ActiveEditor;
                // The new instruction is appended to the grid's own list, so the next Salvar
                // includes it.
                var instrucaoDeProtesto = new InstrucaoDeProtesto();
                var instrucoesDeProtesto = ObterInstrucoesDaGrid();
                instrucoesDeProtesto.Add(instrucaoDeProtesto);
                // The column's field name must match an InstrucaoDeProtesto property. If it does
                // not, the new instruction stays in the list with default values.
                var propriedadeNomeDoCampo = instrucaoDeProtesto.GetType().GetProperty(e.Column.FieldName);
                if (propriedadeNomeDoCampo == null) return;
                // Writes the editor's value into the property that matches the edited column. When
                // there is no active editor, null is passed.
                propriedadeNomeDoCampo.SetPropertyValue<InstrucaoDeProtesto>(instrucaoDeProtesto, viewValue?.EditValue);
                // List<T> raises no change notifications, so the grid only shows the appended item
                // after an explicit refresh.
                viewProtest.RefreshData();
                // Sorting is off, so the appended item's index is its row handle: three rows plus
                // one gives handle 3.
                viewProtest.FocusedRowHandle = instrucoesDeProtesto.Count - 1;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AlterarParaAtualizacaoSeNecessario()
        {
            // The guard avoids calling UpdateFormMode again when the form is already in update
            // mode.
            if (FormMode != BoFormMode.fm_UPDATE_MODE)
                this.UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);

        }

        private void PreencherControles()
        {
            // Replacing DataSource discards the previous list, along with any unsaved grid edits
            // it held.
            var instrucoesDeProtesto = _servicoDeInstrucaoDeProtesto.ObterTodas();
            grdProtest.DataSource = instrucoesDeProtesto;
            // Column widths are recomputed for the newly loaded content.
            viewProtest.BestFitColumns();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without calling Salvar, so grid edits made since the last save are never
                // sent to the service.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The update permission is checked before the mode test, so it applies even when
                // OK only closes the form.
                _permissao.TemPermisssao(Seguranca.CobrancaConfiguracaoInstrucaoProtestoAtualizar);
                if (FormMode == BoFormMode.fm_OK_MODE)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                var instrucoesDeProtesto = ObterInstrucoesDaGrid();
                // The full list is sent, including unchanged rows and rows added in the grid. Rows
                // deleted in the grid are absent from it.
                _servicoDeInstrucaoDeProtesto.Salvar(instrucoesDeProtesto);
                // Reloads from the service so the grid shows what was stored, then returns to OK
                // mode.
                PreencherControles();
                UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
                // Reached only when Salvar, the reload and the mode switch all succeed. Any
                // exception goes to ShowMessageError, and the form stays in update mode.
                this.ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private List<InstrucaoDeProtesto> ObterInstrucoesDaGrid()
        {
            // The grid edits this same list in place. It is null when the source is not a
            // List<InstrucaoDeProtesto>.
            return viewProtest.DataSource as List<InstrucaoDeProtesto>;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowAddRows together with the bottom new-item row produces the unbound edits that
        /// ViewProtest_CellValueChanged turns into list items. AllowDeleteRows allows the deletions
        /// handled by the exclusion menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdProtest = new Obberel.UI.DataGrid();
            this.viewProtest = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdProtest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProtest)).BeginInit();
            this.SuspendLayout();
            // 
            // grdProtest
            // 
            this.grdProtest.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.grdProtest.DontSavePosition = false;
            this.grdProtest.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdProtest.Location = new System.Drawing.Point(8, 8);
            this.grdProtest.MainView = this.viewProtest;
            this.grdProtest.Name = "grdProtest";
            this.grdProtest.Size = new System.Drawing.Size(530, 285);
            this.grdProtest.TabIndex = 9;
            this.grdProtest.ViewCollection.AddRange(new BaseView[] {
            this.viewProtest});
            // 
            // viewProtest
            // 
            this.viewProtest.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProtest.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewProtest.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProtest.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewProtest.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProtest.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewProtest.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProtest.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewProtest.GridControl = this.grdProtest;
            this.viewProtest.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewProtest.Name = "viewProtest";
            this.viewProtest.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewProtest.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewProtest.OptionsCustomization.AllowColumnMoving = false;
            this.viewProtest.OptionsCustomization.AllowFilter = false;
            this.viewProtest.OptionsCustomization.AllowSort = false;
            this.viewProtest.OptionsDetail.AllowZoomDetail = false;
            this.viewProtest.OptionsDetail.EnableMasterViewMode = false;
            this.viewProtest.OptionsDetail.ShowDetailTabs = false;
            this.viewProtest.OptionsDetail.SmartDetailExpand = false;
            this.viewProtest.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewProtest.OptionsView.ShowDetailButtons = false;
            this.viewProtest.OptionsView.ShowGroupPanel = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.cmdCancel.Location = new System.Drawing.Point(89, 299);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 15;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.cmdOk.Location = new System.Drawing.Point(8, 299);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 14;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            // 
            // FormInstrucaoDeProtesto
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 334);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.grdProtest);
            this.Name = "FormInstrucaoDeProtesto";
            this.Text = "Cadastro de Instruções de Protesto";
            ((System.ComponentModel.ISupportInitialize)(this.grdProtest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProtest)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
