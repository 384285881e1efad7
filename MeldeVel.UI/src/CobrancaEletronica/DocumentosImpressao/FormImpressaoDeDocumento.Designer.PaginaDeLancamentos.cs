using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormImpressaoDeDocumento : Obberel.UI.Form
    {
        private void InitializeComponentPart4()
        {
            // 
            // cmdExportLc
            // 
            this.cmdExportLc.TabIndex = 33;
            this.cmdExportLc.Text = "Exportar";
            this.cmdExportLc.ToolTip = "Exportar Cobrança em PDF para o Diretorio configurado nos parametros da empresa";
            // 
            // cmdEnviarLc
            // 
            this.cmdEnviarLc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdEnviarLc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdEnviarLc.Location = new System.Drawing.Point(463, 537);
            this.cmdEnviarLc.Name = "cmdEnviarLc";
            this.cmdEnviarLc.Size = new System.Drawing.Size(86, 23);
            this.cmdEnviarLc.TabIndex = 34;
            this.cmdEnviarLc.Text = "Enviar";
            this.cmdEnviarLc.Click += new System.EventHandler(this.cmdSendLc_Click);
            // 
            // createGroupedBoeCheckBox
            // 
            this.createGroupedBoeCheckBoxLc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.createGroupedBoeCheckBoxLc.AutoSize = true;
            createGroupedBoeCheckBoxLc.DataSourceInformation = null;
            this.createGroupedBoeCheckBoxLc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.createGroupedBoeCheckBoxLc.Location = new System.Drawing.Point(9, 515);
            this.createGroupedBoeCheckBoxLc.Name = "createGroupedBoeCheckBoxLc";
            this.createGroupedBoeCheckBoxLc.Size = new System.Drawing.Size(207, 17);
            this.createGroupedBoeCheckBoxLc.TabIndex = 29;
            this.createGroupedBoeCheckBoxLc.Text = "Gerar boletos agrupados por parcelas";
            this.createGroupedBoeCheckBoxLc.UseVisualStyleBackColor = true;
            this.createGroupedBoeCheckBoxLc.CheckedChanged += new System.EventHandler(this.createGroupedBoeCheckBoxLc_CheckedChanged);
            // 
            // cmdOk
            // 
            this.cmdOkLc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOkLc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdOkLc.Location = new System.Drawing.Point(9, 537);
            this.cmdOkLc.Name = "cmdOkLc";
            this.cmdOkLc.Size = new System.Drawing.Size(69, 23);
            this.cmdOkLc.TabIndex = 32;
            this.cmdOkLc.Text = "Fechar";
            this.cmdOkLc.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdViewLc
            // 
            this.cmdViewLc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdViewLc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdViewLc.Location = new System.Drawing.Point(642, 537);
            this.cmdViewLc.Name = "cmdViewLc";
            this.cmdViewLc.Size = new System.Drawing.Size(86, 23);
            this.cmdViewLc.TabIndex = 36;
            this.cmdViewLc.Text = "Visualizar Boleto";
            this.cmdViewLc.Click += new System.EventHandler(this.cmdViewLc_Click);
            // 
            // cmdPrintLc
            // 
            this.cmdPrintLc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdPrintLc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdPrintLc.Location = new System.Drawing.Point(552, 537);
            this.cmdPrintLc.Name = "cmdPrintLc";
            this.cmdPrintLc.Size = new System.Drawing.Size(86, 23);
            this.cmdPrintLc.TabIndex = 35;
            this.cmdPrintLc.Text = " Imprimir";
            // 
            // cmdCreateLc
            // 
            this.cmdCreateLc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdCreateLc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdCreateLc.Location = new System.Drawing.Point(819, 537);
            this.cmdCreateLc.Name = "cmdCreateLc";
            this.cmdCreateLc.Size = new System.Drawing.Size(86, 23);
            this.cmdCreateLc.TabIndex = 38;
            this.cmdCreateLc.Text = " Gerar Boleto";
            this.cmdCreateLc.Click += new System.EventHandler(this.cmdCreateLc_Click);
            // 
            // lanGrid
            // 
            this.lanGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lanGrid.DontSavePosition = false;
            this.lanGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lanGrid.Location = new System.Drawing.Point(10, 180);
            this.lanGrid.MainView = this.lanView;
            this.lanGrid.Name = "lanGrid";
            this.lanGrid.Size = new System.Drawing.Size(899, 329);
            this.lanGrid.TabIndex = 28;
            this.lanGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lanView,
            this.gridView3});
            // 
            // lanView
            // 
            this.lanView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.lanView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.lanView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.lanView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.lanView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.lanView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.lanView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.lanView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.lanView.GridControl = this.lanGrid;
            this.lanView.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.lanView.Name = "lanView";
            this.lanView.OptionsSelection.MultiSelect = true;
            this.lanView.OptionsView.ColumnAutoWidth = false;
            this.lanView.OptionsView.ShowIndicator = false;
            this.lanView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ViewLancamento_CellValueChanged);
            this.lanView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ViewLancamento_CellValueChanging);
            // 
            // gridView3
            // 
            this.gridView3.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView3.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridView3.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView3.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView3.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView3.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView3.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView3.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView3.GridControl = this.lanGrid;
            this.gridView3.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.gridView3.Name = "gridView3";
            // 
            // cmdClearList
            // 
            this.cmdClearListLc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClearListLc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdClearListLc.Location = new System.Drawing.Point(817, 30);
            this.cmdClearListLc.Name = "cmdClearListLc";
            this.cmdClearListLc.Size = new System.Drawing.Size(87, 22);
            this.cmdClearListLc.TabIndex = 26;
            this.cmdClearListLc.Text = "Limpar Lista";
            this.cmdClearListLc.Click += new System.EventHandler(this.cmdClearListLc_Click);
            // 
            // cmdList
            // 
            this.cmdListLc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdListLc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdListLc.Location = new System.Drawing.Point(817, 5);
            this.cmdListLc.Name = "cmdListLc";
            this.cmdListLc.Size = new System.Drawing.Size(87, 22);
            this.cmdListLc.TabIndex = 25;
            this.cmdListLc.Text = " Listar ";
            this.cmdListLc.Click += new System.EventHandler(this.cmdListLc_Click);
            // 
            // staticText21
            // 
            this.staticText21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText21.LinkedTo = this.cboGrupoPnLcm;
            this.staticText21.Location = new System.Drawing.Point(10, 142);
            this.staticText21.Name = "staticText21";
            this.staticText21.Size = new System.Drawing.Size(124, 17);
            this.staticText21.TabIndex = 23;
            this.staticText21.Text = "Grupo por PN";
            // 
            // cboGrupoPN
            // 
            cboGrupoPnLcm.DataSourceInformation = null;
            this.cboGrupoPnLcm.Location = new System.Drawing.Point(134, 142);
            this.cboGrupoPnLcm.Name = "cboGrupoPnLcm";
            this.cboGrupoPnLcm.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cboGrupoPnLcm.Properties.Appearance.Options.UseFont = true;
            this.cboGrupoPnLcm.Properties.AutoHeight = false;
            this.cboGrupoPnLcm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboGrupoPnLcm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboGrupoPnLcm.ShowTextCombo = eShowTextCombo.Padrao;
            this.cboGrupoPnLcm.Size = new System.Drawing.Size(452, 17);
            this.cboGrupoPnLcm.TabIndex = 24;
            cboGrupoPnLcm.ValueAlign = eValueAlign.Left;
            // 
            // staticText16
            // 
            this.staticText16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText16.LinkedTo = this.cboBoeStatusLc;
            this.staticText16.Location = new System.Drawing.Point(11, 122);
            this.staticText16.Name = "staticText16";
            this.staticText16.Size = new System.Drawing.Size(123, 17);
            this.staticText16.TabIndex = 19;
            this.staticText16.Text = "Boletos";
            // 
            // cboBoeStatus
            // 
            cboBoeStatusLc.DataSourceInformation = null;
            this.cboBoeStatusLc.Location = new System.Drawing.Point(134, 122);
            this.cboBoeStatusLc.Name = "cboBoeStatusLc";
            this.cboBoeStatusLc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cboBoeStatusLc.Properties.Appearance.Options.UseFont = true;
            this.cboBoeStatusLc.Properties.AutoHeight = false;
            this.cboBoeStatusLc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBoeStatusLc.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboBoeStatusLc.ShowTextCombo = eShowTextCombo.Nenhum;
            this.cboBoeStatusLc.Size = new System.Drawing.Size(82, 17);
            this.cboBoeStatusLc.TabIndex = 20;
            cboBoeStatusLc.ValueAlign = eValueAlign.Left;
            // 
            // staticText5
            // 
            this.staticText5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText5.LinkedTo = this.projectEditLc;
            this.staticText5.Location = new System.Drawing.Point(11, 103);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(123, 17);
            this.staticText5.TabIndex = 16;
            this.staticText5.Text = "Projeto";
            // 
            // projectEdit
            // 
            projectEditLc.DataSourceInformation = null;
            this.projectEditLc.Location = new System.Drawing.Point(134, 103);
            this.projectEditLc.Name = "projectEditLc";
            this.projectEditLc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.projectEditLc.Properties.Appearance.Options.UseFont = true;
            this.projectEditLc.Properties.Appearance.Options.UseTextOptions = true;
            this.projectEditLc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectEditLc.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projectEditLc.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projectEditLc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projectEditLc.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projectEditLc.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projectEditLc.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projectEditLc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projectEditLc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projectEditLc.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projectEditLc.Properties.AutoHeight = false;
            this.projectEditLc.Properties.DisplayFormat.FormatString = "n0";
            this.projectEditLc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projectEditLc.Properties.EditFormat.FormatString = "n0";
            this.projectEditLc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projectEditLc.Size = new System.Drawing.Size(82, 17);
            this.projectEditLc.TabIndex = 17;
            // 
            // projectNameEditLc
            // 
            projectNameEditLc.DataSourceInformation = null;
            this.projectNameEditLc.EditValue = "";
            this.projectNameEditLc.Location = new System.Drawing.Point(221, 104);
            this.projectNameEditLc.Name = "projectNameEditLc";
            this.projectNameEditLc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.projectNameEditLc.Properties.Appearance.Options.UseFont = true;
            this.projectNameEditLc.Properties.Appearance.Options.UseTextOptions = true;
            this.projectNameEditLc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectNameEditLc.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projectNameEditLc.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projectNameEditLc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projectNameEditLc.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.projectNameEditLc.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectNameEditLc.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projectNameEditLc.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projectNameEditLc.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projectNameEditLc.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.projectNameEditLc.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectNameEditLc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projectNameEditLc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projectNameEditLc.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projectNameEditLc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.projectNameEditLc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectNameEditLc.Properties.AutoHeight = false;
            this.projectNameEditLc.Properties.DisplayFormat.FormatString = "f0";
            this.projectNameEditLc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projectNameEditLc.Properties.EditFormat.FormatString = "f0";
            this.projectNameEditLc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projectNameEditLc.Size = new System.Drawing.Size(365, 17);
            this.projectNameEditLc.TabIndex = 18;
            // 
            // txtCompanyNameLc
            // 
            txtCompanyNameLc.DataSourceInformation = null;
            this.txtCompanyNameLc.Location = new System.Drawing.Point(134, 9);
            this.txtCompanyNameLc.Name = "txtCompanyNameLc";
            this.txtCompanyNameLc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCompanyNameLc.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyNameLc.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompanyNameLc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyNameLc.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyNameLc.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompanyNameLc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompanyNameLc.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCompanyNameLc.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyNameLc.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCompanyNameLc.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCompanyNameLc.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCompanyNameLc.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCompanyNameLc.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyNameLc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyNameLc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCompanyNameLc.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCompanyNameLc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCompanyNameLc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyNameLc.Properties.AutoHeight = false;
            this.txtCompanyNameLc.Properties.DisplayFormat.FormatString = "n0";
            this.txtCompanyNameLc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyNameLc.Properties.EditFormat.FormatString = "n0";
            this.txtCompanyNameLc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyNameLc.Size = new System.Drawing.Size(452, 17);
            this.txtCompanyNameLc.TabIndex = 2;
            // 
            // staticText6
            // 
            this.staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText6.LinkedTo = this.txtCompanyName;
            this.staticText6.Location = new System.Drawing.Point(10, 9);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(124, 17);
            this.staticText6.TabIndex = 0;
            this.staticText6.Text = "Empresa";
            // 
            // txtCodCompanyLc
            // 
            txtCodCompanyLc.DataSourceInformation = null;
            this.txtCodCompanyLc.DecimalPlaces = 0;
            this.txtCodCompanyLc.Location = new System.Drawing.Point(124, 9);
            this.txtCodCompanyLc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtCodCompanyLc.Name = "txtCodCompanyLc";
            this.txtCodCompanyLc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCodCompanyLc.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(77)))), ((int)(((byte)(74)))));
            this.txtCodCompanyLc.Properties.Appearance.Options.UseFont = true;
            this.txtCodCompanyLc.Properties.Appearance.Options.UseForeColor = true;
            this.txtCodCompanyLc.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCodCompanyLc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodCompanyLc.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodCompanyLc.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCodCompanyLc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCodCompanyLc.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCodCompanyLc.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodCompanyLc.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCodCompanyLc.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCodCompanyLc.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCodCompanyLc.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCodCompanyLc.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodCompanyLc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodCompanyLc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCodCompanyLc.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCodCompanyLc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCodCompanyLc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodCompanyLc.Properties.AutoHeight = false;
            this.txtCodCompanyLc.Size = new System.Drawing.Size(11, 17);
            this.txtCodCompanyLc.TabIndex = 1;
            this.txtCodCompanyLc.Visible = false;
            // 
            // txtCardNameLc
            // 
            txtCardNameLc.DataSourceInformation = null;
            this.txtCardNameLc.Location = new System.Drawing.Point(221, 45);
            this.txtCardNameLc.Name = "txtCardNameLc";
            this.txtCardNameLc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCardNameLc.Properties.Appearance.Options.UseFont = true;
            this.txtCardNameLc.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCardNameLc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardNameLc.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCardNameLc.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCardNameLc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCardNameLc.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCardNameLc.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardNameLc.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCardNameLc.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCardNameLc.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCardNameLc.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCardNameLc.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardNameLc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCardNameLc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCardNameLc.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCardNameLc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCardNameLc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardNameLc.Properties.AutoHeight = false;
            this.txtCardNameLc.Properties.DisplayFormat.FormatString = "n0";
            this.txtCardNameLc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCardNameLc.Properties.EditFormat.FormatString = "n0";
            this.txtCardNameLc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCardNameLc.Size = new System.Drawing.Size(365, 17);
            this.txtCardNameLc.TabIndex = 7;
            // 
            // cboBplId
            // 
            cboBplIdLc.DataSourceInformation = null;
            this.cboBplIdLc.Location = new System.Drawing.Point(134, 27);
            this.cboBplIdLc.Name = "cboBplIdLc";
            this.cboBplIdLc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cboBplIdLc.Properties.Appearance.Options.UseFont = true;
            this.cboBplIdLc.Properties.AutoHeight = false;
            this.cboBplIdLc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBplIdLc.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboBplIdLc.ShowTextCombo = eShowTextCombo.Padrao;
            this.cboBplIdLc.Size = new System.Drawing.Size(452, 17);
            this.cboBplIdLc.TabIndex = 4;
            cboBplIdLc.ValueAlign = eValueAlign.Left;
            // 
            // staticText8
            // 
            this.staticText8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText8.LinkedTo = this.cboBplIdLc;
            this.staticText8.Location = new System.Drawing.Point(10, 27);
            this.staticText8.Name = "staticText8";
            this.staticText8.Size = new System.Drawing.Size(124, 17);
            this.staticText8.TabIndex = 3;
            this.staticText8.Text = "Filial";
            // 
            // staticText10
            // 
            this.staticText10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText10.LinkedTo = this.txtTransacaoId;
            this.staticText10.Location = new System.Drawing.Point(10, 84);
            this.staticText10.Name = "staticText10";
            this.staticText10.Size = new System.Drawing.Size(124, 17);
            this.staticText10.TabIndex = 12;
            this.staticText10.Text = "Nº da Transação";
            // 
            // txtTransacaoId
            // 
            txtTransacaoId.DataSourceInformation = null;
            txtTransacaoId.DecimalPlaces = 0;
            this.txtTransacaoId.Location = new System.Drawing.Point(134, 84);
            this.txtTransacaoId.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtTransacaoId.Name = "txtTransacaoId";
            this.txtTransacaoId.Properties.AllowMouseWheel = false;
            this.txtTransacaoId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtTransacaoId.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(77)))), ((int)(((byte)(74)))));
            this.txtTransacaoId.Properties.Appearance.Options.UseFont = true;
            this.txtTransacaoId.Properties.Appearance.Options.UseForeColor = true;
            this.txtTransacaoId.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTransacaoId.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtTransacaoId.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtTransacaoId.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtTransacaoId.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtTransacaoId.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtTransacaoId.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtTransacaoId.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtTransacaoId.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtTransacaoId.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtTransacaoId.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtTransacaoId.Properties.AutoHeight = false;
            this.txtTransacaoId.Properties.DisplayFormat.FormatString = "n0";
            this.txtTransacaoId.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTransacaoId.Properties.EditFormat.FormatString = "n0";
        }
    }
}
