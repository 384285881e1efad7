namespace MeldeVel.UI.CobrancaEletronica.RemessasCobranca
{
    partial class FormRemessaCobranca
    {
        private System.ComponentModel.IContainer components = null;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tabRemittance;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private Obberel.UI.StaticText lblContract;
        private System.Windows.Forms.SplitContainer splitOpen;
        private Obberel.UI.DataGrid grdRemittanceOpen;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewRemittanceOpen;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.Button cmdProcess;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.Button cmdRemove;
        private System.Windows.Forms.SplitContainer splitProcessed;
        private Obberel.UI.DataGrid grdRemittanceProcessed;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewRemittanceProcessed;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdSaveFile;
        private Obberel.UI.DataGrid grdBoeProcessed;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewBoeProcessed;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.ComboBox cboContrato;
        private System.Windows.Forms.Panel panel3;
        private Obberel.UI.Button cmdAddBoe;
        private Obberel.UI.Button cmdRemoveBoe;
        private Obberel.UI.DataGrid grdBoeOpen;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewBoeOpen;
        private Obberel.UI.LinkedButton contractLinkedButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblContract = new Obberel.UI.StaticText();
            this.cboContrato = new Obberel.UI.ComboBox();
            this.tabRemittance = new Obberel.UI.TabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.splitOpen = new System.Windows.Forms.SplitContainer();
            this.grdRemittanceOpen = new Obberel.UI.DataGrid();
            this.ViewRemittanceOpen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdProcess = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.cmdRemove = new Obberel.UI.Button();
            this.grdBoeOpen = new Obberel.UI.DataGrid();
            this.ViewBoeOpen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdAddBoe = new Obberel.UI.Button();
            this.cmdRemoveBoe = new Obberel.UI.Button();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.splitProcessed = new System.Windows.Forms.SplitContainer();
            this.grdRemittanceProcessed = new Obberel.UI.DataGrid();
            this.ViewRemittanceProcessed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdSaveFile = new Obberel.UI.Button();
            this.grdBoeProcessed = new Obberel.UI.DataGrid();
            this.ViewBoeProcessed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            this.contractLinkedButton = new Obberel.UI.LinkedButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboContrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabRemittance)).BeginInit();
            this.tabRemittance.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOpen)).BeginInit();
            this.splitOpen.Panel1.SuspendLayout();
            this.splitOpen.Panel2.SuspendLayout();
            this.splitOpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRemittanceOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRemittanceOpen)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoeOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoeOpen)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitProcessed)).BeginInit();
            this.splitProcessed.Panel1.SuspendLayout();
            this.splitProcessed.Panel2.SuspendLayout();
            this.splitProcessed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRemittanceProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRemittanceProcessed)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoeProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoeProcessed)).BeginInit();
            this.SuspendLayout();
            // 
            // lblContract
            // 
            this.lblContract.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContract.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblContract.LinkedTo = this.cboContrato;
            this.lblContract.Location = new System.Drawing.Point(10, 9);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(149, 17);
            this.lblContract.TabIndex = 3;
            this.lblContract.Text = "Contrato Bancário";
            // 
            // cboContrato
            // 
            this.cboContrato.DataSourceInformation = null;
            this.cboContrato.Location = new System.Drawing.Point(159, 9);
            this.cboContrato.Name = "cboContrato";
            this.cboContrato.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboContrato.Properties.Appearance.Options.UseFont = true;
            this.cboContrato.Properties.AutoHeight = false;
            this.cboContrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboContrato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboContrato.ShowTextCombo = default(Obberel.UI.eShowTextCombo);
            this.cboContrato.Size = new System.Drawing.Size(319, 17);
            this.cboContrato.TabIndex = 7;
            this.cboContrato.ValueAlign = default(Obberel.UI.eValueAlign);
            this.cboContrato.SelectedValueChanged += new System.EventHandler(this.cboContrato_SelectedValueChanged);
            // 
            // tabRemittance
            // 
            this.tabRemittance.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabRemittance.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabRemittance.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabRemittance.Location = new System.Drawing.Point(10, 34);
            this.tabRemittance.Name = "tabRemittance";
            this.tabRemittance.SelectedTabPage = this.tabPage1;
            this.tabRemittance.Size = new System.Drawing.Size(778, 500);
            this.tabRemittance.TabIndex = 4;
            this.tabRemittance.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2});
            this.tabRemittance.TabPageWidth = 100;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitOpen);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(771, 473);
            this.tabPage1.Text = "Em Aberto";
            // 
            // splitOpen
            // 
            this.splitOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitOpen.Location = new System.Drawing.Point(3, 3);
            this.splitOpen.Name = "splitOpen";
            this.splitOpen.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitOpen.Panel1
            // 
            this.splitOpen.Panel1.Controls.Add(this.grdRemittanceOpen);
            this.splitOpen.Panel1.Controls.Add(this.panel1);
            // 
            // splitOpen.Panel2
            // 
            this.splitOpen.Panel2.Controls.Add(this.grdBoeOpen);
            this.splitOpen.Panel2.Controls.Add(this.panel3);
            this.splitOpen.Size = new System.Drawing.Size(765, 467);
            this.splitOpen.SplitterDistance = 228;
            this.splitOpen.TabIndex = 35;
            // 
            // grdRemittanceOpen
            // 
            this.grdRemittanceOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRemittanceOpen.DontSavePosition = false;
            this.grdRemittanceOpen.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdRemittanceOpen.Location = new System.Drawing.Point(0, 0);
            this.grdRemittanceOpen.MainView = this.ViewRemittanceOpen;
            this.grdRemittanceOpen.Name = "grdRemittanceOpen";
            this.grdRemittanceOpen.Size = new System.Drawing.Size(765, 197);
            this.grdRemittanceOpen.TabIndex = 33;
            this.grdRemittanceOpen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewRemittanceOpen});
            // 
            // ViewRemittanceOpen
            // 
            this.ViewRemittanceOpen.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRemittanceOpen.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewRemittanceOpen.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRemittanceOpen.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRemittanceOpen.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRemittanceOpen.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRemittanceOpen.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRemittanceOpen.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRemittanceOpen.GridControl = this.grdRemittanceOpen;
            this.ViewRemittanceOpen.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewRemittanceOpen.Name = "ViewRemittanceOpen";
            this.ViewRemittanceOpen.OptionsDetail.AllowZoomDetail = false;
            this.ViewRemittanceOpen.OptionsDetail.EnableMasterViewMode = false;
            this.ViewRemittanceOpen.OptionsDetail.ShowDetailTabs = false;
            this.ViewRemittanceOpen.OptionsDetail.SmartDetailExpand = false;
            this.ViewRemittanceOpen.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewRemittanceOpen.OptionsView.ColumnAutoWidth = false;
            this.ViewRemittanceOpen.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdProcess);
            this.panel1.Controls.Add(this.cmdAdd);
            this.panel1.Controls.Add(this.cmdRemove);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 197);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(765, 31);
            this.panel1.TabIndex = 0;
            // 
            // cmdProcess
            // 
            this.cmdProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcess.Location = new System.Drawing.Point(686, 3);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(74, 23);
            this.cmdProcess.TabIndex = 35;
            this.cmdProcess.Text = "Processar";
            this.cmdProcess.Click += new System.EventHandler(this.cmdRemittanceProcess_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.Location = new System.Drawing.Point(527, 3);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 34;
            this.cmdAdd.Text = "Nova";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemove.Location = new System.Drawing.Point(606, 3);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.TabIndex = 32;
            this.cmdRemove.Text = "Remover";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // grdBoeOpen
            // 
            this.grdBoeOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBoeOpen.DontSavePosition = false;
            this.grdBoeOpen.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdBoeOpen.Location = new System.Drawing.Point(0, 0);
            this.grdBoeOpen.MainView = this.ViewBoeOpen;
            this.grdBoeOpen.Name = "grdBoeOpen";
            this.grdBoeOpen.Size = new System.Drawing.Size(765, 204);
            this.grdBoeOpen.TabIndex = 37;
            this.grdBoeOpen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewBoeOpen});
            // 
            // ViewBoeOpen
            // 
            this.ViewBoeOpen.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewBoeOpen.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewBoeOpen.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewBoeOpen.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoeOpen.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewBoeOpen.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoeOpen.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewBoeOpen.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoeOpen.GridControl = this.grdBoeOpen;
            this.ViewBoeOpen.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewBoeOpen.Name = "ViewBoeOpen";
            this.ViewBoeOpen.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewBoeOpen.OptionsSelection.MultiSelect = true;
            this.ViewBoeOpen.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.ViewBoeOpen.OptionsView.ColumnAutoWidth = false;
            this.ViewBoeOpen.OptionsView.ShowFooter = true;
            this.ViewBoeOpen.OptionsView.ShowGroupPanel = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmdAddBoe);
            this.panel3.Controls.Add(this.cmdRemoveBoe);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 204);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(765, 31);
            this.panel3.TabIndex = 36;
            // 
            // cmdAddBoe
            // 
            this.cmdAddBoe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddBoe.Location = new System.Drawing.Point(606, 3);
            this.cmdAddBoe.Name = "cmdAddBoe";
            this.cmdAddBoe.Size = new System.Drawing.Size(75, 23);
            this.cmdAddBoe.TabIndex = 34;
            this.cmdAddBoe.Text = "Adicionar";
            this.cmdAddBoe.Click += new System.EventHandler(this.cmdAddBoe_Click);
            // 
            // cmdRemoveBoe
            // 
            this.cmdRemoveBoe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoveBoe.Location = new System.Drawing.Point(686, 3);
            this.cmdRemoveBoe.Name = "cmdRemoveBoe";
            this.cmdRemoveBoe.Size = new System.Drawing.Size(76, 23);
            this.cmdRemoveBoe.TabIndex = 32;
            this.cmdRemoveBoe.Text = "Remover";
            this.cmdRemoveBoe.Click += new System.EventHandler(this.cmdRemoveBoe_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitProcessed);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(776, 476);
            this.tabPage2.Text = "Processadas";
            // 
            // splitProcessed
            // 
            this.splitProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitProcessed.Location = new System.Drawing.Point(3, 3);
            this.splitProcessed.Name = "splitProcessed";
            this.splitProcessed.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitProcessed.Panel1
            // 
            this.splitProcessed.Panel1.Controls.Add(this.grdRemittanceProcessed);
            this.splitProcessed.Panel1.Controls.Add(this.panel2);
            // 
            // splitProcessed.Panel2
            // 
            this.splitProcessed.Panel2.Controls.Add(this.grdBoeProcessed);
            this.splitProcessed.Size = new System.Drawing.Size(770, 470);
            this.splitProcessed.SplitterDistance = 231;
            this.splitProcessed.TabIndex = 32;
            // 
            // grdRemittanceProcessed
            // 
            this.grdRemittanceProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRemittanceProcessed.DontSavePosition = false;
            this.grdRemittanceProcessed.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdRemittanceProcessed.Location = new System.Drawing.Point(0, 0);
            this.grdRemittanceProcessed.MainView = this.ViewRemittanceProcessed;
            this.grdRemittanceProcessed.Name = "grdRemittanceProcessed";
            this.grdRemittanceProcessed.Size = new System.Drawing.Size(770, 203);
            this.grdRemittanceProcessed.TabIndex = 30;
            this.grdRemittanceProcessed.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewRemittanceProcessed});
            // 
            // ViewRemittanceProcessed
            // 
            this.ViewRemittanceProcessed.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRemittanceProcessed.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewRemittanceProcessed.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRemittanceProcessed.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRemittanceProcessed.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRemittanceProcessed.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRemittanceProcessed.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewRemittanceProcessed.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewRemittanceProcessed.GridControl = this.grdRemittanceProcessed;
            this.ViewRemittanceProcessed.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewRemittanceProcessed.Name = "ViewRemittanceProcessed";
            this.ViewRemittanceProcessed.OptionsDetail.AllowZoomDetail = false;
            this.ViewRemittanceProcessed.OptionsDetail.EnableMasterViewMode = false;
            this.ViewRemittanceProcessed.OptionsDetail.ShowDetailTabs = false;
            this.ViewRemittanceProcessed.OptionsDetail.SmartDetailExpand = false;
            this.ViewRemittanceProcessed.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewRemittanceProcessed.OptionsView.ColumnAutoWidth = false;
            this.ViewRemittanceProcessed.OptionsView.ShowGroupPanel = false;
            this.ViewRemittanceProcessed.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewRemittanceProcessed_FocusedRowChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdCancel);
            this.panel2.Controls.Add(this.cmdSaveFile);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 203);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(770, 28);
            this.panel2.TabIndex = 0;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdCancel.Location = new System.Drawing.Point(590, 2);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(85, 23);
            this.cmdCancel.TabIndex = 32;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdSaveFile
            // 
            this.cmdSaveFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdSaveFile.Location = new System.Drawing.Point(681, 2);
            this.cmdSaveFile.Name = "cmdSaveFile";
            this.cmdSaveFile.Size = new System.Drawing.Size(85, 23);
            this.cmdSaveFile.TabIndex = 31;
            this.cmdSaveFile.Text = "Salvar arquivo";
            this.cmdSaveFile.Click += new System.EventHandler(this.cmdSaveFile_Click);
            // 
            // grdBoeProcessed
            // 
            this.grdBoeProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBoeProcessed.DontSavePosition = false;
            this.grdBoeProcessed.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdBoeProcessed.Location = new System.Drawing.Point(0, 0);
            this.grdBoeProcessed.MainView = this.ViewBoeProcessed;
            this.grdBoeProcessed.Name = "grdBoeProcessed";
            this.grdBoeProcessed.Size = new System.Drawing.Size(770, 235);
            this.grdBoeProcessed.TabIndex = 32;
            this.grdBoeProcessed.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewBoeProcessed});
            // 
            // ViewBoeProcessed
            // 
            this.ViewBoeProcessed.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewBoeProcessed.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewBoeProcessed.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewBoeProcessed.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoeProcessed.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewBoeProcessed.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoeProcessed.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewBoeProcessed.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoeProcessed.GridControl = this.grdBoeProcessed;
            this.ViewBoeProcessed.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewBoeProcessed.Name = "ViewBoeProcessed";
            this.ViewBoeProcessed.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewBoeProcessed.OptionsView.ColumnAutoWidth = false;
            this.ViewBoeProcessed.OptionsView.ShowFooter = true;
            this.ViewBoeProcessed.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(11, 540);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 6;
            this.cmdOK.Text = "Fechar";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // contractLinkedButton
            // 
            this.contractLinkedButton.LinkedTo = null;
            this.contractLinkedButton.Location = new System.Drawing.Point(119, 9);
            this.contractLinkedButton.Name = "contractLinkedButton";
            this.contractLinkedButton.Size = new System.Drawing.Size(16, 12);
            this.contractLinkedButton.TabIndex = 11;
            this.contractLinkedButton.Text = "linkedButton1";
            this.contractLinkedButton.Click += new System.EventHandler(this.ContratoLinkedButton_Click);
            // 
            // FormRemessaCobranca
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 572);
            this.Controls.Add(this.contractLinkedButton);
            this.Controls.Add(this.cboContrato);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tabRemittance);
            this.Controls.Add(this.lblContract);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRemessaCobranca";
            this.Text = "Administração de Remessas";
            ((System.ComponentModel.ISupportInitialize)(this.cboContrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabRemittance)).EndInit();
            this.tabRemittance.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitOpen.Panel1.ResumeLayout(false);
            this.splitOpen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOpen)).EndInit();
            this.splitOpen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRemittanceOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRemittanceOpen)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBoeOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoeOpen)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitProcessed.Panel1.ResumeLayout(false);
            this.splitProcessed.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitProcessed)).EndInit();
            this.splitProcessed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRemittanceProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewRemittanceProcessed)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBoeProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoeProcessed)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
