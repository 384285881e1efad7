namespace MeldeVel.UI.Pagamentos.OrdensDePagamento;

partial class OrdemDePagamentoForm
{
    private System.ComponentModel.IContainer components = null;
    private Obberel.UI.StaticText totalSelecionadoTxt;
    private Obberel.UI.LinkedButton contractLinkedButton;
    private Obberel.UI.StaticText lblContract;
    private Obberel.UI.Button cmdOK;
    private Obberel.UI.TabControl tabRemessa;
    private DevExpress.XtraTab.XtraTabPage paginaEmAberto;
    private System.Windows.Forms.SplitContainer splitOpen;
    private Obberel.UI.DataGrid gridOrdemPagamentoAbertas;
    private DevExpress.XtraGrid.Views.Grid.GridView viewOrdemDePagamentoAbertas;
    private System.Windows.Forms.Panel panel1;
    private Obberel.UI.Button cmdProcess;
    private Obberel.UI.Button cmdAdd;
    private Obberel.UI.Button cmdRemove;
    private Obberel.UI.DataGrid gridTransacoesAbertas;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewTransacoesAberta;
    private System.Windows.Forms.Panel panel3;
    private Obberel.UI.Button incluirPrevisoesButton;
    private Obberel.UI.Button removerPrevisoesButton;
    private DevExpress.XtraTab.XtraTabPage paginaProcessada;
    private System.Windows.Forms.SplitContainer splitProcessed;
    private Obberel.UI.DataGrid gridOrdemDePagamentoProcesssadas;
    private DevExpress.XtraGrid.Views.Grid.GridView viewOrdemDePagamentoProcessadas;
    private System.Windows.Forms.Panel panel2;
    private Obberel.UI.Button botaoDeCancelar;
    private Obberel.UI.Button cmdSaveFile;
    private Obberel.UI.DataGrid grdTransacoesProcessadas;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewTransacoesProcessada;
    private System.Windows.Forms.Label lblTransacoesDePagamento;
    private System.Windows.Forms.Label lblOrdemDePagamento;
    private System.Windows.Forms.Label label1;
    private DevExpress.XtraGrid.Views.Grid.GridView viewDeParcelasDeTransacoesAbertas;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label label3;
    private Obberel.UI.StaticText staticText1;
    private Obberel.UI.EditDateTime dataDaOrdemDeEdit;
    private Obberel.UI.EditDateTime dataDaOrdemAte;
    private Obberel.UI.StaticText staticText2;
    private Obberel.UI.ComboBoxSimple statusDaOrdemCbo;
    private Obberel.UI.Button buttonLimparFiltro;
    private Obberel.UI.Button buttonListar;
    private Obberel.UI.StaticText staticText3;
    private Obberel.UI.EditTextButton nomeDoContratoEdit;
    private Obberel.UI.EditTextButton codigoDoContratoEdit;
    private Obberel.UI.Button buttonAprovarOrdens;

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
        viewDeParcelasDeTransacoesAbertas = new DevExpress.XtraGrid.Views.Grid.GridView();
        gridTransacoesAbertas = new Obberel.UI.DataGrid();
        ViewTransacoesAberta = new DevExpress.XtraGrid.Views.Grid.GridView();
        contractLinkedButton = new Obberel.UI.LinkedButton();
        lblContract = new Obberel.UI.StaticText();
        nomeDoContratoEdit = new Obberel.UI.EditTextButton();
        cmdOK = new Obberel.UI.Button();
        tabRemessa = new Obberel.UI.TabControl();
        paginaEmAberto = new DevExpress.XtraTab.XtraTabPage();
        splitOpen = new System.Windows.Forms.SplitContainer();
        gridOrdemPagamentoAbertas = new Obberel.UI.DataGrid();
        viewOrdemDePagamentoAbertas = new DevExpress.XtraGrid.Views.Grid.GridView();
        panel1 = new System.Windows.Forms.Panel();
        lblOrdemDePagamento = new System.Windows.Forms.Label();
        totalSelecionadoTxt = new Obberel.UI.StaticText();
        panel3 = new System.Windows.Forms.Panel();
        cmdAdd = new Obberel.UI.Button();
        lblTransacoesDePagamento = new System.Windows.Forms.Label();
        cmdProcess = new Obberel.UI.Button();
        cmdRemove = new Obberel.UI.Button();
        removerPrevisoesButton = new Obberel.UI.Button();
        incluirPrevisoesButton = new Obberel.UI.Button();
        paginaProcessada = new DevExpress.XtraTab.XtraTabPage();
        splitProcessed = new System.Windows.Forms.SplitContainer();
        gridOrdemDePagamentoProcesssadas = new Obberel.UI.DataGrid();
        viewOrdemDePagamentoProcessadas = new DevExpress.XtraGrid.Views.Grid.GridView();
        panel2 = new System.Windows.Forms.Panel();
        label1 = new System.Windows.Forms.Label();
        grdTransacoesProcessadas = new Obberel.UI.DataGrid();
        ViewTransacoesProcessada = new DevExpress.XtraGrid.Views.Grid.GridView();
        panel4 = new System.Windows.Forms.Panel();
        label3 = new System.Windows.Forms.Label();
        botaoDeCancelar = new Obberel.UI.Button();
        cmdSaveFile = new Obberel.UI.Button();
        staticText1 = new Obberel.UI.StaticText();
        dataDaOrdemDeEdit = new Obberel.UI.EditDateTime();
        dataDaOrdemAte = new Obberel.UI.EditDateTime();
        staticText2 = new Obberel.UI.StaticText();
        statusDaOrdemCbo = new Obberel.UI.ComboBoxSimple();
        buttonLimparFiltro = new Obberel.UI.Button();
        buttonListar = new Obberel.UI.Button();
        staticText3 = new Obberel.UI.StaticText();
        codigoDoContratoEdit = new Obberel.UI.EditTextButton();
        buttonAprovarOrdens = new Obberel.UI.Button();
        ((System.ComponentModel.ISupportInitialize)viewDeParcelasDeTransacoesAbertas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridTransacoesAbertas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewTransacoesAberta).BeginInit();
        ((System.ComponentModel.ISupportInitialize)nomeDoContratoEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tabRemessa).BeginInit();
        tabRemessa.SuspendLayout();
        paginaEmAberto.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitOpen).BeginInit();
        splitOpen.Panel1.SuspendLayout();
        splitOpen.Panel2.SuspendLayout();
        splitOpen.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridOrdemPagamentoAbertas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)viewOrdemDePagamentoAbertas).BeginInit();
        panel1.SuspendLayout();
        panel3.SuspendLayout();
        paginaProcessada.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitProcessed).BeginInit();
        splitProcessed.Panel1.SuspendLayout();
        splitProcessed.Panel2.SuspendLayout();
        splitProcessed.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridOrdemDePagamentoProcesssadas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)viewOrdemDePagamentoProcessadas).BeginInit();
        panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdTransacoesProcessadas).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ViewTransacoesProcessada).BeginInit();
        panel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dataDaOrdemDeEdit.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dataDaOrdemDeEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dataDaOrdemAte.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dataDaOrdemAte.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)statusDaOrdemCbo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)codigoDoContratoEdit.Properties).BeginInit();
        SuspendLayout();
        // 
        // viewDeParcelasDeTransacoesAbertas
        // 
        viewDeParcelasDeTransacoesAbertas.GridControl = gridTransacoesAbertas;
        viewDeParcelasDeTransacoesAbertas.Name = "viewDeParcelasDeTransacoesAbertas";
        // 
        // gridTransacoesAbertas
        // 
        gridTransacoesAbertas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        gridTransacoesAbertas.DontSavePosition = false;
        gridTransacoesAbertas.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        gridTransacoesAbertas.Location = new System.Drawing.Point(0, 37);
        gridTransacoesAbertas.MainView = ViewTransacoesAberta;
        gridTransacoesAbertas.Name = "gridTransacoesAbertas";
        gridTransacoesAbertas.Size = new System.Drawing.Size(794, 172);
        gridTransacoesAbertas.TabIndex = 0;
        gridTransacoesAbertas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewTransacoesAberta, viewDeParcelasDeTransacoesAbertas });
        // 
        // ViewTransacoesAberta
        // 
        ViewTransacoesAberta.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewTransacoesAberta.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewTransacoesAberta.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewTransacoesAberta.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewTransacoesAberta.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewTransacoesAberta.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewTransacoesAberta.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewTransacoesAberta.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewTransacoesAberta.GridControl = gridTransacoesAbertas;
        ViewTransacoesAberta.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewTransacoesAberta.Name = "ViewTransacoesAberta";
        ViewTransacoesAberta.OptionsSelection.EnableAppearanceFocusedCell = false;
        ViewTransacoesAberta.OptionsSelection.MultiSelect = true;
        ViewTransacoesAberta.OptionsView.ColumnAutoWidth = false;
        ViewTransacoesAberta.OptionsView.ShowFooter = true;
        ViewTransacoesAberta.OptionsView.ShowGroupPanel = false;
        // 
        // contractLinkedButton
        // 
        contractLinkedButton.LinkedTo = null;
        contractLinkedButton.Location = new System.Drawing.Point(143, 9);
        contractLinkedButton.Name = "contractLinkedButton";
        contractLinkedButton.Size = new System.Drawing.Size(20, 14);
        contractLinkedButton.TabIndex = 1;
        contractLinkedButton.Text = "linkedButton1";
        contractLinkedButton.Click += contractLinkedButton_Click;
        // 
        // lblContract
        // 
        lblContract.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        lblContract.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        lblContract.LinkedTo = nomeDoContratoEdit;
        lblContract.Location = new System.Drawing.Point(12, 9);
        lblContract.Name = "lblContract";
        lblContract.Size = new System.Drawing.Size(258, 17);
        lblContract.TabIndex = 0;
        lblContract.Text = "Contrato Bancário";
        // 
        // nomeDoContratoEdit
        // 
        nomeDoContratoEdit.DataSourceInformation = null;
        nomeDoContratoEdit.EditValue = "";
        nomeDoContratoEdit.Location = new System.Drawing.Point(270, 9);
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
        nomeDoContratoEdit.TabIndex = 3;
        // 
        // cmdOK
        // 
        cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        cmdOK.Location = new System.Drawing.Point(12, 499);
        cmdOK.Name = "cmdOK";
        cmdOK.Size = new System.Drawing.Size(75, 23);
        cmdOK.TabIndex = 15;
        cmdOK.Text = "Fechar";
        cmdOK.Click += cmdOK_Click;
        // 
        // tabRemessa
        // 
        tabRemessa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tabRemessa.AppearancePage.Header.Options.UseTextOptions = true;
        tabRemessa.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        tabRemessa.Location = new System.Drawing.Point(15, 72);
        tabRemessa.Name = "tabRemessa";
        tabRemessa.SelectedTabPage = paginaEmAberto;
        tabRemessa.Size = new System.Drawing.Size(807, 421);
        tabRemessa.TabIndex = 12;
        tabRemessa.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { paginaEmAberto, paginaProcessada });
        tabRemessa.TabPageWidth = 100;
        tabRemessa.SelectedPageChanged += tabRemessa_SelectedPageChanged;
        // 
        // paginaEmAberto
        // 
        paginaEmAberto.Controls.Add(splitOpen);
        paginaEmAberto.Name = "paginaEmAberto";
        paginaEmAberto.Padding = new System.Windows.Forms.Padding(3);
        paginaEmAberto.Size = new System.Drawing.Size(800, 394);
        paginaEmAberto.Text = "Em Aberto";
        // 
        // splitOpen
        // 
        splitOpen.Dock = System.Windows.Forms.DockStyle.Fill;
        splitOpen.Location = new System.Drawing.Point(3, 3);
        splitOpen.Name = "splitOpen";
        splitOpen.Orientation = System.Windows.Forms.Orientation.Horizontal;
        splitOpen.Panel1.Controls.Add(gridOrdemPagamentoAbertas);
        splitOpen.Panel1.Controls.Add(panel1);
        splitOpen.Panel2.Controls.Add(totalSelecionadoTxt);
        splitOpen.Panel2.Controls.Add(gridTransacoesAbertas);
        splitOpen.Panel2.Controls.Add(panel3);
        splitOpen.Panel2.Controls.Add(removerPrevisoesButton);
        splitOpen.Panel2.Controls.Add(incluirPrevisoesButton);
        splitOpen.Size = new System.Drawing.Size(794, 388);
        splitOpen.SplitterDistance = 140;
        splitOpen.TabIndex = 35;
        // 
        // gridOrdemPagamentoAbertas
        // 
        gridOrdemPagamentoAbertas.Dock = System.Windows.Forms.DockStyle.Fill;
        gridOrdemPagamentoAbertas.DontSavePosition = false;
        gridOrdemPagamentoAbertas.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        gridOrdemPagamentoAbertas.Location = new System.Drawing.Point(0, 24);
        gridOrdemPagamentoAbertas.MainView = viewOrdemDePagamentoAbertas;
        gridOrdemPagamentoAbertas.Name = "gridOrdemPagamentoAbertas";
        gridOrdemPagamentoAbertas.Size = new System.Drawing.Size(794, 116);
        gridOrdemPagamentoAbertas.TabIndex = 0;
        gridOrdemPagamentoAbertas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewOrdemDePagamentoAbertas });
        // 
        // viewOrdemDePagamentoAbertas
        // 
        viewOrdemDePagamentoAbertas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewOrdemDePagamentoAbertas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        viewOrdemDePagamentoAbertas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewOrdemDePagamentoAbertas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        viewOrdemDePagamentoAbertas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewOrdemDePagamentoAbertas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        viewOrdemDePagamentoAbertas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewOrdemDePagamentoAbertas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        viewOrdemDePagamentoAbertas.GridControl = gridOrdemPagamentoAbertas;
        viewOrdemDePagamentoAbertas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        viewOrdemDePagamentoAbertas.Name = "viewOrdemDePagamentoAbertas";
        viewOrdemDePagamentoAbertas.OptionsDetail.AllowZoomDetail = false;
        viewOrdemDePagamentoAbertas.OptionsDetail.EnableMasterViewMode = false;
        viewOrdemDePagamentoAbertas.OptionsDetail.ShowDetailTabs = false;
        viewOrdemDePagamentoAbertas.OptionsDetail.SmartDetailExpand = false;
        viewOrdemDePagamentoAbertas.OptionsSelection.EnableAppearanceFocusedCell = false;
        viewOrdemDePagamentoAbertas.OptionsView.ColumnAutoWidth = false;
        viewOrdemDePagamentoAbertas.OptionsView.ShowGroupPanel = false;
        viewOrdemDePagamentoAbertas.CustomDrawCell += viewOrdemDePagamentoAbertas_CustomDrawCell_1;
        // 
        // panel1
        // 
        panel1.Controls.Add(lblOrdemDePagamento);
        panel1.Dock = System.Windows.Forms.DockStyle.Top;
        panel1.Location = new System.Drawing.Point(0, 0);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(794, 24);
        panel1.TabIndex = 0;
        // 
        // lblOrdemDePagamento
        // 
        lblOrdemDePagamento.AutoSize = true;
        lblOrdemDePagamento.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        lblOrdemDePagamento.Location = new System.Drawing.Point(3, 4);
        lblOrdemDePagamento.Name = "lblOrdemDePagamento";
        lblOrdemDePagamento.Size = new System.Drawing.Size(130, 13);
        lblOrdemDePagamento.TabIndex = 0;
        lblOrdemDePagamento.Text = "Ordem de Pagamento";
        // 
        // totalSelecionadoTxt
        // 
        totalSelecionadoTxt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        totalSelecionadoTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        totalSelecionadoTxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        totalSelecionadoTxt.LinkedTo = null;
        totalSelecionadoTxt.Location = new System.Drawing.Point(349, 212);
        totalSelecionadoTxt.Name = "totalSelecionadoTxt";
        totalSelecionadoTxt.Size = new System.Drawing.Size(275, 29);
        totalSelecionadoTxt.TabIndex = 36;
        totalSelecionadoTxt.Text = "Quantidade de Títulos: 0\r\nValor total Pagamentos: 0 R$";
        totalSelecionadoTxt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // panel3
        // 
        panel3.Controls.Add(cmdAdd);
        panel3.Controls.Add(lblTransacoesDePagamento);
        panel3.Controls.Add(cmdProcess);
        panel3.Controls.Add(cmdRemove);
        panel3.Dock = System.Windows.Forms.DockStyle.Top;
        panel3.Location = new System.Drawing.Point(0, 0);
        panel3.Name = "panel3";
        panel3.Size = new System.Drawing.Size(794, 37);
        panel3.TabIndex = 36;
        // 
        // cmdAdd
        // 
        cmdAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdAdd.Location = new System.Drawing.Point(553, 8);
        cmdAdd.Name = "cmdAdd";
        cmdAdd.Size = new System.Drawing.Size(75, 23);
        cmdAdd.TabIndex = 34;
        cmdAdd.Text = "Nova";
        // 
        // lblTransacoesDePagamento
        // 
        lblTransacoesDePagamento.AutoSize = true;
        lblTransacoesDePagamento.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        lblTransacoesDePagamento.Location = new System.Drawing.Point(3, 4);
        lblTransacoesDePagamento.Name = "lblTransacoesDePagamento";
        lblTransacoesDePagamento.Size = new System.Drawing.Size(147, 13);
        lblTransacoesDePagamento.TabIndex = 0;
        lblTransacoesDePagamento.Text = "Previsões de Pagamento";
        // 
        // cmdProcess
        // 
        cmdProcess.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdProcess.Location = new System.Drawing.Point(712, 8);
        cmdProcess.Name = "cmdProcess";
        cmdProcess.Size = new System.Drawing.Size(74, 23);
        cmdProcess.TabIndex = 35;
        cmdProcess.Text = "Processar";
        cmdProcess.Click += cmdProcess_Click;
        // 
        // cmdRemove
        // 
        cmdRemove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdRemove.Location = new System.Drawing.Point(632, 8);
        cmdRemove.Name = "cmdRemove";
        cmdRemove.Size = new System.Drawing.Size(75, 23);
        cmdRemove.TabIndex = 32;
        cmdRemove.Text = "Remover";
        cmdRemove.Click += cmdRemove_Click;
        // 
        // removerPrevisoesButton
        // 
        removerPrevisoesButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        removerPrevisoesButton.Location = new System.Drawing.Point(710, 215);
        removerPrevisoesButton.Name = "removerPrevisoesButton";
        removerPrevisoesButton.Size = new System.Drawing.Size(76, 23);
        removerPrevisoesButton.TabIndex = 32;
        removerPrevisoesButton.Text = "Remover";
        removerPrevisoesButton.Click += removerPrevisoesButton_Click;
        // 
        // incluirPrevisoesButton
        // 
        incluirPrevisoesButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        incluirPrevisoesButton.Location = new System.Drawing.Point(630, 215);
        incluirPrevisoesButton.Name = "incluirPrevisoesButton";
        incluirPrevisoesButton.Size = new System.Drawing.Size(75, 23);
        incluirPrevisoesButton.TabIndex = 34;
        incluirPrevisoesButton.Text = "Incluir";
        incluirPrevisoesButton.Click += IncluirPrevisoesButton_Click;
        // 
        // paginaProcessada
        // 
        paginaProcessada.Controls.Add(splitProcessed);
        paginaProcessada.Name = "paginaProcessada";
        paginaProcessada.Padding = new System.Windows.Forms.Padding(3);
        paginaProcessada.Size = new System.Drawing.Size(805, 397);
        paginaProcessada.Text = "Processadas";
        // 
        // splitProcessed
        // 
        splitProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
        splitProcessed.Location = new System.Drawing.Point(3, 3);
        splitProcessed.Name = "splitProcessed";
        splitProcessed.Orientation = System.Windows.Forms.Orientation.Horizontal;
        splitProcessed.Panel1.Controls.Add(gridOrdemDePagamentoProcesssadas);
        splitProcessed.Panel1.Controls.Add(panel2);
        splitProcessed.Panel2.Controls.Add(grdTransacoesProcessadas);
        splitProcessed.Panel2.Controls.Add(panel4);
        splitProcessed.Size = new System.Drawing.Size(799, 391);
        splitProcessed.SplitterDistance = 140;
        splitProcessed.TabIndex = 32;
        // 
        // gridOrdemDePagamentoProcesssadas
        // 
        gridOrdemDePagamentoProcesssadas.Dock = System.Windows.Forms.DockStyle.Fill;
        gridOrdemDePagamentoProcesssadas.DontSavePosition = false;
        gridOrdemDePagamentoProcesssadas.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        gridOrdemDePagamentoProcesssadas.Location = new System.Drawing.Point(0, 24);
        gridOrdemDePagamentoProcesssadas.MainView = viewOrdemDePagamentoProcessadas;
        gridOrdemDePagamentoProcesssadas.Name = "gridOrdemDePagamentoProcesssadas";
        gridOrdemDePagamentoProcesssadas.Size = new System.Drawing.Size(799, 116);
        gridOrdemDePagamentoProcesssadas.TabIndex = 30;
        gridOrdemDePagamentoProcesssadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewOrdemDePagamentoProcessadas });
        // 
        // viewOrdemDePagamentoProcessadas
        // 
        viewOrdemDePagamentoProcessadas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewOrdemDePagamentoProcessadas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        viewOrdemDePagamentoProcessadas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewOrdemDePagamentoProcessadas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        viewOrdemDePagamentoProcessadas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewOrdemDePagamentoProcessadas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        viewOrdemDePagamentoProcessadas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        viewOrdemDePagamentoProcessadas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        viewOrdemDePagamentoProcessadas.GridControl = gridOrdemDePagamentoProcesssadas;
        viewOrdemDePagamentoProcessadas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        viewOrdemDePagamentoProcessadas.Name = "viewOrdemDePagamentoProcessadas";
        viewOrdemDePagamentoProcessadas.OptionsDetail.AllowZoomDetail = false;
        viewOrdemDePagamentoProcessadas.OptionsDetail.EnableMasterViewMode = false;
        viewOrdemDePagamentoProcessadas.OptionsDetail.ShowDetailTabs = false;
        viewOrdemDePagamentoProcessadas.OptionsDetail.SmartDetailExpand = false;
        viewOrdemDePagamentoProcessadas.OptionsSelection.EnableAppearanceFocusedCell = false;
        viewOrdemDePagamentoProcessadas.OptionsView.ColumnAutoWidth = false;
        viewOrdemDePagamentoProcessadas.OptionsView.ShowGroupPanel = false;
        // 
        // panel2
        // 
        panel2.Controls.Add(label1);
        panel2.Dock = System.Windows.Forms.DockStyle.Top;
        panel2.Location = new System.Drawing.Point(0, 0);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(799, 24);
        panel2.TabIndex = 0;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        label1.Location = new System.Drawing.Point(3, 4);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(130, 13);
        label1.TabIndex = 38;
        label1.Text = "Ordem de Pagamento";
        // 
        // grdTransacoesProcessadas
        // 
        grdTransacoesProcessadas.Dock = System.Windows.Forms.DockStyle.Fill;
        grdTransacoesProcessadas.DontSavePosition = false;
        grdTransacoesProcessadas.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        grdTransacoesProcessadas.Location = new System.Drawing.Point(0, 31);
        grdTransacoesProcessadas.MainView = ViewTransacoesProcessada;
        grdTransacoesProcessadas.Name = "grdTransacoesProcessadas";
        grdTransacoesProcessadas.Size = new System.Drawing.Size(799, 216);
        grdTransacoesProcessadas.TabIndex = 32;
        grdTransacoesProcessadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewTransacoesProcessada });
        // 
        // ViewTransacoesProcessada
        // 
        ViewTransacoesProcessada.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewTransacoesProcessada.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        ViewTransacoesProcessada.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewTransacoesProcessada.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        ViewTransacoesProcessada.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewTransacoesProcessada.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        ViewTransacoesProcessada.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        ViewTransacoesProcessada.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        ViewTransacoesProcessada.GridControl = grdTransacoesProcessadas;
        ViewTransacoesProcessada.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        ViewTransacoesProcessada.Name = "ViewTransacoesProcessada";
        ViewTransacoesProcessada.OptionsSelection.EnableAppearanceFocusedCell = false;
        ViewTransacoesProcessada.OptionsView.ColumnAutoWidth = false;
        ViewTransacoesProcessada.OptionsView.ShowFooter = true;
        ViewTransacoesProcessada.OptionsView.ShowGroupPanel = false;
        // 
        // panel4
        // 
        panel4.Controls.Add(label3);
        panel4.Controls.Add(botaoDeCancelar);
        panel4.Controls.Add(cmdSaveFile);
        panel4.Dock = System.Windows.Forms.DockStyle.Top;
        panel4.Location = new System.Drawing.Point(0, 0);
        panel4.Name = "panel4";
        panel4.Size = new System.Drawing.Size(799, 31);
        panel4.TabIndex = 40;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        label3.Location = new System.Drawing.Point(3, 4);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(147, 13);
        label3.TabIndex = 38;
        label3.Text = "Previsões de Pagamento";
        // 
        // botaoDeCancelar
        // 
        botaoDeCancelar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        botaoDeCancelar.Location = new System.Drawing.Point(615, 4);
        botaoDeCancelar.Name = "botaoDeCancelar";
        botaoDeCancelar.Size = new System.Drawing.Size(85, 23);
        botaoDeCancelar.TabIndex = 32;
        botaoDeCancelar.Text = "Cancelar";
        botaoDeCancelar.Click += botaoDeCancelar_Click;
        // 
        // cmdSaveFile
        // 
        cmdSaveFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        cmdSaveFile.Location = new System.Drawing.Point(706, 4);
        cmdSaveFile.Name = "cmdSaveFile";
        cmdSaveFile.Size = new System.Drawing.Size(85, 23);
        cmdSaveFile.TabIndex = 31;
        cmdSaveFile.Text = "Salvar arquivo";
        cmdSaveFile.Click += cmdSaveFile_Click;
        // 
        // staticText1
        // 
        staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText1.LinkedTo = dataDaOrdemDeEdit;
        staticText1.Location = new System.Drawing.Point(12, 26);
        staticText1.Name = "staticText1";
        staticText1.Size = new System.Drawing.Size(149, 20);
        staticText1.TabIndex = 4;
        staticText1.Text = "Data da Ordem";
        // 
        // dataDaOrdemDeEdit
        // 
        dataDaOrdemDeEdit.DataSourceInformation = null;
        dataDaOrdemDeEdit.EditValue = null;
        dataDaOrdemDeEdit.Location = new System.Drawing.Point(161, 26);
        dataDaOrdemDeEdit.Name = "dataDaOrdemDeEdit";
        dataDaOrdemDeEdit.Properties.Appearance.Options.UseTextOptions = true;
        dataDaOrdemDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaOrdemDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        dataDaOrdemDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaOrdemDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
        dataDaOrdemDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaOrdemDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        dataDaOrdemDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaOrdemDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDaOrdemDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDaOrdemDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
        dataDaOrdemDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        dataDaOrdemDeEdit.Properties.Mask.ShowPlaceHolders = false;
        dataDaOrdemDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        dataDaOrdemDeEdit.Size = new System.Drawing.Size(108, 20);
        dataDaOrdemDeEdit.TabIndex = 5;
        // 
        // dataDaOrdemAte
        // 
        dataDaOrdemAte.DataSourceInformation = null;
        dataDaOrdemAte.EditValue = null;
        dataDaOrdemAte.Location = new System.Drawing.Point(307, 26);
        dataDaOrdemAte.Name = "dataDaOrdemAte";
        dataDaOrdemAte.Properties.Appearance.Options.UseTextOptions = true;
        dataDaOrdemAte.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaOrdemAte.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        dataDaOrdemAte.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaOrdemAte.Properties.AppearanceFocused.Options.UseTextOptions = true;
        dataDaOrdemAte.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaOrdemAte.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        dataDaOrdemAte.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        dataDaOrdemAte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDaOrdemAte.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dataDaOrdemAte.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
        dataDaOrdemAte.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        dataDaOrdemAte.Properties.Mask.ShowPlaceHolders = false;
        dataDaOrdemAte.Properties.Mask.UseMaskAsDisplayFormat = true;
        dataDaOrdemAte.Size = new System.Drawing.Size(108, 20);
        dataDaOrdemAte.TabIndex = 7;
        // 
        // staticText2
        // 
        staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText2.LinkedTo = statusDaOrdemCbo;
        staticText2.Location = new System.Drawing.Point(12, 46);
        staticText2.Name = "staticText2";
        staticText2.Size = new System.Drawing.Size(149, 17);
        staticText2.TabIndex = 8;
        staticText2.Text = "Status da Ordem";
        // 
        // statusDaOrdemCbo
        // 
        statusDaOrdemCbo.DataSourceInformation = null;
        statusDaOrdemCbo.Location = new System.Drawing.Point(161, 46);
        statusDaOrdemCbo.Name = "statusDaOrdemCbo";
        statusDaOrdemCbo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        statusDaOrdemCbo.Properties.Appearance.Options.UseFont = true;
        statusDaOrdemCbo.Properties.AutoHeight = false;
        statusDaOrdemCbo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        statusDaOrdemCbo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        statusDaOrdemCbo.Size = new System.Drawing.Size(398, 17);
        statusDaOrdemCbo.TabIndex = 9;
        // 
        // buttonLimparFiltro
        // 
        buttonLimparFiltro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        buttonLimparFiltro.Location = new System.Drawing.Point(739, 29);
        buttonLimparFiltro.Name = "buttonLimparFiltro";
        buttonLimparFiltro.Size = new System.Drawing.Size(78, 23);
        buttonLimparFiltro.TabIndex = 11;
        buttonLimparFiltro.Text = "Limpar Filtro";
        // 
        // buttonListar
        // 
        buttonListar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        buttonListar.Location = new System.Drawing.Point(739, 3);
        buttonListar.Name = "buttonListar";
        buttonListar.Size = new System.Drawing.Size(78, 23);
        buttonListar.TabIndex = 10;
        buttonListar.Text = "Listar";
        // 
        // staticText3
        // 
        staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        staticText3.LinkedTo = null;
        staticText3.Location = new System.Drawing.Point(275, 29);
        staticText3.Name = "staticText3";
        staticText3.Size = new System.Drawing.Size(26, 17);
        staticText3.TabIndex = 6;
        staticText3.Text = "Até";
        // 
        // codigoDoContratoEdit
        // 
        codigoDoContratoEdit.DataSourceInformation = null;
        codigoDoContratoEdit.EditValue = "";
        codigoDoContratoEdit.Location = new System.Drawing.Point(161, 9);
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
        codigoDoContratoEdit.TabIndex = 2;
        // 
        // buttonAprovarOrdens
        // 
        buttonAprovarOrdens.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        buttonAprovarOrdens.Location = new System.Drawing.Point(739, 55);
        buttonAprovarOrdens.Name = "buttonAprovarOrdens";
        buttonAprovarOrdens.Size = new System.Drawing.Size(78, 23);
        buttonAprovarOrdens.TabIndex = 35;
        buttonAprovarOrdens.Text = "Aprovar";
        buttonAprovarOrdens.Visible = false;
        buttonAprovarOrdens.Click += buttonAprovarOrdens_Click;
        // 
        // OrdemDePagamentoForm
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(834, 534);
        Controls.Add(buttonAprovarOrdens);
        Controls.Add(codigoDoContratoEdit);
        Controls.Add(nomeDoContratoEdit);
        Controls.Add(buttonLimparFiltro);
        Controls.Add(buttonListar);
        Controls.Add(dataDaOrdemAte);
        Controls.Add(dataDaOrdemDeEdit);
        Controls.Add(tabRemessa);
        Controls.Add(cmdOK);
        Controls.Add(contractLinkedButton);
        Controls.Add(statusDaOrdemCbo);
        Controls.Add(staticText2);
        Controls.Add(staticText3);
        Controls.Add(staticText1);
        Controls.Add(lblContract);
        IconOptions.ShowIcon = false;
        KeyPreview = true;
        Name = "OrdemDePagamentoForm";
        Text = "Ordem de Pagamento Eletrônico";
        ((System.ComponentModel.ISupportInitialize)viewDeParcelasDeTransacoesAbertas).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridTransacoesAbertas).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewTransacoesAberta).EndInit();
        ((System.ComponentModel.ISupportInitialize)nomeDoContratoEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)tabRemessa).EndInit();
        tabRemessa.ResumeLayout(false);
        paginaEmAberto.ResumeLayout(false);
        splitOpen.Panel1.ResumeLayout(false);
        splitOpen.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitOpen).EndInit();
        splitOpen.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridOrdemPagamentoAbertas).EndInit();
        ((System.ComponentModel.ISupportInitialize)viewOrdemDePagamentoAbertas).EndInit();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        panel3.ResumeLayout(false);
        panel3.PerformLayout();
        paginaProcessada.ResumeLayout(false);
        splitProcessed.Panel1.ResumeLayout(false);
        splitProcessed.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitProcessed).EndInit();
        splitProcessed.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridOrdemDePagamentoProcesssadas).EndInit();
        ((System.ComponentModel.ISupportInitialize)viewOrdemDePagamentoProcessadas).EndInit();
        panel2.ResumeLayout(false);
        panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)grdTransacoesProcessadas).EndInit();
        ((System.ComponentModel.ISupportInitialize)ViewTransacoesProcessada).EndInit();
        panel4.ResumeLayout(false);
        panel4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dataDaOrdemDeEdit.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataDaOrdemDeEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataDaOrdemAte.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataDaOrdemAte.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)statusDaOrdemCbo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)codigoDoContratoEdit.Properties).EndInit();
        ResumeLayout(false);
    }
}
