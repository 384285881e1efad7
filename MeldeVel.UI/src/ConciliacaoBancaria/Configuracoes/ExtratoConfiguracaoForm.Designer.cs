namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes {
    
    
    /// <summary>
    ///Representa a janela usada para fazer configurações do extrato bancario
    /// </summary>
    public partial class ExtratoConfiguracaoForm : global::Obberel.UI.Form {
        
        private void InitializeComponent() {
            this.divisaoDeContrato = new global::Obberel.UI.SpliContainer();
            this.ckbExibirVinculadosParcelas = new global::Obberel.UI.CheckBox();
            this.gridDeConfiguracao = new DevExpress.XtraGrid.GridControl();
            this.viewDeConfiguracao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.paginasDeBanco = new global::Obberel.UI.TabControl();
            this.paginaEmAberto = new DevExpress.XtraTab.XtraTabPage();
            this.cmdContas = new global::Obberel.UI.Button();
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada = new global::Obberel.UI.CheckBox();
            this.chkPreencheRef1NumDocumento = new global::Obberel.UI.CheckBox();
            this.chkConcatenarCodigoLancamentoAoHistorico = new global::Obberel.UI.CheckBox();
            this.chkConcatenarCodigoHistoricoCategoriaLancamento = new global::Obberel.UI.CheckBox();
            this.cbVanApiCodigo = new global::Obberel.UI.ComboBox();
            this.chkPermitirImportarArquivosComMesmoNome = new global::Obberel.UI.CheckBox();
            this.chkIntegracaoVanApi = new global::Obberel.UI.CheckBox();
            this.staticText12 = new global::Obberel.UI.StaticText();
            this.filtroParaArquivoEdit = new global::Obberel.UI.EditText();
            this.selecionarDiretorioEdit = new global::Obberel.UI.ChooseButton();
            this.cbLayout = new global::Obberel.UI.ComboBox();
            this.diretorioRetornoEdit = new global::Obberel.UI.EditText();
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno = new global::Obberel.UI.CheckBox();
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria = new global::Obberel.UI.CheckBox();
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato = new global::Obberel.UI.CheckBox();
            this.chkAlterProjetoEDimensoesProcessamento = new global::Obberel.UI.CheckBox();
            this.chkPermitirAlterarOperacaoNoProcessamento = new global::Obberel.UI.CheckBox();
            this.chkPermitirAlteracaoNoProcessamento = new global::Obberel.UI.CheckBox();
            this.chkDefinirComoPadrao = new global::Obberel.UI.CheckBox();
            this.chkConciliacaoAutomatica = new global::Obberel.UI.CheckBox();
            this.chkProcessarPeloServico = new global::Obberel.UI.CheckBox();
            this.cbBancos = new global::Obberel.UI.ComboBoxSimple();
            this.staticText3 = new global::Obberel.UI.StaticText();
            this.staticText2 = new global::Obberel.UI.StaticText();
            this.staticText1 = new global::Obberel.UI.StaticText();
            this.paginaDeFinalidade = new DevExpress.XtraTab.XtraTabPage();
            this.gbContasDaCategoria = new global::Obberel.UI.GroupBox();
            this.gridDeContas = new DevExpress.XtraGrid.GridControl();
            this.viewDeContas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridDeCategorias = new DevExpress.XtraGrid.GridControl();
            this.viewDeCategorias = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.carregarFinalidadeDoBanocButton = new global::Obberel.UI.Button();
            this.tabPageApi = new DevExpress.XtraTab.XtraTabPage();
            this.gbParamApi = new global::Obberel.UI.GroupBox();
            this.staticText5 = new global::Obberel.UI.StaticText();
            this.cbCertificadoApi = new global::Obberel.UI.ComboBox();
            this.staticText4 = new global::Obberel.UI.StaticText();
            this.cmdParametroApi = new global::Obberel.UI.Button();
            this.edTokenApi = new global::Obberel.UI.EditMemo();
            this.cmdTesteComunicacaoAPI = new global::Obberel.UI.Button();
            this.cbTipoAmbienteApi = new global::Obberel.UI.ComboBox();
            this.cbVersaoApi = new global::Obberel.UI.ComboBox();
            this.edUrlProcessoApi = new global::Obberel.UI.EditText();
            this.lbTipoAmbienteApi = new global::Obberel.UI.StaticText();
            this.lbCertificado = new global::Obberel.UI.StaticText();
            this.lbVersaoApi = new global::Obberel.UI.StaticText();
            this.edUrlTokenApi = new global::Obberel.UI.EditText();
            this.edChaveAutenticacao3Api = new global::Obberel.UI.EditText();
            this.edValidadeTokenApi = new global::Obberel.UI.EditText();
            this.edChaveAutenticacao2Api = new global::Obberel.UI.EditText();
            this.edChaveAutenticacao1Api = new global::Obberel.UI.EditText();
            this.lbToken = new global::Obberel.UI.StaticText();
            this.lbUrlProcessoApi = new global::Obberel.UI.StaticText();
            this.lbUrlToken = new global::Obberel.UI.StaticText();
            this.lbChaveAutenticacao3Api = new global::Obberel.UI.StaticText();
            this.lbValidadeToken = new global::Obberel.UI.StaticText();
            this.lbChaveAutenticacao2Api = new global::Obberel.UI.StaticText();
            this.lbChaveAutenticacao1Api = new global::Obberel.UI.StaticText();
            this.chkExtratoOnlineApi = new global::Obberel.UI.CheckBox();
            this.bancoStatic = new global::Obberel.UI.StaticText();
            this.cancelButton = new global::Obberel.UI.Button();
            this.salvarButton = new global::Obberel.UI.Button();
            this.cmdLog = new global::Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.divisaoDeContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divisaoDeContrato.Panel1)).BeginInit();
            this.divisaoDeContrato.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.divisaoDeContrato.Panel2)).BeginInit();
            this.divisaoDeContrato.Panel2.SuspendLayout();
            this.divisaoDeContrato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeConfiguracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeConfiguracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paginasDeBanco)).BeginInit();
            this.paginasDeBanco.SuspendLayout();
            this.paginaEmAberto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbVanApiCodigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filtroParaArquivoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diretorioRetornoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBancos.Properties)).BeginInit();
            this.paginaDeFinalidade.SuspendLayout();
            this.gbContasDaCategoria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeContas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeContas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeCategorias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeCategorias)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPageApi.SuspendLayout();
            this.gbParamApi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCertificadoApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTokenApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAmbienteApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVersaoApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUrlProcessoApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUrlTokenApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao3Api.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edValidadeTokenApi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao2Api.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao1Api.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divisaoDeContrato
            // 
            this.divisaoDeContrato.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.divisaoDeContrato.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.divisaoDeContrato.Location = new System.Drawing.Point(9, 5);
            this.divisaoDeContrato.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.divisaoDeContrato.Name = "divisaoDeContrato";
            // 
            // divisaoDeContrato.Panel1
            // 
            this.divisaoDeContrato.Panel1.Controls.Add(this.ckbExibirVinculadosParcelas);
            this.divisaoDeContrato.Panel1.Controls.Add(this.gridDeConfiguracao);
            this.divisaoDeContrato.Panel1.Text = "Panel1";
            // 
            // divisaoDeContrato.Panel2
            // 
            this.divisaoDeContrato.Panel2.Controls.Add(this.paginasDeBanco);
            this.divisaoDeContrato.Panel2.Controls.Add(this.bancoStatic);
            this.divisaoDeContrato.Panel2.Text = "Panel2";
            this.divisaoDeContrato.Size = new System.Drawing.Size(1147, 692);
            this.divisaoDeContrato.SplitterPosition = 257;
            this.divisaoDeContrato.TabIndex = 2;
            // 
            // ckbExibirVinculadosParcelas
            // 
            this.ckbExibirVinculadosParcelas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckbExibirVinculadosParcelas.AutoSize = true;
            this.ckbExibirVinculadosParcelas.DataSourceInformation = null;
            this.ckbExibirVinculadosParcelas.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ckbExibirVinculadosParcelas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.ckbExibirVinculadosParcelas.Location = new System.Drawing.Point(1147, 5);
            this.ckbExibirVinculadosParcelas.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckbExibirVinculadosParcelas.Name = "ckbExibirVinculadosParcelas";
            this.ckbExibirVinculadosParcelas.Size = new System.Drawing.Size(108, 17);
            this.ckbExibirVinculadosParcelas.TabIndex = 54;
            this.ckbExibirVinculadosParcelas.Text = "Exibir Vinculados";
            this.ckbExibirVinculadosParcelas.UseVisualStyleBackColor = true;
            // 
            // gridDeConfiguracao
            // 
            this.gridDeConfiguracao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // gridDeConfiguracao.EmbeddedNavigator
            // 
            this.gridDeConfiguracao.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridDeConfiguracao.Location = new System.Drawing.Point(4, 4);
            this.gridDeConfiguracao.MainView = this.viewDeConfiguracao;
            this.gridDeConfiguracao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridDeConfiguracao.Name = "gridDeConfiguracao";
            this.gridDeConfiguracao.Size = new System.Drawing.Size(253, 684);
            this.gridDeConfiguracao.TabIndex = 53;
            this.gridDeConfiguracao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDeConfiguracao});
            // 
            // viewDeConfiguracao
            // 
            this.viewDeConfiguracao.DetailHeight = 467;
            this.viewDeConfiguracao.GridControl = this.gridDeConfiguracao;
            this.viewDeConfiguracao.Name = "viewDeConfiguracao";
            this.viewDeConfiguracao.OptionsBehavior.AutoPopulateColumns = false;
            this.viewDeConfiguracao.OptionsCustomization.AllowColumnMoving = false;
            this.viewDeConfiguracao.OptionsCustomization.AllowColumnResizing = false;
            this.viewDeConfiguracao.OptionsCustomization.AllowFilter = false;
            this.viewDeConfiguracao.OptionsCustomization.AllowGroup = false;
            this.viewDeConfiguracao.OptionsCustomization.AllowQuickHideColumns = false;
            this.viewDeConfiguracao.OptionsCustomization.AllowSort = false;
            this.viewDeConfiguracao.OptionsDetail.AllowZoomDetail = false;
            this.viewDeConfiguracao.OptionsDetail.EnableMasterViewMode = false;
            this.viewDeConfiguracao.OptionsDetail.ShowDetailTabs = false;
            this.viewDeConfiguracao.OptionsDetail.SmartDetailExpand = false;
            this.viewDeConfiguracao.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewDeConfiguracao.OptionsView.ShowGroupPanel = false;
            // 
            // paginasDeBanco
            // 
            this.paginasDeBanco.AppearancePage.Header.Options.UseTextOptions = true;
            this.paginasDeBanco.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paginasDeBanco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paginasDeBanco.Location = new System.Drawing.Point(0, 0);
            this.paginasDeBanco.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.paginasDeBanco.Name = "paginasDeBanco";
            this.paginasDeBanco.SelectedTabPage = this.paginaEmAberto;
            this.paginasDeBanco.Size = new System.Drawing.Size(883, 692);
            this.paginasDeBanco.TabIndex = 0;
            this.paginasDeBanco.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.paginaEmAberto,
            this.paginaDeFinalidade,
            this.tabPageApi});
            this.paginasDeBanco.TabPageWidth = 100;
            // 
            // paginaEmAberto
            // 
            this.paginaEmAberto.Controls.Add(this.cmdContas);
            this.paginaEmAberto.Controls.Add(this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada);
            this.paginaEmAberto.Controls.Add(this.chkPreencheRef1NumDocumento);
            this.paginaEmAberto.Controls.Add(this.chkConcatenarCodigoLancamentoAoHistorico);
            this.paginaEmAberto.Controls.Add(this.chkConcatenarCodigoHistoricoCategoriaLancamento);
            this.paginaEmAberto.Controls.Add(this.cbVanApiCodigo);
            this.paginaEmAberto.Controls.Add(this.chkPermitirImportarArquivosComMesmoNome);
            this.paginaEmAberto.Controls.Add(this.chkIntegracaoVanApi);
            this.paginaEmAberto.Controls.Add(this.staticText12);
            this.paginaEmAberto.Controls.Add(this.filtroParaArquivoEdit);
            this.paginaEmAberto.Controls.Add(this.selecionarDiretorioEdit);
            this.paginaEmAberto.Controls.Add(this.cbLayout);
            this.paginaEmAberto.Controls.Add(this.diretorioRetornoEdit);
            this.paginaEmAberto.Controls.Add(this.chkConcatenarHistoricoComNrDocumentoNoRetorno);
            this.paginaEmAberto.Controls.Add(this.chkUsarAgenciaParaIdentificacaoDaContaBancaria);
            this.paginaEmAberto.Controls.Add(this.chkConcatenarDescricaoHistoricoComplamentoExtrato);
            this.paginaEmAberto.Controls.Add(this.chkAlterProjetoEDimensoesProcessamento);
            this.paginaEmAberto.Controls.Add(this.chkPermitirAlterarOperacaoNoProcessamento);
            this.paginaEmAberto.Controls.Add(this.chkPermitirAlteracaoNoProcessamento);
            this.paginaEmAberto.Controls.Add(this.chkDefinirComoPadrao);
            this.paginaEmAberto.Controls.Add(this.chkConciliacaoAutomatica);
            this.paginaEmAberto.Controls.Add(this.chkProcessarPeloServico);
            this.paginaEmAberto.Controls.Add(this.cbBancos);
            this.paginaEmAberto.Controls.Add(this.staticText3);
            this.paginaEmAberto.Controls.Add(this.staticText2);
            this.paginaEmAberto.Controls.Add(this.staticText1);
            this.paginaEmAberto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.paginaEmAberto.Name = "paginaEmAberto";
            this.paginaEmAberto.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.paginaEmAberto.Size = new System.Drawing.Size(875, 660);
            this.paginaEmAberto.TabPageWidth = 60;
            this.paginaEmAberto.Text = "Gerais";
            // 
            // cmdContas
            // 
            this.cmdContas.Location = new System.Drawing.Point(16, 588);
            this.cmdContas.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmdContas.Name = "cmdContas";
            this.cmdContas.Size = new System.Drawing.Size(88, 31);
            this.cmdContas.TabIndex = 199;
            this.cmdContas.Text = "Contas";
            // 
            // chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada
            // 
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.AutoSize = true;
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.DataSourceInformation = null;
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.Location = new System.Drawing.Point(15, 557);
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.Name = "chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada";
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.Size = new System.Drawing.Size(295, 17);
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.TabIndex = 198;
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.Text = "Não importar lotes de extrato de filiais não cadastradas";
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.UseVisualStyleBackColor = true;
            this.chkNaoImportarLoteDeExtratoDeFilialNaoCadastrada.UseWaitCursor = true;
            // 
            // chkPreencheRef1NumDocumento
            // 
            this.chkPreencheRef1NumDocumento.AutoSize = true;
            this.chkPreencheRef1NumDocumento.DataSourceInformation = null;
            this.chkPreencheRef1NumDocumento.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPreencheRef1NumDocumento.Location = new System.Drawing.Point(15, 527);
            this.chkPreencheRef1NumDocumento.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkPreencheRef1NumDocumento.Name = "chkPreencheRef1NumDocumento";
            this.chkPreencheRef1NumDocumento.Size = new System.Drawing.Size(245, 17);
            this.chkPreencheRef1NumDocumento.TabIndex = 197;
            this.chkPreencheRef1NumDocumento.Text = "Preencher Ref1 com o número do documento";
            this.chkPreencheRef1NumDocumento.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkPreencheRef1NumDocumento.UseVisualStyleBackColor = true;
            this.chkPreencheRef1NumDocumento.UseWaitCursor = true;
            // 
            // chkConcatenarCodigoLancamentoAoHistorico
            // 
            this.chkConcatenarCodigoLancamentoAoHistorico.AutoSize = true;
            this.chkConcatenarCodigoLancamentoAoHistorico.DataSourceInformation = null;
            this.chkConcatenarCodigoLancamentoAoHistorico.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkConcatenarCodigoLancamentoAoHistorico.Location = new System.Drawing.Point(15, 496);
            this.chkConcatenarCodigoLancamentoAoHistorico.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkConcatenarCodigoLancamentoAoHistorico.Name = "chkConcatenarCodigoLancamentoAoHistorico";
            this.chkConcatenarCodigoLancamentoAoHistorico.Size = new System.Drawing.Size(256, 17);
            this.chkConcatenarCodigoLancamentoAoHistorico.TabIndex = 196;
            this.chkConcatenarCodigoLancamentoAoHistorico.Text = "Concatenar Código do Lançamento ao Histórico";
            this.chkConcatenarCodigoLancamentoAoHistorico.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkConcatenarCodigoLancamentoAoHistorico.UseVisualStyleBackColor = true;
            this.chkConcatenarCodigoLancamentoAoHistorico.UseWaitCursor = true;
            // 
            // chkConcatenarCodigoHistoricoCategoriaLancamento
            // 
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.AutoSize = true;
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.DataSourceInformation = null;
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.Location = new System.Drawing.Point(15, 401);
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.Name = "chkConcatenarCodigoHistoricoCategoriaLancamento";
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.Size = new System.Drawing.Size(331, 17);
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.TabIndex = 195;
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.Text = "Concatenar Categoria do Lançamento e Descrição do Histórico ";
            this.chkConcatenarCodigoHistoricoCategoriaLancamento.UseVisualStyleBackColor = true;
            // 
            // cbVanApiCodigo
            // 
            this.cbVanApiCodigo.DataSourceInformation = null;
            this.cbVanApiCodigo.Location = new System.Drawing.Point(258, 427);
            this.cbVanApiCodigo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbVanApiCodigo.Name = "cbVanApiCodigo";
            this.cbVanApiCodigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbVanApiCodigo.Properties.Appearance.Options.UseFont = true;
            this.cbVanApiCodigo.Properties.AutoHeight = false;
            this.cbVanApiCodigo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbVanApiCodigo.ShowTextCombo = global::Obberel.UI.eShowTextCombo.CodigoDescricao;
            this.cbVanApiCodigo.Size = new System.Drawing.Size(262, 27);
            this.cbVanApiCodigo.TabIndex = 194;
            this.cbVanApiCodigo.ValueAlign = global::Obberel.UI.eValueAlign.Left;
            // 
            // chkPermitirImportarArquivosComMesmoNome
            // 
            this.chkPermitirImportarArquivosComMesmoNome.AutoSize = true;
            this.chkPermitirImportarArquivosComMesmoNome.DataSourceInformation = null;
            this.chkPermitirImportarArquivosComMesmoNome.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPermitirImportarArquivosComMesmoNome.Location = new System.Drawing.Point(16, 465);
            this.chkPermitirImportarArquivosComMesmoNome.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkPermitirImportarArquivosComMesmoNome.Name = "chkPermitirImportarArquivosComMesmoNome";
            this.chkPermitirImportarArquivosComMesmoNome.Size = new System.Drawing.Size(239, 17);
            this.chkPermitirImportarArquivosComMesmoNome.TabIndex = 63;
            this.chkPermitirImportarArquivosComMesmoNome.Text = "Permitir importar arquivos com mesmo nome";
            this.chkPermitirImportarArquivosComMesmoNome.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkPermitirImportarArquivosComMesmoNome.UseVisualStyleBackColor = true;
            this.chkPermitirImportarArquivosComMesmoNome.UseWaitCursor = true;
            // 
            // chkIntegracaoVanApi
            // 
            this.chkIntegracaoVanApi.AutoSize = true;
            this.chkIntegracaoVanApi.DataSourceInformation = null;
            this.chkIntegracaoVanApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkIntegracaoVanApi.Location = new System.Drawing.Point(15, 429);
            this.chkIntegracaoVanApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkIntegracaoVanApi.Name = "chkIntegracaoVanApi";
            this.chkIntegracaoVanApi.Size = new System.Drawing.Size(205, 17);
            this.chkIntegracaoVanApi.TabIndex = 63;
            this.chkIntegracaoVanApi.Text = "Realizar Integração com VAN via API";
            this.chkIntegracaoVanApi.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkIntegracaoVanApi.UseVisualStyleBackColor = true;
            this.chkIntegracaoVanApi.UseWaitCursor = true;
            // 
            // staticText12
            // 
            this.staticText12.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText12.LinkedTo = null;
            this.staticText12.Location = new System.Drawing.Point(12, 92);
            this.staticText12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.staticText12.Name = "staticText12";
            this.staticText12.Size = new System.Drawing.Size(127, 23);
            this.staticText12.TabIndex = 5;
            this.staticText12.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText12.Text = "Filtro para Arquivos";
            // 
            // filtroParaArquivoEdit
            // 
            this.filtroParaArquivoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.filtroParaArquivoEdit.DataSourceInformation = null;
            this.filtroParaArquivoEdit.EditValue = "";
            this.filtroParaArquivoEdit.Location = new System.Drawing.Point(139, 91);
            this.filtroParaArquivoEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.filtroParaArquivoEdit.Name = "filtroParaArquivoEdit";
            this.filtroParaArquivoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.filtroParaArquivoEdit.Properties.Appearance.Options.UseFont = true;
            this.filtroParaArquivoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.filtroParaArquivoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.filtroParaArquivoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.filtroParaArquivoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.filtroParaArquivoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filtroParaArquivoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.filtroParaArquivoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.filtroParaArquivoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.filtroParaArquivoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.filtroParaArquivoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.filtroParaArquivoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.filtroParaArquivoEdit.Properties.AutoHeight = false;
            this.filtroParaArquivoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.filtroParaArquivoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.filtroParaArquivoEdit.Properties.EditFormat.FormatString = "n0";
            this.filtroParaArquivoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.filtroParaArquivoEdit.Properties.ValidateOnEnterKey = true;
            this.filtroParaArquivoEdit.Size = new System.Drawing.Size(420, 17);
            this.filtroParaArquivoEdit.TabIndex = 6;
            this.filtroParaArquivoEdit.ToolTip = "Favor informar os filtros separados por ponto e virgula exemplo: *.RET;RET*.*";
            // 
            // selecionarDiretorioEdit
            // 
            this.selecionarDiretorioEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selecionarDiretorioEdit.Location = new System.Drawing.Point(836, 64);
            this.selecionarDiretorioEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.selecionarDiretorioEdit.Name = "selecionarDiretorioEdit";
            this.selecionarDiretorioEdit.Size = new System.Drawing.Size(20, 21);
            this.selecionarDiretorioEdit.TabIndex = 4;
            this.selecionarDiretorioEdit.Text = "chooseButton2";
            this.selecionarDiretorioEdit.Click += new System.EventHandler(this.selecionarDiretorioEdit_Click);
            // 
            // cbLayout
            // 
            this.cbLayout.DataSourceInformation = null;
            this.cbLayout.Location = new System.Drawing.Point(139, 119);
            this.cbLayout.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbLayout.Name = "cbLayout";
            this.cbLayout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbLayout.Properties.Appearance.Options.UseFont = true;
            this.cbLayout.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbLayout.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbLayout.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbLayout.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cbLayout.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbLayout.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbLayout.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbLayout.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbLayout.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbLayout.Properties.AutoHeight = false;
            this.cbLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLayout.ShowTextCombo = global::Obberel.UI.eShowTextCombo.Descricao;
            this.cbLayout.Size = new System.Drawing.Size(287, 23);
            this.cbLayout.TabIndex = 8;
            this.cbLayout.ValueAlign = global::Obberel.UI.eValueAlign.Left;
            // 
            // diretorioRetornoEdit
            // 
            this.diretorioRetornoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.diretorioRetornoEdit.DataSourceInformation = null;
            this.diretorioRetornoEdit.Location = new System.Drawing.Point(139, 64);
            this.diretorioRetornoEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.diretorioRetornoEdit.Name = "diretorioRetornoEdit";
            this.diretorioRetornoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.diretorioRetornoEdit.Properties.Appearance.Options.UseFont = true;
            this.diretorioRetornoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.diretorioRetornoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.diretorioRetornoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.diretorioRetornoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.diretorioRetornoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.diretorioRetornoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.diretorioRetornoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.diretorioRetornoEdit.Properties.AutoHeight = false;
            this.diretorioRetornoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.diretorioRetornoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.diretorioRetornoEdit.Properties.EditFormat.FormatString = "f0";
            this.diretorioRetornoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.diretorioRetornoEdit.Size = new System.Drawing.Size(691, 17);
            this.diretorioRetornoEdit.TabIndex = 3;
            // 
            // chkConcatenarHistoricoComNrDocumentoNoRetorno
            // 
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.AutoSize = true;
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.DataSourceInformation = null;
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.Location = new System.Drawing.Point(15, 188);
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.Name = "chkConcatenarHistoricoComNrDocumentoNoRetorno";
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.Size = new System.Drawing.Size(470, 17);
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.TabIndex = 10;
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.Text = "Concatenar Descrição do histórico do Lcto no banco e Nº do documento no extrato b" +
    "ancario";
            this.chkConcatenarHistoricoComNrDocumentoNoRetorno.UseVisualStyleBackColor = true;
            // 
            // chkUsarAgenciaParaIdentificacaoDaContaBancaria
            // 
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.AutoSize = true;
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.DataSourceInformation = null;
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.Location = new System.Drawing.Point(15, 372);
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.Name = "chkUsarAgenciaParaIdentificacaoDaContaBancaria";
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.Size = new System.Drawing.Size(326, 17);
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.TabIndex = 11;
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.Text = "Usar a agência na identificação da conta bancária da empresa";
            this.chkUsarAgenciaParaIdentificacaoDaContaBancaria.UseVisualStyleBackColor = true;
            // 
            // chkConcatenarDescricaoHistoricoComplamentoExtrato
            // 
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.AutoSize = true;
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.DataSourceInformation = null;
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.Location = new System.Drawing.Point(15, 341);
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.Name = "chkConcatenarDescricaoHistoricoComplamentoExtrato";
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.Size = new System.Drawing.Size(364, 17);
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.TabIndex = 11;
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.Text = "Concatenar descrição do histórico e complemento no extrato bancário\r\n";
            this.chkConcatenarDescricaoHistoricoComplamentoExtrato.UseVisualStyleBackColor = true;
            // 
            // chkAlterProjetoEDimensoesProcessamento
            // 
            this.chkAlterProjetoEDimensoesProcessamento.AutoSize = true;
            this.chkAlterProjetoEDimensoesProcessamento.DataSourceInformation = null;
            this.chkAlterProjetoEDimensoesProcessamento.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkAlterProjetoEDimensoesProcessamento.Location = new System.Drawing.Point(15, 311);
            this.chkAlterProjetoEDimensoesProcessamento.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAlterProjetoEDimensoesProcessamento.Name = "chkAlterProjetoEDimensoesProcessamento";
            this.chkAlterProjetoEDimensoesProcessamento.Size = new System.Drawing.Size(291, 17);
            this.chkAlterProjetoEDimensoesProcessamento.TabIndex = 11;
            this.chkAlterProjetoEDimensoesProcessamento.Text = "Permitir alterar projeto e dimensões no processamento";
            this.chkAlterProjetoEDimensoesProcessamento.UseVisualStyleBackColor = true;
            // 
            // chkPermitirAlterarOperacaoNoProcessamento
            // 
            this.chkPermitirAlterarOperacaoNoProcessamento.AutoSize = true;
            this.chkPermitirAlterarOperacaoNoProcessamento.DataSourceInformation = null;
            this.chkPermitirAlterarOperacaoNoProcessamento.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPermitirAlterarOperacaoNoProcessamento.Location = new System.Drawing.Point(15, 280);
            this.chkPermitirAlterarOperacaoNoProcessamento.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkPermitirAlterarOperacaoNoProcessamento.Name = "chkPermitirAlterarOperacaoNoProcessamento";
            this.chkPermitirAlterarOperacaoNoProcessamento.Size = new System.Drawing.Size(284, 17);
            this.chkPermitirAlterarOperacaoNoProcessamento.TabIndex = 11;
            this.chkPermitirAlterarOperacaoNoProcessamento.Text = "Permitir alterar o tipo de operação no processamento";
            this.chkPermitirAlterarOperacaoNoProcessamento.UseVisualStyleBackColor = true;
            // 
            // chkPermitirAlteracaoNoProcessamento
            // 
            this.chkPermitirAlteracaoNoProcessamento.AutoSize = true;
            this.chkPermitirAlteracaoNoProcessamento.DataSourceInformation = null;
            this.chkPermitirAlteracaoNoProcessamento.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPermitirAlteracaoNoProcessamento.Location = new System.Drawing.Point(15, 249);
            this.chkPermitirAlteracaoNoProcessamento.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkPermitirAlteracaoNoProcessamento.Name = "chkPermitirAlteracaoNoProcessamento";
            this.chkPermitirAlteracaoNoProcessamento.Size = new System.Drawing.Size(334, 17);
            this.chkPermitirAlteracaoNoProcessamento.TabIndex = 11;
            this.chkPermitirAlteracaoNoProcessamento.Text = "Permitir alterar o tipo de lançamento contábil no processamento";
            this.chkPermitirAlteracaoNoProcessamento.UseVisualStyleBackColor = true;
            // 
            // chkDefinirComoPadrao
            // 
            this.chkDefinirComoPadrao.AutoSize = true;
            this.chkDefinirComoPadrao.DataSourceInformation = null;
            this.chkDefinirComoPadrao.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkDefinirComoPadrao.Location = new System.Drawing.Point(15, 219);
            this.chkDefinirComoPadrao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkDefinirComoPadrao.Name = "chkDefinirComoPadrao";
            this.chkDefinirComoPadrao.Size = new System.Drawing.Size(157, 17);
            this.chkDefinirComoPadrao.TabIndex = 11;
            this.chkDefinirComoPadrao.Text = "Definir como Banco Padrão";
            this.chkDefinirComoPadrao.UseVisualStyleBackColor = true;
            // 
            // chkConciliacaoAutomatica
            // 
            this.chkConciliacaoAutomatica.AutoSize = true;
            this.chkConciliacaoAutomatica.DataSourceInformation = null;
            this.chkConciliacaoAutomatica.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkConciliacaoAutomatica.Location = new System.Drawing.Point(177, 157);
            this.chkConciliacaoAutomatica.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkConciliacaoAutomatica.Name = "chkConciliacaoAutomatica";
            this.chkConciliacaoAutomatica.Size = new System.Drawing.Size(139, 17);
            this.chkConciliacaoAutomatica.TabIndex = 9;
            this.chkConciliacaoAutomatica.Text = "Conciliação Automática";
            this.chkConciliacaoAutomatica.UseVisualStyleBackColor = true;
            // 
            // chkProcessarPeloServico
            // 
            this.chkProcessarPeloServico.AutoSize = true;
            this.chkProcessarPeloServico.DataSourceInformation = null;
            this.chkProcessarPeloServico.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkProcessarPeloServico.Location = new System.Drawing.Point(15, 157);
            this.chkProcessarPeloServico.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkProcessarPeloServico.Name = "chkProcessarPeloServico";
            this.chkProcessarPeloServico.Size = new System.Drawing.Size(136, 17);
            this.chkProcessarPeloServico.TabIndex = 9;
            this.chkProcessarPeloServico.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkProcessarPeloServico.Text = "Processar pelo serviço";
            this.chkProcessarPeloServico.UseVisualStyleBackColor = true;
            // 
            // cbBancos
            // 
            this.cbBancos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBancos.DataSourceInformation = null;
            this.cbBancos.Location = new System.Drawing.Point(139, 21);
            this.cbBancos.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbBancos.Name = "cbBancos";
            this.cbBancos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbBancos.Properties.Appearance.Options.UseFont = true;
            this.cbBancos.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbBancos.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbBancos.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbBancos.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cbBancos.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbBancos.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbBancos.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbBancos.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbBancos.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbBancos.Properties.AutoHeight = false;
            this.cbBancos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBancos.Properties.ReadOnly = true;
            this.cbBancos.Size = new System.Drawing.Size(717, 23);
            this.cbBancos.TabIndex = 1;
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = null;
            this.staticText3.Location = new System.Drawing.Point(12, 119);
            this.staticText3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(132, 23);
            this.staticText3.TabIndex = 7;
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText3.Text = "Layout";
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(12, 64);
            this.staticText2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(132, 23);
            this.staticText2.TabIndex = 2;
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText2.Text = "Diretório do Retorno";
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.cbBancos;
            this.staticText1.Location = new System.Drawing.Point(12, 21);
            this.staticText1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(127, 23);
            this.staticText1.TabIndex = 0;
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText1.Text = "Banco";
            // 
            // paginaDeFinalidade
            // 
            this.paginaDeFinalidade.Controls.Add(this.gbContasDaCategoria);
            this.paginaDeFinalidade.Controls.Add(this.gridDeCategorias);
            this.paginaDeFinalidade.Controls.Add(this.panel1);
            this.paginaDeFinalidade.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.paginaDeFinalidade.Name = "paginaDeFinalidade";
            this.paginaDeFinalidade.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.paginaDeFinalidade.Size = new System.Drawing.Size(874, 660);
            this.paginaDeFinalidade.TabPageWidth = 130;
            this.paginaDeFinalidade.Text = "Categorias";
            // 
            // gbContasDaCategoria
            // 
            this.gbContasDaCategoria.Controls.Add(this.gridDeContas);
            this.gbContasDaCategoria.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbContasDaCategoria.Location = new System.Drawing.Point(4, 361);
            this.gbContasDaCategoria.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbContasDaCategoria.Name = "gbContasDaCategoria";
            this.gbContasDaCategoria.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbContasDaCategoria.Size = new System.Drawing.Size(866, 295);
            this.gbContasDaCategoria.TabIndex = 56;
            this.gbContasDaCategoria.TabStop = false;
            this.gbContasDaCategoria.Text = "Contas da Categoria";
            // 
            // gridDeContas
            // 
            this.gridDeContas.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridDeContas.EmbeddedNavigator
            // 
            this.gridDeContas.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridDeContas.Location = new System.Drawing.Point(4, 20);
            this.gridDeContas.MainView = this.viewDeContas;
            this.gridDeContas.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridDeContas.Name = "gridDeContas";
            this.gridDeContas.Size = new System.Drawing.Size(858, 271);
            this.gridDeContas.TabIndex = 57;
            this.gridDeContas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDeContas});
            // 
            // viewDeContas
            // 
            this.viewDeContas.DetailHeight = 467;
            this.viewDeContas.GridControl = this.gridDeContas;
            this.viewDeContas.Name = "viewDeContas";
            this.viewDeContas.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewDeContas.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewDeContas.OptionsBehavior.AutoPopulateColumns = false;
            this.viewDeContas.OptionsDetail.EnableMasterViewMode = false;
            this.viewDeContas.OptionsView.ColumnAutoWidth = false;
            this.viewDeContas.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewDeContas.OptionsView.ShowGroupPanel = false;
            // 
            // gridDeCategorias
            // 
            this.gridDeCategorias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // gridDeCategorias.EmbeddedNavigator
            // 
            this.gridDeCategorias.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridDeCategorias.Location = new System.Drawing.Point(4, 45);
            this.gridDeCategorias.MainView = this.viewDeCategorias;
            this.gridDeCategorias.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridDeCategorias.Name = "gridDeCategorias";
            this.gridDeCategorias.Size = new System.Drawing.Size(803, 297);
            this.gridDeCategorias.TabIndex = 54;
            this.gridDeCategorias.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDeCategorias});
            // 
            // viewDeCategorias
            // 
            this.viewDeCategorias.DetailHeight = 467;
            this.viewDeCategorias.GridControl = this.gridDeCategorias;
            this.viewDeCategorias.Name = "viewDeCategorias";
            this.viewDeCategorias.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewDeCategorias.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewDeCategorias.OptionsBehavior.AutoPopulateColumns = false;
            this.viewDeCategorias.OptionsDetail.EnableMasterViewMode = false;
            this.viewDeCategorias.OptionsView.ColumnAutoWidth = false;
            this.viewDeCategorias.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewDeCategorias.OptionsView.ShowGroupPanel = false;
            this.viewDeCategorias.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewDeFinalidades_InitNewRow);
            this.viewDeCategorias.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewDeCategorias_CellValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.carregarFinalidadeDoBanocButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(866, 41);
            this.panel1.TabIndex = 55;
            // 
            // carregarFinalidadeDoBanocButton
            // 
            this.carregarFinalidadeDoBanocButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.carregarFinalidadeDoBanocButton.Location = new System.Drawing.Point(720, 4);
            this.carregarFinalidadeDoBanocButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.carregarFinalidadeDoBanocButton.Name = "carregarFinalidadeDoBanocButton";
            this.carregarFinalidadeDoBanocButton.Size = new System.Drawing.Size(142, 31);
            this.carregarFinalidadeDoBanocButton.TabIndex = 18;
            this.carregarFinalidadeDoBanocButton.Text = "Carregar do Banco";
            this.carregarFinalidadeDoBanocButton.Click += new System.EventHandler(this.carregarCategoriaDoLayoutButton_Click);
            // 
            // tabPageApi
            // 
            this.tabPageApi.Controls.Add(this.gbParamApi);
            this.tabPageApi.Controls.Add(this.chkExtratoOnlineApi);
            this.tabPageApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPageApi.Name = "tabPageApi";
            this.tabPageApi.Size = new System.Drawing.Size(874, 660);
            this.tabPageApi.Text = "API";
            // 
            // gbParamApi
            // 
            this.gbParamApi.Controls.Add(this.staticText5);
            this.gbParamApi.Controls.Add(this.staticText4);
            this.gbParamApi.Controls.Add(this.cmdParametroApi);
            this.gbParamApi.Controls.Add(this.edTokenApi);
            this.gbParamApi.Controls.Add(this.cmdTesteComunicacaoAPI);
            this.gbParamApi.Controls.Add(this.cbTipoAmbienteApi);
            this.gbParamApi.Controls.Add(this.cbCertificadoApi);
            this.gbParamApi.Controls.Add(this.cbVersaoApi);
            this.gbParamApi.Controls.Add(this.edUrlProcessoApi);
            this.gbParamApi.Controls.Add(this.lbTipoAmbienteApi);
            this.gbParamApi.Controls.Add(this.lbCertificado);
            this.gbParamApi.Controls.Add(this.lbVersaoApi);
            this.gbParamApi.Controls.Add(this.edUrlTokenApi);
            this.gbParamApi.Controls.Add(this.edChaveAutenticacao3Api);
            this.gbParamApi.Controls.Add(this.edValidadeTokenApi);
            this.gbParamApi.Controls.Add(this.edChaveAutenticacao2Api);
            this.gbParamApi.Controls.Add(this.edChaveAutenticacao1Api);
            this.gbParamApi.Controls.Add(this.lbToken);
            this.gbParamApi.Controls.Add(this.lbUrlProcessoApi);
            this.gbParamApi.Controls.Add(this.lbUrlToken);
            this.gbParamApi.Controls.Add(this.lbChaveAutenticacao3Api);
            this.gbParamApi.Controls.Add(this.lbValidadeToken);
            this.gbParamApi.Controls.Add(this.lbChaveAutenticacao2Api);
            this.gbParamApi.Controls.Add(this.lbChaveAutenticacao1Api);
            this.gbParamApi.Location = new System.Drawing.Point(12, 67);
            this.gbParamApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbParamApi.Name = "gbParamApi";
            this.gbParamApi.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbParamApi.Size = new System.Drawing.Size(780, 519);
            this.gbParamApi.TabIndex = 4;
            this.gbParamApi.TabStop = false;
            this.gbParamApi.Text = "Parâmetros para API de Extrato Online";
            this.gbParamApi.Visible = false;
            // 
            // staticText5
            // 
            this.staticText5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText5.LinkedTo = this.cbCertificadoApi;
            this.staticText5.Location = new System.Drawing.Point(314, 256);
            this.staticText5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(170, 27);
            this.staticText5.TabIndex = 22;
            this.staticText5.Text = "Certificado";
            // 
            // cbCertificadoApi
            // 
            this.cbCertificadoApi.DataSourceInformation = null;
            this.cbCertificadoApi.Location = new System.Drawing.Point(177, 383);
            this.cbCertificadoApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbCertificadoApi.Name = "cbCertificadoApi";
            this.cbCertificadoApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbCertificadoApi.Properties.Appearance.Options.UseFont = true;
            this.cbCertificadoApi.Properties.AutoHeight = false;
            this.cbCertificadoApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCertificadoApi.ShowTextCombo = global::Obberel.UI.eShowTextCombo.Descricao;
            this.cbCertificadoApi.Size = new System.Drawing.Size(579, 27);
            this.cbCertificadoApi.TabIndex = 1;
            this.cbCertificadoApi.ValueAlign = global::Obberel.UI.eValueAlign.Left;
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.cbCertificadoApi;
            this.staticText4.Location = new System.Drawing.Point(304, 245);
            this.staticText4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(170, 27);
            this.staticText4.TabIndex = 21;
            this.staticText4.Text = "Certificado";
            // 
            // cmdParametroApi
            // 
            this.cmdParametroApi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdParametroApi.Location = new System.Drawing.Point(606, 448);
            this.cmdParametroApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmdParametroApi.Name = "cmdParametroApi";
            this.cmdParametroApi.Size = new System.Drawing.Size(150, 31);
            this.cmdParametroApi.TabIndex = 20;
            this.cmdParametroApi.Text = "Parâmetros API";
            this.cmdParametroApi.Click += new System.EventHandler(this.cmdParametroApi_Click);
            // 
            // edTokenApi
            // 
            this.edTokenApi.DataSourceInformation = null;
            this.edTokenApi.Location = new System.Drawing.Point(177, 239);
            this.edTokenApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.edTokenApi.Name = "edTokenApi";
            this.edTokenApi.Properties.AllowMouseWheel = false;
            this.edTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edTokenApi.Properties.ReadOnly = true;
            this.edTokenApi.Size = new System.Drawing.Size(579, 109);
            this.edTokenApi.TabIndex = 19;
            // 
            // cmdTesteComunicacaoAPI
            // 
            this.cmdTesteComunicacaoAPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdTesteComunicacaoAPI.Location = new System.Drawing.Point(204, 448);
            this.cmdTesteComunicacaoAPI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmdTesteComunicacaoAPI.Name = "cmdTesteComunicacaoAPI";
            this.cmdTesteComunicacaoAPI.Size = new System.Drawing.Size(150, 31);
            this.cmdTesteComunicacaoAPI.TabIndex = 18;
            this.cmdTesteComunicacaoAPI.Text = "Testar Comunicação";
            this.cmdTesteComunicacaoAPI.Click += new System.EventHandler(this.cmdTesteComunicacaoAPI_Click);
            // 
            // cbTipoAmbienteApi
            // 
            this.cbTipoAmbienteApi.DataSourceInformation = null;
            this.cbTipoAmbienteApi.Location = new System.Drawing.Point(177, 72);
            this.cbTipoAmbienteApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbTipoAmbienteApi.Name = "cbTipoAmbienteApi";
            this.cbTipoAmbienteApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbTipoAmbienteApi.Properties.Appearance.Options.UseFont = true;
            this.cbTipoAmbienteApi.Properties.AutoHeight = false;
            this.cbTipoAmbienteApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoAmbienteApi.ShowTextCombo = global::Obberel.UI.eShowTextCombo.Descricao;
            this.cbTipoAmbienteApi.Size = new System.Drawing.Size(321, 27);
            this.cbTipoAmbienteApi.TabIndex = 3;
            this.cbTipoAmbienteApi.ValueAlign = global::Obberel.UI.eValueAlign.Left;
            // 
            // cbVersaoApi
            // 
            this.cbVersaoApi.DataSourceInformation = null;
            this.cbVersaoApi.Location = new System.Drawing.Point(177, 41);
            this.cbVersaoApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbVersaoApi.Name = "cbVersaoApi";
            this.cbVersaoApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbVersaoApi.Properties.Appearance.Options.UseFont = true;
            this.cbVersaoApi.Properties.AutoHeight = false;
            this.cbVersaoApi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbVersaoApi.ShowTextCombo = global::Obberel.UI.eShowTextCombo.Descricao;
            this.cbVersaoApi.Size = new System.Drawing.Size(321, 27);
            this.cbVersaoApi.TabIndex = 1;
            this.cbVersaoApi.ValueAlign = global::Obberel.UI.eValueAlign.Left;
            // 
            // edUrlProcessoApi
            // 
            this.edUrlProcessoApi.DataSourceInformation = null;
            this.edUrlProcessoApi.DecimalPlaces = 0;
            this.edUrlProcessoApi.Location = new System.Drawing.Point(177, 208);
            this.edUrlProcessoApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.edUrlProcessoApi.Name = "edUrlProcessoApi";
            this.edUrlProcessoApi.Properties.AllowMouseWheel = false;
            this.edUrlProcessoApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edUrlProcessoApi.Properties.Appearance.Options.UseFont = true;
            this.edUrlProcessoApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edUrlProcessoApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edUrlProcessoApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edUrlProcessoApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edUrlProcessoApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edUrlProcessoApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edUrlProcessoApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edUrlProcessoApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edUrlProcessoApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edUrlProcessoApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edUrlProcessoApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edUrlProcessoApi.Properties.AutoHeight = false;
            this.edUrlProcessoApi.Properties.ReadOnly = true;
            this.edUrlProcessoApi.Size = new System.Drawing.Size(579, 17);
            this.edUrlProcessoApi.TabIndex = 13;
            this.edUrlProcessoApi.Visible = false;
            // 
            // lbTipoAmbienteApi
            // 
            this.lbTipoAmbienteApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbTipoAmbienteApi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbTipoAmbienteApi.LinkedTo = this.cbTipoAmbienteApi;
            this.lbTipoAmbienteApi.Location = new System.Drawing.Point(7, 72);
            this.lbTipoAmbienteApi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTipoAmbienteApi.Name = "lbTipoAmbienteApi";
            this.lbTipoAmbienteApi.Size = new System.Drawing.Size(170, 27);
            this.lbTipoAmbienteApi.TabIndex = 2;
            this.lbTipoAmbienteApi.Text = "Tipo de Ambiente";
            // 
            // lbCertificado
            // 
            this.lbCertificado.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbCertificado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbCertificado.LinkedTo = this.cbCertificadoApi;
            this.lbCertificado.Location = new System.Drawing.Point(7, 383);
            this.lbCertificado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCertificado.Name = "lbCertificado";
            this.lbCertificado.Size = new System.Drawing.Size(170, 27);
            this.lbCertificado.TabIndex = 0;
            this.lbCertificado.Text = "Certificado";
            // 
            // lbVersaoApi
            // 
            this.lbVersaoApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbVersaoApi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbVersaoApi.LinkedTo = this.cbVersaoApi;
            this.lbVersaoApi.Location = new System.Drawing.Point(7, 41);
            this.lbVersaoApi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbVersaoApi.Name = "lbVersaoApi";
            this.lbVersaoApi.Size = new System.Drawing.Size(170, 27);
            this.lbVersaoApi.TabIndex = 0;
            this.lbVersaoApi.Text = "Versão da API";
            // 
            // edUrlTokenApi
            // 
            this.edUrlTokenApi.DataSourceInformation = null;
            this.edUrlTokenApi.DecimalPlaces = 0;
            this.edUrlTokenApi.Location = new System.Drawing.Point(177, 183);
            this.edUrlTokenApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.edUrlTokenApi.Name = "edUrlTokenApi";
            this.edUrlTokenApi.Properties.AllowMouseWheel = false;
            this.edUrlTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edUrlTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edUrlTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edUrlTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edUrlTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edUrlTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edUrlTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edUrlTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edUrlTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edUrlTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edUrlTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edUrlTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edUrlTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edUrlTokenApi.Properties.AutoHeight = false;
            this.edUrlTokenApi.Properties.ReadOnly = true;
            this.edUrlTokenApi.Size = new System.Drawing.Size(579, 17);
            this.edUrlTokenApi.TabIndex = 11;
            this.edUrlTokenApi.Visible = false;
            // 
            // edChaveAutenticacao3Api
            // 
            this.edChaveAutenticacao3Api.DataSourceInformation = null;
            this.edChaveAutenticacao3Api.DecimalPlaces = 0;
            this.edChaveAutenticacao3Api.Enabled = false;
            this.edChaveAutenticacao3Api.Location = new System.Drawing.Point(177, 156);
            this.edChaveAutenticacao3Api.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.edChaveAutenticacao3Api.Name = "edChaveAutenticacao3Api";
            this.edChaveAutenticacao3Api.Properties.AllowMouseWheel = false;
            this.edChaveAutenticacao3Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edChaveAutenticacao3Api.Properties.Appearance.Options.UseFont = true;
            this.edChaveAutenticacao3Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edChaveAutenticacao3Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edChaveAutenticacao3Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edChaveAutenticacao3Api.Properties.AutoHeight = false;
            this.edChaveAutenticacao3Api.Size = new System.Drawing.Size(579, 17);
            this.edChaveAutenticacao3Api.TabIndex = 9;
            this.edChaveAutenticacao3Api.Visible = false;
            // 
            // edValidadeTokenApi
            // 
            this.edValidadeTokenApi.DataSourceInformation = null;
            this.edValidadeTokenApi.DecimalPlaces = 0;
            this.edValidadeTokenApi.Location = new System.Drawing.Point(177, 352);
            this.edValidadeTokenApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.edValidadeTokenApi.Name = "edValidadeTokenApi";
            this.edValidadeTokenApi.Properties.AllowMouseWheel = false;
            this.edValidadeTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edValidadeTokenApi.Properties.Appearance.Options.UseFont = true;
            this.edValidadeTokenApi.Properties.Appearance.Options.UseTextOptions = true;
            this.edValidadeTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edValidadeTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edValidadeTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edValidadeTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edValidadeTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edValidadeTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edValidadeTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edValidadeTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edValidadeTokenApi.Properties.AutoHeight = false;
            this.edValidadeTokenApi.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.edValidadeTokenApi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edValidadeTokenApi.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.edValidadeTokenApi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edValidadeTokenApi.Properties.Mask.ShowPlaceHolders = false;
            this.edValidadeTokenApi.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.edValidadeTokenApi.Properties.ReadOnly = true;
            this.edValidadeTokenApi.Size = new System.Drawing.Size(177, 17);
            this.edValidadeTokenApi.TabIndex = 17;
            this.edValidadeTokenApi.Visible = false;
            // 
            // edChaveAutenticacao2Api
            // 
            this.edChaveAutenticacao2Api.DataSourceInformation = null;
            this.edChaveAutenticacao2Api.DecimalPlaces = 0;
            this.edChaveAutenticacao2Api.Enabled = false;
            this.edChaveAutenticacao2Api.Location = new System.Drawing.Point(177, 129);
            this.edChaveAutenticacao2Api.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.edChaveAutenticacao2Api.Name = "edChaveAutenticacao2Api";
            this.edChaveAutenticacao2Api.Properties.AllowMouseWheel = false;
            this.edChaveAutenticacao2Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edChaveAutenticacao2Api.Properties.Appearance.Options.UseFont = true;
            this.edChaveAutenticacao2Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edChaveAutenticacao2Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edChaveAutenticacao2Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edChaveAutenticacao2Api.Properties.AutoHeight = false;
            this.edChaveAutenticacao2Api.Size = new System.Drawing.Size(579, 17);
            this.edChaveAutenticacao2Api.TabIndex = 7;
            this.edChaveAutenticacao2Api.Visible = false;
            // 
            // edChaveAutenticacao1Api
            // 
            this.edChaveAutenticacao1Api.DataSourceInformation = null;
            this.edChaveAutenticacao1Api.DecimalPlaces = 0;
            this.edChaveAutenticacao1Api.Enabled = false;
            this.edChaveAutenticacao1Api.Location = new System.Drawing.Point(177, 103);
            this.edChaveAutenticacao1Api.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.edChaveAutenticacao1Api.Name = "edChaveAutenticacao1Api";
            this.edChaveAutenticacao1Api.Properties.AllowMouseWheel = false;
            this.edChaveAutenticacao1Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edChaveAutenticacao1Api.Properties.Appearance.Options.UseFont = true;
            this.edChaveAutenticacao1Api.Properties.Appearance.Options.UseTextOptions = true;
            this.edChaveAutenticacao1Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edChaveAutenticacao1Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edChaveAutenticacao1Api.Properties.AutoHeight = false;
            this.edChaveAutenticacao1Api.Size = new System.Drawing.Size(579, 17);
            this.edChaveAutenticacao1Api.TabIndex = 5;
            this.edChaveAutenticacao1Api.Visible = false;
            // 
            // lbToken
            // 
            this.lbToken.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbToken.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbToken.LinkedTo = this.edTokenApi;
            this.lbToken.Location = new System.Drawing.Point(7, 239);
            this.lbToken.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbToken.Name = "lbToken";
            this.lbToken.Size = new System.Drawing.Size(170, 109);
            this.lbToken.TabIndex = 14;
            this.lbToken.Text = "Token";
            this.lbToken.Visible = false;
            // 
            // lbUrlProcessoApi
            // 
            this.lbUrlProcessoApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbUrlProcessoApi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbUrlProcessoApi.LinkedTo = this.edUrlProcessoApi;
            this.lbUrlProcessoApi.Location = new System.Drawing.Point(7, 208);
            this.lbUrlProcessoApi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbUrlProcessoApi.Name = "lbUrlProcessoApi";
            this.lbUrlProcessoApi.Size = new System.Drawing.Size(170, 23);
            this.lbUrlProcessoApi.TabIndex = 12;
            this.lbUrlProcessoApi.Text = "URL para Extrato";
            this.lbUrlProcessoApi.Visible = false;
            // 
            // lbUrlToken
            // 
            this.lbUrlToken.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbUrlToken.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbUrlToken.LinkedTo = this.edUrlTokenApi;
            this.lbUrlToken.Location = new System.Drawing.Point(7, 183);
            this.lbUrlToken.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbUrlToken.Name = "lbUrlToken";
            this.lbUrlToken.Size = new System.Drawing.Size(170, 23);
            this.lbUrlToken.TabIndex = 10;
            this.lbUrlToken.Text = "URL para Token";
            this.lbUrlToken.Visible = false;
            // 
            // lbChaveAutenticacao3Api
            // 
            this.lbChaveAutenticacao3Api.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbChaveAutenticacao3Api.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbChaveAutenticacao3Api.LinkedTo = this.edChaveAutenticacao3Api;
            this.lbChaveAutenticacao3Api.Location = new System.Drawing.Point(7, 156);
            this.lbChaveAutenticacao3Api.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbChaveAutenticacao3Api.Name = "lbChaveAutenticacao3Api";
            this.lbChaveAutenticacao3Api.Size = new System.Drawing.Size(170, 23);
            this.lbChaveAutenticacao3Api.TabIndex = 8;
            this.lbChaveAutenticacao3Api.Text = "Chave de Autencicação 3";
            this.lbChaveAutenticacao3Api.Visible = false;
            // 
            // lbValidadeToken
            // 
            this.lbValidadeToken.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbValidadeToken.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbValidadeToken.LinkedTo = null;
            this.lbValidadeToken.Location = new System.Drawing.Point(7, 352);
            this.lbValidadeToken.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbValidadeToken.Name = "lbValidadeToken";
            this.lbValidadeToken.Size = new System.Drawing.Size(163, 23);
            this.lbValidadeToken.TabIndex = 16;
            this.lbValidadeToken.Text = "Validade do Token";
            this.lbValidadeToken.Visible = false;
            // 
            // lbChaveAutenticacao2Api
            // 
            this.lbChaveAutenticacao2Api.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbChaveAutenticacao2Api.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbChaveAutenticacao2Api.LinkedTo = this.edChaveAutenticacao2Api;
            this.lbChaveAutenticacao2Api.Location = new System.Drawing.Point(7, 129);
            this.lbChaveAutenticacao2Api.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbChaveAutenticacao2Api.Name = "lbChaveAutenticacao2Api";
            this.lbChaveAutenticacao2Api.Size = new System.Drawing.Size(170, 23);
            this.lbChaveAutenticacao2Api.TabIndex = 6;
            this.lbChaveAutenticacao2Api.Text = "Chave de Autencicação 2";
            this.lbChaveAutenticacao2Api.Visible = false;
            // 
            // lbChaveAutenticacao1Api
            // 
            this.lbChaveAutenticacao1Api.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbChaveAutenticacao1Api.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbChaveAutenticacao1Api.LinkedTo = this.edChaveAutenticacao1Api;
            this.lbChaveAutenticacao1Api.Location = new System.Drawing.Point(7, 103);
            this.lbChaveAutenticacao1Api.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbChaveAutenticacao1Api.Name = "lbChaveAutenticacao1Api";
            this.lbChaveAutenticacao1Api.Size = new System.Drawing.Size(170, 23);
            this.lbChaveAutenticacao1Api.TabIndex = 4;
            this.lbChaveAutenticacao1Api.Text = "Chave de Autencicação 1";
            this.lbChaveAutenticacao1Api.Visible = false;
            // 
            // chkExtratoOnlineApi
            // 
            this.chkExtratoOnlineApi.AutoSize = true;
            this.chkExtratoOnlineApi.DataSourceInformation = null;
            this.chkExtratoOnlineApi.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkExtratoOnlineApi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkExtratoOnlineApi.Location = new System.Drawing.Point(12, 24);
            this.chkExtratoOnlineApi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkExtratoOnlineApi.Name = "chkExtratoOnlineApi";
            this.chkExtratoOnlineApi.Size = new System.Drawing.Size(133, 17);
            this.chkExtratoOnlineApi.TabIndex = 3;
            this.chkExtratoOnlineApi.Text = "Extrato online via API";
            this.chkExtratoOnlineApi.UseVisualStyleBackColor = true;
            // 
            // bancoStatic
            // 
            this.bancoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.bancoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.bancoStatic.LinkedTo = null;
            this.bancoStatic.Location = new System.Drawing.Point(14, 125);
            this.bancoStatic.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bancoStatic.Name = "bancoStatic";
            this.bancoStatic.Size = new System.Drawing.Size(0, 23);
            this.bancoStatic.TabIndex = 1;
            this.bancoStatic.Text = "Valor Máximo p/ DOC";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.Location = new System.Drawing.Point(104, 716);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 31);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // salvarButton
            // 
            this.salvarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.salvarButton.Location = new System.Drawing.Point(9, 716);
            this.salvarButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.salvarButton.Name = "salvarButton";
            this.salvarButton.Size = new System.Drawing.Size(88, 31);
            this.salvarButton.TabIndex = 16;
            this.salvarButton.Text = "Fechar";
            this.salvarButton.Click += new System.EventHandler(this.salvarButton_Click);
            // 
            // cmdLog
            // 
            this.cmdLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLog.Location = new System.Drawing.Point(200, 716);
            this.cmdLog.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmdLog.Name = "cmdLog";
            this.cmdLog.Size = new System.Drawing.Size(88, 31);
            this.cmdLog.TabIndex = 96;
            this.cmdLog.Text = "Log";
            // 
            // ExtratoConfiguracaoForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1164, 763);
            this.Controls.Add(this.cmdLog);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.salvarButton);
            this.Controls.Add(this.divisaoDeContrato);
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "ExtratoConfiguracaoForm";
            this.Text = "Configurações do Extrato Bancário";
            ((System.ComponentModel.ISupportInitialize)(this.divisaoDeContrato.Panel1)).EndInit();
            this.divisaoDeContrato.Panel1.ResumeLayout(false);
            this.divisaoDeContrato.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.divisaoDeContrato.Panel2)).EndInit();
            this.divisaoDeContrato.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.divisaoDeContrato)).EndInit();
            this.divisaoDeContrato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDeConfiguracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeConfiguracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paginasDeBanco)).EndInit();
            this.paginasDeBanco.ResumeLayout(false);
            this.paginaEmAberto.ResumeLayout(false);
            this.paginaEmAberto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbVanApiCodigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filtroParaArquivoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diretorioRetornoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBancos.Properties)).EndInit();
            this.paginaDeFinalidade.ResumeLayout(false);
            this.gbContasDaCategoria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDeContas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeContas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeCategorias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDeCategorias)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabPageApi.ResumeLayout(false);
            this.tabPageApi.PerformLayout();
            this.gbParamApi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbCertificadoApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTokenApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoAmbienteApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVersaoApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUrlProcessoApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUrlTokenApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao3Api.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edValidadeTokenApi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao2Api.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edChaveAutenticacao1Api.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
