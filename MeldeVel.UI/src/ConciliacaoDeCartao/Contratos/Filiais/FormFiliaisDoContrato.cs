/*
 * Shows one credit-card contract's code and description read-only and edits its branch list in a
 * DevExpress grid bound straight to the contract's Filiais list. Branches come in through picker
 * lists on the code and name columns, whose callback fills the focused row or appends a new one.
 * They also come in by typing in the new-item row, whose validated value is copied by reflection
 * into a freshly appended FilialDoContrato. OK works in two steps: after a Yes answer the grid
 * list is written back to the contract and filtered to valid rows, and a second OK closes with
 * DialogResult.OK.
 */
using Obberel.UI;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

using Obberel.UI.Helpers.Extentions;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Filiais;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos.Filiais
{
    /// <summary>
    /// Edits the branches linked to one credit-card contract; invalid rows are discarded when the
    /// user confirms.
    /// </summary>
    public class FormFiliaisDoContrato : Obberel.UI.Form
    {
        /// <summary>
        /// The contract under edit, shared by FillControls, AposSelecionarFilial, PreencherFiliais
        /// and RemoverLinhasInvalidas.
        /// </summary>
        private readonly ContratoDeCartaoDeCredito _contratoDeCartao;
        private Obberel.UI.Button cmdOk;
        private StaticText staticText3;
        private EditText txtContract;
        private EditText txtContractDescription;
        private Obberel.UI.Button cmdCancel;
        private System.Windows.Forms.GroupBox gbContato;
        private Obberel.UI.DataGrid grdFiliais;
        private DevExpress.XtraGrid.Views.Grid.GridView viewFiliais;
        private System.ComponentModel.IContainer components = null;

        public FormFiliaisDoContrato(ContratoDeCartaoDeCredito contratoDeCartao)
        {
            // The contract must be set before FillControls, which reads its code, description and
            // Filiais.
            _contratoDeCartao = contratoDeCartao;
            // InitializeComponent creates viewFiliais and grdFiliais, so it must run before
            // FormatarGrids and FillControls, which use them.
            InitializeComponent();
            FormatarGrids();
            FillControls();
        }

        private void FormatarGrids()
        {
            // The column field names come from the FilialDoContrato properties, which is how
            // Columns["FilialId"] and Columns["FilialNome"] below find them.
            viewFiliais
                .DefinirColunasCom<FilialDoContrato>()
                  .IncluirCampo<FilialDoContrato, int>(campo => campo.FilialId, "Código").PermitirEdicao()
                  .IncluirCampo<FilialDoContrato, string>(campo => campo.FilialNome, "Nome").PermitirEdicao();

            // One resolved list instance feeds both column pickers.
            var todosList = this.Resolve<ITodasListaDeSelecao<Filial>>();

            // Both pickers share AposSelecionarFilial, so choosing by code or by name fills both
            // the id and the name of the row.
            viewFiliais.Columns["FilialId"]
                .CriarListaDeSelecaoPara<Filial>(viewFiliais, this, todosList, new ListaDeSelecaoParametroFiliais("Codigo"), aposSelecionar: this.AposSelecionarFilial);

            viewFiliais.Columns["FilialNome"]
                .CriarListaDeSelecaoPara<Filial>(viewFiliais, this, todosList, new ListaDeSelecaoParametroFiliais("NomeDaFilial"), aposSelecionar: this.AposSelecionarFilial);

            // Deleting a row counts as a change and moves the form into update mode.
            viewFiliais.IncluirMenuDeExclusao(delegate { AtualizarModoParaUpdate(); });

            viewFiliais.CellValueChanged += delegate { AtualizarModoParaUpdate(); };
            // ValidatingEditor fires before a typed value is committed; the handler only acts on
            // the new-item row.
            viewFiliais.ValidatingEditor += FilialDoContrato_EditValueChanged;
        }

        private void AposSelecionarFilial(object arg1, ListaDeSelecaoEventArg<Filial> filialArg)
        {
            try
            {
                // A picker that returns no object leaves the row untouched.
                if (filialArg.ObjetoSelecionado == null)
                    return;

                // With no focused row the selection would be lost, so a new item is created and
                // added to the contract's list before being filled.
                var filialDoContrato =
                    (FilialDoContrato)viewFiliais.GetFocusedRow();
                if (filialDoContrato == null)
                {
                    filialDoContrato = new FilialDoContrato();
                    _contratoDeCartao.Filiais.Add(filialDoContrato);
                }

                // Example: a pick whose Codigo is 12 sets FilialId to 12 on the focused row, or on
                // the new item when none is focused.
                filialDoContrato.FilialId = filialArg.ObjetoSelecionado.Codigo;
                // The name comes from NomeDaEmpresa even when the pick was made from the
                // NomeDaFilial list.
                filialDoContrato.FilialNome = filialArg.ObjetoSelecionado.NomeDaEmpresa;

                viewFiliais.RefreshData();
            }
            catch (Exception e)
            {
                // Unlike the other handlers, this one logs to the console and rethrows, so the
                // exception reaches the picker's caller instead of a message box.
                Console.WriteLine(e);
                throw;
            }
        }

        private void FilialDoContrato_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A row already bound to a FilialDoContrato is edited in place; only the empty
                // new-item row falls through and gets appended as a fresh object.
                if (viewFiliais.GetRow(viewFiliais.FocusedRowHandle) is FilialDoContrato)
                    return;
                // The focused column's FieldName decides which FilialDoContrato property receives
                // the value.
                var nomeDoCampo = viewFiliais?.FocusedColumn.FieldName;

                if (nomeDoCampo == null)
                    return;

                // With any other event-args type the as-cast gives null, novoValor is null and
                // nothing is added.
                var validateEditorEventArgs = e as BaseContainerValidateEditorEventArgs;
                var novoValor = validateEditorEventArgs?.Value;

                if (novoValor == null)
                    return;

                // The typed value is also written into the focused cell so the editor shows it.
                viewFiliais.SetFocusedValue(novoValor);

                // The value is copied by reflection onto the property whose name matches the
                // column's FieldName, so grid field names must stay equal to FilialDoContrato
                // property names.
                AdicionarNovaFilialNaGrid(nomeDoCampo, novoValor);

                viewFiliais.RefreshData();

                // Focus moves to the last item, which is the row just appended, so further edits
                // land on it instead of spawning another row.
                if (viewFiliais.GridControl.DataSource is System.Collections.Generic.List<FilialDoContrato> dataSource)
                    viewFiliais.FocusedRowHandle = dataSource.Count - 1;
            }
            catch (Exception ex)
            {
                // Failures, including a value whose type does not fit the property, are shown to
                // the user and not rethrown.
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Builds a new FilialDoContrato with only one property set; for example, typing 12 in the
        /// FilialId column yields an item with FilialId 12 and FilialNome unset.
        /// </summary>
        private void AdicionarNovaFilialNaGrid(string propriedadeNome, object propriedadeValor)
        {
            var novaFilial = new FilialDoContrato();

            var type = novaFilial.GetType();
            var prop = type.GetProperty(propriedadeNome);

            // A column name with no matching property adds nothing.
            if (prop == null)
                return;

            prop.SetValue(novaFilial, propriedadeValor, null);

            // The item is appended only when the grid is bound to a List<FilialDoContrato>; other
            // source types are left alone.
            if (viewFiliais.GridControl.DataSource is System.Collections.Generic.List<FilialDoContrato> dataSource)
                dataSource.Add(novaFilial);
        }

        private void AtualizarModoParaUpdate()
        {
            // Add mode is kept as it is; any other mode becomes update mode after an edit or
            // deletion.
            if (FormMode != BoFormMode.fm_ADD_MODE)
                this.UpdateFormMode(cmdOk, BoFormMode.fm_UPDATE_MODE);
        }

        private void FillControls()
        {
            // Both text boxes are disabled in the designer, so the contract's code and description
            // are shown for reference only.
            txtContract.EditValue = _contratoDeCartao.Codigo;
            txtContractDescription.EditValue = _contratoDeCartao.Descricao;

            // The grid is bound directly to the contract's list, so edits and selections change
            // the contract before confirmation and are not undone by Cancel.
            grdFiliais.DataSource = _contratoDeCartao.Filiais;
            viewFiliais.BestFitColumns();
        }

        /// <summary>
        /// FormMode and UpdateFormMode come from the base form; cmdOk is passed so the mode change
        /// can act on this button.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A second click in OK mode closes the dialog with OK; the first click saves and
                // switches to OK mode.
                if (FormMode == BoFormMode.fm_OK_MODE)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }

                // Answering No leaves the form in its current mode, so OK can be pressed again.
                if (this.MessageBox(
                        $"Deseja salvar as filiais do contrato",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // Filiais are stored only after the user answers Yes; answering No leaves the
                // contract's list unchanged.
                PreencherFiliais();
                this.UpdateFormMode(cmdOk, BoFormMode.fm_OK_MODE);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void PreencherFiliais()
        {
            // The as-cast gives null when the grid source is not a List<FilialDoContrato>.
            var filiais = grdFiliais.DataSource as System.Collections.Generic.List<FilialDoContrato>;

            // The grid's list replaces the contract's list before filtering, so rows added or
            // deleted in the grid are what get filtered and stored.
            _contratoDeCartao.Filiais = filiais;

            RemoverLinhasInvalidas();
        }

        /// <summary>
        /// A new list is built in the original order; grdFiliais.DataSource is not reassigned here,
        /// so the grid keeps its previous list while the contract holds the filtered one.
        /// </summary>
        private void RemoverLinhasInvalidas()
        {
            var filiaisValidas = new System.Collections.Generic.List<FilialDoContrato>();

            foreach (var filial in _contratoDeCartao.Filiais)
            {
                // Example: rows (5, "Centro"), (0, "Sul") and (7, "") leave only (5, "Centro").
                if (filial.FilialId > 0 && !string.IsNullOrEmpty(filial.FilialNome))
                    filiaisValidas.Add(filial);
            }

           // A row survives only with FilialId above zero and a non-empty name; for example, a row
           // with id 0 or a blank name is dropped on confirmation.
           _contratoDeCartao.Filiais = filiaisValidas;
        }
        /// <summary>
        /// Cancel closes without calling PreencherFiliais, so no filtering runs.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created and only on an explicit Dispose, not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; NewItemRowPosition.Top shows the new-item row that
        /// FilialDoContrato_EditValueChanged turns into appended items, and the BeginInit/EndInit
        /// and Suspend/ResumeLayout pairs batch the setup.
        /// </summary>
        private void InitializeComponent()
        {
            cmdOk = new Obberel.UI.Button();
            staticText3 = new StaticText();
            txtContract = new EditText();
            txtContractDescription = new EditText();
            cmdCancel = new Obberel.UI.Button();
            gbContato = new System.Windows.Forms.GroupBox();
            grdFiliais = new Obberel.UI.DataGrid();
            viewFiliais = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)txtContract.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContractDescription.Properties).BeginInit();
            gbContato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdFiliais).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewFiliais).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            cmdOk.Location = new System.Drawing.Point(6, 367);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 0;
            cmdOk.Text = "Ok";
            cmdOk.Click += new EventHandler(cmdOk_Click);
            // 
            // staticText3
            // 
            staticText3.LinkedTo = txtContract;
            staticText3.Location = new System.Drawing.Point(11, 12);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(117, 17);
            staticText3.TabIndex = 13;
            staticText3.Text = "Contrato de Cartão";
            // 
            // txtContract
            // 
            txtContract.DataSourceInformation = null;
            txtContract.Enabled = false;
            txtContract.Location = new System.Drawing.Point(128, 12);
            txtContract.Name = "txtContract";
            txtContract.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtContract.Properties.Appearance.Options.UseFont = true;
            txtContract.Properties.Appearance.Options.UseTextOptions = true;
            txtContract.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtContract.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContract.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContract.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContract.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContract.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContract.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContract.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContract.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContract.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContract.Properties.AutoHeight = false;
            txtContract.Properties.DisplayFormat.FormatString = "f0";
            txtContract.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContract.Properties.EditFormat.FormatString = "f0";
            txtContract.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContract.Size = new System.Drawing.Size(101, 17);
            txtContract.TabIndex = 14;
            // 
            // txtContractDescription
            // 
            txtContractDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            txtContractDescription.DataSourceInformation = null;
            txtContractDescription.Enabled = false;
            txtContractDescription.Location = new System.Drawing.Point(232, 12);
            txtContractDescription.Name = "txtContractDescription";
            txtContractDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtContractDescription.Properties.Appearance.Options.UseFont = true;
            txtContractDescription.Properties.Appearance.Options.UseTextOptions = true;
            txtContractDescription.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtContractDescription.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContractDescription.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContractDescription.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContractDescription.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContractDescription.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContractDescription.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContractDescription.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContractDescription.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContractDescription.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContractDescription.Properties.AutoHeight = false;
            txtContractDescription.Properties.DisplayFormat.FormatString = "f0";
            txtContractDescription.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContractDescription.Properties.EditFormat.FormatString = "f0";
            txtContractDescription.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContractDescription.Size = new System.Drawing.Size(387, 17);
            txtContractDescription.TabIndex = 14;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            cmdCancel.Location = new System.Drawing.Point(87, 367);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 0;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            // 
            // gbContato
            // 
            gbContato.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            gbContato.Controls.Add(grdFiliais);
            gbContato.Location = new System.Drawing.Point(11, 35);
            gbContato.Name = "gbContato";
            gbContato.Size = new System.Drawing.Size(610, 314);
            gbContato.TabIndex = 17;
            gbContato.TabStop = false;
            gbContato.Text = "Filiais";
            // 
            // grdFiliais
            // 
            grdFiliais.Dock = System.Windows.Forms.DockStyle.Fill;
            grdFiliais.DontSavePosition = false;
            grdFiliais.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdFiliais.Location = new System.Drawing.Point(3, 16);
            grdFiliais.MainView = viewFiliais;
            grdFiliais.Name = "grdFiliais";
            grdFiliais.Size = new System.Drawing.Size(604, 295);
            grdFiliais.TabIndex = 16;
            grdFiliais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewFiliais });
            grdFiliais.ClickToAddText = "Clique aqui para adicionar Filiais";
            // 
            // viewFiliais
            // 
            viewFiliais.GridControl = grdFiliais;
            viewFiliais.Name = "viewFiliais";
            viewFiliais.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            viewFiliais.OptionsBehavior.FocusLeaveOnTab = true;
            viewFiliais.OptionsDetail.EnableMasterViewMode = false;
            viewFiliais.OptionsNavigation.AutoFocusNewRow = true;
            viewFiliais.OptionsNavigation.EnterMoveNextColumn = true;
            viewFiliais.OptionsView.EnableAppearanceOddRow = true;
            viewFiliais.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            viewFiliais.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            viewFiliais.OptionsView.ShowGroupPanel = false;
            // 
            // FormFiliaisDoContrato
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(649, 395);
            Controls.Add(gbContato);
            Controls.Add(txtContractDescription);
            Controls.Add(txtContract);
            Controls.Add(staticText3);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            Name = "FormFiliaisDoContrato";
            Text = "Filiais do Contrato de Cartão de Crédito";
            ((System.ComponentModel.ISupportInitialize)txtContract.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContractDescription.Properties).EndInit();
            gbContato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdFiliais).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewFiliais).EndInit();
            ResumeLayout(false);
        }
    }
}
