namespace MeldeVel.UI.CobrancaEletronica.ProcessosDeMigracao.BoletosSap;

partial class FormMigracaoBoletoSap
{
    /// <summary>
    ///   Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent() {
      tabSetting = new Obberel.UI.TabControl();
      tabDocumentos = new DevExpress.XtraTab.XtraTabPage();
      staticText7 = new Obberel.UI.StaticText();
      txtPrefixoControle = new Obberel.UI.EditTextButton();
      lblSumDocTotal = new Obberel.UI.StaticText();
      chkComboStatus = new DevExpress.XtraEditors.CheckedComboBoxEdit();
      txtDataDocIni = new Obberel.UI.EditDateTime();      
      txtDataLancamento = new Obberel.UI.EditDateTime();
      txtVencimentoIni = new Obberel.UI.EditDateTime();
      txtDataDocFin = new Obberel.UI.EditDateTime();
      txtVencimentoFin = new Obberel.UI.EditDateTime();
      staticText15 = new Obberel.UI.StaticText();
      txtCompanyName = new Obberel.UI.EditTextButton();
      lblCompany = new Obberel.UI.StaticText();
      txtCodCompany = new Obberel.UI.EditTextButton();
      docGrid = new Obberel.UI.DataGrid();
      docView = new DevExpress.XtraGrid.Views.Grid.GridView();
      gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
      lblPayCode = new Obberel.UI.StaticText();
      cboPayCode = new Obberel.UI.ComboBox();
      staticText3 = new Obberel.UI.StaticText();
      cmdOk = new Obberel.UI.Button();
      cboBplId = new Obberel.UI.ComboBox();
      staticText4 = new Obberel.UI.StaticText();
      grdObjType = new Obberel.UI.DataGrid();
      ViewObjType = new DevExpress.XtraGrid.Views.Grid.GridView();
      cmdClearFilter = new Obberel.UI.Button();
      cmdClearList = new Obberel.UI.Button();
      staticText5 = new Obberel.UI.StaticText();
      staticText1 = new Obberel.UI.StaticText();
      staticText2 = new Obberel.UI.StaticText();
      staticText6 = new Obberel.UI.StaticText();
      lblDocDate = new Obberel.UI.StaticText();
      cmdList = new Obberel.UI.Button();
      cmdProcessar = new Obberel.UI.Button();
      lblPDocuments = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)tabSetting).BeginInit();
      tabSetting.SuspendLayout();
      tabDocumentos.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)txtPrefixoControle.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)chkComboStatus.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtDataDocIni.Properties.CalendarTimeProperties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtDataDocIni.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtDataLancamento.Properties.CalendarTimeProperties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtDataLancamento.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtVencimentoIni.Properties.CalendarTimeProperties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtVencimentoIni.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtDataDocFin.Properties.CalendarTimeProperties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtDataDocFin.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtVencimentoFin.Properties.CalendarTimeProperties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtVencimentoFin.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtCompanyName.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtCodCompany.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)docGrid).BeginInit();
      ((System.ComponentModel.ISupportInitialize)docView).BeginInit();
      ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)cboPayCode.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)cboBplId.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)grdObjType).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ViewObjType).BeginInit();
      SuspendLayout();
      // 
      // tabSetting
      // 
      tabSetting.Appearance.Options.UseTextOptions = true;
      tabSetting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      tabSetting.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      tabSetting.AppearancePage.Header.Options.UseTextOptions = true;
      tabSetting.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      tabSetting.Dock = System.Windows.Forms.DockStyle.Fill;
      tabSetting.Location = new System.Drawing.Point(0, 0);
      tabSetting.Name = "tabSetting";
      tabSetting.SelectedTabPage = tabDocumentos;
      tabSetting.Size = new System.Drawing.Size(932, 597);
      tabSetting.TabIndex = 1;
      tabSetting.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabDocumentos });
      tabSetting.TabPageWidth = 140;
      // 
      // tabDocumentos
      // 
      tabDocumentos.Controls.Add(staticText7);
      tabDocumentos.Controls.Add(txtPrefixoControle);
      tabDocumentos.Controls.Add(lblSumDocTotal);
      tabDocumentos.Controls.Add(chkComboStatus);
      tabDocumentos.Controls.Add(txtDataDocIni);
      tabDocumentos.Controls.Add(txtDataLancamento);
      tabDocumentos.Controls.Add(txtVencimentoIni);
      tabDocumentos.Controls.Add(txtDataDocFin);
      tabDocumentos.Controls.Add(txtVencimentoFin);
      tabDocumentos.Controls.Add(staticText15);
      tabDocumentos.Controls.Add(txtCompanyName);
      tabDocumentos.Controls.Add(lblCompany);
      tabDocumentos.Controls.Add(txtCodCompany);
      tabDocumentos.Controls.Add(docGrid);
      tabDocumentos.Controls.Add(lblPayCode);
      tabDocumentos.Controls.Add(cboPayCode);
      tabDocumentos.Controls.Add(staticText3);
      tabDocumentos.Controls.Add(cboBplId);
      tabDocumentos.Controls.Add(staticText4);
      tabDocumentos.Controls.Add(grdObjType);
      tabDocumentos.Controls.Add(cmdOk);
      tabDocumentos.Controls.Add(cmdClearFilter);
      tabDocumentos.Controls.Add(cmdClearList);
      tabDocumentos.Controls.Add(staticText5);
      tabDocumentos.Controls.Add(staticText1);
      tabDocumentos.Controls.Add(staticText2);
      tabDocumentos.Controls.Add(staticText6);
      tabDocumentos.Controls.Add(lblDocDate);
      tabDocumentos.Controls.Add(cmdList);
      tabDocumentos.Controls.Add(cmdProcessar);
      tabDocumentos.Controls.Add(lblPDocuments);
      tabDocumentos.Name = "tabDocumentos";
      tabDocumentos.Size = new System.Drawing.Size(925, 570);
      tabDocumentos.Text = "Boletos";
      // 
      // staticText7
      // 
      staticText7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      staticText7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      staticText7.LinkedTo = txtPrefixoControle;
      staticText7.Location = new System.Drawing.Point(462, 517);
      staticText7.Name = "staticText7";
      staticText7.Size = new System.Drawing.Size(124, 17);
      staticText7.TabIndex = 130;
      staticText7.Text = "Prefixo Nr. Controle";
      // 
      // txtPrefixoControle
      // 
      txtPrefixoControle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      txtPrefixoControle.DataSourceInformation = null;
      txtPrefixoControle.DecimalPlaces = 0;
      txtPrefixoControle.Location = new System.Drawing.Point(586, 517);
      txtPrefixoControle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      txtPrefixoControle.Name = "txtPrefixoControle";
      txtPrefixoControle.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      txtPrefixoControle.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(74, 77, 74);
      txtPrefixoControle.Properties.Appearance.Options.UseFont = true;
      txtPrefixoControle.Properties.Appearance.Options.UseForeColor = true;
      txtPrefixoControle.Properties.Appearance.Options.UseTextOptions = true;
      txtPrefixoControle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtPrefixoControle.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
      txtPrefixoControle.Properties.AppearanceDisabled.Options.UseBackColor = true;
      txtPrefixoControle.Properties.AppearanceDisabled.Options.UseForeColor = true;
      txtPrefixoControle.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      txtPrefixoControle.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtPrefixoControle.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
      txtPrefixoControle.Properties.AppearanceFocused.Options.UseBackColor = true;
      txtPrefixoControle.Properties.AppearanceFocused.Options.UseForeColor = true;
      txtPrefixoControle.Properties.AppearanceFocused.Options.UseTextOptions = true;
      txtPrefixoControle.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtPrefixoControle.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
      txtPrefixoControle.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      txtPrefixoControle.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      txtPrefixoControle.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      txtPrefixoControle.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtPrefixoControle.Properties.AutoHeight = false;
      txtPrefixoControle.Size = new System.Drawing.Size(121, 17);
      txtPrefixoControle.TabIndex = 129;
      // 
      // lblSumDocTotal
      // 
      lblSumDocTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      lblSumDocTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      lblSumDocTotal.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      lblSumDocTotal.LinkedTo = null;
      lblSumDocTotal.Location = new System.Drawing.Point(462, 498);
      lblSumDocTotal.Name = "lblSumDocTotal";
      lblSumDocTotal.Size = new System.Drawing.Size(447, 17);
      lblSumDocTotal.TabIndex = 128;
      lblSumDocTotal.Text = "Boletos Selecionados : 0 Total R$ :";
      lblSumDocTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // chkComboStatus
      // 
      chkComboStatus.Location = new System.Drawing.Point(135, 112);
      chkComboStatus.Name = "chkComboStatus";
      chkComboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      chkComboStatus.Size = new System.Drawing.Size(331, 20);
      chkComboStatus.TabIndex = 8;
      // 
      // txtDataDocIni
      // 
      txtDataDocIni.DataSourceInformation = null;
      txtDataDocIni.EditValue = null;
      txtDataDocIni.Location = new System.Drawing.Point(135, 49);
      txtDataDocIni.Name = "txtDataDocIni";
      txtDataDocIni.Properties.Appearance.Options.UseTextOptions = true;
      txtDataDocIni.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataDocIni.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      txtDataDocIni.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataDocIni.Properties.AppearanceFocused.Options.UseTextOptions = true;
      txtDataDocIni.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataDocIni.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      txtDataDocIni.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataDocIni.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      txtDataDocIni.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      txtDataDocIni.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
      txtDataDocIni.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtDataDocIni.Properties.Mask.ShowPlaceHolders = false;
      txtDataDocIni.Properties.Mask.UseMaskAsDisplayFormat = true;
      txtDataDocIni.Size = new System.Drawing.Size(99, 20);
      txtDataDocIni.TabIndex = 3;
      // 
      // txtDataLancamento
      // 
      txtDataLancamento.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      txtDataLancamento.DataSourceInformation = null;
      txtDataLancamento.EditValue = null;
      txtDataLancamento.Location = new System.Drawing.Point(586, 540);
      txtDataLancamento.Name = "txtDataLancamento";
      txtDataLancamento.Properties.Appearance.Options.UseTextOptions = true;
      txtDataLancamento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataLancamento.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      txtDataLancamento.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataLancamento.Properties.AppearanceFocused.Options.UseTextOptions = true;
      txtDataLancamento.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataLancamento.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      txtDataLancamento.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataLancamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      txtDataLancamento.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      txtDataLancamento.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
      txtDataLancamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtDataLancamento.Properties.Mask.ShowPlaceHolders = false;
      txtDataLancamento.Properties.Mask.UseMaskAsDisplayFormat = true;
      txtDataLancamento.Size = new System.Drawing.Size(121, 20);
      txtDataLancamento.TabIndex = 5;
      // 
      // txtVencimentoIni
      // 
      txtVencimentoIni.DataSourceInformation = null;
      txtVencimentoIni.EditValue = null;
      txtVencimentoIni.Location = new System.Drawing.Point(135, 72);
      txtVencimentoIni.Name = "txtVencimentoIni";
      txtVencimentoIni.Properties.Appearance.Options.UseTextOptions = true;
      txtVencimentoIni.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtVencimentoIni.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      txtVencimentoIni.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtVencimentoIni.Properties.AppearanceFocused.Options.UseTextOptions = true;
      txtVencimentoIni.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtVencimentoIni.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      txtVencimentoIni.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtVencimentoIni.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      txtVencimentoIni.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      txtVencimentoIni.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
      txtVencimentoIni.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtVencimentoIni.Properties.Mask.ShowPlaceHolders = false;
      txtVencimentoIni.Properties.Mask.UseMaskAsDisplayFormat = true;
      txtVencimentoIni.Size = new System.Drawing.Size(99, 20);
      txtVencimentoIni.TabIndex = 5;
      // 
      // txtDataDocFin
      // 
      txtDataDocFin.DataSourceInformation = null;
      txtDataDocFin.EditValue = null;
      txtDataDocFin.Location = new System.Drawing.Point(346, 49);
      txtDataDocFin.Name = "txtDataDocFin";
      txtDataDocFin.Properties.Appearance.Options.UseTextOptions = true;
      txtDataDocFin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataDocFin.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      txtDataDocFin.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataDocFin.Properties.AppearanceFocused.Options.UseTextOptions = true;
      txtDataDocFin.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataDocFin.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      txtDataDocFin.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtDataDocFin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      txtDataDocFin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      txtDataDocFin.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
      txtDataDocFin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtDataDocFin.Properties.Mask.ShowPlaceHolders = false;
      txtDataDocFin.Properties.Mask.UseMaskAsDisplayFormat = true;
      txtDataDocFin.Size = new System.Drawing.Size(120, 20);
      txtDataDocFin.TabIndex = 4;
      // 
      // txtVencimentoFin
      // 
      txtVencimentoFin.DataSourceInformation = null;
      txtVencimentoFin.EditValue = null;
      txtVencimentoFin.Location = new System.Drawing.Point(346, 72);
      txtVencimentoFin.Name = "txtVencimentoFin";
      txtVencimentoFin.Properties.Appearance.Options.UseTextOptions = true;
      txtVencimentoFin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtVencimentoFin.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      txtVencimentoFin.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtVencimentoFin.Properties.AppearanceFocused.Options.UseTextOptions = true;
      txtVencimentoFin.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtVencimentoFin.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      txtVencimentoFin.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtVencimentoFin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      txtVencimentoFin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      txtVencimentoFin.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
      txtVencimentoFin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtVencimentoFin.Properties.Mask.ShowPlaceHolders = false;
      txtVencimentoFin.Properties.Mask.UseMaskAsDisplayFormat = true;
      txtVencimentoFin.Size = new System.Drawing.Size(120, 20);
      txtVencimentoFin.TabIndex = 6;
      // 
      // staticText15
      // 
      staticText15.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      staticText15.LinkedTo = null;
      staticText15.Location = new System.Drawing.Point(12, 115);
      staticText15.Name = "staticText15";
      staticText15.Size = new System.Drawing.Size(123, 17);
      staticText15.TabIndex = 103;
      staticText15.Text = "Status";
      // 
      // txtCompanyName
      // 
      txtCompanyName.DataSourceInformation = null;
      txtCompanyName.Location = new System.Drawing.Point(237, 11);
      txtCompanyName.Name = "txtCompanyName";
      txtCompanyName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      txtCompanyName.Properties.Appearance.Options.UseFont = true;
      txtCompanyName.Properties.Appearance.Options.UseTextOptions = true;
      txtCompanyName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtCompanyName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
      txtCompanyName.Properties.AppearanceDisabled.Options.UseBackColor = true;
      txtCompanyName.Properties.AppearanceDisabled.Options.UseForeColor = true;
      txtCompanyName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      txtCompanyName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtCompanyName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
      txtCompanyName.Properties.AppearanceFocused.Options.UseBackColor = true;
      txtCompanyName.Properties.AppearanceFocused.Options.UseForeColor = true;
      txtCompanyName.Properties.AppearanceFocused.Options.UseTextOptions = true;
      txtCompanyName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtCompanyName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
      txtCompanyName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      txtCompanyName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      txtCompanyName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      txtCompanyName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtCompanyName.Properties.AutoHeight = false;
      txtCompanyName.Properties.DisplayFormat.FormatString = "n0";
      txtCompanyName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      txtCompanyName.Properties.EditFormat.FormatString = "n0";
      txtCompanyName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      txtCompanyName.Size = new System.Drawing.Size(229, 17);
      txtCompanyName.TabIndex = 1;
      // 
      // lblCompany
      // 
      lblCompany.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      lblCompany.LinkedTo = txtCodCompany;
      lblCompany.Location = new System.Drawing.Point(10, 11);
      lblCompany.Name = "lblCompany";
      lblCompany.Size = new System.Drawing.Size(124, 17);
      lblCompany.TabIndex = 80;
      lblCompany.Text = "Empresa";
      // 
      // txtCodCompany
      // 
      txtCodCompany.DataSourceInformation = null;
      txtCodCompany.DecimalPlaces = 0;
      txtCodCompany.Location = new System.Drawing.Point(134, 11);
      txtCodCompany.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      txtCodCompany.Name = "txtCodCompany";
      txtCodCompany.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      txtCodCompany.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(74, 77, 74);
      txtCodCompany.Properties.Appearance.Options.UseFont = true;
      txtCodCompany.Properties.Appearance.Options.UseForeColor = true;
      txtCodCompany.Properties.Appearance.Options.UseTextOptions = true;
      txtCodCompany.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtCodCompany.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
      txtCodCompany.Properties.AppearanceDisabled.Options.UseBackColor = true;
      txtCodCompany.Properties.AppearanceDisabled.Options.UseForeColor = true;
      txtCodCompany.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      txtCodCompany.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtCodCompany.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
      txtCodCompany.Properties.AppearanceFocused.Options.UseBackColor = true;
      txtCodCompany.Properties.AppearanceFocused.Options.UseForeColor = true;
      txtCodCompany.Properties.AppearanceFocused.Options.UseTextOptions = true;
      txtCodCompany.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtCodCompany.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
      txtCodCompany.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      txtCodCompany.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      txtCodCompany.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      txtCodCompany.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      txtCodCompany.Properties.AutoHeight = false;
      txtCodCompany.Size = new System.Drawing.Size(99, 17);
      txtCodCompany.TabIndex = 0;
      txtCodCompany.EditValueChanged += txtCodCompany_EditValueChanged;
      // 
      // docGrid
      // 
      docGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      docGrid.DontSavePosition = false;
      docGrid.Font = new System.Drawing.Font("Tahoma", 7.25F);
      docGrid.Location = new System.Drawing.Point(6, 147);
      docGrid.MainView = docView;
      docGrid.Name = "docGrid";
      docGrid.Size = new System.Drawing.Size(904, 336);
      docGrid.TabIndex = 110;
      docGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { docView, gridView2 });
      // 
      // docView
      // 
      docView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      docView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
      docView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      docView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
      docView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      docView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
      docView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      docView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
      docView.GridControl = docGrid;
      docView.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
      docView.Name = "docView";
      docView.OptionsSelection.MultiSelect = true;
      docView.OptionsView.ColumnAutoWidth = false;
      docView.OptionsView.ShowIndicator = false;
      docView.CellValueChanging += ViewDocument_CellValueChanging;
      // 
      // gridView2
      // 
      gridView2.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      gridView2.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
      gridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
      gridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      gridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
      gridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      gridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
      gridView2.GridControl = docGrid;
      gridView2.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
      gridView2.Name = "gridView2";
      // 
      // lblPayCode
      // 
      lblPayCode.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      lblPayCode.LinkedTo = cboPayCode;
      lblPayCode.Location = new System.Drawing.Point(11, 95);
      lblPayCode.Name = "lblPayCode";
      lblPayCode.Size = new System.Drawing.Size(124, 17);
      lblPayCode.TabIndex = 98;
      lblPayCode.Text = "Forma de Pagamento";
      // 
      // cboPayCode
      // 
      cboPayCode.DataSourceInformation = null;
      cboPayCode.Location = new System.Drawing.Point(135, 95);
      cboPayCode.Name = "cboPayCode";
      cboPayCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      cboPayCode.Properties.Appearance.Options.UseFont = true;
      cboPayCode.Properties.AutoHeight = false;
      cboPayCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      cboPayCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      cboPayCode.ShowTextCombo = Obberel.UI.eShowTextCombo.ttNo;
      cboPayCode.Size = new System.Drawing.Size(332, 17);
      cboPayCode.TabIndex = 7;
      cboPayCode.ValueAlign = Obberel.UI.eValueAlign.ttLeft;
      // 
      // staticText3
      // 
      staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      staticText3.LinkedTo = cmdOk;
      staticText3.Location = new System.Drawing.Point(0, 522);
      staticText3.Name = "staticText3";
      staticText3.Size = new System.Drawing.Size(0, 23);
      staticText3.TabIndex = 126;
      staticText3.Text = "Modelo";
      // 
      // cmdOk
      // 
      cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      cmdOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      cmdOk.Location = new System.Drawing.Point(6, 540);
      cmdOk.Name = "cmdOk";
      cmdOk.Size = new System.Drawing.Size(69, 23);
      cmdOk.TabIndex = 120;
      cmdOk.Text = "Fechar";
      cmdOk.Click += cmdOk_Click;
      // 
      // cboBplId
      // 
      cboBplId.DataSourceInformation = null;
      cboBplId.Location = new System.Drawing.Point(134, 29);
      cboBplId.Name = "cboBplId";
      cboBplId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      cboBplId.Properties.Appearance.Options.UseFont = true;
      cboBplId.Properties.AutoHeight = false;
      cboBplId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      cboBplId.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      cboBplId.ShowTextCombo = Obberel.UI.eShowTextCombo.ttNo;
      cboBplId.Size = new System.Drawing.Size(332, 17);
      cboBplId.TabIndex = 2;
      cboBplId.ValueAlign = Obberel.UI.eValueAlign.ttLeft;
      // 
      // staticText4
      // 
      staticText4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      staticText4.LinkedTo = cboBplId;
      staticText4.Location = new System.Drawing.Point(10, 29);
      staticText4.Name = "staticText4";
      staticText4.Size = new System.Drawing.Size(124, 17);
      staticText4.TabIndex = 83;
      staticText4.Text = "Filial";
      // 
      // grdObjType
      // 
      grdObjType.DontSavePosition = false;
      grdObjType.Font = new System.Drawing.Font("Tahoma", 7.25F);
      grdObjType.Location = new System.Drawing.Point(472, 25);
      grdObjType.MainView = ViewObjType;
      grdObjType.Name = "grdObjType";
      grdObjType.Size = new System.Drawing.Size(325, 107);
      grdObjType.TabIndex = 9;
      grdObjType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewObjType });
      // 
      // ViewObjType
      // 
      ViewObjType.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      ViewObjType.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
      ViewObjType.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      ViewObjType.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
      ViewObjType.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      ViewObjType.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
      ViewObjType.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
      ViewObjType.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
      ViewObjType.GridControl = grdObjType;
      ViewObjType.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
      ViewObjType.Name = "ViewObjType";
      ViewObjType.OptionsBehavior.AllowIncrementalSearch = true;
      ViewObjType.OptionsView.ColumnAutoWidth = false;
      ViewObjType.OptionsView.ShowColumnHeaders = false;
      ViewObjType.OptionsView.ShowGroupPanel = false;
      ViewObjType.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
      ViewObjType.OptionsView.ShowIndicator = false;
      // 
      // cmdClearFilter
      // 
      cmdClearFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      cmdClearFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      cmdClearFilter.Location = new System.Drawing.Point(822, 53);
      cmdClearFilter.Name = "cmdClearFilter";
      cmdClearFilter.Size = new System.Drawing.Size(87, 22);
      cmdClearFilter.TabIndex = 115;
      cmdClearFilter.Text = "Limpar Filtros";
      cmdClearFilter.Click += cmdClearFilter_Click;
      // 
      // cmdClearList
      // 
      cmdClearList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      cmdClearList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      cmdClearList.Location = new System.Drawing.Point(822, 29);
      cmdClearList.Name = "cmdClearList";
      cmdClearList.Size = new System.Drawing.Size(87, 22);
      cmdClearList.TabIndex = 114;
      cmdClearList.Text = "Limpar Lista";
      cmdClearList.Click += cmdClearList_Click;
      // 
      // staticText5
      // 
      staticText5.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      staticText5.LinkedTo = txtDataDocFin;
      staticText5.Location = new System.Drawing.Point(239, 49);
      staticText5.Name = "staticText5";
      staticText5.Size = new System.Drawing.Size(107, 20);
      staticText5.TabIndex = 6;
      staticText5.Text = "Até";
      // 
      // staticText1
      // 
      staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      staticText1.LinkedTo = txtVencimentoFin;
      staticText1.Location = new System.Drawing.Point(239, 72);
      staticText1.Name = "staticText1";
      staticText1.Size = new System.Drawing.Size(107, 20);
      staticText1.TabIndex = 6;
      staticText1.Text = "Até";
      // 
      // staticText2
      // 
      staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      staticText2.LinkedTo = txtDataDocIni;
      staticText2.Location = new System.Drawing.Point(11, 49);
      staticText2.Name = "staticText2";
      staticText2.Size = new System.Drawing.Size(124, 20);
      staticText2.TabIndex = 88;
      staticText2.Text = "Data do Documento";
      // 
      // staticText6
      // 
      staticText6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      staticText6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      staticText6.LinkedTo = txtDataLancamento;
      staticText6.Location = new System.Drawing.Point(462, 540);
      staticText6.Name = "staticText6";
      staticText6.Size = new System.Drawing.Size(124, 20);
      staticText6.TabIndex = 88;
      staticText6.Text = "Data para Lançamento";
      // 
      // lblDocDate
      // 
      lblDocDate.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
      lblDocDate.LinkedTo = txtVencimentoIni;
      lblDocDate.Location = new System.Drawing.Point(11, 72);
      lblDocDate.Name = "lblDocDate";
      lblDocDate.Size = new System.Drawing.Size(124, 20);
      lblDocDate.TabIndex = 88;
      lblDocDate.Text = "Vencimento";
      // 
      // cmdList
      // 
      cmdList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      cmdList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      cmdList.Location = new System.Drawing.Point(822, 5);
      cmdList.Name = "cmdList";
      cmdList.Size = new System.Drawing.Size(87, 22);
      cmdList.TabIndex = 113;
      cmdList.Text = " Listar ";
      cmdList.Click += cmdList_Click;
      // 
      // cmdProcessar
      // 
      cmdProcessar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      cmdProcessar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      cmdProcessar.Location = new System.Drawing.Point(824, 540);
      cmdProcessar.Name = "cmdProcessar";
      cmdProcessar.Size = new System.Drawing.Size(86, 23);
      cmdProcessar.TabIndex = 125;
      cmdProcessar.Text = "Processar";
      cmdProcessar.Click += cmdProcessar_Click;
      // 
      // lblPDocuments
      // 
      lblPDocuments.Location = new System.Drawing.Point(472, 7);
      lblPDocuments.Name = "lblPDocuments";
      lblPDocuments.Size = new System.Drawing.Size(157, 12);
      lblPDocuments.TabIndex = 111;
      lblPDocuments.Text = "Tipos de Documentos";
      // 
      // FormMigracaoBoletoSap
      // 
      Appearance.Options.UseFont = true;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      ClientSize = new System.Drawing.Size(932, 597);
      Controls.Add(tabSetting);
      Name = "FormMigracaoBoletoSap";
      Text = "Migração de Boletos do SAP";
      ((System.ComponentModel.ISupportInitialize)tabSetting).EndInit();
      tabSetting.ResumeLayout(false);
      tabDocumentos.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)txtPrefixoControle.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)chkComboStatus.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtDataDocIni.Properties.CalendarTimeProperties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtDataDocIni.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtDataLancamento.Properties.CalendarTimeProperties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtDataLancamento.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtVencimentoIni.Properties.CalendarTimeProperties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtVencimentoIni.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtDataDocFin.Properties.CalendarTimeProperties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtDataDocFin.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtVencimentoFin.Properties.CalendarTimeProperties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtVencimentoFin.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtCompanyName.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtCodCompany.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)docGrid).EndInit();
      ((System.ComponentModel.ISupportInitialize)docView).EndInit();
      ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
      ((System.ComponentModel.ISupportInitialize)cboPayCode.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)cboBplId.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)grdObjType).EndInit();
      ((System.ComponentModel.ISupportInitialize)ViewObjType).EndInit();
      ResumeLayout(false);
    }

    private Obberel.UI.TabControl tabSetting;
    private DevExpress.XtraTab.XtraTabPage tabDocumentos;
    private Obberel.UI.EditTextButton txtCompanyName;
    private Obberel.UI.StaticText lblCompany;
    private Obberel.UI.DataGrid docGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView docView;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private Obberel.UI.StaticText lblPayCode;
    private Obberel.UI.ComboBox cboPayCode;
    private Obberel.UI.StaticText staticText3;
    private Obberel.UI.ComboBox cboBplId;
    private Obberel.UI.StaticText staticText4;
    private Obberel.UI.DataGrid grdObjType;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewObjType;
    private Obberel.UI.StaticText staticText1;
    private Obberel.UI.StaticText lblDocDate;
    private Obberel.UI.StaticText staticText15;
    private Obberel.UI.EditDateTime txtVencimentoIni;
    private Obberel.UI.EditDateTime txtVencimentoFin;
    private Obberel.UI.EditDateTime txtDataDocIni;
    private Obberel.UI.EditDateTime txtDataDocFin;
    private Obberel.UI.StaticText staticText5;
    private Obberel.UI.StaticText staticText2;
    private DevExpress.XtraEditors.CheckedComboBoxEdit chkComboStatus;
    private Obberel.UI.StaticText lblSumDocTotal;
    private Obberel.UI.EditDateTime txtDataLancamento;
    private Obberel.UI.StaticText staticText6;
    private Obberel.UI.EditTextButton txtPrefixoControle;
    private Obberel.UI.StaticText staticText7;
    private System.Windows.Forms.Label lblPDocuments;
    private Obberel.UI.Button cmdProcessar;
    private Obberel.UI.Button cmdList;
    private Obberel.UI.Button cmdClearList;
    private Obberel.UI.Button cmdClearFilter;
    private Obberel.UI.Button cmdOk;
    private Obberel.UI.EditTextButton txtCodCompany;
}
