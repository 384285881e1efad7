namespace MeldeVel.UI.AdministracoesDeCredito.RemessasDeAdminCredito
{
    partial class FormRemessaDadosCadastrais
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblConvenio = new Obberel.UI.StaticText();
            this.cboConvenio = new Obberel.UI.ComboBox();
            this.tabRemessa = new Obberel.UI.TabControl();
            this.tabEmAberto = new DevExpress.XtraTab.XtraTabPage();
            this.splitOpen = new System.Windows.Forms.SplitContainer();
            this.grdRemessaEmAberto = new Obberel.UI.DataGrid();
            this.viewRemessaEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdProcessar = new Obberel.UI.Button();
            this.cmdNovo = new Obberel.UI.Button();
            this.cmdRemover = new Obberel.UI.Button();
            this.grdLinhasEmAberto = new Obberel.UI.DataGrid();
            this.viewLinhasEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdAdicionarBoleto = new Obberel.UI.Button();
            this.cmdRemoverBoleto = new Obberel.UI.Button();
            this.tabProcessadas = new DevExpress.XtraTab.XtraTabPage();
            this.splitProcessed = new System.Windows.Forms.SplitContainer();
            this.grdRemessaProcessado = new Obberel.UI.DataGrid();
            this.viewRemessaProcessado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdCancelar = new Obberel.UI.Button();
            this.cmdSalvarArquivo = new Obberel.UI.Button();
            this.grdLinhasProcessadas = new Obberel.UI.DataGrid();
            this.viewLinhasProcessadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdFechar = new Obberel.UI.Button();
            this.ConvenioLinkedButton = new Obberel.UI.LinkedButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboConvenio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabRemessa)).BeginInit();
            this.tabRemessa.SuspendLayout();
            this.tabEmAberto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOpen)).BeginInit();
            this.splitOpen.Panel1.SuspendLayout();
            this.splitOpen.Panel2.SuspendLayout();
            this.splitOpen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRemessaEmAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRemessaEmAberto)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasEmAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLinhasEmAberto)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabProcessadas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitProcessed)).BeginInit();
            this.splitProcessed.Panel1.SuspendLayout();
            this.splitProcessed.Panel2.SuspendLayout();
            this.splitProcessed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRemessaProcessado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRemessaProcessado)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasProcessadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLinhasProcessadas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConvenio
            // 
            this.lblConvenio.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConvenio.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblConvenio.LinkedTo = this.cboConvenio;
            this.lblConvenio.Location = new System.Drawing.Point(10, 9);
            this.lblConvenio.Name = "lblConvenio";
            this.lblConvenio.Size = new System.Drawing.Size(131, 17);
            this.lblConvenio.TabIndex = 3;
            this.lblConvenio.Text = "Convênio";
            // 
            // cboConvenio
            // 
            this.cboConvenio.DataSourceInformation = null;
            this.cboConvenio.Location = new System.Drawing.Point(141, 9);
            this.cboConvenio.Name = "cboConvenio";
            this.cboConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboConvenio.Properties.Appearance.Options.UseFont = true;
            this.cboConvenio.Properties.AutoHeight = false;
            this.cboConvenio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboConvenio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboConvenio.ShowTextCombo = Obberel.UI.eShowTextCombo.ShowDescription;
            this.cboConvenio.Size = new System.Drawing.Size(337, 17);
            this.cboConvenio.TabIndex = 7;
            this.cboConvenio.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // tabRemessa
            // 
            this.tabRemessa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabRemessa.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabRemessa.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabRemessa.Location = new System.Drawing.Point(10, 34);
            this.tabRemessa.Name = "tabRemessa";
            this.tabRemessa.SelectedTabPage = this.tabEmAberto;
            this.tabRemessa.Size = new System.Drawing.Size(778, 499);
            this.tabRemessa.TabIndex = 4;
            this.tabRemessa.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabEmAberto,
            this.tabProcessadas});
            this.tabRemessa.TabPageWidth = 100;
            // 
            // tabEmAberto
            // 
            this.tabEmAberto.Controls.Add(this.splitOpen);
            this.tabEmAberto.Name = "tabEmAberto";
            this.tabEmAberto.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmAberto.Size = new System.Drawing.Size(771, 472);
            this.tabEmAberto.Text = "Em Aberto";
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
            this.splitOpen.Panel1.Controls.Add(this.grdRemessaEmAberto);
            this.splitOpen.Panel1.Controls.Add(this.panel1);
            // 
            // splitOpen.Panel2
            // 
            this.splitOpen.Panel2.Controls.Add(this.grdLinhasEmAberto);
            this.splitOpen.Panel2.Controls.Add(this.panel3);
            this.splitOpen.Size = new System.Drawing.Size(765, 466);
            this.splitOpen.SplitterDistance = 226;
            this.splitOpen.TabIndex = 35;
            // 
            // grdRemessaEmAberto
            // 
            this.grdRemessaEmAberto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRemessaEmAberto.DontSavePosition = false;
            this.grdRemessaEmAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdRemessaEmAberto.Location = new System.Drawing.Point(0, 0);
            this.grdRemessaEmAberto.MainView = this.viewRemessaEmAberto;
            this.grdRemessaEmAberto.Name = "grdRemessaEmAberto";
            this.grdRemessaEmAberto.Size = new System.Drawing.Size(765, 195);
            this.grdRemessaEmAberto.TabIndex = 33;
            this.grdRemessaEmAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewRemessaEmAberto});
            // 
            // viewRemessaEmAberto
            // 
            this.viewRemessaEmAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewRemessaEmAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewRemessaEmAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewRemessaEmAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewRemessaEmAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewRemessaEmAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewRemessaEmAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewRemessaEmAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewRemessaEmAberto.GridControl = this.grdRemessaEmAberto;
            this.viewRemessaEmAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewRemessaEmAberto.Name = "viewRemessaEmAberto";
            this.viewRemessaEmAberto.OptionsDetail.AllowZoomDetail = false;
            this.viewRemessaEmAberto.OptionsDetail.EnableMasterViewMode = false;
            this.viewRemessaEmAberto.OptionsDetail.ShowDetailTabs = false;
            this.viewRemessaEmAberto.OptionsDetail.SmartDetailExpand = false;
            this.viewRemessaEmAberto.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewRemessaEmAberto.OptionsView.ColumnAutoWidth = false;
            this.viewRemessaEmAberto.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdProcessar);
            this.panel1.Controls.Add(this.cmdNovo);
            this.panel1.Controls.Add(this.cmdRemover);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 195);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(765, 31);
            this.panel1.TabIndex = 0;
            // 
            // cmdProcessar
            // 
            this.cmdProcessar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcessar.Location = new System.Drawing.Point(686, 3);
            this.cmdProcessar.Name = "cmdProcessar";
            this.cmdProcessar.Size = new System.Drawing.Size(74, 23);
            this.cmdProcessar.TabIndex = 35;
            this.cmdProcessar.Text = "Processar";
            this.cmdProcessar.Click += new System.EventHandler(this.cmdProcessar_Click);
            // 
            // cmdNovo
            // 
            this.cmdNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNovo.Location = new System.Drawing.Point(527, 3);
            this.cmdNovo.Name = "cmdNovo";
            this.cmdNovo.Size = new System.Drawing.Size(75, 23);
            this.cmdNovo.TabIndex = 34;
            this.cmdNovo.Text = "Nova";
            this.cmdNovo.Click += new System.EventHandler(this.cmdNovo_Click);
            // 
            // cmdRemover
            // 
            this.cmdRemover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemover.Location = new System.Drawing.Point(606, 3);
            this.cmdRemover.Name = "cmdRemover";
            this.cmdRemover.Size = new System.Drawing.Size(75, 23);
            this.cmdRemover.TabIndex = 32;
            this.cmdRemover.Text = "Remover";
            this.cmdRemover.Click += new System.EventHandler(this.cmdRemoverRemessa_Click);
            // 
            // grdLinhasEmAberto
            // 
            this.grdLinhasEmAberto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhasEmAberto.DontSavePosition = false;
            this.grdLinhasEmAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhasEmAberto.Location = new System.Drawing.Point(0, 0);
            this.grdLinhasEmAberto.MainView = this.viewLinhasEmAberto;
            this.grdLinhasEmAberto.Name = "grdLinhasEmAberto";
            this.grdLinhasEmAberto.Size = new System.Drawing.Size(765, 205);
            this.grdLinhasEmAberto.TabIndex = 37;
            this.grdLinhasEmAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLinhasEmAberto});
            // 
            // viewLinhasEmAberto
            // 
            this.viewLinhasEmAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewLinhasEmAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewLinhasEmAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewLinhasEmAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewLinhasEmAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewLinhasEmAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewLinhasEmAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewLinhasEmAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewLinhasEmAberto.GridControl = this.grdLinhasEmAberto;
            this.viewLinhasEmAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewLinhasEmAberto.Name = "viewLinhasEmAberto";
            this.viewLinhasEmAberto.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewLinhasEmAberto.OptionsSelection.MultiSelect = true;
            this.viewLinhasEmAberto.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.viewLinhasEmAberto.OptionsView.ColumnAutoWidth = false;
            this.viewLinhasEmAberto.OptionsView.ShowFooter = true;
            this.viewLinhasEmAberto.OptionsView.ShowGroupPanel = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmdAdicionarBoleto);
            this.panel3.Controls.Add(this.cmdRemoverBoleto);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 205);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(765, 31);
            this.panel3.TabIndex = 36;
            // 
            // cmdAdicionarBoleto
            // 
            this.cmdAdicionarBoleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdicionarBoleto.Location = new System.Drawing.Point(606, 3);
            this.cmdAdicionarBoleto.Name = "cmdAdicionarBoleto";
            this.cmdAdicionarBoleto.Size = new System.Drawing.Size(75, 23);
            this.cmdAdicionarBoleto.TabIndex = 34;
            this.cmdAdicionarBoleto.Text = "Adicionar";
            this.cmdAdicionarBoleto.Click += new System.EventHandler(this.cmdAdicionarBoleto_Click);
            // 
            // cmdRemoverBoleto
            // 
            this.cmdRemoverBoleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoverBoleto.Location = new System.Drawing.Point(686, 3);
            this.cmdRemoverBoleto.Name = "cmdRemoverBoleto";
            this.cmdRemoverBoleto.Size = new System.Drawing.Size(76, 23);
            this.cmdRemoverBoleto.TabIndex = 32;
            this.cmdRemoverBoleto.Text = "Remover";
            this.cmdRemoverBoleto.Click += new System.EventHandler(this.cmdRemoverBoleto_Click);
            // 
            // tabProcessadas
            // 
            this.tabProcessadas.Controls.Add(this.splitProcessed);
            this.tabProcessadas.Name = "tabProcessadas";
            this.tabProcessadas.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcessadas.Size = new System.Drawing.Size(771, 472);
            this.tabProcessadas.Text = "Processadas";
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
            this.splitProcessed.Panel1.Controls.Add(this.grdRemessaProcessado);
            this.splitProcessed.Panel1.Controls.Add(this.panel2);
            // 
            // splitProcessed.Panel2
            // 
            this.splitProcessed.Panel2.Controls.Add(this.grdLinhasProcessadas);
            this.splitProcessed.Size = new System.Drawing.Size(765, 466);
            this.splitProcessed.SplitterDistance = 228;
            this.splitProcessed.TabIndex = 32;
            // 
            // grdRemessaProcessado
            // 
            this.grdRemessaProcessado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRemessaProcessado.DontSavePosition = false;
            this.grdRemessaProcessado.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdRemessaProcessado.Location = new System.Drawing.Point(0, 0);
            this.grdRemessaProcessado.MainView = this.viewRemessaProcessado;
            this.grdRemessaProcessado.Name = "grdRemessaProcessado";
            this.grdRemessaProcessado.Size = new System.Drawing.Size(765, 200);
            this.grdRemessaProcessado.TabIndex = 30;
            this.grdRemessaProcessado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewRemessaProcessado});
            // 
            // viewRemessaProcessado
            // 
            this.viewRemessaProcessado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewRemessaProcessado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewRemessaProcessado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewRemessaProcessado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewRemessaProcessado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewRemessaProcessado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewRemessaProcessado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewRemessaProcessado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewRemessaProcessado.GridControl = this.grdRemessaProcessado;
            this.viewRemessaProcessado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewRemessaProcessado.Name = "viewRemessaProcessado";
            this.viewRemessaProcessado.OptionsDetail.AllowZoomDetail = false;
            this.viewRemessaProcessado.OptionsDetail.EnableMasterViewMode = false;
            this.viewRemessaProcessado.OptionsDetail.ShowDetailTabs = false;
            this.viewRemessaProcessado.OptionsDetail.SmartDetailExpand = false;
            this.viewRemessaProcessado.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewRemessaProcessado.OptionsView.ColumnAutoWidth = false;
            this.viewRemessaProcessado.OptionsView.ShowGroupPanel = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdCancelar);
            this.panel2.Controls.Add(this.cmdSalvarArquivo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 200);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(765, 28);
            this.panel2.TabIndex = 0;
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdCancelar.Location = new System.Drawing.Point(585, 2);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(85, 23);
            this.cmdCancelar.TabIndex = 32;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdSalvarArquivo
            // 
            this.cmdSalvarArquivo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdSalvarArquivo.Location = new System.Drawing.Point(676, 2);
            this.cmdSalvarArquivo.Name = "cmdSalvarArquivo";
            this.cmdSalvarArquivo.Size = new System.Drawing.Size(85, 23);
            this.cmdSalvarArquivo.TabIndex = 31;
            this.cmdSalvarArquivo.Text = "Salvar arquivo";
            this.cmdSalvarArquivo.Click += new System.EventHandler(this.cmdSalvarArquivo_Click);
            // 
            // grdLinhasProcessadas
            // 
            this.grdLinhasProcessadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhasProcessadas.DontSavePosition = false;
            this.grdLinhasProcessadas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhasProcessadas.Location = new System.Drawing.Point(0, 0);
            this.grdLinhasProcessadas.MainView = this.viewLinhasProcessadas;
            this.grdLinhasProcessadas.Name = "grdLinhasProcessadas";
            this.grdLinhasProcessadas.Size = new System.Drawing.Size(765, 234);
            this.grdLinhasProcessadas.TabIndex = 32;
            this.grdLinhasProcessadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLinhasProcessadas});
            // 
            // viewLinhasProcessadas
            // 
            this.viewLinhasProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewLinhasProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewLinhasProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewLinhasProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewLinhasProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewLinhasProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewLinhasProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewLinhasProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewLinhasProcessadas.GridControl = this.grdLinhasProcessadas;
            this.viewLinhasProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewLinhasProcessadas.Name = "viewLinhasProcessadas";
            this.viewLinhasProcessadas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewLinhasProcessadas.OptionsView.ColumnAutoWidth = false;
            this.viewLinhasProcessadas.OptionsView.ShowFooter = true;
            this.viewLinhasProcessadas.OptionsView.ShowGroupPanel = false;
            // 
            // cmdFechar
            // 
            this.cmdFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdFechar.Location = new System.Drawing.Point(11, 539);
            this.cmdFechar.Name = "cmdFechar";
            this.cmdFechar.Size = new System.Drawing.Size(75, 23);
            this.cmdFechar.TabIndex = 6;
            this.cmdFechar.Text = "Fechar";
            this.cmdFechar.Click += new System.EventHandler(this.cmdFechar_Click);
            // 
            // ConvenioLinkedButton
            // 
            this.ConvenioLinkedButton.LinkedTo = null;
            this.ConvenioLinkedButton.Location = new System.Drawing.Point(119, 9);
            this.ConvenioLinkedButton.Name = "ConvenioLinkedButton";
            this.ConvenioLinkedButton.Size = new System.Drawing.Size(16, 12);
            this.ConvenioLinkedButton.TabIndex = 11;
            this.ConvenioLinkedButton.Text = "linkedButton1";
            this.ConvenioLinkedButton.Click += new System.EventHandler(this.convenioLinkedButton_Click);
            // 
            // FormRemessaDadosCadastrais
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 571);
            this.Controls.Add(this.ConvenioLinkedButton);
            this.Controls.Add(this.cboConvenio);
            this.Controls.Add(this.cmdFechar);
            this.Controls.Add(this.tabRemessa);
            this.Controls.Add(this.lblConvenio);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRemessaDadosCadastrais";
            this.Text = "Remessa de Dados Cadastrais";
            ((System.ComponentModel.ISupportInitialize)(this.cboConvenio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabRemessa)).EndInit();
            this.tabRemessa.ResumeLayout(false);
            this.tabEmAberto.ResumeLayout(false);
            this.splitOpen.Panel1.ResumeLayout(false);
            this.splitOpen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOpen)).EndInit();
            this.splitOpen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRemessaEmAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRemessaEmAberto)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasEmAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLinhasEmAberto)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabProcessadas.ResumeLayout(false);
            this.splitProcessed.Panel1.ResumeLayout(false);
            this.splitProcessed.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitProcessed)).EndInit();
            this.splitProcessed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRemessaProcessado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRemessaProcessado)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasProcessadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLinhasProcessadas)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Obberel.UI.Button cmdFechar;
        private Obberel.UI.TabControl tabRemessa;
        private DevExpress.XtraTab.XtraTabPage tabEmAberto;
        private DevExpress.XtraTab.XtraTabPage tabProcessadas;
        private Obberel.UI.StaticText lblConvenio;
        private System.Windows.Forms.SplitContainer splitOpen;
        private Obberel.UI.DataGrid grdRemessaEmAberto;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRemessaEmAberto;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.Button cmdProcessar;
        private Obberel.UI.Button cmdNovo;
        private Obberel.UI.Button cmdRemover;
        private System.Windows.Forms.SplitContainer splitProcessed;
        private Obberel.UI.DataGrid grdRemessaProcessado;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRemessaProcessado;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdSalvarArquivo;
        private Obberel.UI.DataGrid grdLinhasProcessadas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLinhasProcessadas;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.ComboBox cboConvenio;
        private System.Windows.Forms.Panel panel3;
        private Obberel.UI.Button cmdAdicionarBoleto;
        private Obberel.UI.Button cmdRemoverBoleto;
        private Obberel.UI.DataGrid grdLinhasEmAberto;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLinhasEmAberto;
        private Obberel.UI.LinkedButton ConvenioLinkedButton;
    }
}
