using DevExpress.XtraEditors.Controls;

namespace MeldeVel.UI.CobrancaEletronica.RetornosBancario.RetornosDeDebitoCc
{
    partial class RetornoDeDebitoCcForm
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbcRetornoBancario = new Obberel.UI.TabControl();
            this.tblAbertos = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer2 = new Obberel.UI.SpliContainer();
            this.grdAbertos = new Obberel.UI.DataGrid();
            this.ViewAbertas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdValidar = new Obberel.UI.Button();
            this.cmdRemover = new Obberel.UI.Button();
            this.cmdAdicionar = new Obberel.UI.Button();
            this.grdLinhasAbertas = new Obberel.UI.DataGrid();
            this.ViewLinhasAbertas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tblValidados = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.grdProcessados = new Obberel.UI.DataGrid();
            this.ViewValidadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdCancelar = new Obberel.UI.Button();
            this.cmdProcessar = new Obberel.UI.Button();
            this.grdLinhasProcessadas = new Obberel.UI.DataGrid();
            this.ViewLinhasValidadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tblProcessados = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer3 = new Obberel.UI.SpliContainer();
            this.grdConciliados = new Obberel.UI.DataGrid();
            this.ViewProcessadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdLinhasConciliadas = new Obberel.UI.DataGrid();
            this.ViewLinhasProcessadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.codigoDoBancoEdit = new Obberel.UI.EditTextButton();
            this.nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            this.buttonLimparFiltro = new Obberel.UI.Button();
            this.buttonListar = new Obberel.UI.Button();
            this.dataDoArquivoAteEdit = new Obberel.UI.EditDateTime();
            this.dataDoArquivoDeEdit = new Obberel.UI.EditDateTime();
            this.extratoConfiguracaoLinkedButton = new Obberel.UI.LinkedButton();
            this.statusDoRetornoCbo = new Obberel.UI.ComboBoxSimple();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.lblContract = new Obberel.UI.StaticText();
            this.staticText4 = new Obberel.UI.StaticText();
            this.dataDoProcessoDeEdit = new Obberel.UI.EditDateTime();
            this.staticText5 = new Obberel.UI.StaticText();
            this.dataDoProcessoAteEdit = new Obberel.UI.EditDateTime();
            ((System.ComponentModel.ISupportInitialize)(this.tbcRetornoBancario)).BeginInit();
            this.tbcRetornoBancario.SuspendLayout();
            this.tblAbertos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).BeginInit();
            this.spliContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAbertos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewAbertas)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasAbertas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasAbertas)).BeginInit();
            this.tblValidados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            this.spliContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewValidadas)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasProcessadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasValidadas)).BeginInit();
            this.tblProcessados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).BeginInit();
            this.spliContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdConciliados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProcessadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasConciliadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasProcessadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoBancoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusDoRetornoCbo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessoAteEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbcRetornoBancario
            // 
            this.tbcRetornoBancario.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcRetornoBancario.AppearancePage.Header.Options.UseTextOptions = true;
            this.tbcRetornoBancario.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tbcRetornoBancario.Location = new System.Drawing.Point(10, 90);
            this.tbcRetornoBancario.Name = "tbcRetornoBancario";
            this.tbcRetornoBancario.SelectedTabPage = this.tblAbertos;
            this.tbcRetornoBancario.Size = new System.Drawing.Size(847, 410);
            this.tbcRetornoBancario.TabIndex = 1;
            this.tbcRetornoBancario.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tblAbertos,
            this.tblValidados,
            this.tblProcessados});
            this.tbcRetornoBancario.TabPageWidth = 100;
            // 
            // tblAbertos
            // 
            this.tblAbertos.Controls.Add(this.spliContainer2);
            this.tblAbertos.Name = "tblAbertos";
            this.tblAbertos.Padding = new System.Windows.Forms.Padding(3);
            this.tblAbertos.Size = new System.Drawing.Size(840, 383);
            this.tblAbertos.Text = "Em Aberto";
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
            this.spliContainer2.Panel1.Controls.Add(this.grdAbertos);
            this.spliContainer2.Panel1.Controls.Add(this.panel1);
            this.spliContainer2.Panel1.Text = "Panel1";
            // 
            // spliContainer2.Panel2
            // 
            this.spliContainer2.Panel2.Controls.Add(this.grdLinhasAbertas);
            this.spliContainer2.Panel2.Text = "Panel2";
            this.spliContainer2.Size = new System.Drawing.Size(834, 377);
            this.spliContainer2.SplitterPosition = 161;
            this.spliContainer2.TabIndex = 13;
            this.spliContainer2.Text = "spliContainer2";
            // 
            // grdAbertos
            // 
            this.grdAbertos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAbertos.DontSavePosition = false;
            this.grdAbertos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdAbertos.Location = new System.Drawing.Point(0, 0);
            this.grdAbertos.MainView = this.ViewAbertas;
            this.grdAbertos.Name = "grdAbertos";
            this.grdAbertos.Size = new System.Drawing.Size(834, 130);
            this.grdAbertos.TabIndex = 1;
            this.grdAbertos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewAbertas});
            // 
            // ViewAbertas
            // 
            this.ViewAbertas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewAbertas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewAbertas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewAbertas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewAbertas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewAbertas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewAbertas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewAbertas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewAbertas.GridControl = this.grdAbertos;
            this.ViewAbertas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewAbertas.Name = "ViewAbertas";
            this.ViewAbertas.OptionsView.ColumnAutoWidth = false;
            this.ViewAbertas.OptionsView.ShowGroupPanel = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdValidar);
            this.panel1.Controls.Add(this.cmdRemover);
            this.panel1.Controls.Add(this.cmdAdicionar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 31);
            this.panel1.TabIndex = 0;
            // 
            // cmdValidar
            // 
            this.cmdValidar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdValidar.Location = new System.Drawing.Point(755, 4);
            this.cmdValidar.Name = "cmdValidar";
            this.cmdValidar.Size = new System.Drawing.Size(75, 23);
            this.cmdValidar.TabIndex = 7;
            this.cmdValidar.Text = "Validar";
            // 
            // cmdRemover
            // 
            this.cmdRemover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemover.Location = new System.Drawing.Point(674, 4);
            this.cmdRemover.Name = "cmdRemover";
            this.cmdRemover.Size = new System.Drawing.Size(75, 23);
            this.cmdRemover.TabIndex = 5;
            this.cmdRemover.Text = "Remover";
            this.cmdRemover.Click += new System.EventHandler(this.cmdRemover_Click);
            // 
            // cmdAdicionar
            // 
            this.cmdAdicionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdicionar.Location = new System.Drawing.Point(593, 4);
            this.cmdAdicionar.Name = "cmdAdicionar";
            this.cmdAdicionar.Size = new System.Drawing.Size(75, 23);
            this.cmdAdicionar.TabIndex = 3;
            this.cmdAdicionar.Text = "Novo";
            // 
            // grdLinhasAbertas
            // 
            this.grdLinhasAbertas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhasAbertas.DontSavePosition = false;
            this.grdLinhasAbertas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhasAbertas.Location = new System.Drawing.Point(0, 0);
            this.grdLinhasAbertas.MainView = this.ViewLinhasAbertas;
            this.grdLinhasAbertas.Name = "grdLinhasAbertas";
            this.grdLinhasAbertas.Size = new System.Drawing.Size(834, 210);
            this.grdLinhasAbertas.TabIndex = 12;
            this.grdLinhasAbertas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLinhasAbertas});
            // 
            // ViewLinhasAbertas
            // 
            this.ViewLinhasAbertas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasAbertas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasAbertas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasAbertas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasAbertas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasAbertas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasAbertas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasAbertas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasAbertas.GridControl = this.grdLinhasAbertas;
            this.ViewLinhasAbertas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLinhasAbertas.Name = "ViewLinhasAbertas";
            this.ViewLinhasAbertas.OptionsDetail.AllowZoomDetail = false;
            this.ViewLinhasAbertas.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhasAbertas.OptionsDetail.ShowDetailTabs = false;
            this.ViewLinhasAbertas.OptionsDetail.SmartDetailExpand = false;
            this.ViewLinhasAbertas.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhasAbertas.OptionsView.ShowDetailButtons = false;
            this.ViewLinhasAbertas.OptionsView.ShowGroupPanel = false;
            // 
            // tblValidados
            // 
            this.tblValidados.Controls.Add(this.spliContainer1);
            this.tblValidados.Name = "tblValidados";
            this.tblValidados.Size = new System.Drawing.Size(840, 383);
            this.tblValidados.Text = "Validados";
            // 
            // spliContainer1
            // 
            this.spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(0, 0);
            this.spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            this.spliContainer1.Panel1.Controls.Add(this.grdProcessados);
            this.spliContainer1.Panel1.Controls.Add(this.panel2);
            this.spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            this.spliContainer1.Panel2.Controls.Add(this.grdLinhasProcessadas);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(840, 383);
            this.spliContainer1.SplitterPosition = 161;
            this.spliContainer1.TabIndex = 14;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // grdProcessados
            // 
            this.grdProcessados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProcessados.DontSavePosition = false;
            this.grdProcessados.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdProcessados.Location = new System.Drawing.Point(0, 0);
            this.grdProcessados.MainView = this.ViewValidadas;
            this.grdProcessados.Name = "grdProcessados";
            this.grdProcessados.Size = new System.Drawing.Size(840, 130);
            this.grdProcessados.TabIndex = 1;
            this.grdProcessados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewValidadas});
            // 
            // ViewValidadas
            // 
            this.ViewValidadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewValidadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidadas.GridControl = this.grdProcessados;
            this.ViewValidadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewValidadas.Name = "ViewValidadas";
            this.ViewValidadas.OptionsView.ColumnAutoWidth = false;
            this.ViewValidadas.OptionsView.ShowGroupPanel = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdCancelar);
            this.panel2.Controls.Add(this.cmdProcessar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 130);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(840, 31);
            this.panel2.TabIndex = 0;
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelar.Location = new System.Drawing.Point(680, 4);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 7;
            this.cmdCancelar.Text = "Cancelar";
            // 
            // cmdProcessar
            // 
            this.cmdProcessar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcessar.Location = new System.Drawing.Point(761, 4);
            this.cmdProcessar.Name = "cmdProcessar";
            this.cmdProcessar.Size = new System.Drawing.Size(75, 23);
            this.cmdProcessar.TabIndex = 7;
            this.cmdProcessar.Text = "Processar";
            // 
            // grdLinhasProcessadas
            // 
            this.grdLinhasProcessadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhasProcessadas.DontSavePosition = false;
            this.grdLinhasProcessadas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhasProcessadas.Location = new System.Drawing.Point(0, 0);
            this.grdLinhasProcessadas.MainView = this.ViewLinhasValidadas;
            this.grdLinhasProcessadas.Name = "grdLinhasProcessadas";
            this.grdLinhasProcessadas.Size = new System.Drawing.Size(840, 216);
            this.grdLinhasProcessadas.TabIndex = 12;
            this.grdLinhasProcessadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLinhasValidadas});
            // 
            // ViewLinhasValidadas
            // 
            this.ViewLinhasValidadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasValidadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasValidadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasValidadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasValidadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasValidadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasValidadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasValidadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasValidadas.GridControl = this.grdLinhasProcessadas;
            this.ViewLinhasValidadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLinhasValidadas.Name = "ViewLinhasValidadas";
            this.ViewLinhasValidadas.OptionsDetail.AllowZoomDetail = false;
            this.ViewLinhasValidadas.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhasValidadas.OptionsDetail.ShowDetailTabs = false;
            this.ViewLinhasValidadas.OptionsDetail.SmartDetailExpand = false;
            this.ViewLinhasValidadas.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhasValidadas.OptionsView.ShowDetailButtons = false;
            this.ViewLinhasValidadas.OptionsView.ShowGroupPanel = false;
            // 
            // tblProcessados
            // 
            this.tblProcessados.Controls.Add(this.spliContainer3);
            this.tblProcessados.Name = "tblProcessados";
            this.tblProcessados.Size = new System.Drawing.Size(840, 383);
            this.tblProcessados.Text = "Processados";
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
            this.spliContainer3.Panel1.Controls.Add(this.grdConciliados);
            this.spliContainer3.Panel1.Controls.Add(this.panel3);
            this.spliContainer3.Panel1.Text = "Panel1";
            // 
            // spliContainer3.Panel2
            // 
            this.spliContainer3.Panel2.Controls.Add(this.grdLinhasConciliadas);
            this.spliContainer3.Panel2.Text = "Panel2";
            this.spliContainer3.Size = new System.Drawing.Size(840, 383);
            this.spliContainer3.SplitterPosition = 161;
            this.spliContainer3.TabIndex = 15;
            this.spliContainer3.Text = "spliContainer3";
            // 
            // grdConciliados
            // 
            this.grdConciliados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdConciliados.DontSavePosition = false;
            this.grdConciliados.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdConciliados.Location = new System.Drawing.Point(0, 0);
            this.grdConciliados.MainView = this.ViewProcessadas;
            this.grdConciliados.Name = "grdConciliados";
            this.grdConciliados.Size = new System.Drawing.Size(840, 130);
            this.grdConciliados.TabIndex = 1;
            this.grdConciliados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewProcessadas});
            // 
            // ViewProcessadas
            // 
            this.ViewProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessadas.GridControl = this.grdConciliados;
            this.ViewProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewProcessadas.Name = "ViewProcessadas";
            this.ViewProcessadas.OptionsView.ColumnAutoWidth = false;
            this.ViewProcessadas.OptionsView.ShowGroupPanel = false;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(840, 31);
            this.panel3.TabIndex = 0;
            // 
            // grdLinhasConciliadas
            // 
            this.grdLinhasConciliadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhasConciliadas.DontSavePosition = false;
            this.grdLinhasConciliadas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhasConciliadas.Location = new System.Drawing.Point(0, 0);
            this.grdLinhasConciliadas.MainView = this.ViewLinhasProcessadas;
            this.grdLinhasConciliadas.Name = "grdLinhasConciliadas";
            this.grdLinhasConciliadas.Size = new System.Drawing.Size(840, 216);
            this.grdLinhasConciliadas.TabIndex = 12;
            this.grdLinhasConciliadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewLinhasProcessadas});
            // 
            // ViewLinhasProcessadas
            // 
            this.ViewLinhasProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewLinhasProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewLinhasProcessadas.GridControl = this.grdLinhasConciliadas;
            this.ViewLinhasProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewLinhasProcessadas.Name = "ViewLinhasProcessadas";
            this.ViewLinhasProcessadas.OptionsDetail.AllowZoomDetail = false;
            this.ViewLinhasProcessadas.OptionsDetail.EnableMasterViewMode = false;
            this.ViewLinhasProcessadas.OptionsDetail.ShowDetailTabs = false;
            this.ViewLinhasProcessadas.OptionsDetail.SmartDetailExpand = false;
            this.ViewLinhasProcessadas.OptionsView.ColumnAutoWidth = false;
            this.ViewLinhasProcessadas.OptionsView.ShowDetailButtons = false;
            this.ViewLinhasProcessadas.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(10, 506);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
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
            // codigoDoBancoEdit
            // 
            this.codigoDoBancoEdit.DataSourceInformation = null;
            this.codigoDoBancoEdit.EditValue = "";
            this.codigoDoBancoEdit.Location = new System.Drawing.Point(161, 9);
            this.codigoDoBancoEdit.Name = "codigoDoBancoEdit";
            this.codigoDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AutoHeight = false;
            this.codigoDoBancoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoBancoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoBancoEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoBancoEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoBancoEdit.Size = new System.Drawing.Size(108, 17);
            this.codigoDoBancoEdit.TabIndex = 14;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new System.Drawing.Point(270, 9);
            this.nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            this.nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AutoHeight = false;
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Size = new System.Drawing.Size(381, 17);
            this.nomeDoContratoEdit.TabIndex = 15;
            // 
            // buttonLimparFiltro
            // 
            this.buttonLimparFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLimparFiltro.Location = new System.Drawing.Point(779, 32);
            this.buttonLimparFiltro.Name = "buttonLimparFiltro";
            this.buttonLimparFiltro.Size = new System.Drawing.Size(78, 23);
            this.buttonLimparFiltro.TabIndex = 23;
            this.buttonLimparFiltro.Text = "Limpar Filtro";
            // 
            // buttonListar
            // 
            this.buttonListar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonListar.Location = new System.Drawing.Point(779, 6);
            this.buttonListar.Name = "buttonListar";
            this.buttonListar.Size = new System.Drawing.Size(78, 23);
            this.buttonListar.TabIndex = 22;
            this.buttonListar.Text = "Listar";
            // 
            // dataDoArquivoAteEdit
            // 
            this.dataDoArquivoAteEdit.DataSourceInformation = null;
            this.dataDoArquivoAteEdit.EditValue = null;
            this.dataDoArquivoAteEdit.Location = new System.Drawing.Point(307, 26);
            this.dataDoArquivoAteEdit.Name = "dataDoArquivoAteEdit";
            this.dataDoArquivoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoArquivoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoArquivoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoArquivoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoArquivoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoArquivoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoArquivoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoArquivoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoArquivoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoArquivoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoArquivoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoArquivoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoArquivoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoArquivoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoArquivoAteEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoArquivoAteEdit.TabIndex = 19;
            // 
            // dataDoArquivoDeEdit
            // 
            this.dataDoArquivoDeEdit.DataSourceInformation = null;
            this.dataDoArquivoDeEdit.EditValue = null;
            this.dataDoArquivoDeEdit.Location = new System.Drawing.Point(161, 26);
            this.dataDoArquivoDeEdit.Name = "dataDoArquivoDeEdit";
            this.dataDoArquivoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoArquivoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoArquivoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoArquivoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoArquivoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoArquivoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoArquivoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoArquivoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoArquivoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoArquivoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoArquivoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoArquivoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoArquivoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoArquivoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoArquivoDeEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoArquivoDeEdit.TabIndex = 17;
            // 
            // extratoConfiguracaoLinkedButton
            // 
            this.extratoConfiguracaoLinkedButton.LinkedTo = null;
            this.extratoConfiguracaoLinkedButton.Location = new System.Drawing.Point(143, 9);
            this.extratoConfiguracaoLinkedButton.Name = "extratoConfiguracaoLinkedButton";
            this.extratoConfiguracaoLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.extratoConfiguracaoLinkedButton.TabIndex = 13;
            this.extratoConfiguracaoLinkedButton.Text = "linkedButton1";
            this.extratoConfiguracaoLinkedButton.Click += new System.EventHandler(this.ExtratoConfiguracaoLinkedButton_Click);
            // 
            // statusDoRetornoCbo
            // 
            this.statusDoRetornoCbo.DataSourceInformation = null;
            this.statusDoRetornoCbo.Location = new System.Drawing.Point(161, 67);
            this.statusDoRetornoCbo.Name = "statusDoRetornoCbo";
            this.statusDoRetornoCbo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.statusDoRetornoCbo.Properties.Appearance.Options.UseFont = true;
            this.statusDoRetornoCbo.Properties.AutoHeight = false;
            this.statusDoRetornoCbo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statusDoRetornoCbo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.statusDoRetornoCbo.Size = new System.Drawing.Size(254, 17);
            this.statusDoRetornoCbo.TabIndex = 21;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.statusDoRetornoCbo;
            this.staticText2.Location = new System.Drawing.Point(12, 67);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(149, 17);
            this.staticText2.TabIndex = 20;
            this.staticText2.Text = "Status";
            // 
            // staticText3
            // 
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.dataDoArquivoAteEdit;
            this.staticText3.Location = new System.Drawing.Point(275, 26);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(32, 20);
            this.staticText3.TabIndex = 18;
            this.staticText3.Text = "Até";
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.dataDoArquivoDeEdit;
            this.staticText1.Location = new System.Drawing.Point(12, 26);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(149, 20);
            this.staticText1.TabIndex = 16;
            this.staticText1.Text = "Data do Retorno";
            // 
            // lblContract
            // 
            this.lblContract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContract.LinkedTo = this.codigoDoBancoEdit;
            this.lblContract.Location = new System.Drawing.Point(12, 9);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(149, 17);
            this.lblContract.TabIndex = 12;
            this.lblContract.Text = "Banco";
            // 
            // staticText4
            // 
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.dataDoProcessoDeEdit;
            this.staticText4.Location = new System.Drawing.Point(12, 46);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(149, 20);
            this.staticText4.TabIndex = 16;
            this.staticText4.Text = "Data do Processamento";
            // 
            // dataDoProcessoDeEdit
            // 
            this.dataDoProcessoDeEdit.DataSourceInformation = null;
            this.dataDoProcessoDeEdit.EditValue = null;
            this.dataDoProcessoDeEdit.Location = new System.Drawing.Point(161, 46);
            this.dataDoProcessoDeEdit.Name = "dataDoProcessoDeEdit";
            this.dataDoProcessoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoProcessoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoProcessoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoProcessoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoProcessoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoProcessoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoProcessoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoProcessoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoProcessoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoProcessoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoProcessoDeEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoProcessoDeEdit.TabIndex = 17;
            // 
            // staticText5
            // 
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText5.LinkedTo = this.dataDoProcessoAteEdit;
            this.staticText5.Location = new System.Drawing.Point(275, 46);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(32, 20);
            this.staticText5.TabIndex = 18;
            this.staticText5.Text = "Até";
            // 
            // dataDoProcessoAteEdit
            // 
            this.dataDoProcessoAteEdit.DataSourceInformation = null;
            this.dataDoProcessoAteEdit.EditValue = null;
            this.dataDoProcessoAteEdit.Location = new System.Drawing.Point(307, 46);
            this.dataDoProcessoAteEdit.Name = "dataDoProcessoAteEdit";
            this.dataDoProcessoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoProcessoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoProcessoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoProcessoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoProcessoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoProcessoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoProcessoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoProcessoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoProcessoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoProcessoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoProcessoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoProcessoAteEdit.Size = new System.Drawing.Size(108, 20);
            this.dataDoProcessoAteEdit.TabIndex = 19;
            // 
            // RetornoDeDebitoCcForm
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 541);
            this.Controls.Add(this.codigoDoBancoEdit);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.buttonLimparFiltro);
            this.Controls.Add(this.buttonListar);
            this.Controls.Add(this.dataDoProcessoAteEdit);
            this.Controls.Add(this.dataDoArquivoAteEdit);
            this.Controls.Add(this.dataDoProcessoDeEdit);
            this.Controls.Add(this.dataDoArquivoDeEdit);
            this.Controls.Add(this.extratoConfiguracaoLinkedButton);
            this.Controls.Add(this.statusDoRetornoCbo);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.staticText5);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.staticText4);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.lblContract);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tbcRetornoBancario);
            this.Name = "RetornoDeDebitoCcForm";
            this.Text = "Processamento de Retorno de Cadastramento de Débito Automático";
            ((System.ComponentModel.ISupportInitialize)(this.tbcRetornoBancario)).EndInit();
            this.tbcRetornoBancario.ResumeLayout(false);
            this.tblAbertos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).EndInit();
            this.spliContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAbertos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewAbertas)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasAbertas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasAbertas)).EndInit();
            this.tblValidados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewValidadas)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasProcessadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasValidadas)).EndInit();
            this.tblProcessados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).EndInit();
            this.spliContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdConciliados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProcessadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhasConciliadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewLinhasProcessadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoBancoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoArquivoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusDoRetornoCbo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoProcessoAteEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tbcRetornoBancario;
        private DevExpress.XtraTab.XtraTabPage tblAbertos;
        private System.Windows.Forms.TabPage tabPage3;
        private DevExpress.XtraTab.XtraTabPage tblValidados;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.DataGrid grdAbertos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewAbertas;
        private Obberel.UI.Button cmdAdicionar;
        private Obberel.UI.DataGrid grdLinhasAbertas;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewLinhasAbertas;
        private Obberel.UI.Button cmdRemover;
        private Obberel.UI.SpliContainer spliContainer2;
        private Obberel.UI.EditTextButton codigoDoBancoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        private Obberel.UI.Button buttonLimparFiltro;
        private Obberel.UI.Button buttonListar;
        private Obberel.UI.EditDateTime dataDoArquivoAteEdit;
        private Obberel.UI.EditDateTime dataDoArquivoDeEdit;
        private Obberel.UI.LinkedButton extratoConfiguracaoLinkedButton;
        private Obberel.UI.ComboBoxSimple statusDoRetornoCbo;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lblContract;
        private Obberel.UI.Button cmdValidar;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.EditDateTime dataDoProcessoDeEdit;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.EditDateTime dataDoProcessoAteEdit;
        private Obberel.UI.SpliContainer spliContainer1;
        private Obberel.UI.DataGrid grdProcessados;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewValidadas;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdProcessar;
        private Obberel.UI.DataGrid grdLinhasProcessadas;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewLinhasValidadas;
        private DevExpress.XtraTab.XtraTabPage tblProcessados;
        private Obberel.UI.SpliContainer spliContainer3;
        private Obberel.UI.DataGrid grdConciliados;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewProcessadas;
        private System.Windows.Forms.Panel panel3;
        private Obberel.UI.DataGrid grdLinhasConciliadas;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewLinhasProcessadas;
        private Obberel.UI.Button cmdCancelar;
    }
}
