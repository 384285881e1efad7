namespace MeldeVel.UI.CobrancaEletronica.ImportacoesBoletosOutrosSoftware
{
    partial class FormImportacaoBoletosOutroSoftware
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.tabBoletosImportacao = new Obberel.UI.TabControl();
            this.paginaAberto = new DevExpress.XtraTab.XtraTabPage();
            this.splitClient = new Obberel.UI.SpliContainer();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbArquivosImportados = new System.Windows.Forms.Label();
            this.cmdProcess = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.cmdRemove = new Obberel.UI.Button();
            this.gridBoletosImportacaoAberto = new Obberel.UI.DataGrid();
            this.viewBoletosImportacaoAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btAlterar = new Obberel.UI.Button();
            this.btValidarBoletos = new Obberel.UI.Button();
            this.gridBoletosImportacaoLinhasAberto = new Obberel.UI.DataGrid();
            this.ViewBoletosImportacaoLinhasAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewDeParcelasDeTransacoesAbertas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbBoletosImportacao = new System.Windows.Forms.Label();
            this.paginaProcessado = new DevExpress.XtraTab.XtraTabPage();
            this.splitProcessed = new System.Windows.Forms.SplitContainer();
            this.gridBoletosImportacaoProcesssados = new Obberel.UI.DataGrid();
            this.viewBoletosImportacaoProcesssados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.grdBoletosImportacaoLinhasProcesssados = new Obberel.UI.DataGrid();
            this.viewBoletosImportacaoLinhasProcesssados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdOK = new Obberel.UI.Button();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.tabBoletosImportacao)).BeginInit();
            this.tabBoletosImportacao.SuspendLayout();
            this.paginaAberto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitClient)).BeginInit();
            this.splitClient.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletosImportacaoAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoletosImportacaoAberto)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletosImportacaoLinhasAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoletosImportacaoLinhasAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeParcelasDeTransacoesAbertas)).BeginInit();
            this.paginaProcessado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitProcessed)).BeginInit();
            this.splitProcessed.Panel1.SuspendLayout();
            this.splitProcessed.Panel2.SuspendLayout();
            this.splitProcessed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletosImportacaoProcesssados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoletosImportacaoProcesssados)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoletosImportacaoLinhasProcesssados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoletosImportacaoLinhasProcesssados)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabBoletosImportacao
            // 
            this.tabBoletosImportacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabBoletosImportacao.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabBoletosImportacao.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabBoletosImportacao.Location = new System.Drawing.Point(2, 12);
            this.tabBoletosImportacao.Name = "tabBoletosImportacao";
            this.tabBoletosImportacao.SelectedTabPage = this.paginaAberto;
            this.tabBoletosImportacao.Size = new System.Drawing.Size(796, 461);
            this.tabBoletosImportacao.TabIndex = 16;
            this.tabBoletosImportacao.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.paginaAberto,
            this.paginaProcessado});
            this.tabBoletosImportacao.TabPageWidth = 100;
            // 
            // paginaAberto
            // 
            this.paginaAberto.Controls.Add(this.splitClient);
            this.paginaAberto.Name = "paginaAberto";
            this.paginaAberto.Size = new System.Drawing.Size(789, 434);
            this.paginaAberto.Text = "Em Aberto";
            // 
            // splitClient
            // 
            this.splitClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitClient.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitClient.Horizontal = false;
            this.splitClient.Location = new System.Drawing.Point(0, 3);
            this.splitClient.Name = "splitClient";
            // 
            // splitClient.Panel1
            // 
            this.splitClient.Panel1.Controls.Add(this.panel6);
            this.splitClient.Panel1.Text = "Panel1";
            // 
            // splitClient.Panel2
            // 
            this.splitClient.Panel2.Controls.Add(this.panel5);
            this.splitClient.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.splitClient.Panel2.Text = "Panel2";
            this.splitClient.Size = new System.Drawing.Size(789, 428);
            this.splitClient.SplitterPosition = 167;
            this.splitClient.TabIndex = 1;
            this.splitClient.Text = "spliContainer1";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lbArquivosImportados);
            this.panel6.Controls.Add(this.cmdProcess);
            this.panel6.Controls.Add(this.cmdAdd);
            this.panel6.Controls.Add(this.cmdRemove);
            this.panel6.Controls.Add(this.gridBoletosImportacaoAberto);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(789, 167);
            this.panel6.TabIndex = 42;
            // 
            // lbArquivosImportados
            // 
            this.lbArquivosImportados.AutoSize = true;
            this.lbArquivosImportados.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbArquivosImportados.Location = new System.Drawing.Point(3, 0);
            this.lbArquivosImportados.Name = "lbArquivosImportados";
            this.lbArquivosImportados.Size = new System.Drawing.Size(127, 13);
            this.lbArquivosImportados.TabIndex = 37;
            this.lbArquivosImportados.Text = "Arquivos Importados";
            // 
            // cmdProcess
            // 
            this.cmdProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcess.Location = new System.Drawing.Point(711, 137);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(74, 23);
            this.cmdProcess.TabIndex = 40;
            this.cmdProcess.Text = "Processar";
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.Location = new System.Drawing.Point(549, 137);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 39;
            this.cmdAdd.Text = "Novo";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemove.Location = new System.Drawing.Point(630, 137);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.TabIndex = 38;
            this.cmdRemove.Text = "Remover";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // gridBoletosImportacaoAberto
            // 
            this.gridBoletosImportacaoAberto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBoletosImportacaoAberto.DontSavePosition = false;
            this.gridBoletosImportacaoAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridBoletosImportacaoAberto.Location = new System.Drawing.Point(6, 16);
            this.gridBoletosImportacaoAberto.MainView = this.viewBoletosImportacaoAberto;
            this.gridBoletosImportacaoAberto.Name = "gridBoletosImportacaoAberto";
            this.gridBoletosImportacaoAberto.Size = new System.Drawing.Size(779, 115);
            this.gridBoletosImportacaoAberto.TabIndex = 36;
            this.gridBoletosImportacaoAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBoletosImportacaoAberto});
            // 
            // viewBoletosImportacaoAberto
            // 
            this.viewBoletosImportacaoAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoAberto.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewBoletosImportacaoAberto.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewBoletosImportacaoAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoAberto.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewBoletosImportacaoAberto.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewBoletosImportacaoAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoAberto.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewBoletosImportacaoAberto.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewBoletosImportacaoAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoAberto.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewBoletosImportacaoAberto.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewBoletosImportacaoAberto.GridControl = this.gridBoletosImportacaoAberto;
            this.viewBoletosImportacaoAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewBoletosImportacaoAberto.Name = "viewBoletosImportacaoAberto";
            this.viewBoletosImportacaoAberto.OptionsDetail.AllowZoomDetail = false;
            this.viewBoletosImportacaoAberto.OptionsDetail.EnableMasterViewMode = false;
            this.viewBoletosImportacaoAberto.OptionsDetail.ShowDetailTabs = false;
            this.viewBoletosImportacaoAberto.OptionsDetail.SmartDetailExpand = false;
            this.viewBoletosImportacaoAberto.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewBoletosImportacaoAberto.OptionsView.ColumnAutoWidth = false;
            this.viewBoletosImportacaoAberto.OptionsView.ShowGroupPanel = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btAlterar);
            this.panel5.Controls.Add(this.btValidarBoletos);
            this.panel5.Controls.Add(this.gridBoletosImportacaoLinhasAberto);
            this.panel5.Controls.Add(this.lbBoletosImportacao);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(5, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(779, 245);
            this.panel5.TabIndex = 1;
            // 
            // btAlterar
            // 
            this.btAlterar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAlterar.Location = new System.Drawing.Point(623, 219);
            this.btAlterar.Name = "btAlterar";
            this.btAlterar.Size = new System.Drawing.Size(75, 23);
            this.btAlterar.TabIndex = 41;
            this.btAlterar.Text = "Alterar";
            this.btAlterar.Click += new System.EventHandler(this.btAlterar_Click);
            // 
            // btValidarBoletos
            // 
            this.btValidarBoletos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btValidarBoletos.Location = new System.Drawing.Point(704, 219);
            this.btValidarBoletos.Name = "btValidarBoletos";
            this.btValidarBoletos.Size = new System.Drawing.Size(72, 23);
            this.btValidarBoletos.TabIndex = 40;
            this.btValidarBoletos.Text = "Validar";
            this.btValidarBoletos.Click += new System.EventHandler(this.btValidarBoletos_Click_1);
            // 
            // gridBoletosImportacaoLinhasAberto
            // 
            this.gridBoletosImportacaoLinhasAberto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBoletosImportacaoLinhasAberto.DontSavePosition = false;
            this.gridBoletosImportacaoLinhasAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridBoletosImportacaoLinhasAberto.Location = new System.Drawing.Point(6, 19);
            this.gridBoletosImportacaoLinhasAberto.MainView = this.ViewBoletosImportacaoLinhasAberto;
            this.gridBoletosImportacaoLinhasAberto.Name = "gridBoletosImportacaoLinhasAberto";
            this.gridBoletosImportacaoLinhasAberto.Size = new System.Drawing.Size(774, 194);
            this.gridBoletosImportacaoLinhasAberto.TabIndex = 5;
            this.gridBoletosImportacaoLinhasAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewBoletosImportacaoLinhasAberto,
            this.viewDeParcelasDeTransacoesAbertas});
            // 
            // ViewBoletosImportacaoLinhasAberto
            // 
            this.ViewBoletosImportacaoLinhasAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletosImportacaoLinhasAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletosImportacaoLinhasAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletosImportacaoLinhasAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletosImportacaoLinhasAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ViewBoletosImportacaoLinhasAberto.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ViewBoletosImportacaoLinhasAberto.GridControl = this.gridBoletosImportacaoLinhasAberto;
            this.ViewBoletosImportacaoLinhasAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewBoletosImportacaoLinhasAberto.Name = "ViewBoletosImportacaoLinhasAberto";
            this.ViewBoletosImportacaoLinhasAberto.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewBoletosImportacaoLinhasAberto.OptionsSelection.MultiSelect = true;
            this.ViewBoletosImportacaoLinhasAberto.OptionsView.ColumnAutoWidth = false;
            this.ViewBoletosImportacaoLinhasAberto.OptionsView.ShowFooter = true;
            this.ViewBoletosImportacaoLinhasAberto.OptionsView.ShowGroupPanel = false;
            // 
            // viewDeParcelasDeTransacoesAbertas
            // 
            this.viewDeParcelasDeTransacoesAbertas.GridControl = this.gridBoletosImportacaoLinhasAberto;
            this.viewDeParcelasDeTransacoesAbertas.Name = "viewDeParcelasDeTransacoesAbertas";
            // 
            // lbBoletosImportacao
            // 
            this.lbBoletosImportacao.AutoSize = true;
            this.lbBoletosImportacao.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBoletosImportacao.Location = new System.Drawing.Point(3, 3);
            this.lbBoletosImportacao.Name = "lbBoletosImportacao";
            this.lbBoletosImportacao.Size = new System.Drawing.Size(119, 13);
            this.lbBoletosImportacao.TabIndex = 6;
            this.lbBoletosImportacao.Text = "Boletos Importados";
            // 
            // paginaProcessado
            // 
            this.paginaProcessado.Controls.Add(this.splitProcessed);
            this.paginaProcessado.Name = "paginaProcessado";
            this.paginaProcessado.Padding = new System.Windows.Forms.Padding(3);
            this.paginaProcessado.Size = new System.Drawing.Size(789, 434);
            this.paginaProcessado.Text = "Processados";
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
            this.splitProcessed.Panel1.Controls.Add(this.gridBoletosImportacaoProcesssados);
            this.splitProcessed.Panel1.Controls.Add(this.panel2);
            // 
            // splitProcessed.Panel2
            // 
            this.splitProcessed.Panel2.Controls.Add(this.grdBoletosImportacaoLinhasProcesssados);
            this.splitProcessed.Panel2.Controls.Add(this.panel4);
            this.splitProcessed.Size = new System.Drawing.Size(783, 428);
            this.splitProcessed.SplitterDistance = 154;
            this.splitProcessed.TabIndex = 32;
            // 
            // gridBoletosImportacaoProcesssados
            // 
            this.gridBoletosImportacaoProcesssados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBoletosImportacaoProcesssados.DontSavePosition = false;
            this.gridBoletosImportacaoProcesssados.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridBoletosImportacaoProcesssados.Location = new System.Drawing.Point(0, 24);
            this.gridBoletosImportacaoProcesssados.MainView = this.viewBoletosImportacaoProcesssados;
            this.gridBoletosImportacaoProcesssados.Name = "gridBoletosImportacaoProcesssados";
            this.gridBoletosImportacaoProcesssados.Size = new System.Drawing.Size(783, 130);
            this.gridBoletosImportacaoProcesssados.TabIndex = 30;
            this.gridBoletosImportacaoProcesssados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBoletosImportacaoProcesssados});
            // 
            // viewBoletosImportacaoProcesssados
            // 
            this.viewBoletosImportacaoProcesssados.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoProcesssados.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoProcesssados.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoProcesssados.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoProcesssados.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoProcesssados.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoProcesssados.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoProcesssados.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoProcesssados.GridControl = this.gridBoletosImportacaoProcesssados;
            this.viewBoletosImportacaoProcesssados.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewBoletosImportacaoProcesssados.Name = "viewBoletosImportacaoProcesssados";
            this.viewBoletosImportacaoProcesssados.OptionsDetail.AllowZoomDetail = false;
            this.viewBoletosImportacaoProcesssados.OptionsDetail.EnableMasterViewMode = false;
            this.viewBoletosImportacaoProcesssados.OptionsDetail.ShowDetailTabs = false;
            this.viewBoletosImportacaoProcesssados.OptionsDetail.SmartDetailExpand = false;
            this.viewBoletosImportacaoProcesssados.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewBoletosImportacaoProcesssados.OptionsView.ColumnAutoWidth = false;
            this.viewBoletosImportacaoProcesssados.OptionsView.ShowGroupPanel = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(783, 24);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Arquivos Importados";
            // 
            // grdBoletosImportacaoLinhasProcesssados
            // 
            this.grdBoletosImportacaoLinhasProcesssados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBoletosImportacaoLinhasProcesssados.DontSavePosition = false;
            this.grdBoletosImportacaoLinhasProcesssados.Font = new System.Drawing.Font("Tahoma", 7.25F);
            gridLevelNode1.RelationName = "Level1";
            this.grdBoletosImportacaoLinhasProcesssados.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdBoletosImportacaoLinhasProcesssados.Location = new System.Drawing.Point(0, 31);
            this.grdBoletosImportacaoLinhasProcesssados.MainView = this.viewBoletosImportacaoLinhasProcesssados;
            this.grdBoletosImportacaoLinhasProcesssados.Name = "grdBoletosImportacaoLinhasProcesssados";
            this.grdBoletosImportacaoLinhasProcesssados.Size = new System.Drawing.Size(783, 239);
            this.grdBoletosImportacaoLinhasProcesssados.TabIndex = 32;
            this.grdBoletosImportacaoLinhasProcesssados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBoletosImportacaoLinhasProcesssados});
            // 
            // viewBoletosImportacaoLinhasProcesssados
            // 
            this.viewBoletosImportacaoLinhasProcesssados.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoLinhasProcesssados.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoLinhasProcesssados.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoLinhasProcesssados.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoLinhasProcesssados.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoLinhasProcesssados.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoLinhasProcesssados.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletosImportacaoLinhasProcesssados.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletosImportacaoLinhasProcesssados.GridControl = this.grdBoletosImportacaoLinhasProcesssados;
            this.viewBoletosImportacaoLinhasProcesssados.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewBoletosImportacaoLinhasProcesssados.Name = "viewBoletosImportacaoLinhasProcesssados";
            this.viewBoletosImportacaoLinhasProcesssados.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewBoletosImportacaoLinhasProcesssados.OptionsView.ColumnAutoWidth = false;
            this.viewBoletosImportacaoLinhasProcesssados.OptionsView.ShowFooter = true;
            this.viewBoletosImportacaoLinhasProcesssados.OptionsView.ShowGroupPanel = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(783, 31);
            this.panel4.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Boletos Importados";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(4, 474);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 17;
            this.cmdOK.Text = "Fechar";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // FormImportacaoBoletosOutroSoftware
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 506);
            this.Controls.Add(this.tabBoletosImportacao);
            this.Controls.Add(this.cmdOK);
            this.Name = "FormImportacaoBoletosOutroSoftware";
            this.Text = "Importação Boletos Outro Software";
            ((System.ComponentModel.ISupportInitialize)(this.tabBoletosImportacao)).EndInit();
            this.tabBoletosImportacao.ResumeLayout(false);
            this.paginaAberto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitClient)).EndInit();
            this.splitClient.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletosImportacaoAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoletosImportacaoAberto)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletosImportacaoLinhasAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoletosImportacaoLinhasAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeParcelasDeTransacoesAbertas)).EndInit();
            this.paginaProcessado.ResumeLayout(false);
            this.splitProcessed.Panel1.ResumeLayout(false);
            this.splitProcessed.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitProcessed)).EndInit();
            this.splitProcessed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletosImportacaoProcesssados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoletosImportacaoProcesssados)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoletosImportacaoLinhasProcesssados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoletosImportacaoLinhasProcesssados)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
