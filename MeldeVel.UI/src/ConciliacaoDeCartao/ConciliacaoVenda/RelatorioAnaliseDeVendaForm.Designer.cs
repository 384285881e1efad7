namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoVenda
{
    partial class RelatorioAnaliseDeVendaForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbcVendas = new Obberel.UI.TabControl();
            this.tblVendas = new DevExpress.XtraTab.XtraTabPage();
            this.gbExtratoAdquirente = new Obberel.UI.GroupBox();
            this.grdExtratoAdquirente = new Obberel.UI.DataGrid();
            this.ViewExtratoAdquirente = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblMsgProcessamento = new System.Windows.Forms.Label();
            this.gbFiltro = new Obberel.UI.GroupBox();
            this.contratosCombo = new Obberel.UI.ComboBoxSimple();
            this.staticText1 = new Obberel.UI.StaticText();
            this.filialCombo = new Obberel.UI.ComboBoxSimple();
            this.filialStatic = new Obberel.UI.StaticText();
            this.statusCombo = new Obberel.UI.ComboBoxSimple();
            this.cmdListarConciliacao = new Obberel.UI.Button();
            this.cmdLimparConciliacao = new Obberel.UI.Button();
            this.processamentoStatic = new Obberel.UI.StaticText();
            this.vendaInicioEdit = new Obberel.UI.EditDateTime();
            this.processamentoAteStatic = new Obberel.UI.StaticText();
            this.vendaFinalEdit = new Obberel.UI.EditDateTime();
            this.operadoraConciliacaoCombo = new Obberel.UI.ComboBoxSimple();
            this.consolidadorConciliacaoCombo = new Obberel.UI.ComboBoxSimple();
            this.operadoraStatic = new Obberel.UI.StaticText();
            this.statusConciliacaoStatic = new Obberel.UI.StaticText();
            this.consolidadorStatic = new Obberel.UI.StaticText();
            this.cmdLcms = new Obberel.UI.Button();
            this.lblExtratoAdquirenteSelecionado = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbcVendas)).BeginInit();
            this.tbcVendas.SuspendLayout();
            this.tblVendas.SuspendLayout();
            this.gbExtratoAdquirente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtratoAdquirente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewExtratoAdquirente)).BeginInit();
            this.gbFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contratosCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaInicioEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaInicioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaFinalEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaFinalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operadoraConciliacaoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consolidadorConciliacaoCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbcVendas
            // 
            this.tbcVendas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcVendas.AppearancePage.Header.Options.UseTextOptions = true;
            this.tbcVendas.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tbcVendas.Location = new System.Drawing.Point(0, 0);
            this.tbcVendas.Name = "tbcVendas";
            this.tbcVendas.SelectedTabPage = this.tblVendas;
            this.tbcVendas.Size = new System.Drawing.Size(976, 551);
            this.tbcVendas.TabIndex = 1;
            this.tbcVendas.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tblVendas});
            this.tbcVendas.TabPageWidth = 100;
            // 
            // tblVendas
            // 
            this.tblVendas.Controls.Add(this.gbExtratoAdquirente);
            this.tblVendas.Name = "tblVendas";
            this.tblVendas.Size = new System.Drawing.Size(969, 524);
            this.tblVendas.Text = "Vendas";
            // 
            // gbExtratoAdquirente
            // 
            this.gbExtratoAdquirente.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbExtratoAdquirente.Controls.Add(this.grdExtratoAdquirente);
            this.gbExtratoAdquirente.Location = new System.Drawing.Point(0, 66);
            this.gbExtratoAdquirente.Name = "gbExtratoAdquirente";
            this.gbExtratoAdquirente.Size = new System.Drawing.Size(969, 458);
            this.gbExtratoAdquirente.TabIndex = 6;
            this.gbExtratoAdquirente.TabStop = false;
            this.gbExtratoAdquirente.Text = "Vendas";
            // 
            // grdExtratoAdquirente
            // 
            this.grdExtratoAdquirente.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdExtratoAdquirente.DontSavePosition = false;
            this.grdExtratoAdquirente.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdExtratoAdquirente.Location = new System.Drawing.Point(3, 16);
            this.grdExtratoAdquirente.MainView = this.ViewExtratoAdquirente;
            this.grdExtratoAdquirente.Name = "grdExtratoAdquirente";
            this.grdExtratoAdquirente.Size = new System.Drawing.Size(963, 420);
            this.grdExtratoAdquirente.TabIndex = 0;
            this.grdExtratoAdquirente.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewExtratoAdquirente});
            // 
            // ViewExtratoAdquirente
            // 
            this.ViewExtratoAdquirente.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewExtratoAdquirente.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewExtratoAdquirente.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewExtratoAdquirente.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExtratoAdquirente.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewExtratoAdquirente.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExtratoAdquirente.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewExtratoAdquirente.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExtratoAdquirente.GridControl = this.grdExtratoAdquirente;
            this.ViewExtratoAdquirente.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewExtratoAdquirente.Name = "ViewExtratoAdquirente";
            this.ViewExtratoAdquirente.OptionsDetail.EnableMasterViewMode = false;
            this.ViewExtratoAdquirente.OptionsView.ColumnAutoWidth = false;
            this.ViewExtratoAdquirente.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(10, 571);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(762, 175);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Processados";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblMsgProcessamento
            // 
            this.lblMsgProcessamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMsgProcessamento.AutoSize = true;
            this.lblMsgProcessamento.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgProcessamento.ForeColor = System.Drawing.Color.Blue;
            this.lblMsgProcessamento.Location = new System.Drawing.Point(216, 571);
            this.lblMsgProcessamento.Name = "lblMsgProcessamento";
            this.lblMsgProcessamento.Size = new System.Drawing.Size(186, 14);
            this.lblMsgProcessamento.TabIndex = 2;
            this.lblMsgProcessamento.Text = "lblMsgGeracaoContasReceber";
            this.lblMsgProcessamento.Visible = false;
            // 
            // gbFiltro
            // 
            this.gbFiltro.Controls.Add(this.contratosCombo);
            this.gbFiltro.Controls.Add(this.staticText1);
            this.gbFiltro.Controls.Add(this.filialCombo);
            this.gbFiltro.Controls.Add(this.filialStatic);
            this.gbFiltro.Controls.Add(this.statusCombo);
            this.gbFiltro.Controls.Add(this.cmdListarConciliacao);
            this.gbFiltro.Controls.Add(this.cmdLimparConciliacao);
            this.gbFiltro.Controls.Add(this.processamentoStatic);
            this.gbFiltro.Controls.Add(this.vendaInicioEdit);
            this.gbFiltro.Controls.Add(this.processamentoAteStatic);
            this.gbFiltro.Controls.Add(this.vendaFinalEdit);
            this.gbFiltro.Controls.Add(this.operadoraConciliacaoCombo);
            this.gbFiltro.Controls.Add(this.consolidadorConciliacaoCombo);
            this.gbFiltro.Controls.Add(this.operadoraStatic);
            this.gbFiltro.Controls.Add(this.statusConciliacaoStatic);
            this.gbFiltro.Controls.Add(this.consolidadorStatic);
            this.gbFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFiltro.Location = new System.Drawing.Point(0, 0);
            this.gbFiltro.Name = "gbFiltro";
            this.gbFiltro.Size = new System.Drawing.Size(976, 82);
            this.gbFiltro.TabIndex = 6;
            this.gbFiltro.TabStop = false;
            this.gbFiltro.Text = "Filtros";
            // 
            // contratosCombo
            // 
            this.contratosCombo.DataSourceInformation = null;
            this.contratosCombo.Location = new System.Drawing.Point(510, 58);
            this.contratosCombo.Name = "contratosCombo";
            this.contratosCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contratosCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contratosCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contratosCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.contratosCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contratosCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contratosCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contratosCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contratosCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contratosCombo.Properties.AutoHeight = false;
            this.contratosCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.contratosCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.contratosCombo.Size = new System.Drawing.Size(373, 18);
            this.contratosCombo.TabIndex = 24;
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.contratosCombo;
            this.staticText1.Location = new System.Drawing.Point(452, 58);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(58, 18);
            this.staticText1.TabIndex = 23;
            this.staticText1.Text = "Contrato";
            // 
            // filialCombo
            // 
            this.filialCombo.DataSourceInformation = null;
            this.filialCombo.Location = new System.Drawing.Point(77, 58);
            this.filialCombo.Name = "filialCombo";
            this.filialCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.filialCombo.Properties.Appearance.Options.UseFont = true;
            this.filialCombo.Properties.AutoHeight = false;
            this.filialCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.filialCombo.Size = new System.Drawing.Size(372, 17);
            this.filialCombo.TabIndex = 22;
            // 
            // filialStatic
            // 
            this.filialStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.filialStatic.LinkedTo = this.filialCombo;
            this.filialStatic.Location = new System.Drawing.Point(6, 58);
            this.filialStatic.Name = "filialStatic";
            this.filialStatic.Size = new System.Drawing.Size(71, 17);
            this.filialStatic.TabIndex = 21;
            this.filialStatic.Text = "Filial";
            // 
            // statusCombo
            // 
            this.statusCombo.DataSourceInformation = null;
            this.statusCombo.Location = new System.Drawing.Point(345, 34);
            this.statusCombo.Name = "statusCombo";
            this.statusCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statusCombo.Size = new System.Drawing.Size(234, 20);
            this.statusCombo.TabIndex = 18;
            // 
            // cmdListarConciliacao
            // 
            this.cmdListarConciliacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdListarConciliacao.Location = new System.Drawing.Point(896, 13);
            this.cmdListarConciliacao.Name = "cmdListarConciliacao";
            this.cmdListarConciliacao.Size = new System.Drawing.Size(69, 23);
            this.cmdListarConciliacao.TabIndex = 16;
            this.cmdListarConciliacao.Text = "Listar";
            // 
            // cmdLimparConciliacao
            // 
            this.cmdLimparConciliacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLimparConciliacao.Location = new System.Drawing.Point(896, 39);
            this.cmdLimparConciliacao.Name = "cmdLimparConciliacao";
            this.cmdLimparConciliacao.Size = new System.Drawing.Size(69, 23);
            this.cmdLimparConciliacao.TabIndex = 17;
            this.cmdLimparConciliacao.Text = "Limpar";
            // 
            // processamentoStatic
            // 
            this.processamentoStatic.LinkedTo = this.vendaInicioEdit;
            this.processamentoStatic.Location = new System.Drawing.Point(243, 14);
            this.processamentoStatic.Name = "processamentoStatic";
            this.processamentoStatic.Size = new System.Drawing.Size(102, 20);
            this.processamentoStatic.TabIndex = 2;
            this.processamentoStatic.Text = "Data da Venda";
            // 
            // vendaInicioEdit
            // 
            this.vendaInicioEdit.DataSourceInformation = null;
            this.vendaInicioEdit.EditValue = null;
            this.vendaInicioEdit.Location = new System.Drawing.Point(345, 14);
            this.vendaInicioEdit.Name = "vendaInicioEdit";
            this.vendaInicioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.vendaInicioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaInicioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.vendaInicioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaInicioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.vendaInicioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaInicioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.vendaInicioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaInicioEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendaInicioEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendaInicioEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.vendaInicioEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.vendaInicioEdit.Properties.Mask.ShowPlaceHolders = false;
            this.vendaInicioEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.vendaInicioEdit.Size = new System.Drawing.Size(104, 20);
            this.vendaInicioEdit.TabIndex = 3;
            // 
            // processamentoAteStatic
            // 
            this.processamentoAteStatic.LinkedTo = this.vendaFinalEdit;
            this.processamentoAteStatic.Location = new System.Drawing.Point(452, 14);
            this.processamentoAteStatic.Name = "processamentoAteStatic";
            this.processamentoAteStatic.Size = new System.Drawing.Size(23, 20);
            this.processamentoAteStatic.TabIndex = 4;
            this.processamentoAteStatic.Text = "até";
            this.processamentoAteStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vendaFinalEdit
            // 
            this.vendaFinalEdit.DataSourceInformation = null;
            this.vendaFinalEdit.EditValue = null;
            this.vendaFinalEdit.Location = new System.Drawing.Point(475, 14);
            this.vendaFinalEdit.Name = "vendaFinalEdit";
            this.vendaFinalEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.vendaFinalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaFinalEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.vendaFinalEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaFinalEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.vendaFinalEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaFinalEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.vendaFinalEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vendaFinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendaFinalEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendaFinalEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.vendaFinalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.vendaFinalEdit.Properties.Mask.ShowPlaceHolders = false;
            this.vendaFinalEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.vendaFinalEdit.Size = new System.Drawing.Size(104, 20);
            this.vendaFinalEdit.TabIndex = 5;
            // 
            // operadoraConciliacaoCombo
            // 
            this.operadoraConciliacaoCombo.DataSourceInformation = null;
            this.operadoraConciliacaoCombo.Location = new System.Drawing.Point(77, 37);
            this.operadoraConciliacaoCombo.Name = "operadoraConciliacaoCombo";
            this.operadoraConciliacaoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.operadoraConciliacaoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.operadoraConciliacaoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.operadoraConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.operadoraConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.operadoraConciliacaoCombo.Properties.AutoHeight = false;
            this.operadoraConciliacaoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.operadoraConciliacaoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.operadoraConciliacaoCombo.Size = new System.Drawing.Size(160, 18);
            this.operadoraConciliacaoCombo.TabIndex = 1;
            // 
            // consolidadorConciliacaoCombo
            // 
            this.consolidadorConciliacaoCombo.DataSourceInformation = null;
            this.consolidadorConciliacaoCombo.Location = new System.Drawing.Point(77, 16);
            this.consolidadorConciliacaoCombo.Name = "consolidadorConciliacaoCombo";
            this.consolidadorConciliacaoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.consolidadorConciliacaoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.consolidadorConciliacaoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.consolidadorConciliacaoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.consolidadorConciliacaoCombo.Properties.AutoHeight = false;
            this.consolidadorConciliacaoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.consolidadorConciliacaoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.consolidadorConciliacaoCombo.Size = new System.Drawing.Size(160, 18);
            this.consolidadorConciliacaoCombo.TabIndex = 1;
            // 
            // operadoraStatic
            // 
            this.operadoraStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.operadoraStatic.LinkedTo = this.operadoraConciliacaoCombo;
            this.operadoraStatic.Location = new System.Drawing.Point(6, 37);
            this.operadoraStatic.Name = "operadoraStatic";
            this.operadoraStatic.Size = new System.Drawing.Size(71, 18);
            this.operadoraStatic.TabIndex = 0;
            this.operadoraStatic.Text = "Operadora";
            // 
            // statusConciliacaoStatic
            // 
            this.statusConciliacaoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.statusConciliacaoStatic.LinkedTo = null;
            this.statusConciliacaoStatic.Location = new System.Drawing.Point(243, 34);
            this.statusConciliacaoStatic.Name = "statusConciliacaoStatic";
            this.statusConciliacaoStatic.Size = new System.Drawing.Size(104, 18);
            this.statusConciliacaoStatic.TabIndex = 6;
            this.statusConciliacaoStatic.Text = "Status";
            // 
            // consolidadorStatic
            // 
            this.consolidadorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.consolidadorStatic.LinkedTo = this.consolidadorConciliacaoCombo;
            this.consolidadorStatic.Location = new System.Drawing.Point(6, 16);
            this.consolidadorStatic.Name = "consolidadorStatic";
            this.consolidadorStatic.Size = new System.Drawing.Size(71, 18);
            this.consolidadorStatic.TabIndex = 0;
            this.consolidadorStatic.Text = "Consolidador";
            // 
            // cmdLcms
            // 
            this.cmdLcms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLcms.Location = new System.Drawing.Point(91, 571);
            this.cmdLcms.Name = "cmdLcms";
            this.cmdLcms.Size = new System.Drawing.Size(88, 23);
            this.cmdLcms.TabIndex = 0;
            this.cmdLcms.Text = "LCMs de Taxa";
            this.cmdLcms.ToolTip = "Gerar LCMs das Taxas de Administração";
            // 
            // lblExtratoAdquirenteSelecionado
            // 
            this.lblExtratoAdquirenteSelecionado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExtratoAdquirenteSelecionado.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtratoAdquirenteSelecionado.ForeColor = System.Drawing.Color.Black;
            this.lblExtratoAdquirenteSelecionado.Location = new System.Drawing.Point(546, 570);
            this.lblExtratoAdquirenteSelecionado.Name = "lblExtratoAdquirenteSelecionado";
            this.lblExtratoAdquirenteSelecionado.Size = new System.Drawing.Size(425, 17);
            this.lblExtratoAdquirenteSelecionado.TabIndex = 119;
            this.lblExtratoAdquirenteSelecionado.Text = "Registros Selecionados : 0 Total R$ :";
            this.lblExtratoAdquirenteSelecionado.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblExtratoAdquirenteSelecionado.Visible = false;
            // 
            // RelatorioAnaliseDeVendaForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 606);
            this.Controls.Add(this.lblExtratoAdquirenteSelecionado);
            this.Controls.Add(this.gbFiltro);
            this.Controls.Add(this.lblMsgProcessamento);
            this.Controls.Add(this.cmdLcms);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tbcVendas);
            this.Name = "RelatorioAnaliseDeVendaForm";
            this.Text = "Relatório Análise de Vendas";
            ((System.ComponentModel.ISupportInitialize)(this.tbcVendas)).EndInit();
            this.tbcVendas.ResumeLayout(false);
            this.tblVendas.ResumeLayout(false);
            this.gbExtratoAdquirente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExtratoAdquirente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewExtratoAdquirente)).EndInit();
            this.gbFiltro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contratosCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaInicioEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaInicioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaFinalEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendaFinalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operadoraConciliacaoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consolidadorConciliacaoCombo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tbcVendas;
        private System.Windows.Forms.TabPage tabPage3;
        private DevExpress.XtraTab.XtraTabPage tblVendas;
        private System.Windows.Forms.Label lblMsgProcessamento;
        private Obberel.UI.GroupBox gbExtratoAdquirente;
        private Obberel.UI.DataGrid grdExtratoAdquirente;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewExtratoAdquirente;
        private Obberel.UI.GroupBox gbFiltro;
        private Obberel.UI.ComboBoxSimple contratosCombo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.ComboBoxSimple filialCombo;
        private Obberel.UI.StaticText filialStatic;
        private Obberel.UI.ComboBoxSimple statusCombo;
        private Obberel.UI.Button cmdListarConciliacao;
        private Obberel.UI.Button cmdLimparConciliacao;
        private Obberel.UI.StaticText processamentoStatic;
        private Obberel.UI.EditDateTime vendaInicioEdit;
        private Obberel.UI.StaticText processamentoAteStatic;
        private Obberel.UI.EditDateTime vendaFinalEdit;
        private Obberel.UI.ComboBoxSimple operadoraConciliacaoCombo;
        private Obberel.UI.ComboBoxSimple consolidadorConciliacaoCombo;
        private Obberel.UI.StaticText operadoraStatic;
        private Obberel.UI.StaticText statusConciliacaoStatic;
        private Obberel.UI.StaticText consolidadorStatic;
        private Obberel.UI.Button cmdLcms;
        private System.Windows.Forms.Label lblExtratoAdquirenteSelecionado;
    }
}
