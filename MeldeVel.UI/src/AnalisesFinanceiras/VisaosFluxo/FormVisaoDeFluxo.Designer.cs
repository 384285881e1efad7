namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
    public partial class FormVisaoDeFluxo : Obberel.UI.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVisaoDeFluxo));
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.pageCompany = new DevExpress.XtraTab.XtraTabPage();
            this.gbParamApi = new Obberel.UI.GroupBox();
            this.chkSuprimirNivelConta = new Obberel.UI.CheckBox();
            this.chkFiltrarItemFluxo = new Obberel.UI.CheckBox();
            this.chkFiltarProjeto = new Obberel.UI.CheckBox();
            this.chkFiltrarSituacaoBoleto = new Obberel.UI.CheckBox();
            this.chkFiltrarStatusBoleto = new Obberel.UI.CheckBox();
            this.chkFiltrarPorCategoria = new Obberel.UI.CheckBox();
            this.chkFiltraPorTipoDocumento = new Obberel.UI.CheckBox();
            this.chkFiltrarContaCaixa = new Obberel.UI.CheckBox();
            this.chkRestringirUsuario = new Obberel.UI.CheckBox();
            this.chkFiltrarPorContasParaDesconsiderar = new Obberel.UI.CheckBox();
            this.chkAgruparFluxoPor = new Obberel.UI.CheckBox();
            this.chkFiltrarFilial = new Obberel.UI.CheckBox();
            this.chkInativo = new Obberel.UI.CheckBox();
            this.cbConsiderarContaCaixa = new Obberel.UI.ComboBox();
            this.cbTipoMovimento = new Obberel.UI.ComboBox();
            this.cbTipoFluxo = new Obberel.UI.ComboBox();
            this.cbTipoIntervalo = new Obberel.UI.ComboBox();
            this.cbTipoAnalise = new Obberel.UI.ComboBox();
            this.staticText6 = new Obberel.UI.StaticText();
            this.staticText5 = new Obberel.UI.StaticText();
            this.staticText4 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.lbTipoAnalise = new Obberel.UI.StaticText();
            this.descricaoEd = new Obberel.UI.EditText();
            this.codigoEd = new Obberel.UI.EditText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.lbDataFinal = new Obberel.UI.StaticText();
            this.lbDataInicio = new Obberel.UI.StaticText();
            this.dataInicioEd = new Obberel.UI.EditDateTime();
            this.dataFinalEd = new Obberel.UI.EditDateTime();
            this.pagConfiguracao = new DevExpress.XtraTab.XtraTabPage();
            this.chkNaoSugerirComoPadraoAgruparParcelas = new Obberel.UI.CheckBox();
            this.chkDefinirItemDeFormulario = new Obberel.UI.CheckBox();
            this.chkPagamentoParcialDescontoPorInstrucao = new Obberel.UI.CheckBox();
            this.chkPermitirAlterarDiretorioRemessa = new Obberel.UI.CheckBox();
            this.chkLancamentoPrevisaoDataPagamento = new Obberel.UI.CheckBox();
            this.chkSugerirObservacaoDoumentoNaPrevisao = new Obberel.UI.CheckBox();
            this.chkNaoListaDocumentoComBloqueioDePagamento = new Obberel.UI.CheckBox();
            this.chkConsiderarDescontoCondicaoPagamento = new Obberel.UI.CheckBox();
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras = new Obberel.UI.CheckBox();
            this.chkUtilizarNomeDaFilial = new Obberel.UI.CheckBox();
            this.chkSugerirDescontoPorInstrucao = new Obberel.UI.CheckBox();
            this.chkFiltrarContratosPorProjetoProvisaoPagamento = new Obberel.UI.CheckBox();
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento = new Obberel.UI.CheckBox();
            this.chkPermitirCnpjCpfTerceiro = new Obberel.UI.CheckBox();
            this.pagEmail = new DevExpress.XtraTab.XtraTabPage();
            this.cmdEnviarEmailTeste = new Obberel.UI.Button();
            this.staticUserPass = new Obberel.UI.StaticText();
            this.txtEmailSenha = new Obberel.UI.EditText();
            this.txtSMTPPorta = new Obberel.UI.EditText();
            this.staticSMTPServer = new Obberel.UI.StaticText();
            this.txtSMTPServidor = new Obberel.UI.EditText();
            this.txtEnderecoEmail = new Obberel.UI.EditText();
            this.staticCco = new Obberel.UI.StaticText();
            this.txtCco = new Obberel.UI.EditText();
            this.staticUser = new Obberel.UI.StaticText();
            this.txtEmailUsuario = new Obberel.UI.EditText();
            this.txtEmailTeste = new Obberel.UI.EditText();
            this.chkHabilitarTLS = new Obberel.UI.CheckBox();
            this.staticEmailAddress = new Obberel.UI.StaticText();
            this.staticSMPTPort = new Obberel.UI.StaticText();
            this.staticEmailTest = new Obberel.UI.StaticText();
            this.chkEnviarConprovanteFornecedor = new Obberel.UI.CheckBox();
            this.chkEnviarComprovanteContatosFornecedor = new Obberel.UI.CheckBox();
            this.tabParamentosGerais = new Obberel.UI.TabControl();
            this.tabGeral = new DevExpress.XtraTab.XtraTabPage();
            this.tabUsuario = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.cmdRemoverUsuario = new Obberel.UI.Button();
            this.grdUsuario = new Obberel.UI.DataGrid();
            this.viewUsuario = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabAgrupamento = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new Obberel.UI.GroupBox();
            this.cmdOrdemParaBaixo = new Obberel.UI.Button();
            this.cmdOrdemParaCima = new Obberel.UI.Button();
            this.cmdRemoverAgrup = new Obberel.UI.Button();
            this.grdAgrupamento = new Obberel.UI.DataGrid();
            this.viewAgrupamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabFilial = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox3 = new Obberel.UI.GroupBox();
            this.cmdRemoverFil = new Obberel.UI.Button();
            this.grdFilial = new Obberel.UI.DataGrid();
            this.viewFilial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabContaCaixa = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox4 = new Obberel.UI.GroupBox();
            this.cmdRemoverContaCaixa = new Obberel.UI.Button();
            this.grdContaCaixa = new Obberel.UI.DataGrid();
            this.viewContaCaixa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabCategorias = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox5 = new Obberel.UI.GroupBox();
            this.cmdRemoverCategoria = new Obberel.UI.Button();
            this.grdCategoria = new Obberel.UI.DataGrid();
            this.viewCategoria = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabItemFluxo = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox6 = new Obberel.UI.GroupBox();
            this.cmdRemoverItemFluxo = new Obberel.UI.Button();
            this.grdItemFluxo = new Obberel.UI.DataGrid();
            this.viewItemFluxo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabStatusBoleto = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox7 = new Obberel.UI.GroupBox();
            this.cmdRemoverStatusBoleto = new Obberel.UI.Button();
            this.grdStatusBoleto = new Obberel.UI.DataGrid();
            this.viewStatusBoleto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabSituacaoBoleto = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox8 = new Obberel.UI.GroupBox();
            this.cmdRemoverSitBol = new Obberel.UI.Button();
            this.grdSituacaoBoleto = new Obberel.UI.DataGrid();
            this.viewSituacaoBoleto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabProjetos = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox9 = new Obberel.UI.GroupBox();
            this.cmdRemoverProjeto = new Obberel.UI.Button();
            this.grdProjeto = new Obberel.UI.DataGrid();
            this.viewProjeto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabContasParaDesconsiderar = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox10 = new Obberel.UI.GroupBox();
            this.cmdRemoverContasDesconsiderar = new Obberel.UI.Button();
            this.gridContasParaDesconsiderar = new Obberel.UI.DataGrid();
            this.viewContasParaDesconsiderar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabTipoDocumentos = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox11 = new Obberel.UI.GroupBox();
            this.cmdNovoTipoDocumento = new Obberel.UI.Button();
            this.cmdRemoverTipoDocumento = new Obberel.UI.Button();
            this.gridTipoDocumento = new Obberel.UI.DataGrid();
            this.viewTipoDocumento = new DevExpress.XtraGrid.Views.Grid.GridView();

            this.gbParamApi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbConsiderarContaCaixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoMovimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoFluxo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoIntervalo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAnalise.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataInicioEd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataInicioEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFinalEd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFinalEd.Properties)).BeginInit();
            this.pagConfiguracao.SuspendLayout();
            this.pagEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailSenha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPorta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPServidor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnderecoEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailTeste.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabParamentosGerais)).BeginInit();
            this.tabParamentosGerais.SuspendLayout();
            this.tabGeral.SuspendLayout();
            this.tabUsuario.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewUsuario)).BeginInit();
            this.tabAgrupamento.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAgrupamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAgrupamento)).BeginInit();
            this.tabFilial.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFilial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilial)).BeginInit();
            this.tabContaCaixa.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdContaCaixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContaCaixa)).BeginInit();
            this.tabCategorias.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCategoria)).BeginInit();
            this.tabItemFluxo.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemFluxo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewItemFluxo)).BeginInit();
            this.tabStatusBoleto.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatusBoleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStatusBoleto)).BeginInit();
            this.tabSituacaoBoleto.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSituacaoBoleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSituacaoBoleto)).BeginInit();
            this.tabProjetos.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProjeto)).BeginInit();
            this.tabContasParaDesconsiderar.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridContasParaDesconsiderar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContasParaDesconsiderar)).BeginInit();
            this.tabTipoDocumentos.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTipoDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTipoDocumento)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdCancel.Location = new System.Drawing.Point(93, 419);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 21);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdOK.Location = new System.Drawing.Point(12, 419);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 21);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "Ok";
            this.cmdOK.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // pageCompany
            // 
            this.pageCompany.Name = "pageCompany";
            this.pageCompany.Size = new System.Drawing.Size(595, 341);
            // 
            // gbParamApi
            // 
            this.gbParamApi.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.gbParamApi.Controls.Add(this.chkSuprimirNivelConta);
            this.gbParamApi.Controls.Add(this.chkFiltrarItemFluxo);
            this.gbParamApi.Controls.Add(this.chkFiltarProjeto);
            this.gbParamApi.Controls.Add(this.chkFiltrarSituacaoBoleto);
            this.gbParamApi.Controls.Add(this.chkFiltrarStatusBoleto);
            this.gbParamApi.Controls.Add(this.chkFiltrarPorCategoria);
            this.gbParamApi.Controls.Add(this.chkFiltraPorTipoDocumento);
            this.gbParamApi.Controls.Add(this.chkFiltrarContaCaixa);
            this.gbParamApi.Controls.Add(this.chkRestringirUsuario);
            this.gbParamApi.Controls.Add(this.chkFiltrarPorContasParaDesconsiderar);
            this.gbParamApi.Controls.Add(this.chkAgruparFluxoPor);
            this.gbParamApi.Controls.Add(this.chkFiltrarFilial);
            this.gbParamApi.Controls.Add(this.chkInativo);
            this.gbParamApi.Controls.Add(this.cbConsiderarContaCaixa);
            this.gbParamApi.Controls.Add(this.cbTipoMovimento);
            this.gbParamApi.Controls.Add(this.cbTipoFluxo);
            this.gbParamApi.Controls.Add(this.cbTipoIntervalo);
            this.gbParamApi.Controls.Add(this.cbTipoAnalise);
            this.gbParamApi.Controls.Add(this.staticText6);
            this.gbParamApi.Controls.Add(this.staticText5);
            this.gbParamApi.Controls.Add(this.staticText4);
            this.gbParamApi.Controls.Add(this.staticText3);
            this.gbParamApi.Controls.Add(this.lbTipoAnalise);
            this.gbParamApi.Controls.Add(this.descricaoEd);
            this.gbParamApi.Controls.Add(this.codigoEd);
            this.gbParamApi.Controls.Add(this.staticText1);
            this.gbParamApi.Controls.Add(this.staticText2);
            this.gbParamApi.Controls.Add(this.lbDataFinal);
            this.gbParamApi.Controls.Add(this.lbDataInicio);
            this.gbParamApi.Controls.Add(this.dataInicioEd);
            this.gbParamApi.Controls.Add(this.dataFinalEd);
            this.gbParamApi.Location = new System.Drawing.Point(3, 14);
            this.gbParamApi.Name = "gbParamApi";
            this.gbParamApi.Size = new System.Drawing.Size(759, 348);
            this.gbParamApi.TabIndex = 5;
            this.gbParamApi.TabStop = false;
            // 
            // chkSuprimirNivelConta
            // 
            this.chkSuprimirNivelConta.AutoSize = true;
            this.chkSuprimirNivelConta.DataSourceInformation = null;
            this.chkSuprimirNivelConta.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkSuprimirNivelConta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkSuprimirNivelConta.Location = new System.Drawing.Point(316, 301);
            this.chkSuprimirNivelConta.Name = "chkSuprimirNivelConta";
            this.chkSuprimirNivelConta.Size = new System.Drawing.Size(144, 17);
            this.chkSuprimirNivelConta.TabIndex = 20;
            this.chkSuprimirNivelConta.Text = "Suprimir nível das contas";
            this.chkSuprimirNivelConta.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarItemFluxo
            // 
            this.chkFiltrarItemFluxo.AutoSize = true;
            this.chkFiltrarItemFluxo.DataSourceInformation = null;
            this.chkFiltrarItemFluxo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltrarItemFluxo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltrarItemFluxo.Location = new System.Drawing.Point(316, 255);
            this.chkFiltrarItemFluxo.Name = "chkFiltrarItemFluxo";
            this.chkFiltrarItemFluxo.Size = new System.Drawing.Size(142, 17);
            this.chkFiltrarItemFluxo.TabIndex = 16;
            this.chkFiltrarItemFluxo.Text = "Filtrar por Item de Fluxo";
            this.chkFiltrarItemFluxo.UseVisualStyleBackColor = true;
            // 
            // chkFiltarProjeto
            // 
            this.chkFiltarProjeto.AutoSize = true;
            this.chkFiltarProjeto.DataSourceInformation = null;
            this.chkFiltarProjeto.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltarProjeto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltarProjeto.Location = new System.Drawing.Point(152, 301);
            this.chkFiltarProjeto.Name = "chkFiltarProjeto";
            this.chkFiltarProjeto.Size = new System.Drawing.Size(111, 17);
            this.chkFiltarProjeto.TabIndex = 19;
            this.chkFiltarProjeto.Text = "Filtrar por Projeto";
            this.chkFiltarProjeto.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarSituacaoBoleto
            // 
            this.chkFiltrarSituacaoBoleto.AutoSize = true;
            this.chkFiltrarSituacaoBoleto.DataSourceInformation = null;
            this.chkFiltrarSituacaoBoleto.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltrarSituacaoBoleto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltrarSituacaoBoleto.Location = new System.Drawing.Point(316, 278);
            this.chkFiltrarSituacaoBoleto.Name = "chkFiltrarSituacaoBoleto";
            this.chkFiltrarSituacaoBoleto.Size = new System.Drawing.Size(165, 17);
            this.chkFiltrarSituacaoBoleto.TabIndex = 18;
            this.chkFiltrarSituacaoBoleto.Text = "Filtrar por Situação do Boleto";
            this.chkFiltrarSituacaoBoleto.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarStatusBoleto
            // 
            this.chkFiltrarStatusBoleto.AutoSize = true;
            this.chkFiltrarStatusBoleto.DataSourceInformation = null;
            this.chkFiltrarStatusBoleto.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltrarStatusBoleto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltrarStatusBoleto.Location = new System.Drawing.Point(152, 278);
            this.chkFiltrarStatusBoleto.Name = "chkFiltrarStatusBoleto";
            this.chkFiltrarStatusBoleto.Size = new System.Drawing.Size(155, 17);
            this.chkFiltrarStatusBoleto.TabIndex = 17;
            this.chkFiltrarStatusBoleto.Text = "Filtrar por Status do Boleto";
            this.chkFiltrarStatusBoleto.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarPorCategoria
            // 
            this.chkFiltrarPorCategoria.AutoSize = true;
            this.chkFiltrarPorCategoria.DataSourceInformation = null;
            this.chkFiltrarPorCategoria.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltrarPorCategoria.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltrarPorCategoria.Location = new System.Drawing.Point(152, 255);
            this.chkFiltrarPorCategoria.Name = "chkFiltrarPorCategoria";
            this.chkFiltrarPorCategoria.Size = new System.Drawing.Size(123, 17);
            this.chkFiltrarPorCategoria.TabIndex = 15;
            this.chkFiltrarPorCategoria.Text = "Filtrar por Categoria";
            this.chkFiltrarPorCategoria.UseVisualStyleBackColor = true;
            // 
            // chkFiltraPorTipoDocumento
            // 
            this.chkFiltraPorTipoDocumento.AutoSize = true;
            this.chkFiltraPorTipoDocumento.DataSourceInformation = null;
            this.chkFiltraPorTipoDocumento.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltraPorTipoDocumento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltraPorTipoDocumento.Location = new System.Drawing.Point(485, 232);
            this.chkFiltraPorTipoDocumento.Name = "chkFiltraPorTipoDocumento";
            this.chkFiltraPorTipoDocumento.Size = new System.Drawing.Size(159, 17);
            this.chkFiltraPorTipoDocumento.TabIndex = 14;
            this.chkFiltraPorTipoDocumento.Text = "Filtrar Tipos de Documentos";
            this.chkFiltraPorTipoDocumento.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarContaCaixa
            // 
            this.chkFiltrarContaCaixa.AutoSize = true;
            this.chkFiltrarContaCaixa.DataSourceInformation = null;
            this.chkFiltrarContaCaixa.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltrarContaCaixa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltrarContaCaixa.Location = new System.Drawing.Point(316, 232);
            this.chkFiltrarContaCaixa.Name = "chkFiltrarContaCaixa";
            this.chkFiltrarContaCaixa.Size = new System.Drawing.Size(136, 17);
            this.chkFiltrarContaCaixa.TabIndex = 14;
            this.chkFiltrarContaCaixa.Text = "Filtrar por contas caixa";
            this.chkFiltrarContaCaixa.UseVisualStyleBackColor = true;
            // 
            // chkRestringirUsuario
            // 
            this.chkRestringirUsuario.AutoSize = true;
            this.chkRestringirUsuario.DataSourceInformation = null;
            this.chkRestringirUsuario.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkRestringirUsuario.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkRestringirUsuario.Location = new System.Drawing.Point(152, 209);
            this.chkRestringirUsuario.Name = "chkRestringirUsuario";
            this.chkRestringirUsuario.Size = new System.Drawing.Size(130, 17);
            this.chkRestringirUsuario.TabIndex = 11;
            this.chkRestringirUsuario.Text = "Restringir por Usuário";
            this.chkRestringirUsuario.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarPorContasParaDesconsiderar
            // 
            this.chkFiltrarPorContasParaDesconsiderar.AutoSize = true;
            this.chkFiltrarPorContasParaDesconsiderar.DataSourceInformation = null;
            this.chkFiltrarPorContasParaDesconsiderar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltrarPorContasParaDesconsiderar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltrarPorContasParaDesconsiderar.Location = new System.Drawing.Point(485, 209);
            this.chkFiltrarPorContasParaDesconsiderar.Name = "chkFiltrarPorContasParaDesconsiderar";
            this.chkFiltrarPorContasParaDesconsiderar.Size = new System.Drawing.Size(131, 17);
            this.chkFiltrarPorContasParaDesconsiderar.TabIndex = 12;
            this.chkFiltrarPorContasParaDesconsiderar.Text = "Desconsiderar Contas";
            this.chkFiltrarPorContasParaDesconsiderar.UseVisualStyleBackColor = true;
            // 
            // chkAgruparFluxoPor
            // 
            this.chkAgruparFluxoPor.AutoSize = true;
            this.chkAgruparFluxoPor.DataSourceInformation = null;
            this.chkAgruparFluxoPor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkAgruparFluxoPor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkAgruparFluxoPor.Location = new System.Drawing.Point(316, 209);
            this.chkAgruparFluxoPor.Name = "chkAgruparFluxoPor";
            this.chkAgruparFluxoPor.Size = new System.Drawing.Size(111, 17);
            this.chkAgruparFluxoPor.TabIndex = 12;
            this.chkAgruparFluxoPor.Text = "Agrupar fluxo por";
            this.chkAgruparFluxoPor.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarFilial
            // 
            this.chkFiltrarFilial.AutoSize = true;
            this.chkFiltrarFilial.DataSourceInformation = null;
            this.chkFiltrarFilial.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkFiltrarFilial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkFiltrarFilial.Location = new System.Drawing.Point(152, 232);
            this.chkFiltrarFilial.Name = "chkFiltrarFilial";
            this.chkFiltrarFilial.Size = new System.Drawing.Size(101, 17);
            this.chkFiltrarFilial.TabIndex = 13;
            this.chkFiltrarFilial.Text = "Filtrar por Filiais";
            this.chkFiltrarFilial.UseVisualStyleBackColor = true;
            // 
            // chkInativo
            // 
            this.chkInativo.AutoSize = true;
            this.chkInativo.DataSourceInformation = null;
            this.chkInativo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkInativo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkInativo.Location = new System.Drawing.Point(268, 28);
            this.chkInativo.Name = "chkInativo";
            this.chkInativo.Size = new System.Drawing.Size(60, 17);
            this.chkInativo.TabIndex = 1;
            this.chkInativo.Text = "Inativo";
            this.chkInativo.UseVisualStyleBackColor = true;
            // 
            // cbConsiderarContaCaixa
            // 
            this.cbConsiderarContaCaixa.DataSourceInformation = null;
            this.cbConsiderarContaCaixa.Location = new System.Drawing.Point(152, 183);
            this.cbConsiderarContaCaixa.Name = "cbConsiderarContaCaixa";
            this.cbConsiderarContaCaixa.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbConsiderarContaCaixa.Properties.Appearance.Options.UseFont = true;
            this.cbConsiderarContaCaixa.Properties.AutoHeight = false;
            this.cbConsiderarContaCaixa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbConsiderarContaCaixa.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cbConsiderarContaCaixa.Size = new System.Drawing.Size(275, 20);
            this.cbConsiderarContaCaixa.TabIndex = 10;
            this.cbConsiderarContaCaixa.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cbTipoMovimento
            // 
            this.cbTipoMovimento.DataSourceInformation = null;
            this.cbTipoMovimento.Location = new System.Drawing.Point(152, 160);
            this.cbTipoMovimento.Name = "cbTipoMovimento";
            this.cbTipoMovimento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbTipoMovimento.Properties.Appearance.Options.UseFont = true;
            this.cbTipoMovimento.Properties.AutoHeight = false;
            this.cbTipoMovimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoMovimento.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cbTipoMovimento.Size = new System.Drawing.Size(275, 20);
            this.cbTipoMovimento.TabIndex = 9;
            this.cbTipoMovimento.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cbTipoFluxo
            // 
            this.cbTipoFluxo.DataSourceInformation = null;
            this.cbTipoFluxo.Location = new System.Drawing.Point(152, 137);
            this.cbTipoFluxo.Name = "cbTipoFluxo";
            this.cbTipoFluxo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbTipoFluxo.Properties.Appearance.Options.UseFont = true;
            this.cbTipoFluxo.Properties.AutoHeight = false;
            this.cbTipoFluxo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoFluxo.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cbTipoFluxo.Size = new System.Drawing.Size(275, 20);
            this.cbTipoFluxo.TabIndex = 8;
            this.cbTipoFluxo.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cbTipoIntervalo
            // 
            this.cbTipoIntervalo.DataSourceInformation = null;
            this.cbTipoIntervalo.Location = new System.Drawing.Point(152, 95);
            this.cbTipoIntervalo.Name = "cbTipoIntervalo";
            this.cbTipoIntervalo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbTipoIntervalo.Properties.Appearance.Options.UseFont = true;
            this.cbTipoIntervalo.Properties.AutoHeight = false;
            this.cbTipoIntervalo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoIntervalo.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cbTipoIntervalo.Size = new System.Drawing.Size(275, 20);
            this.cbTipoIntervalo.TabIndex = 4;
            this.cbTipoIntervalo.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cbTipoAnalise
            // 
            this.cbTipoAnalise.DataSourceInformation = null;
            this.cbTipoAnalise.Location = new System.Drawing.Point(152, 72);
            this.cbTipoAnalise.Name = "cbTipoAnalise";
            this.cbTipoAnalise.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbTipoAnalise.Properties.Appearance.Options.UseFont = true;
            this.cbTipoAnalise.Properties.AutoHeight = false;
            this.cbTipoAnalise.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoAnalise.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cbTipoAnalise.Size = new System.Drawing.Size(275, 20);
            this.cbTipoAnalise.TabIndex = 3;
            this.cbTipoAnalise.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText6
            // 
            this.staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText6.LinkedTo = this.cbConsiderarContaCaixa;
            this.staticText6.Location = new System.Drawing.Point(6, 183);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(146, 20);
            this.staticText6.TabIndex = 2;
            this.staticText6.Text = "Considerar Conta Caixa";
            // 
            // staticText5
            // 
            this.staticText5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText5.LinkedTo = this.cbTipoMovimento;
            this.staticText5.Location = new System.Drawing.Point(6, 160);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(146, 20);
            this.staticText5.TabIndex = 2;
            this.staticText5.Text = "Tipo de Movimento";
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.cbTipoFluxo;
            this.staticText4.Location = new System.Drawing.Point(6, 137);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(146, 20);
            this.staticText4.TabIndex = 2;
            this.staticText4.Text = "Tipo de Fluxo";
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.cbTipoIntervalo;
            this.staticText3.Location = new System.Drawing.Point(6, 95);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(146, 20);
            this.staticText3.TabIndex = 2;
            this.staticText3.Text = "Tipo de Intervalo";
            // 
            // lbTipoAnalise
            // 
            this.lbTipoAnalise.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbTipoAnalise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbTipoAnalise.LinkedTo = this.cbTipoAnalise;
            this.lbTipoAnalise.Location = new System.Drawing.Point(6, 72);
            this.lbTipoAnalise.Name = "lbTipoAnalise";
            this.lbTipoAnalise.Size = new System.Drawing.Size(146, 20);
            this.lbTipoAnalise.TabIndex = 2;
            this.lbTipoAnalise.Text = "Tipo de Análise";
            // 
            // descricaoEd
            // 
            this.descricaoEd.DataSourceInformation = null;
            this.descricaoEd.DecimalPlaces = 0;
            this.descricaoEd.Location = new System.Drawing.Point(152, 52);
            this.descricaoEd.Name = "descricaoEd";
            this.descricaoEd.Properties.AllowMouseWheel = false;
            this.descricaoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.descricaoEd.Properties.Appearance.Options.UseFont = true;
            this.descricaoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.descricaoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.descricaoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.descricaoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.descricaoEd.Properties.AutoHeight = false;
            this.descricaoEd.Size = new System.Drawing.Size(496, 17);
            this.descricaoEd.TabIndex = 2;
            // 
            // codigoEd
            // 
            this.codigoEd.DataSourceInformation = null;
            this.codigoEd.DecimalPlaces = 0;
            this.codigoEd.Enabled = false;
            this.codigoEd.Location = new System.Drawing.Point(152, 29);
            this.codigoEd.Name = "codigoEd";
            this.codigoEd.Properties.AllowMouseWheel = false;
            this.codigoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoEd.Properties.Appearance.Options.UseFont = true;
            this.codigoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoEd.Properties.AutoHeight = false;
            this.codigoEd.Properties.ReadOnly = true;
            this.codigoEd.Size = new System.Drawing.Size(110, 17);
            this.codigoEd.TabIndex = 0;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.descricaoEd;
            this.staticText1.Location = new System.Drawing.Point(6, 52);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(146, 17);
            this.staticText1.TabIndex = 8;
            this.staticText1.Text = "Descrição";
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.codigoEd;
            this.staticText2.Location = new System.Drawing.Point(6, 29);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(146, 17);
            this.staticText2.TabIndex = 8;
            this.staticText2.Text = "Código";
            this.staticText2.Visible = false;
            // 
            // lbDataFinal
            // 
            this.lbDataFinal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDataFinal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDataFinal.LinkedTo = null;
            this.lbDataFinal.Location = new System.Drawing.Point(268, 117);
            this.lbDataFinal.Name = "lbDataFinal";
            this.lbDataFinal.Size = new System.Drawing.Size(31, 17);
            this.lbDataFinal.TabIndex = 6;
            this.lbDataFinal.Text = "Até";
            // 
            // lbDataInicio
            // 
            this.lbDataInicio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDataInicio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbDataInicio.LinkedTo = null;
            this.lbDataInicio.Location = new System.Drawing.Point(6, 117);
            this.lbDataInicio.Name = "lbDataInicio";
            this.lbDataInicio.Size = new System.Drawing.Size(146, 17);
            this.lbDataInicio.TabIndex = 4;
            this.lbDataInicio.Text = "Período";
            // 
            // dataInicioEd
            // 
            this.dataInicioEd.DataSourceInformation = null;
            this.dataInicioEd.EditValue = null;
            this.dataInicioEd.Location = new System.Drawing.Point(152, 117);
            this.dataInicioEd.Name = "dataInicioEd";
            this.dataInicioEd.Properties.AllowMouseWheel = false;
            this.dataInicioEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.dataInicioEd.Properties.Appearance.Options.UseFont = true;
            this.dataInicioEd.Properties.Appearance.Options.UseTextOptions = true;
            this.dataInicioEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataInicioEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.dataInicioEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dataInicioEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dataInicioEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.dataInicioEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.dataInicioEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dataInicioEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.dataInicioEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.dataInicioEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dataInicioEd.Properties.AutoHeight = false;
            this.dataInicioEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataInicioEd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataInicioEd.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataInicioEd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataInicioEd.Properties.Mask.ShowPlaceHolders = false;
            this.dataInicioEd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataInicioEd.Properties.NullDate = "";
            this.dataInicioEd.Size = new System.Drawing.Size(110, 17);
            this.dataInicioEd.TabIndex = 5;
            // 
            // dataFinalEd
            // 
            this.dataFinalEd.DataSourceInformation = null;
            this.dataFinalEd.EditValue = null;
            this.dataFinalEd.Location = new System.Drawing.Point(299, 117);
            this.dataFinalEd.Name = "dataFinalEd";
            this.dataFinalEd.Properties.AllowMouseWheel = false;
            this.dataFinalEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.dataFinalEd.Properties.Appearance.Options.UseFont = true;
            this.dataFinalEd.Properties.Appearance.Options.UseTextOptions = true;
            this.dataFinalEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataFinalEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.dataFinalEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dataFinalEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dataFinalEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.dataFinalEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.dataFinalEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dataFinalEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.dataFinalEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.dataFinalEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dataFinalEd.Properties.AutoHeight = false;
            this.dataFinalEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataFinalEd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataFinalEd.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataFinalEd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataFinalEd.Properties.Mask.ShowPlaceHolders = false;
            this.dataFinalEd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataFinalEd.Size = new System.Drawing.Size(128, 17);
            this.dataFinalEd.TabIndex = 7;
            // 
            // pagConfiguracao
            // 
            this.pagConfiguracao.Controls.Add(this.chkNaoSugerirComoPadraoAgruparParcelas);
            this.pagConfiguracao.Controls.Add(this.chkDefinirItemDeFormulario);
            this.pagConfiguracao.Controls.Add(this.chkPagamentoParcialDescontoPorInstrucao);
            this.pagConfiguracao.Controls.Add(this.chkPermitirAlterarDiretorioRemessa);
            this.pagConfiguracao.Controls.Add(this.chkLancamentoPrevisaoDataPagamento);
            this.pagConfiguracao.Controls.Add(this.chkSugerirObservacaoDoumentoNaPrevisao);
            this.pagConfiguracao.Controls.Add(this.chkNaoListaDocumentoComBloqueioDePagamento);
            this.pagConfiguracao.Controls.Add(this.chkConsiderarDescontoCondicaoPagamento);
            this.pagConfiguracao.Controls.Add(this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras);
            this.pagConfiguracao.Controls.Add(this.chkUtilizarNomeDaFilial);
            this.pagConfiguracao.Controls.Add(this.chkSugerirDescontoPorInstrucao);
            this.pagConfiguracao.Controls.Add(this.chkFiltrarContratosPorProjetoProvisaoPagamento);
            this.pagConfiguracao.Controls.Add(this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento);
            this.pagConfiguracao.Controls.Add(this.chkPermitirCnpjCpfTerceiro);
            this.pagConfiguracao.Name = "pagConfiguracao";
            this.pagConfiguracao.Size = new System.Drawing.Size(566, 339);
            this.pagConfiguracao.Text = "Configuração";
            // 
            // chkNaoSugerirComoPadraoAgruparParcelas
            // 
            this.chkNaoSugerirComoPadraoAgruparParcelas.AutoSize = true;
            this.chkNaoSugerirComoPadraoAgruparParcelas.DataSourceInformation = null;
            this.chkNaoSugerirComoPadraoAgruparParcelas.Location = new System.Drawing.Point(3, 147);
            this.chkNaoSugerirComoPadraoAgruparParcelas.Name = "chkNaoSugerirComoPadraoAgruparParcelas";
            this.chkNaoSugerirComoPadraoAgruparParcelas.Size = new System.Drawing.Size(230, 17);
            this.chkNaoSugerirComoPadraoAgruparParcelas.TabIndex = 7;
            this.chkNaoSugerirComoPadraoAgruparParcelas.Text = "Não sugerir como padrão agrupar parcelas";
            this.chkNaoSugerirComoPadraoAgruparParcelas.UseVisualStyleBackColor = true;
            // 
            // chkDefinirItemDeFormulario
            // 
            this.chkDefinirItemDeFormulario.AutoSize = true;
            this.chkDefinirItemDeFormulario.DataSourceInformation = null;
            this.chkDefinirItemDeFormulario.Location = new System.Drawing.Point(3, 55);
            this.chkDefinirItemDeFormulario.Name = "chkDefinirItemDeFormulario";
            this.chkDefinirItemDeFormulario.Size = new System.Drawing.Size(303, 17);
            this.chkDefinirItemDeFormulario.TabIndex = 5;
            this.chkDefinirItemDeFormulario.Text = "Definir item de formulário primário na geração de previsão";
            this.chkDefinirItemDeFormulario.UseVisualStyleBackColor = true;
            // 
            // chkPagamentoParcialDescontoPorInstrucao
            // 
            this.chkPagamentoParcialDescontoPorInstrucao.AutoSize = true;
            this.chkPagamentoParcialDescontoPorInstrucao.DataSourceInformation = null;
            this.chkPagamentoParcialDescontoPorInstrucao.Location = new System.Drawing.Point(3, 124);
            this.chkPagamentoParcialDescontoPorInstrucao.Name = "chkPagamentoParcialDescontoPorInstrucao";
            this.chkPagamentoParcialDescontoPorInstrucao.Size = new System.Drawing.Size(336, 17);
            this.chkPagamentoParcialDescontoPorInstrucao.TabIndex = 6;
            this.chkPagamentoParcialDescontoPorInstrucao.Text = "Permitir pagamento de boleto parcial com desconto por instrução";
            this.chkPagamentoParcialDescontoPorInstrucao.UseVisualStyleBackColor = true;
            // 
            // chkPermitirAlterarDiretorioRemessa
            // 
            this.chkPermitirAlterarDiretorioRemessa.AutoSize = true;
            this.chkPermitirAlterarDiretorioRemessa.DataSourceInformation = null;
            this.chkPermitirAlterarDiretorioRemessa.ForeColor = System.Drawing.Color.Black;
            this.chkPermitirAlterarDiretorioRemessa.Location = new System.Drawing.Point(3, 9);
            this.chkPermitirAlterarDiretorioRemessa.Name = "chkPermitirAlterarDiretorioRemessa";
            this.chkPermitirAlterarDiretorioRemessa.Size = new System.Drawing.Size(505, 17);
            this.chkPermitirAlterarDiretorioRemessa.TabIndex = 4;
            this.chkPermitirAlterarDiretorioRemessa.Text = "Permitir alterar o local no qual a remessa de pagamento será salva na tela de Orde" +
    "ns de Pagamento";
            this.chkPermitirAlterarDiretorioRemessa.UseVisualStyleBackColor = true;
            // 
            // chkLancamentoPrevisaoDataPagamento
            // 
            this.chkLancamentoPrevisaoDataPagamento.AutoSize = true;
            this.chkLancamentoPrevisaoDataPagamento.DataSourceInformation = null;
            this.chkLancamentoPrevisaoDataPagamento.Location = new System.Drawing.Point(3, 101);
            this.chkLancamentoPrevisaoDataPagamento.Name = "chkLancamentoPrevisaoDataPagamento";
            this.chkLancamentoPrevisaoDataPagamento.Size = new System.Drawing.Size(255, 17);
            this.chkLancamentoPrevisaoDataPagamento.TabIndex = 6;
            this.chkLancamentoPrevisaoDataPagamento.Text = "Lançamento da previsão na data de pagamento";
            this.chkLancamentoPrevisaoDataPagamento.UseVisualStyleBackColor = true;
            // 
            // chkSugerirObservacaoDoumentoNaPrevisao
            // 
            this.chkSugerirObservacaoDoumentoNaPrevisao.AutoSize = true;
            this.chkSugerirObservacaoDoumentoNaPrevisao.DataSourceInformation = null;
            this.chkSugerirObservacaoDoumentoNaPrevisao.ForeColor = System.Drawing.Color.Black;
            this.chkSugerirObservacaoDoumentoNaPrevisao.Location = new System.Drawing.Point(3, 308);
            this.chkSugerirObservacaoDoumentoNaPrevisao.Name = "chkSugerirObservacaoDoumentoNaPrevisao";
            this.chkSugerirObservacaoDoumentoNaPrevisao.Size = new System.Drawing.Size(249, 17);
            this.chkSugerirObservacaoDoumentoNaPrevisao.TabIndex = 4;
            this.chkSugerirObservacaoDoumentoNaPrevisao.Text = "Sugerir observação do documento na previsão";
            this.chkSugerirObservacaoDoumentoNaPrevisao.UseVisualStyleBackColor = true;
            // 
            // chkNaoListaDocumentoComBloqueioDePagamento
            // 
            this.chkNaoListaDocumentoComBloqueioDePagamento.AutoSize = true;
            this.chkNaoListaDocumentoComBloqueioDePagamento.DataSourceInformation = null;
            this.chkNaoListaDocumentoComBloqueioDePagamento.ForeColor = System.Drawing.Color.Black;
            this.chkNaoListaDocumentoComBloqueioDePagamento.Location = new System.Drawing.Point(3, 285);
            this.chkNaoListaDocumentoComBloqueioDePagamento.Name = "chkNaoListaDocumentoComBloqueioDePagamento";
            this.chkNaoListaDocumentoComBloqueioDePagamento.Size = new System.Drawing.Size(264, 17);
            this.chkNaoListaDocumentoComBloqueioDePagamento.TabIndex = 4;
            this.chkNaoListaDocumentoComBloqueioDePagamento.Text = "Não listar documento com bloqueio de pagamento";
            this.chkNaoListaDocumentoComBloqueioDePagamento.UseVisualStyleBackColor = true;
            // 
            // chkConsiderarDescontoCondicaoPagamento
            // 
            this.chkConsiderarDescontoCondicaoPagamento.AutoSize = true;
            this.chkConsiderarDescontoCondicaoPagamento.DataSourceInformation = null;
            this.chkConsiderarDescontoCondicaoPagamento.Enabled = false;
            this.chkConsiderarDescontoCondicaoPagamento.ForeColor = System.Drawing.Color.Black;
            this.chkConsiderarDescontoCondicaoPagamento.Location = new System.Drawing.Point(3, 262);
            this.chkConsiderarDescontoCondicaoPagamento.Name = "chkConsiderarDescontoCondicaoPagamento";
            this.chkConsiderarDescontoCondicaoPagamento.Size = new System.Drawing.Size(257, 17);
            this.chkConsiderarDescontoCondicaoPagamento.TabIndex = 4;
            this.chkConsiderarDescontoCondicaoPagamento.Text = "Considerar desconto na condição de pagamento";
            this.chkConsiderarDescontoCondicaoPagamento.UseVisualStyleBackColor = true;
            // 
            // chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras
            // 
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.AutoSize = true;
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.DataSourceInformation = null;
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.ForeColor = System.Drawing.Color.Black;
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Location = new System.Drawing.Point(3, 239);
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Name = "chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras";
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Size = new System.Drawing.Size(433, 17);
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.TabIndex = 4;
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Text = "Não sugerir o período de referência para pagamento de impostos sem cód. de barras" +
    "";
            this.chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.UseVisualStyleBackColor = true;
            // 
            // chkUtilizarNomeDaFilial
            // 
            this.chkUtilizarNomeDaFilial.AutoSize = true;
            this.chkUtilizarNomeDaFilial.DataSourceInformation = null;
            this.chkUtilizarNomeDaFilial.ForeColor = System.Drawing.Color.Black;
            this.chkUtilizarNomeDaFilial.Location = new System.Drawing.Point(3, 216);
            this.chkUtilizarNomeDaFilial.Name = "chkUtilizarNomeDaFilial";
            this.chkUtilizarNomeDaFilial.Size = new System.Drawing.Size(125, 17);
            this.chkUtilizarNomeDaFilial.TabIndex = 4;
            this.chkUtilizarNomeDaFilial.Text = "Utilizar nome da Filial";
            this.chkUtilizarNomeDaFilial.UseVisualStyleBackColor = true;
            // 
            // chkSugerirDescontoPorInstrucao
            // 
            this.chkSugerirDescontoPorInstrucao.AutoSize = true;
            this.chkSugerirDescontoPorInstrucao.DataSourceInformation = null;
            this.chkSugerirDescontoPorInstrucao.ForeColor = System.Drawing.Color.Black;
            this.chkSugerirDescontoPorInstrucao.Location = new System.Drawing.Point(3, 193);
            this.chkSugerirDescontoPorInstrucao.Name = "chkSugerirDescontoPorInstrucao";
            this.chkSugerirDescontoPorInstrucao.Size = new System.Drawing.Size(417, 17);
            this.chkSugerirDescontoPorInstrucao.TabIndex = 4;
            this.chkSugerirDescontoPorInstrucao.Text = "Sugerir como padrão desconto por instrução quando informado valor do desconto";
            this.chkSugerirDescontoPorInstrucao.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarContratosPorProjetoProvisaoPagamento
            // 
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.AutoSize = true;
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.DataSourceInformation = null;
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.ForeColor = System.Drawing.Color.Black;
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.Location = new System.Drawing.Point(3, 170);
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.Name = "chkFiltrarContratosPorProjetoProvisaoPagamento";
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.Size = new System.Drawing.Size(291, 17);
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.TabIndex = 4;
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.Text = "Filtrar contratos por projeto na provisão de pagamento";
            this.chkFiltrarContratosPorProjetoProvisaoPagamento.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento
            // 
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.AutoSize = true;
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.DataSourceInformation = null;
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.ForeColor = System.Drawing.Color.Black;
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Location = new System.Drawing.Point(3, 32);
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Name = "chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento";
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Size = new System.Drawing.Size(331, 17);
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.TabIndex = 4;
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Text = "Filtrar contratos por filial na geração da previsão de pagamento";
            this.chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.UseVisualStyleBackColor = true;
            // 
            // chkPermitirCnpjCpfTerceiro
            // 
            this.chkPermitirCnpjCpfTerceiro.AutoSize = true;
            this.chkPermitirCnpjCpfTerceiro.DataSourceInformation = null;
            this.chkPermitirCnpjCpfTerceiro.Location = new System.Drawing.Point(3, 78);
            this.chkPermitirCnpjCpfTerceiro.Name = "chkPermitirCnpjCpfTerceiro";
            this.chkPermitirCnpjCpfTerceiro.Size = new System.Drawing.Size(168, 17);
            this.chkPermitirCnpjCpfTerceiro.TabIndex = 5;
            this.chkPermitirCnpjCpfTerceiro.Text = "Permitir CNPJ/CPF de terceiro";
            this.chkPermitirCnpjCpfTerceiro.UseVisualStyleBackColor = true;
            // 
            // pagEmail
            // 
            this.pagEmail.Controls.Add(this.cmdEnviarEmailTeste);
            this.pagEmail.Controls.Add(this.staticUserPass);
            this.pagEmail.Controls.Add(this.txtSMTPPorta);
            this.pagEmail.Controls.Add(this.staticSMTPServer);
            this.pagEmail.Controls.Add(this.txtEnderecoEmail);
            this.pagEmail.Controls.Add(this.staticCco);
            this.pagEmail.Controls.Add(this.staticUser);
            this.pagEmail.Controls.Add(this.txtCco);
            this.pagEmail.Controls.Add(this.txtEmailTeste);
            this.pagEmail.Controls.Add(this.chkHabilitarTLS);
            this.pagEmail.Controls.Add(this.staticEmailAddress);
            this.pagEmail.Controls.Add(this.staticSMPTPort);
            this.pagEmail.Controls.Add(this.txtSMTPServidor);
            this.pagEmail.Controls.Add(this.txtEmailSenha);
            this.pagEmail.Controls.Add(this.txtEmailUsuario);
            this.pagEmail.Controls.Add(this.staticEmailTest);
            this.pagEmail.Controls.Add(this.chkEnviarConprovanteFornecedor);
            this.pagEmail.Controls.Add(this.chkEnviarComprovanteContatosFornecedor);
            this.pagEmail.Name = "pagEmail";
            this.pagEmail.Size = new System.Drawing.Size(566, 339);
            this.pagEmail.Text = "E-mail";
            // 
            // cmdEnviarEmailTeste
            // 
            this.cmdEnviarEmailTeste.Location = new System.Drawing.Point(3, 194);
            this.cmdEnviarEmailTeste.Name = "cmdEnviarEmailTeste";
            this.cmdEnviarEmailTeste.Size = new System.Drawing.Size(137, 23);
            this.cmdEnviarEmailTeste.TabIndex = 52;
            this.cmdEnviarEmailTeste.Text = "Enviar e-mail de teste";
            // 
            // staticUserPass
            // 
            this.staticUserPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticUserPass.LinkedTo = this.txtEmailSenha;
            this.staticUserPass.Location = new System.Drawing.Point(3, 132);
            this.staticUserPass.Name = "staticUserPass";
            this.staticUserPass.Size = new System.Drawing.Size(123, 13);
            this.staticUserPass.TabIndex = 55;
            this.staticUserPass.Text = "Senha";
            // 
            // txtEmailSenha
            // 
            this.txtEmailSenha.DataSourceInformation = null;
            this.txtEmailSenha.Location = new System.Drawing.Point(125, 132);
            this.txtEmailSenha.Name = "txtEmailSenha";
            this.txtEmailSenha.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtEmailSenha.Properties.Appearance.Options.UseFont = true;
            this.txtEmailSenha.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmailSenha.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmailSenha.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailSenha.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEmailSenha.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEmailSenha.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtEmailSenha.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtEmailSenha.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtEmailSenha.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailSenha.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtEmailSenha.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtEmailSenha.Properties.AutoHeight = false;
            this.txtEmailSenha.Properties.DisplayFormat.FormatString = "f0";
            this.txtEmailSenha.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailSenha.Properties.EditFormat.FormatString = "f0";
            this.txtEmailSenha.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailSenha.Properties.PasswordChar = '*';
            this.txtEmailSenha.Size = new System.Drawing.Size(286, 17);
            this.txtEmailSenha.TabIndex = 49;
            // 
            // txtSMTPPorta
            // 
            this.txtSMTPPorta.DataSourceInformation = null;
            this.txtSMTPPorta.Location = new System.Drawing.Point(363, 53);
            this.txtSMTPPorta.Name = "txtSMTPPorta";
            this.txtSMTPPorta.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtSMTPPorta.Properties.Appearance.Options.UseFont = true;
            this.txtSMTPPorta.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSMTPPorta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtSMTPPorta.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSMTPPorta.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtSMTPPorta.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtSMTPPorta.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtSMTPPorta.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtSMTPPorta.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtSMTPPorta.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSMTPPorta.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSMTPPorta.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtSMTPPorta.Properties.AutoHeight = false;
            this.txtSMTPPorta.Properties.DisplayFormat.FormatString = "f0";
            this.txtSMTPPorta.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSMTPPorta.Properties.EditFormat.FormatString = "f0";
            this.txtSMTPPorta.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSMTPPorta.Size = new System.Drawing.Size(48, 17);
            this.txtSMTPPorta.TabIndex = 45;
            // 
            // staticSMTPServer
            // 
            this.staticSMTPServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticSMTPServer.LinkedTo = this.txtSMTPServidor;
            this.staticSMTPServer.Location = new System.Drawing.Point(3, 53);
            this.staticSMTPServer.Name = "staticSMTPServer";
            this.staticSMTPServer.Size = new System.Drawing.Size(123, 13);
            this.staticSMTPServer.TabIndex = 57;
            this.staticSMTPServer.Text = "Servidor SMTP";
            // 
            // txtSMTPServidor
            // 
            this.txtSMTPServidor.DataSourceInformation = null;
            this.txtSMTPServidor.Location = new System.Drawing.Point(125, 53);
            this.txtSMTPServidor.Name = "txtSMTPServidor";
            this.txtSMTPServidor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtSMTPServidor.Properties.Appearance.Options.UseFont = true;
            this.txtSMTPServidor.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSMTPServidor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtSMTPServidor.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSMTPServidor.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtSMTPServidor.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtSMTPServidor.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtSMTPServidor.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtSMTPServidor.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtSMTPServidor.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSMTPServidor.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSMTPServidor.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtSMTPServidor.Properties.AutoHeight = false;
            this.txtSMTPServidor.Properties.DisplayFormat.FormatString = "f0";
            this.txtSMTPServidor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSMTPServidor.Properties.EditFormat.FormatString = "f0";
            this.txtSMTPServidor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSMTPServidor.Size = new System.Drawing.Size(185, 17);
            this.txtSMTPServidor.TabIndex = 44;
            // 
            // txtEnderecoEmail
            // 
            this.txtEnderecoEmail.DataSourceInformation = null;
            this.txtEnderecoEmail.Location = new System.Drawing.Point(125, 72);
            this.txtEnderecoEmail.Name = "txtEnderecoEmail";
            this.txtEnderecoEmail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtEnderecoEmail.Properties.Appearance.Options.UseFont = true;
            this.txtEnderecoEmail.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEnderecoEmail.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEnderecoEmail.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEnderecoEmail.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEnderecoEmail.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEnderecoEmail.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtEnderecoEmail.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtEnderecoEmail.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtEnderecoEmail.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEnderecoEmail.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtEnderecoEmail.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtEnderecoEmail.Properties.AutoHeight = false;
            this.txtEnderecoEmail.Properties.DisplayFormat.FormatString = "f0";
            this.txtEnderecoEmail.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEnderecoEmail.Properties.EditFormat.FormatString = "f0";
            this.txtEnderecoEmail.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEnderecoEmail.Size = new System.Drawing.Size(286, 17);
            this.txtEnderecoEmail.TabIndex = 46;
            // 
            // staticCco
            // 
            this.staticCco.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticCco.LinkedTo = this.txtCco;
            this.staticCco.Location = new System.Drawing.Point(3, 151);
            this.staticCco.Name = "staticCco";
            this.staticCco.Size = new System.Drawing.Size(123, 13);
            this.staticCco.TabIndex = 58;
            this.staticCco.Text = "Enviar cópia para";
            // 
            // txtCco
            // 
            this.txtCco.DataSourceInformation = null;
            this.txtCco.Location = new System.Drawing.Point(125, 151);
            this.txtCco.Name = "txtCco";
            this.txtCco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCco.Properties.Appearance.Options.UseFont = true;
            this.txtCco.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCco.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCco.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCco.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCco.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCco.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCco.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCco.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCco.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCco.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCco.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCco.Properties.AutoHeight = false;
            this.txtCco.Properties.DisplayFormat.FormatString = "f0";
            this.txtCco.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCco.Properties.EditFormat.FormatString = "f0";
            this.txtCco.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCco.Size = new System.Drawing.Size(286, 17);
            this.txtCco.TabIndex = 50;
            // 
            // staticUser
            // 
            this.staticUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticUser.LinkedTo = this.txtEmailUsuario;
            this.staticUser.Location = new System.Drawing.Point(3, 113);
            this.staticUser.Name = "staticUser";
            this.staticUser.Size = new System.Drawing.Size(123, 13);
            this.staticUser.TabIndex = 53;
            this.staticUser.Text = "Usuário";
            // 
            // txtEmailUsuario
            // 
            this.txtEmailUsuario.DataSourceInformation = null;
            this.txtEmailUsuario.Location = new System.Drawing.Point(125, 113);
            this.txtEmailUsuario.Name = "txtEmailUsuario";
            this.txtEmailUsuario.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtEmailUsuario.Properties.Appearance.Options.UseFont = true;
            this.txtEmailUsuario.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmailUsuario.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmailUsuario.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailUsuario.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEmailUsuario.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEmailUsuario.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtEmailUsuario.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtEmailUsuario.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtEmailUsuario.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailUsuario.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtEmailUsuario.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtEmailUsuario.Properties.AutoHeight = false;
            this.txtEmailUsuario.Properties.DisplayFormat.FormatString = "f0";
            this.txtEmailUsuario.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailUsuario.Properties.EditFormat.FormatString = "f0";
            this.txtEmailUsuario.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailUsuario.Size = new System.Drawing.Size(286, 17);
            this.txtEmailUsuario.TabIndex = 48;
            // 
            // txtEmailTeste
            // 
            this.txtEmailTeste.DataSourceInformation = null;
            this.txtEmailTeste.EditValue = "";
            this.txtEmailTeste.Location = new System.Drawing.Point(125, 170);
            this.txtEmailTeste.Name = "txtEmailTeste";
            this.txtEmailTeste.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtEmailTeste.Properties.Appearance.Options.UseFont = true;
            this.txtEmailTeste.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmailTeste.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmailTeste.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailTeste.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEmailTeste.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEmailTeste.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtEmailTeste.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtEmailTeste.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtEmailTeste.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailTeste.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtEmailTeste.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtEmailTeste.Properties.AutoHeight = false;
            this.txtEmailTeste.Properties.DisplayFormat.FormatString = "f0";
            this.txtEmailTeste.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailTeste.Properties.EditFormat.FormatString = "f0";
            this.txtEmailTeste.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailTeste.Size = new System.Drawing.Size(286, 17);
            this.txtEmailTeste.TabIndex = 51;
            // 
            // chkHabilitarTLS
            // 
            this.chkHabilitarTLS.AutoSize = true;
            this.chkHabilitarTLS.DataSourceInformation = null;
            this.chkHabilitarTLS.Location = new System.Drawing.Point(125, 93);
            this.chkHabilitarTLS.Name = "chkHabilitarTLS";
            this.chkHabilitarTLS.Size = new System.Drawing.Size(75, 17);
            this.chkHabilitarTLS.TabIndex = 47;
            this.chkHabilitarTLS.Text = "Ativar TLS";
            this.chkHabilitarTLS.UseVisualStyleBackColor = true;
            // 
            // staticEmailAddress
            // 
            this.staticEmailAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticEmailAddress.LinkedTo = this.txtEnderecoEmail;
            this.staticEmailAddress.Location = new System.Drawing.Point(3, 72);
            this.staticEmailAddress.Name = "staticEmailAddress";
            this.staticEmailAddress.Size = new System.Drawing.Size(123, 13);
            this.staticEmailAddress.TabIndex = 54;
            this.staticEmailAddress.Text = "E-Mail";
            // 
            // staticSMPTPort
            // 
            this.staticSMPTPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticSMPTPort.LinkedTo = this.txtSMTPPorta;
            this.staticSMPTPort.Location = new System.Drawing.Point(316, 53);
            this.staticSMPTPort.Name = "staticSMPTPort";
            this.staticSMPTPort.Size = new System.Drawing.Size(46, 13);
            this.staticSMPTPort.TabIndex = 59;
            this.staticSMPTPort.Text = "Porta";
            // 
            // staticEmailTest
            // 
            this.staticEmailTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticEmailTest.LinkedTo = this.txtEmailTeste;
            this.staticEmailTest.Location = new System.Drawing.Point(3, 170);
            this.staticEmailTest.Name = "staticEmailTest";
            this.staticEmailTest.Size = new System.Drawing.Size(123, 13);
            this.staticEmailTest.TabIndex = 56;
            this.staticEmailTest.Text = "E-mail de Teste";
            // 
            // chkEnviarConprovanteFornecedor
            // 
            this.chkEnviarConprovanteFornecedor.AutoSize = true;
            this.chkEnviarConprovanteFornecedor.DataSourceInformation = null;
            this.chkEnviarConprovanteFornecedor.ForeColor = System.Drawing.Color.Black;
            this.chkEnviarConprovanteFornecedor.Location = new System.Drawing.Point(3, 3);
            this.chkEnviarConprovanteFornecedor.Name = "chkEnviarConprovanteFornecedor";
            this.chkEnviarConprovanteFornecedor.Size = new System.Drawing.Size(212, 17);
            this.chkEnviarConprovanteFornecedor.TabIndex = 5;
            this.chkEnviarConprovanteFornecedor.Text = "Enviar comprovante para o fornecedor";
            this.chkEnviarConprovanteFornecedor.UseVisualStyleBackColor = true;
            // 
            // chkEnviarComprovanteContatosFornecedor
            // 
            this.chkEnviarComprovanteContatosFornecedor.AutoSize = true;
            this.chkEnviarComprovanteContatosFornecedor.DataSourceInformation = null;
            this.chkEnviarComprovanteContatosFornecedor.ForeColor = System.Drawing.Color.Black;
            this.chkEnviarComprovanteContatosFornecedor.Location = new System.Drawing.Point(3, 26);
            this.chkEnviarComprovanteContatosFornecedor.Name = "chkEnviarComprovanteContatosFornecedor";
            this.chkEnviarComprovanteContatosFornecedor.Size = new System.Drawing.Size(353, 17);
            this.chkEnviarComprovanteContatosFornecedor.TabIndex = 6;
            this.chkEnviarComprovanteContatosFornecedor.Text = "Enviar comprovante para os contatos do fornecedor quando houver";
            this.chkEnviarComprovanteContatosFornecedor.UseVisualStyleBackColor = true;
            // 
            // tabParamentosGerais
            // 
            this.tabParamentosGerais.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.tabParamentosGerais.Location = new System.Drawing.Point(3, 2);
            this.tabParamentosGerais.Name = "tabParamentosGerais";
            this.tabParamentosGerais.SelectedTabPage = this.tabGeral;
            this.tabParamentosGerais.Size = new System.Drawing.Size(773, 411);
            this.tabParamentosGerais.TabIndex = 8;
            this.tabParamentosGerais.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeral,
            this.tabUsuario,
            this.tabAgrupamento,
            this.tabFilial,
            this.tabContaCaixa,
            this.tabCategorias,
            this.tabItemFluxo,
            this.tabStatusBoleto,
            this.tabSituacaoBoleto,
            this.tabProjetos,
            this.tabContasParaDesconsiderar,
            this.tabTipoDocumentos});
            // 
            // tabGeral
            // 
            this.tabGeral.Controls.Add(this.gbParamApi);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.Size = new System.Drawing.Size(771, 386);
            this.tabGeral.Text = "Geral";
            // 
            // tabUsuario
            // 
            this.tabUsuario.Controls.Add(this.groupBox1);
            this.tabUsuario.Name = "tabUsuario";
            this.tabUsuario.Size = new System.Drawing.Size(771, 386);
            this.tabUsuario.Text = "Usuarios";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.cmdRemoverUsuario);
            this.groupBox1.Controls.Add(this.grdUsuario);
            this.groupBox1.Location = new System.Drawing.Point(4, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(758, 354);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Usuários Vinculados";
            // 
            // cmdRemoverUsuario
            // 
            this.cmdRemoverUsuario.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverUsuario.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverUsuario.Name = "cmdRemoverUsuario";
            this.cmdRemoverUsuario.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverUsuario.TabIndex = 2;
            this.cmdRemoverUsuario.Text = "Remover";
            // 
            // grdUsuario
            // 
            this.grdUsuario.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdUsuario.DontSavePosition = false;
            this.grdUsuario.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdUsuario.Location = new System.Drawing.Point(3, 17);
            this.grdUsuario.MainView = this.viewUsuario;
            this.grdUsuario.Name = "grdUsuario";
            this.grdUsuario.Size = new System.Drawing.Size(663, 331);
            this.grdUsuario.TabIndex = 1;
            this.grdUsuario.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewUsuario});
            // 
            // viewUsuario
            // 
            this.viewUsuario.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewUsuario.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewUsuario.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewUsuario.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewUsuario.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewUsuario.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewUsuario.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewUsuario.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewUsuario.GridControl = this.grdUsuario;
            this.viewUsuario.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewUsuario.Name = "viewUsuario";
            this.viewUsuario.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewUsuario.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewUsuario.OptionsDetail.EnableMasterViewMode = false;
            this.viewUsuario.OptionsView.ColumnAutoWidth = false;
            this.viewUsuario.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewUsuario.OptionsView.ShowGroupPanel = false;
            // 
            // tabAgrupamento
            // 
            this.tabAgrupamento.Controls.Add(this.groupBox2);
            this.tabAgrupamento.Name = "tabAgrupamento";
            this.tabAgrupamento.Size = new System.Drawing.Size(771, 386);
            this.tabAgrupamento.Text = "Agrupamentos";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox2.Controls.Add(this.cmdOrdemParaBaixo);
            this.groupBox2.Controls.Add(this.cmdOrdemParaCima);
            this.groupBox2.Controls.Add(this.cmdRemoverAgrup);
            this.groupBox2.Controls.Add(this.grdAgrupamento);
            this.groupBox2.Location = new System.Drawing.Point(4, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(758, 354);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Agrupamentos";
            // 
            // cmdOrdemParaBaixo
            // 
            this.cmdOrdemParaBaixo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdOrdemParaBaixo.ImageOptions.Image")));
            this.cmdOrdemParaBaixo.Location = new System.Drawing.Point(672, 101);
            this.cmdOrdemParaBaixo.Name = "cmdOrdemParaBaixo";
            this.cmdOrdemParaBaixo.Size = new System.Drawing.Size(25, 28);
            this.cmdOrdemParaBaixo.TabIndex = 4;
            this.cmdOrdemParaBaixo.ToolTipTitle = "Mover Ordem para Baixo";
            // 
            // cmdOrdemParaCima
            // 
            this.cmdOrdemParaCima.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdOrdemParaCima.ImageOptions.Image")));
            this.cmdOrdemParaCima.Location = new System.Drawing.Point(672, 69);
            this.cmdOrdemParaCima.Name = "cmdOrdemParaCima";
            this.cmdOrdemParaCima.Size = new System.Drawing.Size(25, 28);
            this.cmdOrdemParaCima.TabIndex = 3;
            this.cmdOrdemParaCima.ToolTipTitle = "Moder Ordem para cima";
            // 
            // cmdRemoverAgrup
            // 
            this.cmdRemoverAgrup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverAgrup.Location = new System.Drawing.Point(672, 135);
            this.cmdRemoverAgrup.Name = "cmdRemoverAgrup";
            this.cmdRemoverAgrup.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverAgrup.TabIndex = 2;
            this.cmdRemoverAgrup.Text = "Remover";
            // 
            // grdAgrupamento
            // 
            this.grdAgrupamento.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdAgrupamento.DontSavePosition = false;
            this.grdAgrupamento.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdAgrupamento.Location = new System.Drawing.Point(3, 17);
            this.grdAgrupamento.MainView = this.viewAgrupamento;
            this.grdAgrupamento.Name = "grdAgrupamento";
            this.grdAgrupamento.Size = new System.Drawing.Size(663, 331);
            this.grdAgrupamento.TabIndex = 1;
            this.grdAgrupamento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAgrupamento});
            // 
            // viewAgrupamento
            // 
            this.viewAgrupamento.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewAgrupamento.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewAgrupamento.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewAgrupamento.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewAgrupamento.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewAgrupamento.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewAgrupamento.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewAgrupamento.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewAgrupamento.GridControl = this.grdAgrupamento;
            this.viewAgrupamento.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewAgrupamento.Name = "viewAgrupamento";
            this.viewAgrupamento.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewAgrupamento.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewAgrupamento.OptionsDetail.EnableMasterViewMode = false;
            this.viewAgrupamento.OptionsView.ColumnAutoWidth = false;
            this.viewAgrupamento.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewAgrupamento.OptionsView.ShowGroupPanel = false;
            // 
            // tabFilial
            // 
            this.tabFilial.Controls.Add(this.groupBox3);
            this.tabFilial.Name = "tabFilial";
            this.tabFilial.Size = new System.Drawing.Size(771, 386);
            this.tabFilial.Text = "Filiais";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox3.Controls.Add(this.cmdRemoverFil);
            this.groupBox3.Controls.Add(this.grdFilial);
            this.groupBox3.Location = new System.Drawing.Point(4, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(758, 354);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Filiais Vinculadas";
            // 
            // cmdRemoverFil
            // 
            this.cmdRemoverFil.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverFil.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverFil.Name = "cmdRemoverFil";
            this.cmdRemoverFil.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverFil.TabIndex = 2;
            this.cmdRemoverFil.Text = "Remover";
            // 
            // grdFilial
            // 
            this.grdFilial.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdFilial.DontSavePosition = false;
            this.grdFilial.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdFilial.Location = new System.Drawing.Point(3, 17);
            this.grdFilial.MainView = this.viewFilial;
            this.grdFilial.Name = "grdFilial";
            this.grdFilial.Size = new System.Drawing.Size(663, 331);
            this.grdFilial.TabIndex = 1;
            this.grdFilial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFilial});
            // 
            // viewFilial
            // 
            this.viewFilial.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.GridControl = this.grdFilial;
            this.viewFilial.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewFilial.Name = "viewFilial";
            this.viewFilial.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewFilial.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewFilial.OptionsDetail.EnableMasterViewMode = false;
            this.viewFilial.OptionsView.ColumnAutoWidth = false;
            this.viewFilial.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewFilial.OptionsView.ShowGroupPanel = false;
            // 
            // tabContaCaixa
            // 
            this.tabContaCaixa.Controls.Add(this.groupBox4);
            this.tabContaCaixa.Name = "tabContaCaixa";
            this.tabContaCaixa.Size = new System.Drawing.Size(771, 386);
            this.tabContaCaixa.Text = "Contas Caixa";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox4.Controls.Add(this.cmdRemoverContaCaixa);
            this.groupBox4.Controls.Add(this.grdContaCaixa);
            this.groupBox4.Location = new System.Drawing.Point(4, 15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(758, 354);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Contas Caixa Vinculadas";
            // 
            // cmdRemoverContaCaixa
            // 
            this.cmdRemoverContaCaixa.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverContaCaixa.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverContaCaixa.Name = "cmdRemoverContaCaixa";
            this.cmdRemoverContaCaixa.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverContaCaixa.TabIndex = 2;
            this.cmdRemoverContaCaixa.Text = "Remover";
            // 
            // grdContaCaixa
            // 
            this.grdContaCaixa.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdContaCaixa.DontSavePosition = false;
            this.grdContaCaixa.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdContaCaixa.Location = new System.Drawing.Point(3, 17);
            this.grdContaCaixa.MainView = this.viewContaCaixa;
            this.grdContaCaixa.Name = "grdContaCaixa";
            this.grdContaCaixa.Size = new System.Drawing.Size(663, 331);
            this.grdContaCaixa.TabIndex = 1;
            this.grdContaCaixa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewContaCaixa});
            // 
            // viewContaCaixa
            // 
            this.viewContaCaixa.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewContaCaixa.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewContaCaixa.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewContaCaixa.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewContaCaixa.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewContaCaixa.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewContaCaixa.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewContaCaixa.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewContaCaixa.GridControl = this.grdContaCaixa;
            this.viewContaCaixa.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewContaCaixa.Name = "viewContaCaixa";
            this.viewContaCaixa.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewContaCaixa.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewContaCaixa.OptionsDetail.EnableMasterViewMode = false;
            this.viewContaCaixa.OptionsView.ColumnAutoWidth = false;
            this.viewContaCaixa.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewContaCaixa.OptionsView.ShowGroupPanel = false;
            // 
            // tabCategorias
            // 
            this.tabCategorias.Controls.Add(this.groupBox5);
            this.tabCategorias.Name = "tabCategorias";
            this.tabCategorias.Size = new System.Drawing.Size(771, 386);
            this.tabCategorias.Text = "Categorias";
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox5.Controls.Add(this.cmdRemoverCategoria);
            this.groupBox5.Controls.Add(this.grdCategoria);
            this.groupBox5.Location = new System.Drawing.Point(4, 15);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(758, 354);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Categorias Financeiras Vinculadas";
            // 
            // cmdRemoverCategoria
            // 
            this.cmdRemoverCategoria.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverCategoria.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverCategoria.Name = "cmdRemoverCategoria";
            this.cmdRemoverCategoria.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverCategoria.TabIndex = 2;
            this.cmdRemoverCategoria.Text = "Remover";
            // 
            // grdCategoria
            // 
            this.grdCategoria.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdCategoria.DontSavePosition = false;
            this.grdCategoria.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdCategoria.Location = new System.Drawing.Point(3, 17);
            this.grdCategoria.MainView = this.viewCategoria;
            this.grdCategoria.Name = "grdCategoria";
            this.grdCategoria.Size = new System.Drawing.Size(663, 331);
            this.grdCategoria.TabIndex = 1;
            this.grdCategoria.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewCategoria});
            // 
            // viewCategoria
            // 
            this.viewCategoria.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewCategoria.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewCategoria.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewCategoria.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewCategoria.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewCategoria.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewCategoria.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewCategoria.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewCategoria.GridControl = this.grdCategoria;
            this.viewCategoria.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewCategoria.Name = "viewCategoria";
            this.viewCategoria.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewCategoria.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewCategoria.OptionsDetail.EnableMasterViewMode = false;
            this.viewCategoria.OptionsView.ColumnAutoWidth = false;
            this.viewCategoria.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewCategoria.OptionsView.ShowGroupPanel = false;
            // 
            // tabItemFluxo
            // 
            this.tabItemFluxo.Controls.Add(this.groupBox6);
            this.tabItemFluxo.Name = "tabItemFluxo";
            this.tabItemFluxo.Size = new System.Drawing.Size(771, 386);
            this.tabItemFluxo.Text = "Itens de Fluxo";
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox6.Controls.Add(this.cmdRemoverItemFluxo);
            this.groupBox6.Controls.Add(this.grdItemFluxo);
            this.groupBox6.Location = new System.Drawing.Point(4, 15);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(758, 354);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Itens de Fluxo Vinculados";
            // 
            // cmdRemoverItemFluxo
            // 
            this.cmdRemoverItemFluxo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverItemFluxo.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverItemFluxo.Name = "cmdRemoverItemFluxo";
            this.cmdRemoverItemFluxo.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverItemFluxo.TabIndex = 2;
            this.cmdRemoverItemFluxo.Text = "Remover";
            // 
            // grdItemFluxo
            // 
            this.grdItemFluxo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdItemFluxo.DontSavePosition = false;
            this.grdItemFluxo.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdItemFluxo.Location = new System.Drawing.Point(3, 17);
            this.grdItemFluxo.MainView = this.viewItemFluxo;
            this.grdItemFluxo.Name = "grdItemFluxo";
            this.grdItemFluxo.Size = new System.Drawing.Size(663, 331);
            this.grdItemFluxo.TabIndex = 1;
            this.grdItemFluxo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewItemFluxo});
            // 
            // viewItemFluxo
            // 
            this.viewItemFluxo.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewItemFluxo.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewItemFluxo.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewItemFluxo.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewItemFluxo.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewItemFluxo.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewItemFluxo.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewItemFluxo.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewItemFluxo.GridControl = this.grdItemFluxo;
            this.viewItemFluxo.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewItemFluxo.Name = "viewItemFluxo";
            this.viewItemFluxo.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewItemFluxo.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewItemFluxo.OptionsDetail.EnableMasterViewMode = false;
            this.viewItemFluxo.OptionsView.ColumnAutoWidth = false;
            this.viewItemFluxo.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewItemFluxo.OptionsView.ShowGroupPanel = false;
            // 
            // tabStatusBoleto
            // 
            this.tabStatusBoleto.Controls.Add(this.groupBox7);
            this.tabStatusBoleto.Name = "tabStatusBoleto";
            this.tabStatusBoleto.Size = new System.Drawing.Size(771, 386);
            this.tabStatusBoleto.Text = "Status de Boleto";
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox7.Controls.Add(this.cmdRemoverStatusBoleto);
            this.groupBox7.Controls.Add(this.grdStatusBoleto);
            this.groupBox7.Location = new System.Drawing.Point(4, 15);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(758, 354);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Status de Boleto Vinculados";
            // 
            // cmdRemoverStatusBoleto
            // 
            this.cmdRemoverStatusBoleto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverStatusBoleto.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverStatusBoleto.Name = "cmdRemoverStatusBoleto";
            this.cmdRemoverStatusBoleto.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverStatusBoleto.TabIndex = 2;
            this.cmdRemoverStatusBoleto.Text = "Remover";
            // 
            // grdStatusBoleto
            // 
            this.grdStatusBoleto.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdStatusBoleto.DontSavePosition = false;
            this.grdStatusBoleto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdStatusBoleto.Location = new System.Drawing.Point(3, 17);
            this.grdStatusBoleto.MainView = this.viewStatusBoleto;
            this.grdStatusBoleto.Name = "grdStatusBoleto";
            this.grdStatusBoleto.Size = new System.Drawing.Size(663, 331);
            this.grdStatusBoleto.TabIndex = 1;
            this.grdStatusBoleto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewStatusBoleto});
            // 
            // viewStatusBoleto
            // 
            this.viewStatusBoleto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewStatusBoleto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewStatusBoleto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewStatusBoleto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewStatusBoleto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewStatusBoleto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewStatusBoleto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewStatusBoleto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewStatusBoleto.GridControl = this.grdStatusBoleto;
            this.viewStatusBoleto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewStatusBoleto.Name = "viewStatusBoleto";
            this.viewStatusBoleto.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewStatusBoleto.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewStatusBoleto.OptionsDetail.EnableMasterViewMode = false;
            this.viewStatusBoleto.OptionsView.ColumnAutoWidth = false;
            this.viewStatusBoleto.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewStatusBoleto.OptionsView.ShowGroupPanel = false;
            // 
            // tabSituacaoBoleto
            // 
            this.tabSituacaoBoleto.Controls.Add(this.groupBox8);
            this.tabSituacaoBoleto.Name = "tabSituacaoBoleto";
            this.tabSituacaoBoleto.Size = new System.Drawing.Size(771, 386);
            this.tabSituacaoBoleto.Text = "Situação de Boletos";
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox8.Controls.Add(this.cmdRemoverSitBol);
            this.groupBox8.Controls.Add(this.grdSituacaoBoleto);
            this.groupBox8.Location = new System.Drawing.Point(4, 15);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(758, 354);
            this.groupBox8.TabIndex = 13;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Situação de Boleto Vinculadas";
            // 
            // cmdRemoverSitBol
            // 
            this.cmdRemoverSitBol.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverSitBol.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverSitBol.Name = "cmdRemoverSitBol";
            this.cmdRemoverSitBol.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverSitBol.TabIndex = 2;
            this.cmdRemoverSitBol.Text = "Remover";
            // 
            // grdSituacaoBoleto
            // 
            this.grdSituacaoBoleto.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdSituacaoBoleto.DontSavePosition = false;
            this.grdSituacaoBoleto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdSituacaoBoleto.Location = new System.Drawing.Point(3, 17);
            this.grdSituacaoBoleto.MainView = this.viewSituacaoBoleto;
            this.grdSituacaoBoleto.Name = "grdSituacaoBoleto";
            this.grdSituacaoBoleto.Size = new System.Drawing.Size(663, 331);
            this.grdSituacaoBoleto.TabIndex = 1;
            this.grdSituacaoBoleto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewSituacaoBoleto});
            // 
            // viewSituacaoBoleto
            // 
            this.viewSituacaoBoleto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewSituacaoBoleto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewSituacaoBoleto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewSituacaoBoleto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewSituacaoBoleto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewSituacaoBoleto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewSituacaoBoleto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewSituacaoBoleto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewSituacaoBoleto.GridControl = this.grdSituacaoBoleto;
            this.viewSituacaoBoleto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewSituacaoBoleto.Name = "viewSituacaoBoleto";
            this.viewSituacaoBoleto.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewSituacaoBoleto.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewSituacaoBoleto.OptionsDetail.EnableMasterViewMode = false;
            this.viewSituacaoBoleto.OptionsView.ColumnAutoWidth = false;
            this.viewSituacaoBoleto.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewSituacaoBoleto.OptionsView.ShowGroupPanel = false;
            // 
            // tabProjetos
            // 
            this.tabProjetos.Controls.Add(this.groupBox9);
            this.tabProjetos.Name = "tabProjetos";
            this.tabProjetos.Size = new System.Drawing.Size(771, 386);
            this.tabProjetos.Text = "Projetos";
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox9.Controls.Add(this.cmdRemoverProjeto);
            this.groupBox9.Controls.Add(this.grdProjeto);
            this.groupBox9.Location = new System.Drawing.Point(4, 15);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(758, 354);
            this.groupBox9.TabIndex = 14;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Projetos Vinculados";
            // 
            // cmdRemoverProjeto
            // 
            this.cmdRemoverProjeto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverProjeto.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverProjeto.Name = "cmdRemoverProjeto";
            this.cmdRemoverProjeto.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverProjeto.TabIndex = 2;
            this.cmdRemoverProjeto.Text = "Remover";
            // 
            // grdProjeto
            // 
            this.grdProjeto.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.grdProjeto.DontSavePosition = false;
            this.grdProjeto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdProjeto.Location = new System.Drawing.Point(3, 17);
            this.grdProjeto.MainView = this.viewProjeto;
            this.grdProjeto.Name = "grdProjeto";
            this.grdProjeto.Size = new System.Drawing.Size(663, 331);
            this.grdProjeto.TabIndex = 1;
            this.grdProjeto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewProjeto});
            // 
            // viewProjeto
            // 
            this.viewProjeto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProjeto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewProjeto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProjeto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewProjeto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProjeto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewProjeto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewProjeto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewProjeto.GridControl = this.grdProjeto;
            this.viewProjeto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewProjeto.Name = "viewProjeto";
            this.viewProjeto.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewProjeto.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewProjeto.OptionsDetail.EnableMasterViewMode = false;
            this.viewProjeto.OptionsView.ColumnAutoWidth = false;
            this.viewProjeto.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewProjeto.OptionsView.ShowGroupPanel = false;
            // 
            // tabContasParaDesconsiderar
            // 
            this.tabContasParaDesconsiderar.Controls.Add(this.groupBox10);
            this.tabContasParaDesconsiderar.Name = "tabContasParaDesconsiderar";
            this.tabContasParaDesconsiderar.Size = new System.Drawing.Size(771, 386);
            this.tabContasParaDesconsiderar.Text = "Desconsiderar Contas";
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox10.Controls.Add(this.cmdRemoverContasDesconsiderar);
            this.groupBox10.Controls.Add(this.gridContasParaDesconsiderar);
            this.groupBox10.Location = new System.Drawing.Point(4, 15);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(758, 354);
            this.groupBox10.TabIndex = 10;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Desconsiderar Contas";
            // 
            // cmdRemoverContasDesconsiderar
            // 
            this.cmdRemoverContasDesconsiderar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverContasDesconsiderar.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverContasDesconsiderar.Name = "cmdRemoverContasDesconsiderar";
            this.cmdRemoverContasDesconsiderar.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverContasDesconsiderar.TabIndex = 2;
            this.cmdRemoverContasDesconsiderar.Text = "Remover";
            // 
            // gridContasParaDesconsiderar
            // 
            this.gridContasParaDesconsiderar.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.gridContasParaDesconsiderar.DontSavePosition = false;
            this.gridContasParaDesconsiderar.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridContasParaDesconsiderar.Location = new System.Drawing.Point(3, 17);
            this.gridContasParaDesconsiderar.MainView = this.viewContasParaDesconsiderar;
            this.gridContasParaDesconsiderar.Name = "gridContasParaDesconsiderar";
            this.gridContasParaDesconsiderar.Size = new System.Drawing.Size(663, 331);
            this.gridContasParaDesconsiderar.TabIndex = 1;
            this.gridContasParaDesconsiderar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewContasParaDesconsiderar});
            // 
            // viewContasParaDesconsiderar
            // 
            this.viewContasParaDesconsiderar.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewContasParaDesconsiderar.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewContasParaDesconsiderar.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewContasParaDesconsiderar.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewContasParaDesconsiderar.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewContasParaDesconsiderar.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewContasParaDesconsiderar.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewContasParaDesconsiderar.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewContasParaDesconsiderar.GridControl = this.gridContasParaDesconsiderar;
            this.viewContasParaDesconsiderar.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewContasParaDesconsiderar.Name = "viewContasParaDesconsiderar";
            this.viewContasParaDesconsiderar.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewContasParaDesconsiderar.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewContasParaDesconsiderar.OptionsDetail.EnableMasterViewMode = false;
            this.viewContasParaDesconsiderar.OptionsView.ColumnAutoWidth = false;
            this.viewContasParaDesconsiderar.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewContasParaDesconsiderar.OptionsView.ShowGroupPanel = false;
            // 
            // tabTipoDocumentos
            // 
            this.tabTipoDocumentos.Controls.Add(this.groupBox11);
            this.tabTipoDocumentos.Name = "tabTipoDocumentos";
            this.tabTipoDocumentos.Size = new System.Drawing.Size(771, 386);
            this.tabTipoDocumentos.Text = "Tipos de Documentos";
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox11.Controls.Add(this.cmdNovoTipoDocumento);
            this.groupBox11.Controls.Add(this.cmdRemoverTipoDocumento);
            this.groupBox11.Controls.Add(this.gridTipoDocumento);
            this.groupBox11.Location = new System.Drawing.Point(4, 15);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(758, 354);
            this.groupBox11.TabIndex = 11;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Tipos de Documentos";
            // 
            // cmdNovoTipoDocumento
            // 
            this.cmdNovoTipoDocumento.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdNovoTipoDocumento.Location = new System.Drawing.Point(672, 39);
            this.cmdNovoTipoDocumento.Name = "cmdNovoTipoDocumento";
            this.cmdNovoTipoDocumento.Size = new System.Drawing.Size(75, 21);
            this.cmdNovoTipoDocumento.TabIndex = 2;
            this.cmdNovoTipoDocumento.Text = "Novo";
            this.cmdNovoTipoDocumento.Click += new System.EventHandler(this.cmdNovoTipoDocumento_Click);
            // 
            // cmdRemoverTipoDocumento
            // 
            this.cmdRemoverTipoDocumento.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemoverTipoDocumento.Location = new System.Drawing.Point(672, 66);
            this.cmdRemoverTipoDocumento.Name = "cmdRemoverTipoDocumento";
            this.cmdRemoverTipoDocumento.Size = new System.Drawing.Size(75, 21);
            this.cmdRemoverTipoDocumento.TabIndex = 2;
            this.cmdRemoverTipoDocumento.Text = "Remover";
            // 
            // gridTipoDocumento
            // 
            this.gridTipoDocumento.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.gridTipoDocumento.DontSavePosition = false;
            this.gridTipoDocumento.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridTipoDocumento.Location = new System.Drawing.Point(3, 17);
            this.gridTipoDocumento.MainView = this.viewTipoDocumento;
            this.gridTipoDocumento.Name = "gridTipoDocumento";
            this.gridTipoDocumento.Size = new System.Drawing.Size(663, 331);
            this.gridTipoDocumento.TabIndex = 1;
            this.gridTipoDocumento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTipoDocumento});
            // 
            // viewTipoDocumento
            // 
            this.viewTipoDocumento.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewTipoDocumento.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewTipoDocumento.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewTipoDocumento.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewTipoDocumento.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewTipoDocumento.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewTipoDocumento.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewTipoDocumento.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewTipoDocumento.GridControl = this.gridTipoDocumento;
            this.viewTipoDocumento.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewTipoDocumento.Name = "viewTipoDocumento";
            this.viewTipoDocumento.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewTipoDocumento.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewTipoDocumento.OptionsDetail.EnableMasterViewMode = false;
            this.viewTipoDocumento.OptionsView.ColumnAutoWidth = false;
            this.viewTipoDocumento.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewTipoDocumento.OptionsView.ShowGroupPanel = false;
            // 
            // FormVisaoDeFluxo
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 451);
            this.Controls.Add(this.tabParamentosGerais);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVisaoDeFluxo";
            this.Text = "Visão para Análise de Fluxo Financeiro";
            this.gbParamApi.ResumeLayout(false);
            this.gbParamApi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbConsiderarContaCaixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoMovimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoFluxo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoIntervalo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAnalise.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataInicioEd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataInicioEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFinalEd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFinalEd.Properties)).EndInit();
            this.pagConfiguracao.ResumeLayout(false);
            this.pagConfiguracao.PerformLayout();
            this.pagEmail.ResumeLayout(false);
            this.pagEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailSenha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPorta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPServidor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnderecoEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailTeste.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabParamentosGerais)).EndInit();
            this.tabParamentosGerais.ResumeLayout(false);
            this.tabGeral.ResumeLayout(false);
            this.tabUsuario.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewUsuario)).EndInit();
            this.tabAgrupamento.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAgrupamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewAgrupamento)).EndInit();
            this.tabFilial.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFilial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilial)).EndInit();
            this.tabContaCaixa.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdContaCaixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContaCaixa)).EndInit();
            this.tabCategorias.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCategoria)).EndInit();
            this.tabItemFluxo.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdItemFluxo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewItemFluxo)).EndInit();
            this.tabStatusBoleto.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdStatusBoleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStatusBoleto)).EndInit();
            this.tabSituacaoBoleto.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSituacaoBoleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSituacaoBoleto)).EndInit();
            this.tabProjetos.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProjeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProjeto)).EndInit();
            this.tabContasParaDesconsiderar.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridContasParaDesconsiderar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContasParaDesconsiderar)).EndInit();
            this.tabTipoDocumentos.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTipoDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTipoDocumento)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
