namespace MeldeVel.UI.Pagamentos.OrdensDePagamento;

public partial class RetornoOrdemDePagamentoForm : Obberel.UI.Form
{
    void InitializeComponent()
    {
        ViewRazaoDasOcorrencias = new DevExpress.XtraGrid.Views.Grid.GridView();
        grdOcorrenciasValidadas = new Obberel.UI.DataGrid();
        ViewOcorrenciasValidadas = new DevExpress.XtraGrid.Views.Grid.GridView();
        tbcRetornoBancario = new Obberel.UI.TabControl();
        tblAbertos = new DevExpress.XtraTab.XtraTabPage();
        spliContainer2 = new Obberel.UI.SpliContainer();
        grdAbertos = new Obberel.UI.DataGrid();
        ViewAbertos = new DevExpress.XtraGrid.Views.Grid.GridView();
        panel1 = new System.Windows.Forms.Panel();
        cmdRemover = new Obberel.UI.Button();
        cmdValidar = new Obberel.UI.Button();
        cmdAdicionar = new Obberel.UI.Button();
        grdOccOpen = new Obberel.UI.DataGrid();
        ViewOcorrenciasAbertas = new DevExpress.XtraGrid.Views.Grid.GridView();
        tblValidados = new DevExpress.XtraTab.XtraTabPage();
        spliContainer1 = new Obberel.UI.SpliContainer();
        grdValidados = new Obberel.UI.DataGrid();
        ViewValidados = new DevExpress.XtraGrid.Views.Grid.GridView();
        panel2 = new System.Windows.Forms.Panel();
        cmdCancelarValidacao = new Obberel.UI.Button();
        cmdProcessar = new Obberel.UI.Button();
        tblProcessados = new DevExpress.XtraTab.XtraTabPage();
        spliContainer3 = new Obberel.UI.SpliContainer();
        grdProcessados = new Obberel.UI.DataGrid();
        ViewProcessados = new DevExpress.XtraGrid.Views.Grid.GridView();
        spliContainer4 = new Obberel.UI.SpliContainer();
        grdOcorrenciasProcessadas = new Obberel.UI.DataGrid();
        ViewOcorrenciasProcessadas = new DevExpress.XtraGrid.Views.Grid.GridView();
        grdLancamentoPagamento = new Obberel.UI.DataGrid();
        ViewLancamentoPagamento = new DevExpress.XtraGrid.Views.Grid.GridView();
        cmdOK = new Obberel.UI.Button();
        tabPage3 = new System.Windows.Forms.TabPage();
        ProcessarReturnoEmBackGround = new System.ComponentModel.BackgroundWorker();
        codigoDoContratoEdit = new Obberel.UI.EditTextButton();
        nomeDoContratoEdit = new Obberel.UI.EditTextButton();
        buttonLimparFiltro = new Obberel.UI.Button();
        buttonListar = new Obberel.UI.Button();
        dataDoRetornoAteEdit = new Obberel.UI.EditDateTime();
        dataDoRetornoDeEdit = new Obberel.UI.EditDateTime();
        contractLinkedButton = new Obberel.UI.LinkedButton();
        statusDoRetornoCbo = new Obberel.UI.ComboBoxSimple();
        staticText2 = new Obberel.UI.StaticText();
        staticText3 = new Obberel.UI.StaticText();
        staticText1 = new Obberel.UI.StaticText();
        lblContract = new Obberel.UI.StaticText();
        ((System.ComponentModel.ISupportInitialize)ViewRazaoDasOcorrencias).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdOcorrenciasValidadas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewOcorrenciasValidadas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tbcRetornoBancario).BeginInit();
        tbcRetornoBancario.SuspendLayout();
        tblAbertos.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)spliContainer2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spliContainer2.Panel1).BeginInit();
        spliContainer2.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)spliContainer2.Panel2).BeginInit();
        spliContainer2.Panel2.SuspendLayout();
        spliContainer2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdAbertos).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewAbertos).BeginInit();
        panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdOccOpen).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewOcorrenciasAbertas).BeginInit();
        tblValidados.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)spliContainer1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel1).BeginInit();
        spliContainer1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel2).BeginInit();
        spliContainer1.Panel2.SuspendLayout();
        spliContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdValidados).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewValidados).BeginInit();
        panel2.SuspendLayout();
        tblProcessados.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)spliContainer3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel1).BeginInit();
        spliContainer3.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel2).BeginInit();
        spliContainer3.Panel2.SuspendLayout();
        spliContainer3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdProcessados).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewProcessados).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spliContainer4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spliContainer4.Panel1).BeginInit();
        spliContainer4.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)spliContainer4.Panel2).BeginInit();
        spliContainer4.Panel2.SuspendLayout();
        spliContainer4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdOcorrenciasProcessadas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewOcorrenciasProcessadas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdLancamentoPagamento).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewLancamentoPagamento).BeginInit();
        ((System.ComponentModel.ISupportInitialize)codigoDoContratoEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)nomeDoContratoEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dataDoRetornoAteEdit.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dataDoRetornoAteEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dataDoRetornoDeEdit.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dataDoRetornoDeEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)statusDoRetornoCbo.Properties).BeginInit();
        SuspendLayout();
        // 
        // ViewRazaoDasOcorrencias
        // 
        ViewRazaoDasOcorrencias.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewRazaoDasOcorrencias.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewRazaoDasOcorrencias.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewRazaoDasOcorrencias.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewRazaoDasOcorrencias.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewRazaoDasOcorrencias.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewRazaoDasOcorrencias.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewRazaoDasOcorrencias.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewRazaoDasOcorrencias.GridControl = grdOcorrenciasValidadas;
        ViewRazaoDasOcorrencias.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewRazaoDasOcorrencias.Name = "ViewRazaoDasOcorrencias";
        // 
        // grdOcorrenciasValidadas
        // 
        grdOcorrenciasValidadas.Dock = System.Windows.Forms.DockStyle.Fill;
        grdOcorrenciasValidadas.DontSavePosition = false;
        grdOcorrenciasValidadas.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdOcorrenciasValidadas.Location = new System.Drawing.Point(0, 0);
        grdOcorrenciasValidadas.MainView = ViewOcorrenciasValidadas;
        grdOcorrenciasValidadas.Name = "grdOcorrenciasValidadas";
        grdOcorrenciasValidadas.Size = new System.Drawing.Size(839, 274);
        grdOcorrenciasValidadas.TabIndex = 13;
        grdOcorrenciasValidadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewOcorrenciasValidadas, ViewRazaoDasOcorrencias });
        // 
        // ViewOcorrenciasValidadas
        // 
        ViewOcorrenciasValidadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasValidadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasValidadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasValidadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasValidadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasValidadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasValidadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasValidadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasValidadas.GridControl = grdOcorrenciasValidadas;
        ViewOcorrenciasValidadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewOcorrenciasValidadas.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "") });
        ViewOcorrenciasValidadas.Name = "ViewOcorrenciasValidadas";
        ViewOcorrenciasValidadas.OptionsView.ColumnAutoWidth = false;
        ViewOcorrenciasValidadas.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
        ViewOcorrenciasValidadas.OptionsView.ShowGroupPanel = false;
        // 
        // tbcRetornoBancario
        // 
        tbcRetornoBancario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tbcRetornoBancario.AppearancePage.Header.Options.UseTextOptions = true;
        tbcRetornoBancario.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tbcRetornoBancario.Location = new System.Drawing.Point(10, 72);
        tbcRetornoBancario.Name = "tbcRetornoBancario";
        tbcRetornoBancario.SelectedTabPage = tblAbertos;
        tbcRetornoBancario.Size = new System.Drawing.Size(852, 469);
        tbcRetornoBancario.TabIndex = 1;
        tbcRetornoBancario.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tblAbertos, tblValidados, tblProcessados });
        tbcRetornoBancario.TabPageWidth = 100;
        // 
        // tblAbertos
        // 
        tblAbertos.Controls.Add(spliContainer2);
        tblAbertos.Name = "tblAbertos";
        tblAbertos.Padding = new System.Windows.Forms.Padding(3);
        tblAbertos.Size = new System.Drawing.Size(845, 442);
        tblAbertos.Text = "Em Aberto";
        // 
        // spliContainer2
        // 
        spliContainer2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
        spliContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        spliContainer2.Horizontal = false;
        spliContainer2.Location = new System.Drawing.Point(3, 3);
        spliContainer2.Name = "spliContainer2";
        // 
        // spliContainer2.Panel1
        // 
        spliContainer2.Panel1.Controls.Add(grdAbertos);
        spliContainer2.Panel1.Controls.Add(panel1);
        spliContainer2.Panel1.Text = "Panel1";
        // 
        // spliContainer2.Panel2
        // 
        spliContainer2.Panel2.Controls.Add(grdOccOpen);
        spliContainer2.Panel2.Text = "Panel2";
        spliContainer2.Size = new System.Drawing.Size(839, 436);
        spliContainer2.SplitterPosition = 161;
        spliContainer2.TabIndex = 13;
        spliContainer2.Text = "spliContainer2";
        // 
        // grdAbertos
        // 
        grdAbertos.Dock = System.Windows.Forms.DockStyle.Fill;
        grdAbertos.DontSavePosition = false;
        grdAbertos.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdAbertos.Location = new System.Drawing.Point(0, 0);
        grdAbertos.MainView = ViewAbertos;
        grdAbertos.Name = "grdAbertos";
        grdAbertos.Size = new System.Drawing.Size(839, 130);
        grdAbertos.TabIndex = 1;
        grdAbertos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewAbertos });
        // 
        // ViewAbertos
        // 
        ViewAbertos.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewAbertos.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewAbertos.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewAbertos.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewAbertos.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewAbertos.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewAbertos.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewAbertos.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewAbertos.GridControl = grdAbertos;
        ViewAbertos.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewAbertos.Name = "ViewAbertos";
        ViewAbertos.OptionsView.ColumnAutoWidth = false;
        ViewAbertos.OptionsView.ShowGroupPanel = false;
        // 
        // panel1
        // 
        panel1.Controls.Add(cmdRemover);
        panel1.Controls.Add(cmdValidar);
        panel1.Controls.Add(cmdAdicionar);
        panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        panel1.Location = new System.Drawing.Point(0, 130);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(839, 31);
        panel1.TabIndex = 0;
        // 
        // cmdRemover
        // 
        cmdRemover.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdRemover.Location = new System.Drawing.Point(679, 4);
        cmdRemover.Name = "cmdRemover";
        cmdRemover.Size = new System.Drawing.Size(75, 23);
        cmdRemover.TabIndex = 5;
        cmdRemover.Text = "Remover";
        cmdRemover.Click += cmdRemover_Click;
        // 
        // cmdValidar
        // 
        cmdValidar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdValidar.Location = new System.Drawing.Point(761, 4);
        cmdValidar.Name = "cmdValidar";
        cmdValidar.Size = new System.Drawing.Size(75, 23);
        cmdValidar.TabIndex = 4;
        cmdValidar.Text = "Validar";
        cmdValidar.Click += cmdValidar_Click;
        // 
        // cmdAdicionar
        // 
        cmdAdicionar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdAdicionar.Location = new System.Drawing.Point(599, 4);
        cmdAdicionar.Name = "cmdAdicionar";
        cmdAdicionar.Size = new System.Drawing.Size(75, 23);
        cmdAdicionar.TabIndex = 3;
        cmdAdicionar.Text = "Novo";
        // 
        // grdOccOpen
        // 
        grdOccOpen.Dock = System.Windows.Forms.DockStyle.Fill;
        grdOccOpen.DontSavePosition = false;
        grdOccOpen.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdOccOpen.Location = new System.Drawing.Point(0, 0);
        grdOccOpen.MainView = ViewOcorrenciasAbertas;
        grdOccOpen.Name = "grdOccOpen";
        grdOccOpen.Size = new System.Drawing.Size(839, 269);
        grdOccOpen.TabIndex = 12;
        grdOccOpen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewOcorrenciasAbertas });
        // 
        // ViewOcorrenciasAbertas
        // 
        ViewOcorrenciasAbertas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasAbertas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasAbertas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasAbertas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasAbertas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasAbertas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasAbertas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasAbertas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasAbertas.GridControl = grdOccOpen;
        ViewOcorrenciasAbertas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewOcorrenciasAbertas.Name = "ViewOcorrenciasAbertas";
        ViewOcorrenciasAbertas.OptionsDetail.AllowZoomDetail = false;
        ViewOcorrenciasAbertas.OptionsDetail.EnableMasterViewMode = false;
        ViewOcorrenciasAbertas.OptionsDetail.ShowDetailTabs = false;
        ViewOcorrenciasAbertas.OptionsDetail.SmartDetailExpand = false;
        ViewOcorrenciasAbertas.OptionsView.ColumnAutoWidth = false;
        ViewOcorrenciasAbertas.OptionsView.ShowDetailButtons = false;
        ViewOcorrenciasAbertas.OptionsView.ShowGroupPanel = false;
        // 
        // tblValidados
        // 
        tblValidados.Controls.Add(spliContainer1);
        tblValidados.Name = "tblValidados";
        tblValidados.Padding = new System.Windows.Forms.Padding(3);
        tblValidados.Size = new System.Drawing.Size(845, 442);
        tblValidados.Text = "Validados";
        // 
        // spliContainer1
        // 
        spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
        spliContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        spliContainer1.Horizontal = false;
        spliContainer1.Location = new System.Drawing.Point(3, 3);
        spliContainer1.Name = "spliContainer1";
        // 
        // spliContainer1.Panel1
        // 
        spliContainer1.Panel1.Controls.Add(grdValidados);
        spliContainer1.Panel1.Controls.Add(panel2);
        spliContainer1.Panel1.Text = "Panel1";
        // 
        // spliContainer1.Panel2
        // 
        spliContainer1.Panel2.Controls.Add(grdOcorrenciasValidadas);
        spliContainer1.Panel2.Text = "Panel2";
        spliContainer1.Size = new System.Drawing.Size(839, 436);
        spliContainer1.SplitterPosition = 156;
        spliContainer1.TabIndex = 5;
        spliContainer1.Text = "spliContainer1";
        // 
        // grdValidados
        // 
        grdValidados.Dock = System.Windows.Forms.DockStyle.Fill;
        grdValidados.DontSavePosition = false;
        grdValidados.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdValidados.Location = new System.Drawing.Point(0, 0);
        grdValidados.MainView = ViewValidados;
        grdValidados.Name = "grdValidados";
        grdValidados.Size = new System.Drawing.Size(839, 129);
        grdValidados.TabIndex = 4;
        grdValidados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewValidados });
        // 
        // ViewValidados
        // 
        ViewValidados.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewValidados.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewValidados.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewValidados.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewValidados.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewValidados.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewValidados.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewValidados.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewValidados.GridControl = grdValidados;
        ViewValidados.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewValidados.Name = "ViewValidados";
        ViewValidados.OptionsView.ColumnAutoWidth = false;
        ViewValidados.OptionsView.ShowGroupPanel = false;
        // 
        // panel2
        // 
        panel2.Controls.Add(cmdCancelarValidacao);
        panel2.Controls.Add(cmdProcessar);
        panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
        panel2.Location = new System.Drawing.Point(0, 129);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(839, 27);
        panel2.TabIndex = 0;
        // 
        // cmdCancelarValidacao
        // 
        cmdCancelarValidacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdCancelarValidacao.Location = new System.Drawing.Point(761, 2);
        cmdCancelarValidacao.Name = "cmdCancelarValidacao";
        cmdCancelarValidacao.Size = new System.Drawing.Size(75, 23);
        cmdCancelarValidacao.TabIndex = 7;
        cmdCancelarValidacao.Text = "Cancelar";
        cmdCancelarValidacao.Click += cmdCancelarValidacao_Click;
        // 
        // cmdProcessar
        // 
        cmdProcessar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdProcessar.Location = new System.Drawing.Point(679, 2);
        cmdProcessar.Name = "cmdProcessar";
        cmdProcessar.Size = new System.Drawing.Size(75, 23);
        cmdProcessar.TabIndex = 6;
        cmdProcessar.Text = "Processar";
        cmdProcessar.Click += cmdProcessar_Click;
        // 
        // tblProcessados
        // 
        tblProcessados.Controls.Add(spliContainer3);
        tblProcessados.Name = "tblProcessados";
        tblProcessados.Size = new System.Drawing.Size(845, 442);
        tblProcessados.Text = "Processados";
        // 
        // spliContainer3
        // 
        spliContainer3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
        spliContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
        spliContainer3.Horizontal = false;
        spliContainer3.Location = new System.Drawing.Point(0, 0);
        spliContainer3.Name = "spliContainer3";
        // 
        // spliContainer3.Panel1
        // 
        spliContainer3.Panel1.Controls.Add(grdProcessados);
        spliContainer3.Panel1.Text = "Panel1";
        // 
        // spliContainer3.Panel2
        // 
        spliContainer3.Panel2.Controls.Add(spliContainer4);
        spliContainer3.Panel2.Text = "Panel2";
        spliContainer3.Size = new System.Drawing.Size(845, 442);
        spliContainer3.SplitterPosition = 140;
        spliContainer3.TabIndex = 6;
        spliContainer3.Text = "spliContainer3";
        // 
        // grdProcessados
        // 
        grdProcessados.Dock = System.Windows.Forms.DockStyle.Fill;
        grdProcessados.DontSavePosition = false;
        grdProcessados.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdProcessados.Location = new System.Drawing.Point(0, 0);
        grdProcessados.MainView = ViewProcessados;
        grdProcessados.Name = "grdProcessados";
        grdProcessados.Size = new System.Drawing.Size(845, 140);
        grdProcessados.TabIndex = 5;
        grdProcessados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewProcessados });
        // 
        // ViewProcessados
        // 
        ViewProcessados.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewProcessados.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewProcessados.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewProcessados.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewProcessados.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewProcessados.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewProcessados.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewProcessados.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewProcessados.GridControl = grdProcessados;
        ViewProcessados.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewProcessados.Name = "ViewProcessados";
        ViewProcessados.OptionsView.ColumnAutoWidth = false;
        ViewProcessados.OptionsView.ShowGroupPanel = false;
        // 
        // spliContainer4
        // 
        spliContainer4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
        spliContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
        spliContainer4.Horizontal = false;
        spliContainer4.Location = new System.Drawing.Point(0, 0);
        spliContainer4.Name = "spliContainer4";
        // 
        // spliContainer4.Panel1
        // 
        spliContainer4.Panel1.Controls.Add(grdOcorrenciasProcessadas);
        spliContainer4.Panel1.Text = "Panel1";
        // 
        // spliContainer4.Panel2
        // 
        spliContainer4.Panel2.Controls.Add(grdLancamentoPagamento);
        spliContainer4.Panel2.Text = "Panel2";
        spliContainer4.Size = new System.Drawing.Size(845, 296);
        spliContainer4.SplitterPosition = 151;
        spliContainer4.TabIndex = 7;
        spliContainer4.Text = "spliContainer4";
        // 
        // grdOcorrenciasProcessadas
        // 
        grdOcorrenciasProcessadas.Dock = System.Windows.Forms.DockStyle.Fill;
        grdOcorrenciasProcessadas.DontSavePosition = false;
        grdOcorrenciasProcessadas.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdOcorrenciasProcessadas.Location = new System.Drawing.Point(0, 0);
        grdOcorrenciasProcessadas.MainView = ViewOcorrenciasProcessadas;
        grdOcorrenciasProcessadas.Name = "grdOcorrenciasProcessadas";
        grdOcorrenciasProcessadas.Size = new System.Drawing.Size(845, 151);
        grdOcorrenciasProcessadas.TabIndex = 5;
        grdOcorrenciasProcessadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewOcorrenciasProcessadas });
        // 
        // ViewOcorrenciasProcessadas
        // 
        ViewOcorrenciasProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasProcessadas.Appearance.FocusedCell.Options.UseBackColor = true;
        ViewOcorrenciasProcessadas.Appearance.FocusedCell.Options.UseForeColor = true;
        ViewOcorrenciasProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasProcessadas.Appearance.FocusedRow.Options.UseBackColor = true;
        ViewOcorrenciasProcessadas.Appearance.FocusedRow.Options.UseForeColor = true;
        ViewOcorrenciasProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasProcessadas.Appearance.HideSelectionRow.Options.UseBackColor = true;
        ViewOcorrenciasProcessadas.Appearance.HideSelectionRow.Options.UseForeColor = true;
        ViewOcorrenciasProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewOcorrenciasProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewOcorrenciasProcessadas.Appearance.SelectedRow.Options.UseBackColor = true;
        ViewOcorrenciasProcessadas.Appearance.SelectedRow.Options.UseForeColor = true;
        ViewOcorrenciasProcessadas.GridControl = grdOcorrenciasProcessadas;
        ViewOcorrenciasProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewOcorrenciasProcessadas.Name = "ViewOcorrenciasProcessadas";
        ViewOcorrenciasProcessadas.OptionsView.ColumnAutoWidth = false;
        ViewOcorrenciasProcessadas.OptionsView.ShowGroupPanel = false;
        // 
        // grdLancamentoPagamento
        // 
        grdLancamentoPagamento.Dock = System.Windows.Forms.DockStyle.Fill;
        grdLancamentoPagamento.DontSavePosition = false;
        grdLancamentoPagamento.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdLancamentoPagamento.Location = new System.Drawing.Point(0, 0);
        grdLancamentoPagamento.MainView = ViewLancamentoPagamento;
        grdLancamentoPagamento.Name = "grdLancamentoPagamento";
        grdLancamentoPagamento.Size = new System.Drawing.Size(845, 139);
        grdLancamentoPagamento.TabIndex = 5;
        grdLancamentoPagamento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewLancamentoPagamento });
        // 
        // ViewLancamentoPagamento
        // 
        ViewLancamentoPagamento.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewLancamentoPagamento.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewLancamentoPagamento.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewLancamentoPagamento.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewLancamentoPagamento.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewLancamentoPagamento.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewLancamentoPagamento.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewLancamentoPagamento.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewLancamentoPagamento.GridControl = grdLancamentoPagamento;
        ViewLancamentoPagamento.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewLancamentoPagamento.Name = "ViewLancamentoPagamento";
        ViewLancamentoPagamento.OptionsView.ColumnAutoWidth = false;
        ViewLancamentoPagamento.OptionsView.ShowGroupPanel = false;
        // 
        // cmdOK
        // 
        cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        cmdOK.Location = new System.Drawing.Point(10, 547);
        cmdOK.Name = "cmdOK";
        cmdOK.Size = new System.Drawing.Size(75, 23);
        cmdOK.TabIndex = 2;
        cmdOK.Text = "OK";
        // 
        // tabPage3
        // 
        tabPage3.Location = new System.Drawing.Point(4, 21);
        tabPage3.Name = "tabPage3";
        tabPage3.Padding = new System.Windows.Forms.Padding(3);
        tabPage3.Size = new System.Drawing.Size(762, 175);
        tabPage3.TabIndex = 2;
        tabPage3.Text = "Processados";
        tabPage3.UseVisualStyleBackColor = true;
        // 
        // codigoDoContratoEdit
        //
        codigoDoContratoEdit.DataSourceInformation = null;
        codigoDoContratoEdit.EditValue = "";
        codigoDoContratoEdit.Location = new System.Drawing.Point(161, 7);
        codigoDoContratoEdit.Name = "codigoDoContratoEdit";
        codigoDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        codigoDoContratoEdit.Properties.Appearance.Options.UseFont = true;
        codigoDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
        codigoDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        codigoDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        codigoDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        codigoDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
        codigoDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        codigoDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        codigoDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        codigoDoContratoEdit.Properties.AutoHeight = false;
        codigoDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
        codigoDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        codigoDoContratoEdit.Properties.EditFormat.FormatString = "f0";
        codigoDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        codigoDoContratoEdit.Properties.ValidateOnEnterKey = true;
        codigoDoContratoEdit.Size = new System.Drawing.Size(108, 17);
        codigoDoContratoEdit.TabIndex = 14;
        // 
        // nomeDoContratoEdit
        // 
        nomeDoContratoEdit.DataSourceInformation = null;
        nomeDoContratoEdit.EditValue = "";
        nomeDoContratoEdit.Location = new System.Drawing.Point(270, 7);
        nomeDoContratoEdit.Name = "nomeDoContratoEdit";
        nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
        nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
        nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
        nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
        nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
        nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
        nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        nomeDoContratoEdit.Properties.AutoHeight = false;
        nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
        nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
        nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        nomeDoContratoEdit.Size = new System.Drawing.Size(381, 17);
        nomeDoContratoEdit.TabIndex = 15;
        // 
        // buttonLimparFiltro
        // 
        buttonLimparFiltro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        buttonLimparFiltro.Location = new System.Drawing.Point(779, 32);
        buttonLimparFiltro.Name = "buttonLimparFiltro";
        buttonLimparFiltro.Size = new System.Drawing.Size(78, 23);
        buttonLimparFiltro.TabIndex = 23;
        buttonLimparFiltro.Text = "Limpar Filtro";
        // 
        // buttonListar
        // 
        buttonListar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        buttonListar.Location = new System.Drawing.Point(779, 6);
        buttonListar.Name = "buttonListar";
        buttonListar.Size = new System.Drawing.Size(78, 23);
        buttonListar.TabIndex = 22;
        buttonListar.Text = "Listar";
        // 
        // dataDoRetornoAteEdit
        // 
        dataDoRetornoAteEdit.DataSourceInformation = null;
        dataDoRetornoAteEdit.EditValue = null;
        dataDoRetornoAteEdit.Location = new System.Drawing.Point(307, 25);
        dataDoRetornoAteEdit.Name = "dataDoRetornoAteEdit";
        dataDoRetornoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
        dataDoRetornoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDoRetornoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        dataDoRetornoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDoRetornoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
        dataDoRetornoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDoRetornoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        dataDoRetornoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDoRetornoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDoRetornoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDoRetornoAteEdit.Properties.Mask.EditMask = @"([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
        dataDoRetornoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        dataDoRetornoAteEdit.Properties.Mask.ShowPlaceHolders = false;
        dataDoRetornoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        dataDoRetornoAteEdit.Size = new System.Drawing.Size(108, 20);
        dataDoRetornoAteEdit.TabIndex = 19;
        // 
        // dataDoRetornoDeEdit
        // 
        dataDoRetornoDeEdit.DataSourceInformation = null;
        dataDoRetornoDeEdit.EditValue = null;
        dataDoRetornoDeEdit.Location = new System.Drawing.Point(161, 25);
        dataDoRetornoDeEdit.Name = "dataDoRetornoDeEdit";
        dataDoRetornoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
        dataDoRetornoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDoRetornoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        dataDoRetornoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDoRetornoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
        dataDoRetornoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDoRetornoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        dataDoRetornoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDoRetornoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDoRetornoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDoRetornoDeEdit.Properties.Mask.EditMask = @"([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
        dataDoRetornoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        dataDoRetornoDeEdit.Properties.Mask.ShowPlaceHolders = false;
        dataDoRetornoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        dataDoRetornoDeEdit.Size = new System.Drawing.Size(108, 20);
        dataDoRetornoDeEdit.TabIndex = 17;
        // 
        // contractLinkedButton
        // 
        contractLinkedButton.LinkedTo = null;
        contractLinkedButton.Location = new System.Drawing.Point(141, 7);
        contractLinkedButton.Name = "contractLinkedButton";
        contractLinkedButton.Size = new System.Drawing.Size(20, 14);
        contractLinkedButton.TabIndex = 13;
        contractLinkedButton.Text = "linkedButton1";
        contractLinkedButton.Click += ContratoLinkedButton_Click;
        // 
        // statusDoRetornoCbo
        // 
        statusDoRetornoCbo.DataSourceInformation = null;
        statusDoRetornoCbo.Location = new System.Drawing.Point(161, 46);
        statusDoRetornoCbo.Name = "statusDoRetornoCbo";
        statusDoRetornoCbo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        statusDoRetornoCbo.Properties.Appearance.Options.UseFont = true;
        statusDoRetornoCbo.Properties.AutoHeight = false;
        statusDoRetornoCbo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        statusDoRetornoCbo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        statusDoRetornoCbo.Size = new System.Drawing.Size(398, 17);
        statusDoRetornoCbo.TabIndex = 21;
        // 
        // staticText2
        // 
        staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText2.LinkedTo = statusDoRetornoCbo;
        staticText2.Location = new System.Drawing.Point(12, 46);
        staticText2.Name = "staticText2";
        staticText2.Size = new System.Drawing.Size(149, 17);
        staticText2.TabIndex = 20;
        staticText2.Text = "Status da Ordem";
        // 
        // staticText3
        // 
        staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText3.LinkedTo = null;
        staticText3.Location = new System.Drawing.Point(275, 29);
        staticText3.Name = "staticText3";
        staticText3.Size = new System.Drawing.Size(26, 17);
        staticText3.TabIndex = 18;
        staticText3.Text = "Até";
        // 
        // staticText1
        // 
        staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText1.LinkedTo = dataDoRetornoDeEdit;
        staticText1.Location = new System.Drawing.Point(12, 25);
        staticText1.Name = "staticText1";
        staticText1.Size = new System.Drawing.Size(149, 20);
        staticText1.TabIndex = 16;
        staticText1.Text = "Data da Ordem";
        // 
        // lblContract
        // 
        lblContract.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        lblContract.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        lblContract.LinkedTo = codigoDoContratoEdit;
        lblContract.Location = new System.Drawing.Point(12, 7);
        lblContract.Name = "lblContract";
        lblContract.Size = new System.Drawing.Size(149, 17);
        lblContract.TabIndex = 12;
        lblContract.Text = "Contrato Bancário";
        // 
        // RetornoOrdemDePagamentoForm
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(874, 581);
        Controls.Add(codigoDoContratoEdit);
        Controls.Add(nomeDoContratoEdit);
        Controls.Add(buttonLimparFiltro);
        Controls.Add(buttonListar);
        Controls.Add(dataDoRetornoAteEdit);
        Controls.Add(dataDoRetornoDeEdit);
        Controls.Add(contractLinkedButton);
        Controls.Add(statusDoRetornoCbo);
        Controls.Add(staticText2);
        Controls.Add(staticText3);
        Controls.Add(staticText1);
        Controls.Add(lblContract);
        Controls.Add(cmdOK);
        Controls.Add(tbcRetornoBancario);
        IconOptions.ShowIcon = false;
        Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        Name = "RetornoOrdemDePagamentoForm";
        Text = "Gerenciador de Retorno da Ordem de Pagamento";


        ((System.ComponentModel.ISupportInitialize)ViewRazaoDasOcorrencias).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdOcorrenciasValidadas).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewOcorrenciasValidadas).EndInit();
        ((System.ComponentModel.ISupportInitialize)tbcRetornoBancario).EndInit();
        tbcRetornoBancario.ResumeLayout(false);
        tblAbertos.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer2.Panel1).EndInit();
        spliContainer2.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer2.Panel2).EndInit();
        spliContainer2.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer2).EndInit();
        spliContainer2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdAbertos).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewAbertos).EndInit();
        panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdOccOpen).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewOcorrenciasAbertas).EndInit();
        tblValidados.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel1).EndInit();
        spliContainer1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel2).EndInit();
        spliContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer1).EndInit();
        spliContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdValidados).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewValidados).EndInit();
        panel2.ResumeLayout(false);
        tblProcessados.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel1).EndInit();
        spliContainer3.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel2).EndInit();
        spliContainer3.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer3).EndInit();
        spliContainer3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdProcessados).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewProcessados).EndInit();
        ((System.ComponentModel.ISupportInitialize)spliContainer4.Panel1).EndInit();
        spliContainer4.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer4.Panel2).EndInit();
        spliContainer4.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)spliContainer4).EndInit();
        spliContainer4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdOcorrenciasProcessadas).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewOcorrenciasProcessadas).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdLancamentoPagamento).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewLancamentoPagamento).EndInit();
        ((System.ComponentModel.ISupportInitialize)codigoDoContratoEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)nomeDoContratoEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataDoRetornoAteEdit.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataDoRetornoAteEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataDoRetornoDeEdit.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataDoRetornoDeEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)statusDoRetornoCbo.Properties).EndInit();
        ResumeLayout(false);
    }
}
