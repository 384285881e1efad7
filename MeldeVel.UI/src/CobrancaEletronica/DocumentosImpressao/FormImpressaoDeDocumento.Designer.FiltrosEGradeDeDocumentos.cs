using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Obberel.UI;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    using MeldeVel.Dominio;
    using System.Drawing;
    using Obberel.Framework;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;

    public partial class FormImpressaoDeDocumento : Obberel.UI.Form
    {
        private void InitializeComponentPart2()
        {
            this.txtTaxDateStart.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtTaxDateStart.Size = new System.Drawing.Size(79, 20);
            this.txtTaxDateStart.TabIndex = 8;
            // 
            // txtDocDateEnd
            // 
            this.txtDocDateEnd.DataSourceInformation = null;
            this.txtDocDateEnd.EditValue = null;
            this.txtDocDateEnd.Location = new System.Drawing.Point(511, 66);
            this.txtDocDateEnd.Name = "txtDocDateEnd";
            this.txtDocDateEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDocDateEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDocDateEnd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtDocDateEnd.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDocDateEnd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDocDateEnd.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDocDateEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDocDateEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDocDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDocDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDocDateEnd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDocDateEnd.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtDocDateEnd.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txtDocDateEnd.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            this.txtDocDateEnd.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtDocDateEnd.Size = new System.Drawing.Size(84, 20);
            this.txtDocDateEnd.TabIndex = 14;
            // 
            // lblSumDocTotal
            // 
            this.lblSumDocTotal.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblSumDocTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblSumDocTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblSumDocTotal.LinkedTo = null;
            this.lblSumDocTotal.Location = new System.Drawing.Point(444, 501);
            this.lblSumDocTotal.Name = "lblSumDocTotal";
            this.lblSumDocTotal.Size = new System.Drawing.Size(447, 17);
            this.lblSumDocTotal.TabIndex = 49;
            this.lblSumDocTotal.Text = "Documentos Selecionados : 0 Total R$ :";
            this.lblSumDocTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // staticText15
            // 
            this.staticText15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText15.LinkedTo = this.cboBoeStatus;
            this.staticText15.Location = new System.Drawing.Point(10, 161);
            this.staticText15.Name = "staticText15";
            this.staticText15.Size = new System.Drawing.Size(124, 17);
            this.staticText15.TabIndex = 34;
            this.staticText15.Text = "Boletos";
            // 
            // staticText7
            // 
            this.staticText7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText7.LinkedTo = this.projectEdit;
            this.staticText7.Location = new System.Drawing.Point(11, 143);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(123, 17);
            this.staticText7.TabIndex = 29;
            this.staticText7.Text = "Projeto";
            // 
            // projectEdit
            // 
            this.projectEdit.DataSourceInformation = null;
            this.projectEdit.Location = new System.Drawing.Point(134, 143);
            this.projectEdit.Name = "projectEdit";
            this.projectEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.projectEdit.Properties.Appearance.Options.UseFont = true;
            this.projectEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projectEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projectEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projectEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projectEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projectEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projectEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projectEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projectEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projectEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projectEdit.Properties.AutoHeight = false;
            this.projectEdit.Properties.DisplayFormat.FormatString = "n0";
            this.projectEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projectEdit.Properties.EditFormat.FormatString = "n0";
            this.projectEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projectEdit.Size = new System.Drawing.Size(79, 17);
            this.projectEdit.TabIndex = 30;
            // 
            // projectNameEdit
            // 
            this.projectNameEdit.DataSourceInformation = null;
            this.projectNameEdit.EditValue = "";
            this.projectNameEdit.Location = new System.Drawing.Point(218, 143);
            this.projectNameEdit.Name = "projectNameEdit";
            this.projectNameEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.projectNameEdit.Properties.Appearance.Options.UseFont = true;
            this.projectNameEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projectNameEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectNameEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projectNameEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projectNameEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projectNameEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.projectNameEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectNameEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projectNameEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projectNameEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projectNameEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.projectNameEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectNameEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projectNameEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projectNameEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projectNameEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.projectNameEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projectNameEdit.Properties.AutoHeight = false;
            this.projectNameEdit.Properties.DisplayFormat.FormatString = "f0";
            this.projectNameEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projectNameEdit.Properties.EditFormat.FormatString = "f0";
            this.projectNameEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projectNameEdit.Size = new System.Drawing.Size(114, 17);
            this.projectNameEdit.TabIndex = 31;
            // 
            // groupByDueDateCheckBox
            // 
            this.groupByDueDateCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.groupByDueDateCheckBox.AutoSize = true;
            this.groupByDueDateCheckBox.DataSourceInformation = null;
            this.groupByDueDateCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupByDueDateCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.groupByDueDateCheckBox.Location = new System.Drawing.Point(220, 501);
            this.groupByDueDateCheckBox.Name = "groupByDueDateCheckBox";
            this.groupByDueDateCheckBox.Size = new System.Drawing.Size(182, 17);
            this.groupByDueDateCheckBox.TabIndex = 48;
            this.groupByDueDateCheckBox.Text = "Agrupar por data de vencimento";
            this.groupByDueDateCheckBox.UseVisualStyleBackColor = true;
            this.groupByDueDateCheckBox.Visible = false;
            // 
            // showInstallmentChecked
            // 
            this.showInstallmentChecked.AutoSize = true;
            this.showInstallmentChecked.DataSourceInformation = null;
            this.showInstallmentChecked.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.showInstallmentChecked.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.showInstallmentChecked.Location = new System.Drawing.Point(218, 161);
            this.showInstallmentChecked.Name = "showInstallmentChecked";
            this.showInstallmentChecked.Size = new System.Drawing.Size(95, 17);
            this.showInstallmentChecked.TabIndex = 36;
            this.showInstallmentChecked.Text = "Exibir Parcelas";
            this.showInstallmentChecked.UseVisualStyleBackColor = true;
            this.showInstallmentChecked.CheckedChanged += new System.EventHandler(this.installmentView_CheckedChanged);
            this.showInstallmentChecked.Click += new System.EventHandler(this.showInstallmentChecked_Click);
            // 
            // txtCodCompany
            // 
            this.txtCodCompany.DataSourceInformation = null;
            this.txtCodCompany.Location = new System.Drawing.Point(140, 9);
            this.txtCodCompany.Name = "txtCodCompany";
            this.txtCodCompany.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCodCompany.Properties.Appearance.Options.UseFont = true;
            this.txtCodCompany.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCodCompany.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodCompany.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodCompany.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCodCompany.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCodCompany.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCodCompany.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodCompany.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCodCompany.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCodCompany.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCodCompany.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCodCompany.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodCompany.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodCompany.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCodCompany.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCodCompany.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCodCompany.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodCompany.Properties.AutoHeight = false;
            this.txtCodCompany.Properties.DisplayFormat.FormatString = "n0";
            this.txtCodCompany.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCodCompany.Properties.EditFormat.FormatString = "n0";
            this.txtCodCompany.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCodCompany.Size = new System.Drawing.Size(10, 17);
            this.txtCodCompany.TabIndex = 1;
            this.txtCodCompany.Visible = false;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.DataSourceInformation = null;
            this.txtCompanyName.Location = new System.Drawing.Point(134, 9);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCompanyName.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AutoHeight = false;
            this.txtCompanyName.Properties.DisplayFormat.FormatString = "n0";
            this.txtCompanyName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyName.Properties.EditFormat.FormatString = "n0";
            this.txtCompanyName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyName.Size = new System.Drawing.Size(461, 17);
            this.txtCompanyName.TabIndex = 1;
            // 
            // lblCompany
            // 
            this.lblCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblCompany.LinkedTo = this.txtCompanyName;
            this.lblCompany.Location = new System.Drawing.Point(10, 9);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(124, 17);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Empresa";
            // 
            // cmdExport
            // 
            this.cmdExport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdExport.Location = new System.Drawing.Point(362, 523);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(86, 23);
            this.cmdExport.TabIndex = 52;
            this.cmdExport.Text = "Exportar";
            this.cmdExport.ToolTip = "Exportar Cobrança em PDF para o Diretorio configurado nos parametros da empresa";
            // 
            // cmdEnviar
            // 
            this.cmdEnviar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdEnviar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdEnviar.Location = new System.Drawing.Point(451, 523);
            this.cmdEnviar.Name = "cmdEnviar";
            this.cmdEnviar.Size = new System.Drawing.Size(86, 23);
            this.cmdEnviar.TabIndex = 53;
            this.cmdEnviar.Text = "Enviar";
            this.cmdEnviar.Click += new System.EventHandler(this.cmdSendEmail_Click);
            // 
            // createGroupedBoeCheckBox
            // 
            this.createGroupedBoeCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.createGroupedBoeCheckBox.AutoSize = true;
            this.createGroupedBoeCheckBox.DataSourceInformation = null;
            this.createGroupedBoeCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.createGroupedBoeCheckBox.Location = new System.Drawing.Point(6, 501);
            this.createGroupedBoeCheckBox.Name = "createGroupedBoeCheckBox";
            this.createGroupedBoeCheckBox.Size = new System.Drawing.Size(207, 17);
            this.createGroupedBoeCheckBox.TabIndex = 47;
            this.createGroupedBoeCheckBox.Text = "Gerar boletos agrupados por parcelas";
            this.createGroupedBoeCheckBox.UseVisualStyleBackColor = true;
            this.createGroupedBoeCheckBox.CheckedChanged += new System.EventHandler(this.createGroupedBoeCheckBox_CheckedChanged);
            // 
            // docGrid
            // 
            this.docGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.docGrid.DontSavePosition = false;
            this.docGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.docGrid.Location = new System.Drawing.Point(6, 191);
            this.docGrid.MainView = this.docView;
            this.docGrid.Name = "docGrid";
            this.docGrid.Size = new System.Drawing.Size(894, 294);
            this.docGrid.TabIndex = 39;
            this.docGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.docView,
            this.gridView2});
            // 
            // docView
            // 
            this.docView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.docView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.docView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.docView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.docView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.docView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.docView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.docView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.docView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.docView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.docView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.docView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.docView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.docView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.docView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.docView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.docView.GridControl = this.docGrid;
            this.docView.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.docView.Name = "docView";
            this.docView.OptionsSelection.MultiSelect = true;
            this.docView.OptionsView.ColumnAutoWidth = false;
            this.docView.OptionsView.ShowIndicator = false;
            this.docView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ViewDocument_CellValueChanged);
            this.docView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ViewDocument_CellValueChanging);
            // 
            // gridView2
            // 
            this.gridView2.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView2.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView2.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.gridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView2.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView2.GridControl = this.docGrid;
            this.gridView2.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.gridView2.Name = "gridView2";
            // 
            // txtCardName
            // 
            this.txtCardName.DataSourceInformation = null;
            this.txtCardName.Location = new System.Drawing.Point(218, 48);
            this.txtCardName.Name = "txtCardName";
            this.txtCardName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtCardName.Properties.Appearance.Options.UseFont = true;
            this.txtCardName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCardName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCardName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCardName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCardName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCardName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCardName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCardName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCardName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCardName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCardName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCardName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCardName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCardName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCardName.Properties.AutoHeight = false;
            this.txtCardName.Properties.DisplayFormat.FormatString = "n0";
            this.txtCardName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCardName.Properties.EditFormat.FormatString = "n0";
            this.txtCardName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCardName.Size = new System.Drawing.Size(377, 17);
            this.txtCardName.TabIndex = 6;
            // 
            // txtPayMethodName
            // 
            this.txtPayMethodName.DataSourceInformation = null;
            this.txtPayMethodName.Enabled = false;
            this.txtPayMethodName.Location = new System.Drawing.Point(453, 143);
            this.txtPayMethodName.Name = "txtPayMethodName";
            this.txtPayMethodName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtPayMethodName.Properties.Appearance.Options.UseFont = true;
            this.txtPayMethodName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPayMethodName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPayMethodName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPayMethodName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtPayMethodName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtPayMethodName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtPayMethodName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtPayMethodName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtPayMethodName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPayMethodName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPayMethodName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtPayMethodName.Properties.AutoHeight = false;
            this.txtPayMethodName.Properties.DisplayFormat.FormatString = "n0";
            this.txtPayMethodName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPayMethodName.Properties.EditFormat.FormatString = "n0";
            this.txtPayMethodName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPayMethodName.Size = new System.Drawing.Size(142, 17);
            this.txtPayMethodName.TabIndex = 33;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblPaymentMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblPaymentMethod.LinkedTo = this.txtPayMethodName;
            this.lblPaymentMethod.Location = new System.Drawing.Point(338, 143);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(115, 17);
            this.lblPaymentMethod.TabIndex = 32;
            this.lblPaymentMethod.Text = "NF sem Forma Pgto";
            // 
            // lblPayCode
            // 
            this.lblPayCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblPayCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblPayCode.LinkedTo = this.cboPayCode;
            this.lblPayCode.Location = new System.Drawing.Point(10, 124);
            this.lblPayCode.Name = "lblPayCode";
            this.lblPayCode.Size = new System.Drawing.Size(124, 17);
            this.lblPayCode.TabIndex = 25;
            this.lblPayCode.Text = "Forma de Pagamento";
            // 
            // cmdListParam
            // 
            this.cmdListParam.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdListParam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdListParam.Location = new System.Drawing.Point(813, 84);
            this.cmdListParam.Name = "cmdListParam";
            this.cmdListParam.Size = new System.Drawing.Size(87, 22);
            this.cmdListParam.TabIndex = 45;
            this.cmdListParam.Text = "Listar Param.";
            this.cmdListParam.Click += new System.EventHandler(this.cmdListParam_Click);
            // 
            // staticText19
            // 
            this.staticText19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText19.LinkedTo = this.cboMunicipio;
            this.staticText19.Location = new System.Drawing.Point(338, 106);
            this.staticText19.Name = "staticText19";
            this.staticText19.Size = new System.Drawing.Size(64, 17);
            this.staticText19.TabIndex = 23;
            this.staticText19.Text = "Município";
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.cmdOk;
            this.staticText3.Location = new System.Drawing.Point(0, 522);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(0, 23);
            this.staticText3.TabIndex = 50;
            this.staticText3.Text = "Modelo";
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdOk.Location = new System.Drawing.Point(6, 523);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 23);
            this.cmdOk.TabIndex = 51;
            this.cmdOk.Text = "Fechar";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // staticText18
            // 
            this.staticText18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText18.LinkedTo = this.cboUf;
            this.staticText18.Location = new System.Drawing.Point(275, 106);
            this.staticText18.Name = "staticText18";
            this.staticText18.Size = new System.Drawing.Size(23, 17);
            this.staticText18.TabIndex = 21;
            this.staticText18.Text = "UF";
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.cboBplId;
            this.staticText4.Location = new System.Drawing.Point(10, 29);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(124, 17);
            this.staticText4.TabIndex = 2;
            this.staticText4.Text = "Filial";
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblModel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblModel.LinkedTo = this.cboModel;
            this.lblModel.Location = new System.Drawing.Point(10, 106);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(124, 17);
            this.lblModel.TabIndex = 19;
            this.lblModel.Text = "Modelo";
            // 
            // grdObjType
            // 
            this.grdObjType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.grdObjType.DontSavePosition = false;
            this.grdObjType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.grdObjType.Location = new System.Drawing.Point(604, 27);
            this.grdObjType.MainView = this.ViewObjType;
            this.grdObjType.Name = "grdObjType";
            this.grdObjType.Size = new System.Drawing.Size(201, 151);
            this.grdObjType.TabIndex = 41;
            this.grdObjType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewObjType,
            this.gridView1});
            // 
            // ViewObjType
            // 
            this.ViewObjType.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewObjType.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewObjType.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewObjType.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewObjType.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewObjType.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewObjType.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewObjType.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewObjType.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewObjType.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewObjType.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewObjType.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewObjType.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewObjType.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewObjType.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ViewObjType.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ViewObjType.GridControl = this.grdObjType;
            this.ViewObjType.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewObjType.Name = "ViewObjType";
            this.ViewObjType.OptionsBehavior.AllowIncrementalSearch = true;
            this.ViewObjType.OptionsView.ColumnAutoWidth = false;
            this.ViewObjType.OptionsView.ShowColumnHeaders = false;
            this.ViewObjType.OptionsView.ShowGroupPanel = false;
            this.ViewObjType.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.ViewObjType.OptionsView.ShowIndicator = false;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdObjType;
            this.gridView1.Name = "gridView1";
            // 
            // cmdParam
            // 
            this.cmdParam.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdParam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdParam.Location = new System.Drawing.Point(813, 109);
            this.cmdParam.Name = "cmdParam";
            this.cmdParam.Size = new System.Drawing.Size(88, 22);
            this.cmdParam.TabIndex = 46;
            this.cmdParam.Text = "Parâmetros";
            this.cmdParam.Click += new System.EventHandler(this.cmdParam_Click);
            // 
            // cmdRegistrar
            // 
            this.cmdRegistrar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdRegistrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdRegistrar.Location = new System.Drawing.Point(719, 523);
            this.cmdRegistrar.Name = "cmdRegistrar";
            this.cmdRegistrar.Size = new System.Drawing.Size(86, 23);
            this.cmdRegistrar.TabIndex = 56;
            this.cmdRegistrar.Text = "API Online";
            // 
            // cmdViewerBOE
            // 
            this.cmdViewerBOE.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdViewerBOE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdViewerBOE.Location = new System.Drawing.Point(630, 523);
            this.cmdViewerBOE.Name = "cmdViewerBOE";
            this.cmdViewerBOE.Size = new System.Drawing.Size(86, 23);
            this.cmdViewerBOE.TabIndex = 55;
            this.cmdViewerBOE.Text = "Visualizar Boleto";
            this.cmdViewerBOE.Click += new System.EventHandler(this.cmdViewerBOE_Click);
            // 
            // cmdClearFilter
            // 
            this.cmdClearFilter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdClearFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdClearFilter.Location = new System.Drawing.Point(813, 60);
            this.cmdClearFilter.Name = "cmdClearFilter";
            this.cmdClearFilter.Size = new System.Drawing.Size(87, 22);
            this.cmdClearFilter.TabIndex = 44;
            this.cmdClearFilter.Text = "Limpar Filtros";
            this.cmdClearFilter.Click += new System.EventHandler(this.cmdClearFilter_Click);
            // 
            // cmdClearList
            // 
            this.cmdClearList.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        }
    }
}
