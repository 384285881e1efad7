namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao;

public partial class FormImpressaoDeDocumento : Obberel.UI.Form
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImpressaoDeDocumento));
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        this.tabSetting = new Obberel.UI.TabControl();
        this.tabDocumentos = new DevExpress.XtraTab.XtraTabPage();
        this.staticText22 = new Obberel.UI.StaticText();
        this.txtTaxDateEnd = new Obberel.UI.EditDateTime();
        this.txtSerial = new DevExpress.XtraEditors.ButtonEdit();
        this.cboMunicipio = new Obberel.UI.ComboBox();
        this.cboUf = new Obberel.UI.ComboBox();
        this.cboBoeStatus = new Obberel.UI.ComboBox();
        this.cboPayCode = new Obberel.UI.ComboBox();
        this.cboGrupoPn = new Obberel.UI.ComboBox();
        this.cboModel = new Obberel.UI.ComboBox();
        this.cboBplId = new Obberel.UI.ComboBox();
        this.txtDocDateStart = new Obberel.UI.EditDateTime();
        this.txtTaxDateStart = new Obberel.UI.EditDateTime();
        this.txtDocDateEnd = new Obberel.UI.EditDateTime();
        this.lblSumDocTotal = new Obberel.UI.StaticText();
        this.staticText15 = new Obberel.UI.StaticText();
        this.staticText7 = new Obberel.UI.StaticText();
        this.projectEdit = new Obberel.UI.EditTextButton();
        this.projectNameEdit = new Obberel.UI.EditTextButton();
        this.groupByDueDateCheckBox = new Obberel.UI.CheckBox();
        this.showInstallmentChecked = new Obberel.UI.CheckBox();
        this.txtCodCompany = new Obberel.UI.EditTextButton();
        this.txtCompanyName = new Obberel.UI.EditTextButton();
        this.lblCompany = new Obberel.UI.StaticText();
        this.cmdExport = new Obberel.UI.Button();
        this.cmdEnviar = new Obberel.UI.Button();
        this.createGroupedBoeCheckBox = new Obberel.UI.CheckBox();
        this.docGrid = new Obberel.UI.DataGrid();
        this.docView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.txtCardName = new Obberel.UI.EditTextButton();
        this.txtPayMethodName = new Obberel.UI.EditText();
        this.lblPaymentMethod = new Obberel.UI.StaticText();
        this.lblPayCode = new Obberel.UI.StaticText();
        this.cmdListParam = new Obberel.UI.Button();
        this.staticText19 = new Obberel.UI.StaticText();
        this.staticText3 = new Obberel.UI.StaticText();
        this.cmdOk = new Obberel.UI.Button();
        this.staticText18 = new Obberel.UI.StaticText();
        this.staticText4 = new Obberel.UI.StaticText();
        this.lblModel = new Obberel.UI.StaticText();
        this.grdObjType = new Obberel.UI.DataGrid();
        this.ViewObjType = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.cmdParam = new Obberel.UI.Button();
        this.cmdRegistrar = new Obberel.UI.Button();
        this.cmdViewerBOE = new Obberel.UI.Button();
        this.cmdClearFilter = new Obberel.UI.Button();
        this.cmdClearList = new Obberel.UI.Button();
        this.staticText20 = new Obberel.UI.StaticText();
        this.staticText2 = new Obberel.UI.StaticText();
        this.staticText17 = new Obberel.UI.StaticText();
        this.txtNumeroDaRota = new Obberel.UI.EditText();
        this.lblDocEntry = new Obberel.UI.StaticText();
        this.txtDocEntry = new Obberel.UI.EditText();
        this.staticText23 = new Obberel.UI.StaticText();
        this.staticText24 = new Obberel.UI.StaticText();
        this.staticText1 = new Obberel.UI.StaticText();
        this.lblDocDate = new Obberel.UI.StaticText();
        this.txtCardCode = new Obberel.UI.EditTextButton();
        this.lblBP = new Obberel.UI.StaticText();
        this.cmdList = new Obberel.UI.Button();
        this.cmdPrintBOE = new Obberel.UI.Button();
        this.cmdCreateBOE = new Obberel.UI.Button();
        this.lblPDocuments = new System.Windows.Forms.Label();
        this.tabLancamento = new DevExpress.XtraTab.XtraTabPage();
        this.txtDocDateStartLc = new Obberel.UI.EditDateTime();
        this.txtDocDateEndLc = new Obberel.UI.EditDateTime();
        this.staticText25 = new Obberel.UI.StaticText();
        this.staticText26 = new Obberel.UI.StaticText();
        this.txtTaxDateStartLc = new Obberel.UI.EditDateTime();
        this.txtTaxDateEndLc = new Obberel.UI.EditDateTime();
        this.cmdRegistrarLc = new Obberel.UI.Button();
        this.staticText14 = new Obberel.UI.StaticText();
        this.cboFormaDePagamento = new Obberel.UI.ComboBox();
        this.staticText9 = new Obberel.UI.StaticText();
        this.txtNumeroLc = new Obberel.UI.EditText();
        this.cmdClearFilterLc = new Obberel.UI.Button();
        this.lblSumDocTotalLc = new Obberel.UI.StaticText();
        this.groupByDueDateCheckBoxLc = new Obberel.UI.CheckBox();
        this.cmdExportLc = new Obberel.UI.Button();
        this.cmdEnviarLc = new Obberel.UI.Button();
        this.createGroupedBoeCheckBoxLc = new Obberel.UI.CheckBox();
        this.cmdOkLc = new Obberel.UI.Button();
        this.cmdViewLc = new Obberel.UI.Button();
        this.cmdPrintLc = new Obberel.UI.Button();
        this.cmdCreateLc = new Obberel.UI.Button();
        this.lanGrid = new Obberel.UI.DataGrid();
        this.lanView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.cmdClearListLc = new Obberel.UI.Button();
        this.cmdListLc = new Obberel.UI.Button();
        this.staticText21 = new Obberel.UI.StaticText();
        this.cboGrupoPnLcm = new Obberel.UI.ComboBox();
        this.staticText16 = new Obberel.UI.StaticText();
        this.cboBoeStatusLc = new Obberel.UI.ComboBox();
        this.staticText5 = new Obberel.UI.StaticText();
        this.projectEditLc = new Obberel.UI.EditTextButton();
        this.projectNameEditLc = new Obberel.UI.EditTextButton();
        this.txtCompanyNameLc = new Obberel.UI.EditTextButton();
        this.staticText6 = new Obberel.UI.StaticText();
        this.txtCodCompanyLc = new Obberel.UI.EditTextButton();
        this.txtCardNameLc = new Obberel.UI.EditTextButton();
        this.cboBplIdLc = new Obberel.UI.ComboBox();
        this.staticText8 = new Obberel.UI.StaticText();
        this.staticText10 = new Obberel.UI.StaticText();
        this.txtTransacaoId = new Obberel.UI.EditText();
        this.staticText11 = new Obberel.UI.StaticText();
        this.staticText12 = new Obberel.UI.StaticText();
        this.txtCardCodeLc = new Obberel.UI.EditTextButton();
        this.staticText13 = new Obberel.UI.StaticText();
        ((System.ComponentModel.ISupportInitialize)(this.tabSetting)).BeginInit();
        this.tabSetting.SuspendLayout();
        this.tabDocumentos.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxDateEnd.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxDateEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboMunicipio.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboUf.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboBoeStatus.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboPayCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboGrupoPn.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboModel.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboBplId.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocDateStart.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocDateStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxDateStart.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxDateStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocDateEnd.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocDateEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.projectEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.projectNameEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCodCompany.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.docGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.docView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCardName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPayMethodName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdObjType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ViewObjType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDaRota.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocEntry.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCardCode.Properties)).BeginInit();
        this.tabLancamento.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocDateStartLc.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocDateStartLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocDateEndLc.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDocDateEndLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxDateStartLc.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxDateStartLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxDateEndLc.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxDateEndLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboFormaDePagamento.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumeroLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lanGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lanView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboGrupoPnLcm.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboBoeStatusLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.projectEditLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.projectNameEditLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCompanyNameLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCodCompanyLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCardNameLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboBplIdLc.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTransacaoId.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCardCodeLc.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // tabSetting
        // 
        this.tabSetting.Appearance.Options.UseTextOptions = true;
        this.tabSetting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.tabSetting.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.tabSetting.AppearancePage.Header.Options.UseTextOptions = true;
        this.tabSetting.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.tabSetting.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabSetting.Location = new System.Drawing.Point(0, 0);
        this.tabSetting.Name = "tabSetting";
        this.tabSetting.SelectedTabPage = this.tabDocumentos;
        this.tabSetting.Size = new System.Drawing.Size(932, 592);
        this.tabSetting.TabIndex = 0;
        this.tabSetting.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDocumentos,
            this.tabLancamento});
        this.tabSetting.TabPageWidth = 140;
        // 
        // tabDocumentos
        // 
        this.tabDocumentos.Controls.Add(this.staticText22);
        this.tabDocumentos.Controls.Add(this.txtSerial);
        this.tabDocumentos.Controls.Add(this.cboMunicipio);
        this.tabDocumentos.Controls.Add(this.cboUf);
        this.tabDocumentos.Controls.Add(this.cboBoeStatus);
        this.tabDocumentos.Controls.Add(this.cboPayCode);
        this.tabDocumentos.Controls.Add(this.cboGrupoPn);
        this.tabDocumentos.Controls.Add(this.cboModel);
        this.tabDocumentos.Controls.Add(this.cboBplId);
        this.tabDocumentos.Controls.Add(this.txtDocDateStart);
        this.tabDocumentos.Controls.Add(this.txtTaxDateStart);
        this.tabDocumentos.Controls.Add(this.txtDocDateEnd);
        this.tabDocumentos.Controls.Add(this.txtTaxDateEnd);
        this.tabDocumentos.Controls.Add(this.lblSumDocTotal);
        this.tabDocumentos.Controls.Add(this.staticText15);
        this.tabDocumentos.Controls.Add(this.staticText7);
        this.tabDocumentos.Controls.Add(this.projectEdit);
        this.tabDocumentos.Controls.Add(this.projectNameEdit);
        this.tabDocumentos.Controls.Add(this.groupByDueDateCheckBox);
        this.tabDocumentos.Controls.Add(this.showInstallmentChecked);
        this.tabDocumentos.Controls.Add(this.txtCodCompany);
        this.tabDocumentos.Controls.Add(this.txtCompanyName);
        this.tabDocumentos.Controls.Add(this.lblCompany);
        this.tabDocumentos.Controls.Add(this.cmdExport);
        this.tabDocumentos.Controls.Add(this.cmdEnviar);
        this.tabDocumentos.Controls.Add(this.createGroupedBoeCheckBox);
        this.tabDocumentos.Controls.Add(this.docGrid);
        this.tabDocumentos.Controls.Add(this.txtCardName);
        this.tabDocumentos.Controls.Add(this.txtPayMethodName);
        this.tabDocumentos.Controls.Add(this.lblPaymentMethod);
        this.tabDocumentos.Controls.Add(this.lblPayCode);
        this.tabDocumentos.Controls.Add(this.cmdListParam);
        this.tabDocumentos.Controls.Add(this.staticText19);
        this.tabDocumentos.Controls.Add(this.staticText3);
        this.tabDocumentos.Controls.Add(this.staticText18);
        this.tabDocumentos.Controls.Add(this.staticText4);
        this.tabDocumentos.Controls.Add(this.lblModel);
        this.tabDocumentos.Controls.Add(this.grdObjType);
        this.tabDocumentos.Controls.Add(this.cmdParam);
        this.tabDocumentos.Controls.Add(this.cmdOk);
        this.tabDocumentos.Controls.Add(this.cmdRegistrar);
        this.tabDocumentos.Controls.Add(this.cmdViewerBOE);
        this.tabDocumentos.Controls.Add(this.cmdClearFilter);
        this.tabDocumentos.Controls.Add(this.cmdClearList);
        this.tabDocumentos.Controls.Add(this.staticText20);
        this.tabDocumentos.Controls.Add(this.staticText2);
        this.tabDocumentos.Controls.Add(this.staticText17);
        this.tabDocumentos.Controls.Add(this.lblDocEntry);
        this.tabDocumentos.Controls.Add(this.staticText23);
        this.tabDocumentos.Controls.Add(this.staticText24);
        this.tabDocumentos.Controls.Add(this.staticText1);
        this.tabDocumentos.Controls.Add(this.lblDocDate);
        this.tabDocumentos.Controls.Add(this.txtCardCode);
        this.tabDocumentos.Controls.Add(this.lblBP);
        this.tabDocumentos.Controls.Add(this.cmdList);
        this.tabDocumentos.Controls.Add(this.txtNumeroDaRota);
        this.tabDocumentos.Controls.Add(this.txtDocEntry);
        this.tabDocumentos.Controls.Add(this.cmdPrintBOE);
        this.tabDocumentos.Controls.Add(this.cmdCreateBOE);
        this.tabDocumentos.Controls.Add(this.lblPDocuments);
        this.tabDocumentos.Name = "tabDocumentos";
        this.tabDocumentos.Size = new System.Drawing.Size(925, 565);
        this.tabDocumentos.Text = "Documentos";
        // 
        // staticText22
        // 
        this.staticText22.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.staticText22.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.staticText22.LinkedTo = this.txtTaxDateEnd;
        this.staticText22.Location = new System.Drawing.Point(402, 66);
        this.staticText22.Name = "staticText22";
        this.staticText22.Size = new System.Drawing.Size(0, 20);
        this.staticText22.TabIndex = 12;
        this.staticText22.Text = "Lançamento\r\n";
        // 
        // txtTaxDateEnd
        // 
        this.txtTaxDateEnd.DataSourceInformation = null;
        this.txtTaxDateEnd.EditValue = null;
        this.txtTaxDateEnd.Location = new System.Drawing.Point(248, 66);
        this.txtTaxDateEnd.Name = "txtTaxDateEnd";
        this.txtTaxDateEnd.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTaxDateEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtTaxDateEnd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        this.txtTaxDateEnd.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtTaxDateEnd.Properties.AppearanceFocused.Options.UseTextOptions = true;
        this.txtTaxDateEnd.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtTaxDateEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        this.txtTaxDateEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtTaxDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.txtTaxDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtTaxDateEnd.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.txtTaxDateEnd.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
        this.txtTaxDateEnd.Properties.MaskSettings.Set("allowBlankInput", true);
        this.txtTaxDateEnd.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
        this.txtTaxDateEnd.Properties.MaskSettings.Set("showPlaceholders", false);
        this.txtTaxDateEnd.Size = new System.Drawing.Size(84, 20);
        this.txtTaxDateEnd.TabIndex = 10;
        // 
        // txtSerial
        // 
        this.txtSerial.Location = new System.Drawing.Point(402, 88);
        this.txtSerial.Name = "txtSerial";
        this.txtSerial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.txtSerial.Properties.Appearance.Options.UseFont = true;
        this.txtSerial.Properties.Appearance.Options.UseTextOptions = true;
        this.txtSerial.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtSerial.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.txtSerial.Properties.AppearanceDisabled.Options.UseBackColor = true;
        this.txtSerial.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.txtSerial.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        this.txtSerial.Properties.AppearanceFocused.Options.UseBackColor = true;
        this.txtSerial.Properties.AppearanceFocused.Options.UseForeColor = true;
        this.txtSerial.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.txtSerial.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        this.txtSerial.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        this.txtSerial.Properties.AutoHeight = false;
        editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
        this.txtSerial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
        this.txtSerial.Properties.DisplayFormat.FormatString = "n0";
        this.txtSerial.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtSerial.Properties.EditFormat.FormatString = "n0";
        this.txtSerial.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtSerial.Size = new System.Drawing.Size(193, 17);
        this.txtSerial.TabIndex = 18;
        // 
        // cboMunicipio
        // 
        this.cboMunicipio.DataSourceInformation = null;
        this.cboMunicipio.Location = new System.Drawing.Point(402, 106);
        this.cboMunicipio.Name = "cboMunicipio";
        this.cboMunicipio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.cboMunicipio.Properties.Appearance.Options.UseFont = true;
        this.cboMunicipio.Properties.AutoHeight = false;
        this.cboMunicipio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboMunicipio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboMunicipio.ShowTextCombo = Obberel.UI.eShowTextCombo.Todos;
        this.cboMunicipio.Size = new System.Drawing.Size(193, 17);
        this.cboMunicipio.TabIndex = 24;
        this.cboMunicipio.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // cboUf
        // 
        this.cboUf.DataSourceInformation = null;
        this.cboUf.Location = new System.Drawing.Point(298, 106);
        this.cboUf.Name = "cboUf";
        this.cboUf.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.cboUf.Properties.Appearance.Options.UseFont = true;
        this.cboUf.Properties.AutoHeight = false;
        this.cboUf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboUf.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboUf.ShowTextCombo = Obberel.UI.eShowTextCombo.Todos;
        this.cboUf.Size = new System.Drawing.Size(34, 17);
        this.cboUf.TabIndex = 22;
        this.cboUf.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // cboBoeStatus
        // 
        this.cboBoeStatus.DataSourceInformation = null;
        this.cboBoeStatus.Location = new System.Drawing.Point(134, 161);
        this.cboBoeStatus.Name = "cboBoeStatus";
        this.cboBoeStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.cboBoeStatus.Properties.Appearance.Options.UseFont = true;
        this.cboBoeStatus.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboBoeStatus.Properties.AppearanceDisabled.Options.UseBackColor = true;
        this.cboBoeStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.cboBoeStatus.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        this.cboBoeStatus.Properties.AppearanceFocused.Options.UseBackColor = true;
        this.cboBoeStatus.Properties.AppearanceFocused.Options.UseForeColor = true;
        this.cboBoeStatus.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboBoeStatus.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        this.cboBoeStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        this.cboBoeStatus.Properties.AutoHeight = false;
        this.cboBoeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboBoeStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboBoeStatus.ShowTextCombo = Obberel.UI.eShowTextCombo.Todos;
        this.cboBoeStatus.Size = new System.Drawing.Size(80, 17);
        this.cboBoeStatus.TabIndex = 35;
        this.cboBoeStatus.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // cboPayCode
        // 
        this.cboPayCode.DataSourceInformation = null;
        this.cboPayCode.Location = new System.Drawing.Point(134, 124);
        this.cboPayCode.Name = "cboPayCode";
        this.cboPayCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.cboPayCode.Properties.Appearance.Options.UseFont = true;
        this.cboPayCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboPayCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
        this.cboPayCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.cboPayCode.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        this.cboPayCode.Properties.AppearanceFocused.Options.UseBackColor = true;
        this.cboPayCode.Properties.AppearanceFocused.Options.UseForeColor = true;
        this.cboPayCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboPayCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        this.cboPayCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        this.cboPayCode.Properties.AutoHeight = false;
        this.cboPayCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboPayCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboPayCode.ShowTextCombo = Obberel.UI.eShowTextCombo.Codigo;
        this.cboPayCode.Size = new System.Drawing.Size(198, 17);
        this.cboPayCode.TabIndex = 26;
        this.cboPayCode.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // cboGrupoPn
        // 
        this.cboGrupoPn.DataSourceInformation = null;
        this.cboGrupoPn.Location = new System.Drawing.Point(402, 124);
        this.cboGrupoPn.Name = "cboGrupoPn";
        this.cboGrupoPn.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.cboGrupoPn.Properties.Appearance.Options.UseFont = true;
        this.cboGrupoPn.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboGrupoPn.Properties.AppearanceDisabled.Options.UseBackColor = true;
        this.cboGrupoPn.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.cboGrupoPn.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        this.cboGrupoPn.Properties.AppearanceFocused.Options.UseBackColor = true;
        this.cboGrupoPn.Properties.AppearanceFocused.Options.UseForeColor = true;
        this.cboGrupoPn.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboGrupoPn.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        this.cboGrupoPn.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        this.cboGrupoPn.Properties.AutoHeight = false;
        this.cboGrupoPn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboGrupoPn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboGrupoPn.ShowTextCombo = Obberel.UI.eShowTextCombo.Codigo;
        this.cboGrupoPn.Size = new System.Drawing.Size(193, 17);
        this.cboGrupoPn.TabIndex = 28;
        this.cboGrupoPn.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // cboModel
        // 
        this.cboModel.DataSourceInformation = null;
        this.cboModel.Location = new System.Drawing.Point(134, 106);
        this.cboModel.Name = "cboModel";
        this.cboModel.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.cboModel.Properties.Appearance.Options.UseFont = true;
        this.cboModel.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboModel.Properties.AppearanceDisabled.Options.UseBackColor = true;
        this.cboModel.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.cboModel.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        this.cboModel.Properties.AppearanceFocused.Options.UseBackColor = true;
        this.cboModel.Properties.AppearanceFocused.Options.UseForeColor = true;
        this.cboModel.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboModel.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        this.cboModel.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        this.cboModel.Properties.AutoHeight = false;
        this.cboModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboModel.ShowTextCombo = Obberel.UI.eShowTextCombo.Codigo;
        this.cboModel.Size = new System.Drawing.Size(143, 17);
        this.cboModel.TabIndex = 20;
        this.cboModel.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // cboBplId
        // 
        this.cboBplId.DataSourceInformation = null;
        this.cboBplId.Location = new System.Drawing.Point(134, 29);
        this.cboBplId.Name = "cboBplId";
        this.cboBplId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.cboBplId.Properties.Appearance.Options.UseFont = true;
        this.cboBplId.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboBplId.Properties.AppearanceDisabled.Options.UseBackColor = true;
        this.cboBplId.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.cboBplId.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        this.cboBplId.Properties.AppearanceFocused.Options.UseBackColor = true;
        this.cboBplId.Properties.AppearanceFocused.Options.UseForeColor = true;
        this.cboBplId.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        this.cboBplId.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        this.cboBplId.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        this.cboBplId.Properties.AutoHeight = false;
        this.cboBplId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboBplId.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboBplId.ShowTextCombo = Obberel.UI.eShowTextCombo.Codigo;
        this.cboBplId.Size = new System.Drawing.Size(461, 17);
        this.cboBplId.TabIndex = 3;
        this.cboBplId.ValueAlign = Obberel.UI.eValueAlign.Left;
        // 
        // txtDocDateStart
        // 
        this.txtDocDateStart.DataSourceInformation = null;
        this.txtDocDateStart.EditValue = null;
        this.txtDocDateStart.Location = new System.Drawing.Point(402, 66);
        this.txtDocDateStart.Name = "txtDocDateStart";
        this.txtDocDateStart.Properties.Appearance.Options.UseTextOptions = true;
        this.txtDocDateStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtDocDateStart.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        this.txtDocDateStart.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtDocDateStart.Properties.AppearanceFocused.Options.UseTextOptions = true;
        this.txtDocDateStart.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtDocDateStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        this.txtDocDateStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtDocDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.txtDocDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtDocDateStart.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.txtDocDateStart.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
        this.txtDocDateStart.Properties.MaskSettings.Set("allowBlankInput", true);
        this.txtDocDateStart.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
        this.txtDocDateStart.Properties.MaskSettings.Set("showPlaceholders", false);
        this.txtDocDateStart.Size = new System.Drawing.Size(80, 20);
        this.txtDocDateStart.TabIndex = 5;
        // 
        // txtTaxDateStart
        // 
        this.txtTaxDateStart.DataSourceInformation = null;
        this.txtTaxDateStart.EditValue = null;
        this.txtTaxDateStart.Location = new System.Drawing.Point(134, 66);
        this.txtTaxDateStart.Name = "txtTaxDateStart";
        this.txtTaxDateStart.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTaxDateStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtTaxDateStart.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        this.txtTaxDateStart.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtTaxDateStart.Properties.AppearanceFocused.Options.UseTextOptions = true;
        this.txtTaxDateStart.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtTaxDateStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        this.txtTaxDateStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtTaxDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.txtTaxDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.txtTaxDateStart.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.txtTaxDateStart.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
        this.txtTaxDateStart.Properties.MaskSettings.Set("allowBlankInput", true);
        this.txtTaxDateStart.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
        InitializeComponentPart2();
        InitializeComponentPart3();
        InitializeComponentPart4();
        InitializeComponentPart5();
    }

    #endregion
}
