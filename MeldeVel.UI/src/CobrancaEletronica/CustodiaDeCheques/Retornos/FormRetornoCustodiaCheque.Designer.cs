using Obberel.UI;
namespace MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques.Retornos
{
    partial class FormRetornoCustodiaCheque
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtReturnDateEnd = new Obberel.UI.EditDateTime();
            this.txtReturnDateStart = new Obberel.UI.EditDateTime();
            this.staticText7 = new Obberel.UI.StaticText();
            this.staticText8 = new Obberel.UI.StaticText();
            this.cmdClear = new Obberel.UI.Button();
            this.cmdFilter = new Obberel.UI.Button();
            this.contractLinkedButton = new Obberel.UI.LinkedButton();
            this.cboStatusRetorno = new Obberel.UI.ComboBox();
            this.cboContrato = new Obberel.UI.ComboBox();
            this.staticText1 = new Obberel.UI.StaticText();
            this.lblContract = new Obberel.UI.StaticText();
            this.cmdOK = new Obberel.UI.Button();
            this.tabControl1 = new Obberel.UI.TabControl();
            this.tblOpened = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer2 = new Obberel.UI.SpliContainer();
            this.grdOpen = new Obberel.UI.DataGrid();
            this.ViewOpen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdRemove = new Obberel.UI.Button();
            this.cmdValidade = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.grdOccOpen2 = new Obberel.UI.DataGrid();
            this.ViewOccOpen2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tblValidated = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.grdValidated = new Obberel.UI.DataGrid();
            this.ViewValidated = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdCancelValidate = new Obberel.UI.Button();
            this.cmdProcess = new Obberel.UI.Button();
            this.grdOccValidated = new Obberel.UI.DataGrid();
            this.ViewOccValidated = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ViewOccrReason = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnUpdate = new System.Windows.Forms.Panel();
            this.tblProcessed = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer3 = new Obberel.UI.SpliContainer();
            this.grdOccProcessed = new Obberel.UI.DataGrid();
            this.ViewOccProcessed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.spliContainer4 = new Obberel.UI.SpliContainer();
            this.grdProcessed = new Obberel.UI.DataGrid();
            this.ViewProcessed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdLancamento = new Obberel.UI.DataGrid();
            this.viewLancamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatusRetorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tblOpened.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel1)).BeginInit();
            this.spliContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel2)).BeginInit();
            this.spliContainer2.Panel2.SuspendLayout();
            this.spliContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOpen)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOccOpen2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccOpen2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tblValidated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).BeginInit();
            this.spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).BeginInit();
            this.spliContainer1.Panel2.SuspendLayout();
            this.spliContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdValidated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewValidated)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOccValidated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccValidated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccrReason)).BeginInit();
            this.tblProcessed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel1)).BeginInit();
            this.spliContainer3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel2)).BeginInit();
            this.spliContainer3.Panel2.SuspendLayout();
            this.spliContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOccProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer4.Panel1)).BeginInit();
            this.spliContainer4.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer4.Panel2)).BeginInit();
            this.spliContainer4.Panel2.SuspendLayout();
            this.spliContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLancamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLancamento)).BeginInit();
            this.SuspendLayout();
            // 
            // txtReturnDateEnd
            // 
            this.txtReturnDateEnd.DataSourceInformation = null;
            this.txtReturnDateEnd.EditValue = null;
            this.txtReturnDateEnd.Location = new System.Drawing.Point(367, 29);
            this.txtReturnDateEnd.Name = "txtReturnDateEnd";
            this.txtReturnDateEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReturnDateEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateEnd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtReturnDateEnd.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateEnd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtReturnDateEnd.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtReturnDateEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtReturnDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtReturnDateEnd.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtReturnDateEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReturnDateEnd.Properties.Mask.ShowPlaceHolders = false;
            this.txtReturnDateEnd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReturnDateEnd.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtReturnDateEnd.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txtReturnDateEnd.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            this.txtReturnDateEnd.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtReturnDateEnd.Size = new System.Drawing.Size(131, 20);
            this.txtReturnDateEnd.TabIndex = 98;
            // 
            // txtReturnDateStart
            // 
            this.txtReturnDateStart.DataSourceInformation = null;
            this.txtReturnDateStart.EditValue = null;
            this.txtReturnDateStart.Location = new System.Drawing.Point(136, 29);
            this.txtReturnDateStart.Name = "txtReturnDateStart";
            this.txtReturnDateStart.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReturnDateStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateStart.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtReturnDateStart.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateStart.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtReturnDateStart.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtReturnDateStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtReturnDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtReturnDateStart.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtReturnDateStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReturnDateStart.Properties.Mask.ShowPlaceHolders = false;
            this.txtReturnDateStart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReturnDateStart.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtReturnDateStart.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txtReturnDateStart.Properties.MaskSettings.Set("mask", "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]");
            this.txtReturnDateStart.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtReturnDateStart.Size = new System.Drawing.Size(131, 20);
            this.txtReturnDateStart.TabIndex = 97;
            // 
            // staticText7
            // 
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText7.LinkedTo = this.txtReturnDateEnd;
            this.staticText7.Location = new System.Drawing.Point(273, 29);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(94, 20);
            this.staticText7.TabIndex = 96;
            this.staticText7.Text = "Até";
            // 
            // staticText8
            // 
            this.staticText8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText8.LinkedTo = this.txtReturnDateStart;
            this.staticText8.Location = new System.Drawing.Point(16, 29);
            this.staticText8.Name = "staticText8";
            this.staticText8.Size = new System.Drawing.Size(120, 20);
            this.staticText8.TabIndex = 95;
            this.staticText8.Text = "Data do Arquivo";
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(972, 42);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(75, 21);
            this.cmdClear.TabIndex = 94;
            this.cmdClear.Text = "Limpar";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdFilter
            // 
            this.cmdFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFilter.Location = new System.Drawing.Point(972, 17);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(75, 21);
            this.cmdFilter.TabIndex = 93;
            this.cmdFilter.Text = "Listar";
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // contractLinkedButton
            // 
            this.contractLinkedButton.LinkedTo = null;
            this.contractLinkedButton.Location = new System.Drawing.Point(116, 12);
            this.contractLinkedButton.Name = "contractLinkedButton";
            this.contractLinkedButton.Size = new System.Drawing.Size(16, 11);
            this.contractLinkedButton.TabIndex = 92;
            this.contractLinkedButton.Text = "linkedButton1";
            this.contractLinkedButton.Click += new System.EventHandler(this.contractLinkedButton_Click);
            // 
            // cboStatusRetorno
            // 
            this.cboStatusRetorno.DataSourceInformation = null;
            this.cboStatusRetorno.Location = new System.Drawing.Point(136, 50);
            this.cboStatusRetorno.Name = "cboStatusRetorno";
            this.cboStatusRetorno.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboStatusRetorno.Properties.Appearance.Options.UseFont = true;
            this.cboStatusRetorno.Properties.AutoHeight = false;
            this.cboStatusRetorno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStatusRetorno.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboStatusRetorno.ShowTextCombo = Obberel.UI.eShowTextCombo.ShortText;
            this.cboStatusRetorno.Size = new System.Drawing.Size(362, 16);
            this.cboStatusRetorno.TabIndex = 90;
            this.cboStatusRetorno.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cboContrato
            // 
            this.cboContrato.DataSourceInformation = null;
            this.cboContrato.Location = new System.Drawing.Point(136, 11);
            this.cboContrato.Name = "cboContrato";
            this.cboContrato.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboContrato.Properties.Appearance.Options.UseFont = true;
            this.cboContrato.Properties.AutoHeight = false;
            this.cboContrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboContrato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboContrato.ShowTextCombo = Obberel.UI.eShowTextCombo.ShortText;
            this.cboContrato.Size = new System.Drawing.Size(362, 16);
            this.cboContrato.TabIndex = 91;
            this.cboContrato.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.cboStatusRetorno;
            this.staticText1.Location = new System.Drawing.Point(16, 50);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(120, 16);
            this.staticText1.TabIndex = 88;
            this.staticText1.Text = "Status do Retorno";
            // 
            // lblContract
            // 
            this.lblContract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContract.LinkedTo = this.cboContrato;
            this.lblContract.Location = new System.Drawing.Point(16, 11);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(120, 16);
            this.lblContract.TabIndex = 89;
            this.lblContract.Text = "Contrato Bancário";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(13, 505);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 21);
            this.cmdOK.TabIndex = 87;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabControl1.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabControl1.Location = new System.Drawing.Point(13, 79);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tblOpened;
            this.tabControl1.Size = new System.Drawing.Size(1046, 420);
            this.tabControl1.TabIndex = 86;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tblOpened,
            this.tblValidated,
            this.tblProcessed});
            this.tabControl1.TabPageWidth = 100;
            // 
            // tblOpened
            // 
            this.tblOpened.Controls.Add(this.spliContainer2);
            this.tblOpened.Name = "tblOpened";
            this.tblOpened.Padding = new System.Windows.Forms.Padding(3);
            this.tblOpened.Size = new System.Drawing.Size(1039, 393);
            this.tblOpened.Text = "Em Aberto";
            // 
            // spliContainer2
            // 
            this.spliContainer2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer2.Horizontal = false;
            this.spliContainer2.Location = new System.Drawing.Point(3, 3);
            this.spliContainer2.Name = "spliContainer2";
            // 
            // spliContainer2.Panel1
            // 
            this.spliContainer2.Panel1.Controls.Add(this.grdOpen);
            this.spliContainer2.Panel1.Controls.Add(this.panel1);
            this.spliContainer2.Panel1.Text = "Panel1";
            // 
            // spliContainer2.Panel2
            // 
            this.spliContainer2.Panel2.Controls.Add(this.grdOccOpen2);
            this.spliContainer2.Panel2.Text = "Panel2";
            this.spliContainer2.Size = new System.Drawing.Size(1033, 387);
            this.spliContainer2.SplitterPosition = 149;
            this.spliContainer2.TabIndex = 13;
            this.spliContainer2.Text = "spliContainer2";
            // 
            // grdOpen
            // 
            this.grdOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOpen.DontSavePosition = false;
            this.grdOpen.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOpen.Location = new System.Drawing.Point(0, 0);
            this.grdOpen.MainView = this.ViewOpen;
            this.grdOpen.Name = "grdOpen";
            this.grdOpen.Size = new System.Drawing.Size(1033, 120);
            this.grdOpen.TabIndex = 1;
            this.grdOpen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewOpen});
            // 
            // ViewOpen
            // 
            this.ViewOpen.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOpen.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOpen.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOpen.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOpen.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOpen.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOpen.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOpen.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOpen.DetailHeight = 323;
            this.ViewOpen.GridControl = this.grdOpen;
            this.ViewOpen.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOpen.Name = "ViewOpen";
            this.ViewOpen.OptionsDetail.EnableMasterViewMode = false;
            this.ViewOpen.OptionsDetail.SmartDetailExpand = false;
            this.ViewOpen.OptionsView.ColumnAutoWidth = false;
            this.ViewOpen.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdRemove);
            this.panel1.Controls.Add(this.cmdValidade);
            this.panel1.Controls.Add(this.cmdAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1033, 29);
            this.panel1.TabIndex = 0;
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemove.Location = new System.Drawing.Point(873, 4);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 21);
            this.cmdRemove.TabIndex = 5;
            this.cmdRemove.Text = "Remover";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdValidade
            // 
            this.cmdValidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdValidade.Location = new System.Drawing.Point(954, 4);
            this.cmdValidade.Name = "cmdValidade";
            this.cmdValidade.Size = new System.Drawing.Size(75, 21);
            this.cmdValidade.TabIndex = 4;
            this.cmdValidade.Text = "Validar";
            this.cmdValidade.Click += new System.EventHandler(this.cmdValidade_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.Location = new System.Drawing.Point(792, 4);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 21);
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.Text = "Novo";
            // 
            // grdOccOpen2
            // 
            this.grdOccOpen2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOccOpen2.DontSavePosition = false;
            this.grdOccOpen2.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOccOpen2.Location = new System.Drawing.Point(0, 0);
            this.grdOccOpen2.MainView = this.ViewOccOpen2;
            this.grdOccOpen2.Name = "grdOccOpen2";
            this.grdOccOpen2.Size = new System.Drawing.Size(1033, 232);
            this.grdOccOpen2.TabIndex = 1;
            this.grdOccOpen2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewOccOpen2,
            this.gridView2});
            // 
            // ViewOccOpen2
            // 
            this.ViewOccOpen2.DetailHeight = 323;
            this.ViewOccOpen2.GridControl = this.grdOccOpen2;
            this.ViewOccOpen2.Name = "ViewOccOpen2";
            this.ViewOccOpen2.OptionsDetail.AllowZoomDetail = false;
            this.ViewOccOpen2.OptionsDetail.EnableMasterViewMode = false;
            this.ViewOccOpen2.OptionsDetail.ShowDetailTabs = false;
            this.ViewOccOpen2.OptionsDetail.SmartDetailExpand = false;
            this.ViewOccOpen2.OptionsSelection.MultiSelect = true;
            this.ViewOccOpen2.OptionsView.ColumnAutoWidth = false;
            this.ViewOccOpen2.OptionsView.ShowGroupPanel = false;
            this.ViewOccOpen2.OptionsView.ShowIndicator = false;
            // 
            // gridView2
            // 
            this.gridView2.DetailHeight = 323;
            this.gridView2.GridControl = this.grdOccOpen2;
            this.gridView2.Name = "gridView2";
            // 
            // tblValidated
            // 
            this.tblValidated.Controls.Add(this.spliContainer1);
            this.tblValidated.Name = "tblValidated";
            this.tblValidated.Padding = new System.Windows.Forms.Padding(3);
            this.tblValidated.Size = new System.Drawing.Size(1039, 393);
            this.tblValidated.Text = "Validados";
            // 
            // spliContainer1
            // 
            this.spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(3, 3);
            this.spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            this.spliContainer1.Panel1.Controls.Add(this.grdValidated);
            this.spliContainer1.Panel1.Controls.Add(this.panel2);
            this.spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            this.spliContainer1.Panel2.Controls.Add(this.grdOccValidated);
            this.spliContainer1.Panel2.Controls.Add(this.pnUpdate);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(1033, 387);
            this.spliContainer1.SplitterPosition = 144;
            this.spliContainer1.TabIndex = 5;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // grdValidated
            // 
            this.grdValidated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdValidated.DontSavePosition = false;
            this.grdValidated.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdValidated.Location = new System.Drawing.Point(0, 0);
            this.grdValidated.MainView = this.ViewValidated;
            this.grdValidated.Name = "grdValidated";
            this.grdValidated.Size = new System.Drawing.Size(1033, 119);
            this.grdValidated.TabIndex = 4;
            this.grdValidated.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewValidated});
            // 
            // ViewValidated
            // 
            this.ViewValidated.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidated.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewValidated.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidated.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidated.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidated.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidated.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidated.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidated.DetailHeight = 323;
            this.ViewValidated.GridControl = this.grdValidated;
            this.ViewValidated.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewValidated.Name = "ViewValidated";
            this.ViewValidated.OptionsDetail.EnableMasterViewMode = false;
            this.ViewValidated.OptionsView.ColumnAutoWidth = false;
            this.ViewValidated.OptionsView.ShowGroupPanel = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdCancelValidate);
            this.panel2.Controls.Add(this.cmdProcess);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 119);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1033, 25);
            this.panel2.TabIndex = 0;
            // 
            // cmdCancelValidate
            // 
            this.cmdCancelValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelValidate.Location = new System.Drawing.Point(954, 2);
            this.cmdCancelValidate.Name = "cmdCancelValidate";
            this.cmdCancelValidate.Size = new System.Drawing.Size(75, 21);
            this.cmdCancelValidate.TabIndex = 7;
            this.cmdCancelValidate.Text = "Cancelar";
            this.cmdCancelValidate.Click += new System.EventHandler(this.cmdCancelValidate_Click);
            // 
            // cmdProcess
            // 
            this.cmdProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcess.Location = new System.Drawing.Point(873, 2);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(75, 21);
            this.cmdProcess.TabIndex = 6;
            this.cmdProcess.Text = "Processar";
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // grdOccValidated
            // 
            this.grdOccValidated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOccValidated.DontSavePosition = false;
            this.grdOccValidated.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOccValidated.Location = new System.Drawing.Point(0, 0);
            this.grdOccValidated.MainView = this.ViewOccValidated;
            this.grdOccValidated.Name = "grdOccValidated";
            this.grdOccValidated.Size = new System.Drawing.Size(1033, 212);
            this.grdOccValidated.TabIndex = 13;
            this.grdOccValidated.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewOccValidated,
            this.ViewOccrReason});
            // 
            // ViewOccValidated
            // 
            this.ViewOccValidated.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccValidated.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOccValidated.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccValidated.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccValidated.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccValidated.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccValidated.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccValidated.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccValidated.DetailHeight = 323;
            this.ViewOccValidated.GridControl = this.grdOccValidated;
            this.ViewOccValidated.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOccValidated.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.ViewOccValidated.Name = "ViewOccValidated";
            this.ViewOccValidated.OptionsDetail.EnableMasterViewMode = false;
            this.ViewOccValidated.OptionsView.ColumnAutoWidth = false;
            this.ViewOccValidated.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.ViewOccValidated.OptionsView.ShowGroupPanel = false;
            // 
            // ViewOccrReason
            // 
            this.ViewOccrReason.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccrReason.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccrReason.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccrReason.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccrReason.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.DetailHeight = 323;
            this.ViewOccrReason.GridControl = this.grdOccValidated;
            this.ViewOccrReason.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOccrReason.Name = "ViewOccrReason";
            // 
            // pnUpdate
            // 
            this.pnUpdate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnUpdate.Location = new System.Drawing.Point(0, 212);
            this.pnUpdate.Name = "pnUpdate";
            this.pnUpdate.Size = new System.Drawing.Size(1033, 25);
            this.pnUpdate.TabIndex = 14;
            // 
            // tblProcessed
            // 
            this.tblProcessed.Controls.Add(this.spliContainer3);
            this.tblProcessed.Name = "tblProcessed";
            this.tblProcessed.Size = new System.Drawing.Size(1039, 393);
            this.tblProcessed.Text = "Processados";
            // 
            // spliContainer3
            // 
            this.spliContainer3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer3.Horizontal = false;
            this.spliContainer3.Location = new System.Drawing.Point(0, 0);
            this.spliContainer3.Name = "spliContainer3";
            // 
            // spliContainer3.Panel1
            // 
            this.spliContainer3.Panel1.Controls.Add(this.spliContainer4);
            this.spliContainer3.Panel1.Text = "Panel1";
            // 
            // spliContainer3.Panel2
            // 
            this.spliContainer3.Panel2.Controls.Add(this.grdOccProcessed);
            this.spliContainer3.Panel2.Text = "Panel2";
            this.spliContainer3.Size = new System.Drawing.Size(1039, 393);
            this.spliContainer3.SplitterPosition = 136;
            this.spliContainer3.TabIndex = 17;
            this.spliContainer3.Text = "spliContainer3";
            // 
            // grdOccProcessed
            // 
            this.grdOccProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOccProcessed.DontSavePosition = false;
            this.grdOccProcessed.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOccProcessed.Location = new System.Drawing.Point(0, 0);
            this.grdOccProcessed.MainView = this.ViewOccProcessed;
            this.grdOccProcessed.Name = "grdOccProcessed";
            this.grdOccProcessed.Size = new System.Drawing.Size(1039, 251);
            this.grdOccProcessed.TabIndex = 13;
            this.grdOccProcessed.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewOccProcessed});
            // 
            // ViewOccProcessed
            // 
            this.ViewOccProcessed.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccProcessed.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOccProcessed.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewOccProcessed.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewOccProcessed.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccProcessed.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccProcessed.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewOccProcessed.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewOccProcessed.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccProcessed.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccProcessed.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewOccProcessed.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewOccProcessed.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccProcessed.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccProcessed.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ViewOccProcessed.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ViewOccProcessed.DetailHeight = 323;
            this.ViewOccProcessed.GridControl = this.grdOccProcessed;
            this.ViewOccProcessed.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOccProcessed.Name = "ViewOccProcessed";
            this.ViewOccProcessed.OptionsDetail.EnableMasterViewMode = false;
            this.ViewOccProcessed.OptionsView.ColumnAutoWidth = false;
            this.ViewOccProcessed.OptionsView.ShowGroupPanel = false;
            // 
            // spliContainer4
            // 
            this.spliContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer4.Location = new System.Drawing.Point(0, 0);
            this.spliContainer4.Name = "spliContainer4";
            // 
            // spliContainer4.Panel1
            // 
            this.spliContainer4.Panel1.Controls.Add(this.grdProcessed);
            this.spliContainer4.Panel1.Text = "Panel1";
            // 
            // spliContainer4.Panel2
            // 
            this.spliContainer4.Panel2.Controls.Add(this.grdLancamento);
            this.spliContainer4.Panel2.Text = "Panel2";
            this.spliContainer4.Size = new System.Drawing.Size(1039, 136);
            this.spliContainer4.SplitterPosition = 674;
            this.spliContainer4.TabIndex = 0;
            // 
            // grdProcessed
            // 
            this.grdProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProcessed.DontSavePosition = false;
            this.grdProcessed.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdProcessed.Location = new System.Drawing.Point(0, 0);
            this.grdProcessed.MainView = this.ViewProcessed;
            this.grdProcessed.Name = "grdProcessed";
            this.grdProcessed.Size = new System.Drawing.Size(674, 136);
            this.grdProcessed.TabIndex = 17;
            this.grdProcessed.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewProcessed});
            // 
            // ViewProcessed
            // 
            this.ViewProcessed.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessed.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessed.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessed.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessed.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessed.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessed.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessed.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessed.DetailHeight = 323;
            this.ViewProcessed.GridControl = this.grdProcessed;
            this.ViewProcessed.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewProcessed.Name = "ViewProcessed";
            this.ViewProcessed.OptionsDetail.EnableMasterViewMode = false;
            this.ViewProcessed.OptionsView.ColumnAutoWidth = false;
            this.ViewProcessed.OptionsView.ShowGroupPanel = false;
            // 
            // grdLancamento
            // 
            this.grdLancamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLancamento.DontSavePosition = false;
            this.grdLancamento.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLancamento.Location = new System.Drawing.Point(0, 0);
            this.grdLancamento.MainView = this.viewLancamento;
            this.grdLancamento.Name = "grdLancamento";
            this.grdLancamento.Size = new System.Drawing.Size(359, 136);
            this.grdLancamento.TabIndex = 14;
            this.grdLancamento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLancamento});
            // 
            // viewLancamento
            // 
            this.viewLancamento.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewLancamento.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewLancamento.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewLancamento.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewLancamento.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewLancamento.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewLancamento.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewLancamento.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewLancamento.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewLancamento.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewLancamento.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewLancamento.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewLancamento.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewLancamento.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewLancamento.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewLancamento.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewLancamento.DetailHeight = 323;
            this.viewLancamento.GridControl = this.grdLancamento;
            this.viewLancamento.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewLancamento.Name = "viewLancamento";
            this.viewLancamento.OptionsDetail.EnableMasterViewMode = false;
            this.viewLancamento.OptionsView.ColumnAutoWidth = false;
            this.viewLancamento.OptionsView.ShowGroupPanel = false;
            // 
            // FormRetornoCustodiaCheque
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1072, 537);
            this.Controls.Add(this.txtReturnDateEnd);
            this.Controls.Add(this.txtReturnDateStart);
            this.Controls.Add(this.staticText7);
            this.Controls.Add(this.staticText8);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.cmdFilter);
            this.Controls.Add(this.contractLinkedButton);
            this.Controls.Add(this.cboStatusRetorno);
            this.Controls.Add(this.cboContrato);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.lblContract);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tabControl1);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRetornoCustodiaCheque";
            this.Text = "Retorno Custódia Cheque";
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatusRetorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tblOpened.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel1)).EndInit();
            this.spliContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel2)).EndInit();
            this.spliContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).EndInit();
            this.spliContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOpen)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOccOpen2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccOpen2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tblValidated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).EndInit();
            this.spliContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).EndInit();
            this.spliContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdValidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewValidated)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOccValidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccValidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccrReason)).EndInit();
            this.tblProcessed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel1)).EndInit();
            this.spliContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3.Panel2)).EndInit();
            this.spliContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).EndInit();
            this.spliContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOccProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer4.Panel1)).EndInit();
            this.spliContainer4.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer4.Panel2)).EndInit();
            this.spliContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer4)).EndInit();
            this.spliContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLancamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLancamento)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.EditDateTime txtReturnDateEnd;
        private Obberel.UI.EditDateTime txtReturnDateStart;
        private Obberel.UI.StaticText staticText7;
        private Obberel.UI.StaticText staticText8;
        private Obberel.UI.Button cmdClear;
        private Obberel.UI.Button cmdFilter;
        private Obberel.UI.LinkedButton contractLinkedButton;
        private Obberel.UI.ComboBox cboStatusRetorno;
        private Obberel.UI.ComboBox cboContrato;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lblContract;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tblOpened;
        private Obberel.UI.SpliContainer spliContainer2;
        private Obberel.UI.DataGrid grdOpen;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewOpen;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.Button cmdRemove;
        private Obberel.UI.Button cmdValidade;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.DataGrid grdOccOpen2;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewOccOpen2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraTab.XtraTabPage tblValidated;
        private Obberel.UI.SpliContainer spliContainer1;
        private Obberel.UI.DataGrid grdValidated;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewValidated;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdCancelValidate;
        private Obberel.UI.Button cmdProcess;
        private Obberel.UI.DataGrid grdOccValidated;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewOccValidated;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewOccrReason;
        private System.Windows.Forms.Panel pnUpdate;
        private DevExpress.XtraTab.XtraTabPage tblProcessed;
        private Obberel.UI.SpliContainer spliContainer3;
        private Obberel.UI.DataGrid grdOccProcessed;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewOccProcessed;
        private Obberel.UI.SpliContainer spliContainer4;
        private Obberel.UI.DataGrid grdProcessed;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewProcessed;
        private Obberel.UI.DataGrid grdLancamento;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLancamento;
    }
}
