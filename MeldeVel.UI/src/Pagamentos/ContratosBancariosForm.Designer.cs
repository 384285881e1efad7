namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm : Obberel.UI.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            novoButton = new Obberel.UI.Button();
            divisaoDeContrato = new Obberel.UI.SpliContainer();
            ckbExibirVinculadosParcelas = new Obberel.UI.CheckBox();
            gridDeContratos = new DevExpress.XtraGrid.GridControl();
            viewContratos = new DevExpress.XtraGrid.Views.Grid.GridView();
            tabContrato = new Obberel.UI.TabControl();
            tabPageGeral = new DevExpress.XtraTab.XtraTabPage();
            projetoEdit = new Obberel.UI.EditText();
            projetoNomeEdit = new Obberel.UI.EditTextButton();
            staticText11 = new Obberel.UI.StaticText();
            TipoDeEnderecoCombo = new Obberel.UI.ComboBoxSimple();
            chkInativa = new Obberel.UI.CheckBox();
            chkRestringirProjeto = new Obberel.UI.CheckBox();
            chkContratoPadraoDaFilial = new Obberel.UI.CheckBox();
            chkContratoPadrao = new Obberel.UI.CheckBox();
            sequenciaDiariaArquivoPorConverioChk = new Obberel.UI.CheckBox();
            chkProcessaRetornoPeloServico = new Obberel.UI.CheckBox();
            agrupaBaixaChk = new Obberel.UI.CheckBox();
            staticText8 = new Obberel.UI.StaticText();
            nomeDoArquivoEdit = new Obberel.UI.EditText();
            staticText12 = new Obberel.UI.StaticText();
            filtroParaArquivoDeRetornoEdit = new Obberel.UI.EditText();
            staticText10 = new Obberel.UI.StaticText();
            prefixoNrDocumentoEdit = new Obberel.UI.EditText();
            staticCodigoMovimetoRemessa = new Obberel.UI.StaticText();
            CodigoMovimentoRemessaCombo = new Obberel.UI.ComboBoxSimple();
            staticText7 = new Obberel.UI.StaticText();
            layoutRetornoCombo = new Obberel.UI.ComboBoxSimple();
            contaDigitoEdit = new Obberel.UI.EditText();
            staticText6 = new Obberel.UI.StaticText();
            contaOperacaoEdit = new Obberel.UI.EditText();
            agenciaDigitoEdit = new Obberel.UI.EditText();
            staticText17 = new Obberel.UI.StaticText();
            staticText5 = new Obberel.UI.StaticText();
            contaCorrenteEdit = new Obberel.UI.EditTextButton();
            bancoCombo = new Obberel.UI.ComboBoxSimple();
            staticText3 = new Obberel.UI.StaticText();
            selecionarDiretorioRetornoButton = new Obberel.UI.ChooseButton();
            selecionarDiretorioEdit = new Obberel.UI.ChooseButton();
            sequencialDaRemessaEdit = new Obberel.UI.EditText();
            staticText4 = new Obberel.UI.StaticText();
            nomeDoProximoArquivoEdit = new Obberel.UI.EditText();
            nomeDoProximoArquivoStatic = new Obberel.UI.StaticText();
            nomeDoArquivoStatic = new Obberel.UI.StaticText();
            layoutRetornoStatic = new Obberel.UI.StaticText();
            diretorioRetornoEdit = new Obberel.UI.EditText();
            diretorioRetornoStatic = new Obberel.UI.StaticText();
            diretorioRemessaEdit = new Obberel.UI.EditText();
            directorioRemessaStatic = new Obberel.UI.StaticText();
            layoutDaRemessaCombo = new Obberel.UI.ComboBoxSimple();
            layoutDaRemessaStatic = new Obberel.UI.StaticText();
            filialCombo = new Obberel.UI.ComboBoxSimple();
            filialStatic = new Obberel.UI.StaticText();
            dadosDaContaStatic = new Obberel.UI.StaticText();
            convenioEdit = new Obberel.UI.EditText();
            staticText13 = new Obberel.UI.StaticText();
            parametroTransmissaoEdit = new Obberel.UI.EditText();
            convenioStatic = new Obberel.UI.StaticText();
            staticText2 = new Obberel.UI.StaticText();
            paisBancoEdit = new Obberel.UI.EditText();
            contaCorrenteStatic = new Obberel.UI.StaticText();
            agenciaEdit = new Obberel.UI.EditTextButton();
            agenciaSatatic = new Obberel.UI.StaticText();
            bancoStatic = new Obberel.UI.StaticText();
            dataCriacaoEdit = new Obberel.UI.EditText();
            lblData = new Obberel.UI.StaticText();
            codigoEdit = new Obberel.UI.EditText();
            staticText1 = new Obberel.UI.StaticText();
            descricaoStatic = new Obberel.UI.StaticText();
            descricaoEdit = new Obberel.UI.EditText();
            tabMaisConfiguracoes = new DevExpress.XtraTab.XtraTabPage();
            contaRiscoSacadoCodigoEdit = new Obberel.UI.EditText();
            contaRiscoSacadoDescricaoEdit = new Obberel.UI.EditTextButton();
            chkGerarSegmentoF = new Obberel.UI.CheckBox();
            chkNaoExibirPdfComprovanteAoEmitir = new Obberel.UI.CheckBox();
            chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento = new Obberel.UI.CheckBox();
            journalEntryHistButton = new Obberel.UI.Button();
            cbVanApiCodigo = new Obberel.UI.ComboBox();
            chkVanApiNaoSalvarArquivoRemessaDiretorio = new Obberel.UI.CheckBox();
            itemDeAprovacaoPagamentoCombo = new Obberel.UI.ComboBoxSimple();
            vanApiCodigoLb = new Obberel.UI.StaticText();
            cmdDefinirFiliais = new Obberel.UI.Button();
            staticText16 = new Obberel.UI.StaticText();
            cbTipoValidacaoInscricaoTitularNoBanco = new Obberel.UI.ComboBoxSimple();
            itemDeFormularioCombo = new Obberel.UI.ComboBoxSimple();
            staticText20 = new Obberel.UI.StaticText();
            staticText15 = new Obberel.UI.StaticText();
            staticText18 = new Obberel.UI.StaticText();
            codigoCeiEdit = new Obberel.UI.EditText();
            staticText19 = new Obberel.UI.StaticText();
            tipoCompromissoEdit = new Obberel.UI.EditText();
            staticText14 = new Obberel.UI.StaticText();
            codigoDoCompromissoEdit = new Obberel.UI.EditText();
            chkPermitirPagamentoRetroativo = new Obberel.UI.CheckBox();
            chkAnexarComprovanteContaAPagar = new Obberel.UI.CheckBox();
            chkAnexarComprovanteDocumentos = new Obberel.UI.CheckBox();
            chkNaoGerarSegmentoJ52 = new Obberel.UI.CheckBox();
            chkIntegracaoVanApi = new Obberel.UI.CheckBox();
            chkPermitirImportarArquivosComMesmoNome = new Obberel.UI.CheckBox();
            chkEnviarComprovanteProcessamentoRetorno = new Obberel.UI.CheckBox();
            chkNaoGerarSegmentoB = new Obberel.UI.CheckBox();
            chkAtribuirProjetoDocumentoPagamento = new Obberel.UI.CheckBox();
            chkPermitirSomenteUmLoteNaRemessa = new Obberel.UI.CheckBox();
            chkProcessarBaixaIndividualRetorno = new Obberel.UI.CheckBox();
            chkRestringirfilial = new Obberel.UI.CheckBox();
            chkNaoBloquearBoletoVencido = new Obberel.UI.CheckBox();
            chkCreditoEmContaRealtime = new Obberel.UI.CheckBox();
            chkNaoBloquearCodigoBarrasSemValor = new Obberel.UI.CheckBox();
            chkNaoBloquearCodigoBarrasSegmentoGoverno = new Obberel.UI.CheckBox();
            tabPageDda = new DevExpress.XtraTab.XtraTabPage();
            gbDdaParamApi = new Obberel.UI.GroupBox();
            edDdaNrUltimoRegistroApi = new Obberel.UI.EditText();
            lbDdaNrUltimoRegistroApi = new Obberel.UI.StaticText();
            cmdTesteComunicacaoDdaAPI = new Obberel.UI.Button();
            cbDdaTipoAmbienteApi = new Obberel.UI.ComboBox();
            cbDdaCertificadoApi = new Obberel.UI.ComboBox();
            cbDdaVersaoApi = new Obberel.UI.ComboBox();
            edDdaUrlProcessoApi = new Obberel.UI.EditText();
            lbDdaTipoAmbienteApi = new Obberel.UI.StaticText();
            lbDdaCertificadoApi = new Obberel.UI.StaticText();
            lbDdaVersaoApi = new Obberel.UI.StaticText();
            edDdaUrlTokenApi = new Obberel.UI.EditText();
            edDdaChaveAutenticacao3Api = new Obberel.UI.EditText();
            edDdaValidadeTokenApi = new Obberel.UI.EditText();
            edDdaChaveAutenticacao2Api = new Obberel.UI.EditText();
            edDdaChaveAutenticacao1Api = new Obberel.UI.EditText();
            lbDdaTokenApi = new Obberel.UI.StaticText();
            edDdaTokenApi = new Obberel.UI.EditMemo();
            lbDdaUrlProcessoApi = new Obberel.UI.StaticText();
            lbDdaUrlTokenApi = new Obberel.UI.StaticText();
            lbDdaChaveAutenticacao3Api = new Obberel.UI.StaticText();
            lbDdaValidadeTokenApi = new Obberel.UI.StaticText();
            lbDdaChaveAutenticacao2Api = new Obberel.UI.StaticText();
            lbDdaChaveAutenticacao1Api = new Obberel.UI.StaticText();
            chkDdaOnlineApi = new Obberel.UI.CheckBox();
            staticoNumeroDiasParaVinculo = new Obberel.UI.StaticText();
            numeroDiasParaVinculoEdit = new Obberel.UI.EditText();
            chkVinculoAutomaticoServicoDda = new Obberel.UI.CheckBox();
            staticText9 = new Obberel.UI.StaticText();
            layoutDdaCombo = new Obberel.UI.ComboBoxSimple();
            chkValidarCnpjDaEmpresaVinculoAutomaticoDda = new Obberel.UI.CheckBox();
            chkVinculoAutomaticoParaTerceiro = new Obberel.UI.CheckBox();
            chkCarregarJurosMultaDescontoDoDdaVinculoManual = new Obberel.UI.CheckBox();
            chkIdentificarParceiroPorCnpjRaizVinculoAutomaticoDda = new Obberel.UI.CheckBox();
            chkUtilizarServicoAutomatizacaoDda = new Obberel.UI.CheckBox();
            chkNaoImportarLotesDdaDeFiliaisNaoCadastradas = new Obberel.UI.CheckBox();
            chkNaoVincularDdaQuandoEncontrarMaisDeUmaParcela = new Obberel.UI.CheckBox();
            selecionarDiretorioDeDdaButton = new Obberel.UI.ChooseButton();
            staticFiltroArquivoDda = new Obberel.UI.StaticText();
            filtroParaArquivoDeDdaEdit = new Obberel.UI.EditText();
            chkUsarCnpjRaizNoDda = new Obberel.UI.CheckBox();
            diretorioDdaEdit = new Obberel.UI.EditText();
            staticDiretorioDda = new Obberel.UI.StaticText();
            tabPageFormaDePagamento = new DevExpress.XtraTab.XtraTabPage();
            RemoverFormabutton = new Obberel.UI.Button();
            grdFormaDePagamento = new Obberel.UI.DataGrid();
            viewFormaDePagamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            tabPageApi = new DevExpress.XtraTab.XtraTabPage();
            gbParamApi = new Obberel.UI.GroupBox();
            lbVersaoWebHook = new Obberel.UI.StaticText();
            cbVersaoWebHook = new Obberel.UI.ComboBox();
            chkHabilitarWebHook = new Obberel.UI.CheckBox();
            txtSequencialPagamentoOnline = new Obberel.UI.EditText();
            lbSequencialPagamentoOnline = new Obberel.UI.StaticText();
            cmdParametroApi = new Obberel.UI.Button();
            cmdTesteComunicacaoAPI = new Obberel.UI.Button();
            cbTipoAmbienteApi = new Obberel.UI.ComboBox();
            cbCertificadoApi = new Obberel.UI.ComboBox();
            cbVersaoApi = new Obberel.UI.ComboBox();
            edUrlProcessoApi = new Obberel.UI.EditText();
            lbTipoAmbienteApi = new Obberel.UI.StaticText();
            lbCertificado = new Obberel.UI.StaticText();
            lbVersaoApi = new Obberel.UI.StaticText();
            edUrlTokenApi = new Obberel.UI.EditText();
            edChaveAutenticacao3Api = new Obberel.UI.EditText();
            edValidadeTokenApi = new Obberel.UI.EditText();
            edChaveAutenticacao2Api = new Obberel.UI.EditText();
            edChaveAutenticacao1Api = new Obberel.UI.EditText();
            lbToken = new Obberel.UI.StaticText();
            edTokenApi = new Obberel.UI.EditMemo();
            lbUrlProcessoApi = new Obberel.UI.StaticText();
            lbUrlToken = new Obberel.UI.StaticText();
            lbChaveAutenticacao3Api = new Obberel.UI.StaticText();
            lbValidadeToken = new Obberel.UI.StaticText();
            lbChaveAutenticacao2Api = new Obberel.UI.StaticText();
            lbChaveAutenticacao1Api = new Obberel.UI.StaticText();
            chkPagamentoOnlineApi = new Obberel.UI.CheckBox();
            removeButton = new Obberel.UI.Button();
            duplicarButton = new Obberel.UI.Button();
            cancelButton = new Obberel.UI.Button();
            editarButton = new Obberel.UI.Button();
            salvarButton = new Obberel.UI.Button();
            cmdLog = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)divisaoDeContrato).BeginInit();
            ((System.ComponentModel.ISupportInitialize)divisaoDeContrato.Panel1).BeginInit();
            divisaoDeContrato.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)divisaoDeContrato.Panel2).BeginInit();
            divisaoDeContrato.Panel2.SuspendLayout();
            divisaoDeContrato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDeContratos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewContratos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabContrato).BeginInit();
            tabContrato.SuspendLayout();
            tabPageGeral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)projetoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)projetoNomeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TipoDeEnderecoCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoArquivoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)filtroParaArquivoDeRetornoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)prefixoNrDocumentoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CodigoMovimentoRemessaCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutRetornoCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contaDigitoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contaOperacaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)agenciaDigitoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contaCorrenteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bancoCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sequencialDaRemessaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoProximoArquivoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)diretorioRetornoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)diretorioRemessaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutDaRemessaCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)filialCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)convenioEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)parametroTransmissaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)paisBancoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)agenciaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataCriacaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)descricaoEdit.Properties).BeginInit();
            tabMaisConfiguracoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)contaRiscoSacadoCodigoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contaRiscoSacadoDescricaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbVanApiCodigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemDeAprovacaoPagamentoCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbTipoValidacaoInscricaoTitularNoBanco.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemDeFormularioCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoCeiEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipoCompromissoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoCompromissoEdit.Properties).BeginInit();
            tabPageDda.SuspendLayout();
            gbDdaParamApi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)edDdaNrUltimoRegistroApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbDdaTipoAmbienteApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbDdaCertificadoApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbDdaVersaoApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edDdaUrlProcessoApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edDdaUrlTokenApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edDdaChaveAutenticacao3Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edDdaValidadeTokenApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edDdaChaveAutenticacao2Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edDdaChaveAutenticacao1Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edDdaTokenApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numeroDiasParaVinculoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutDdaCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)filtroParaArquivoDeDdaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)diretorioDdaEdit.Properties).BeginInit();
            tabPageFormaDePagamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdFormaDePagamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewFormaDePagamento).BeginInit();
            tabPageApi.SuspendLayout();
            gbParamApi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbVersaoWebHook.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSequencialPagamentoOnline.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbTipoAmbienteApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbCertificadoApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbVersaoApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edUrlProcessoApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edUrlTokenApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao3Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edValidadeTokenApi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao2Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edChaveAutenticacao1Api.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)edTokenApi.Properties).BeginInit();
            SuspendLayout();
            // 
            // novoButton
            // 
            novoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            novoButton.Location = new System.Drawing.Point(9, 564);
            novoButton.Name = "novoButton";
            novoButton.Size = new System.Drawing.Size(71, 23);
            novoButton.TabIndex = 34;
            novoButton.Text = "Novo";
            novoButton.Click +=  novoContratoButton_Click;
            // 
            // divisaoDeContrato
            // 
            divisaoDeContrato.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            divisaoDeContrato.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            divisaoDeContrato.Location = new System.Drawing.Point(5, 4);
            divisaoDeContrato.Name = "divisaoDeContrato";
            // 
            // divisaoDeContrato.Panel1
            // 
            divisaoDeContrato.Panel1.Controls.Add(ckbExibirVinculadosParcelas);
            divisaoDeContrato.Panel1.Controls.Add(gridDeContratos);
            divisaoDeContrato.Panel1.Text = "Panel1";
            // 
            // divisaoDeContrato.Panel2
            // 
            divisaoDeContrato.Panel2.Controls.Add(tabContrato);
            divisaoDeContrato.Panel2.Text = "Panel2";
            divisaoDeContrato.Size = new System.Drawing.Size(1004, 553);
            divisaoDeContrato.SplitterPosition = 292;
            divisaoDeContrato.TabIndex = 0;
            // 
            // ckbExibirVinculadosParcelas
            // 
            ckbExibirVinculadosParcelas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ckbExibirVinculadosParcelas.AutoSize = true;
            ckbExibirVinculadosParcelas.DataSourceInformation = null;
            ckbExibirVinculadosParcelas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ckbExibirVinculadosParcelas.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            ckbExibirVinculadosParcelas.Location = new System.Drawing.Point(1147, 4);
            ckbExibirVinculadosParcelas.Name = "ckbExibirVinculadosParcelas";
            ckbExibirVinculadosParcelas.Size = new System.Drawing.Size(105, 17);
            ckbExibirVinculadosParcelas.TabIndex = 54;
            ckbExibirVinculadosParcelas.Text = "Exibir Vinculados";
            ckbExibirVinculadosParcelas.UseVisualStyleBackColor = true;
            // 
            // gridDeContratos
            // 
            gridDeContratos.Dock = System.Windows.Forms.DockStyle.Fill;
            gridDeContratos.Location = new System.Drawing.Point(0, 0);
            gridDeContratos.MainView = viewContratos;
            gridDeContratos.Name = "gridDeContratos";
            gridDeContratos.Size = new System.Drawing.Size(292, 553);
            gridDeContratos.TabIndex = 53;
            gridDeContratos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewContratos });
            // 
            // viewContratos
            // 
            viewContratos.GridControl = gridDeContratos;
            viewContratos.Name = "viewContratos";
            viewContratos.OptionsBehavior.AutoPopulateColumns = false;
            viewContratos.OptionsDetail.EnableMasterViewMode = false;
            viewContratos.OptionsView.ColumnAutoWidth = false;
            viewContratos.OptionsView.ShowGroupPanel = false;
            viewContratos.FocusedRowChanged +=  viewContratos_FocusedRowChanged;
            // 
            // tabContrato
            // 
            tabContrato.Dock = System.Windows.Forms.DockStyle.Fill;
            tabContrato.Location = new System.Drawing.Point(0, 0);
            tabContrato.Name = "tabContrato";
            tabContrato.SelectedTabPage = tabPageGeral;
            tabContrato.Size = new System.Drawing.Size(702, 553);
            tabContrato.TabIndex = 0;
            tabContrato.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageGeral, tabMaisConfiguracoes, tabPageDda, tabPageFormaDePagamento, tabPageApi });
            // 
            // tabPageGeral
            // 
            tabPageGeral.Controls.Add(projetoEdit);
            tabPageGeral.Controls.Add(projetoNomeEdit);
            tabPageGeral.Controls.Add(staticText11);
            tabPageGeral.Controls.Add(TipoDeEnderecoCombo);
            tabPageGeral.Controls.Add(chkInativa);
            tabPageGeral.Controls.Add(chkRestringirProjeto);
            tabPageGeral.Controls.Add(chkContratoPadraoDaFilial);
            tabPageGeral.Controls.Add(chkContratoPadrao);
            tabPageGeral.Controls.Add(sequenciaDiariaArquivoPorConverioChk);
            tabPageGeral.Controls.Add(chkProcessaRetornoPeloServico);
            tabPageGeral.Controls.Add(agrupaBaixaChk);
            tabPageGeral.Controls.Add(staticText8);
            tabPageGeral.Controls.Add(staticText12);
            tabPageGeral.Controls.Add(staticText10);
            tabPageGeral.Controls.Add(staticCodigoMovimetoRemessa);
            tabPageGeral.Controls.Add(staticText7);
            tabPageGeral.Controls.Add(contaDigitoEdit);
            tabPageGeral.Controls.Add(staticText6);
            tabPageGeral.Controls.Add(contaOperacaoEdit);
            tabPageGeral.Controls.Add(agenciaDigitoEdit);
            tabPageGeral.Controls.Add(staticText17);
            tabPageGeral.Controls.Add(staticText5);
            tabPageGeral.Controls.Add(contaCorrenteEdit);
            tabPageGeral.Controls.Add(bancoCombo);
            tabPageGeral.Controls.Add(staticText3);
            tabPageGeral.Controls.Add(selecionarDiretorioRetornoButton);
            tabPageGeral.Controls.Add(selecionarDiretorioEdit);
            tabPageGeral.Controls.Add(sequencialDaRemessaEdit);
            tabPageGeral.Controls.Add(staticText4);
            tabPageGeral.Controls.Add(nomeDoProximoArquivoEdit);
            tabPageGeral.Controls.Add(filtroParaArquivoDeRetornoEdit);
            tabPageGeral.Controls.Add(nomeDoProximoArquivoStatic);
            tabPageGeral.Controls.Add(prefixoNrDocumentoEdit);
            tabPageGeral.Controls.Add(CodigoMovimentoRemessaCombo);
            tabPageGeral.Controls.Add(nomeDoArquivoEdit);
            tabPageGeral.Controls.Add(nomeDoArquivoStatic);
            tabPageGeral.Controls.Add(layoutRetornoCombo);
            tabPageGeral.Controls.Add(layoutRetornoStatic);
            tabPageGeral.Controls.Add(diretorioRetornoEdit);
            tabPageGeral.Controls.Add(diretorioRetornoStatic);
            tabPageGeral.Controls.Add(diretorioRemessaEdit);
            tabPageGeral.Controls.Add(directorioRemessaStatic);
            tabPageGeral.Controls.Add(layoutDaRemessaCombo);
            tabPageGeral.Controls.Add(layoutDaRemessaStatic);
            tabPageGeral.Controls.Add(filialCombo);
            tabPageGeral.Controls.Add(filialStatic);
            tabPageGeral.Controls.Add(dadosDaContaStatic);
            tabPageGeral.Controls.Add(convenioEdit);
            tabPageGeral.Controls.Add(staticText13);
            tabPageGeral.Controls.Add(convenioStatic);
            tabPageGeral.Controls.Add(staticText2);
            tabPageGeral.Controls.Add(contaCorrenteStatic);
            tabPageGeral.Controls.Add(paisBancoEdit);
            tabPageGeral.Controls.Add(agenciaEdit);
            tabPageGeral.Controls.Add(agenciaSatatic);
            tabPageGeral.Controls.Add(bancoStatic);
            tabPageGeral.Controls.Add(parametroTransmissaoEdit);
            tabPageGeral.Controls.Add(dataCriacaoEdit);
            tabPageGeral.Controls.Add(lblData);
            tabPageGeral.Controls.Add(codigoEdit);
            tabPageGeral.Controls.Add(staticText1);
            tabPageGeral.Controls.Add(descricaoStatic);
            tabPageGeral.Controls.Add(descricaoEdit);
            tabPageGeral.Name = "tabPageGeral";
            tabPageGeral.Size = new System.Drawing.Size(700, 528);
            tabPageGeral.Text = "Geral";
            // 
            // projetoEdit
            // 
            projetoEdit.DataSourceInformation = null;
            projetoEdit.Location = new System.Drawing.Point(153, 460);
            projetoEdit.Name = "projetoEdit";
            projetoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            projetoEdit.Properties.Appearance.Options.UseFont = true;
            projetoEdit.Properties.Appearance.Options.UseTextOptions = true;
            projetoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            projetoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            projetoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            projetoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            projetoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            projetoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            projetoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            projetoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            projetoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            projetoEdit.Properties.AutoHeight = false;
            projetoEdit.Properties.DisplayFormat.FormatString = "n0";
            projetoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            projetoEdit.Properties.EditFormat.FormatString = "n0";
            projetoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            projetoEdit.Size = new System.Drawing.Size(112, 17);
            projetoEdit.TabIndex = 57;
            // 
            // projetoNomeEdit
            // 
            projetoNomeEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            projetoNomeEdit.DataSourceInformation = null;
            projetoNomeEdit.Location = new System.Drawing.Point(271, 460);
            projetoNomeEdit.Name = "projetoNomeEdit";
            projetoNomeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            projetoNomeEdit.Properties.Appearance.Options.UseFont = true;
            projetoNomeEdit.Properties.Appearance.Options.UseTextOptions = true;
            projetoNomeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoNomeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            projetoNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            projetoNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            projetoNomeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            projetoNomeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoNomeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            projetoNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            projetoNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            projetoNomeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            projetoNomeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoNomeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            projetoNomeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            projetoNomeEdit.Properties.AutoHeight = false;
            projetoNomeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            projetoNomeEdit.Properties.DisplayFormat.FormatString = "f0";
            projetoNomeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            projetoNomeEdit.Properties.EditFormat.FormatString = "f0";
            projetoNomeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            projetoNomeEdit.Size = new System.Drawing.Size(395, 17);
            projetoNomeEdit.TabIndex = 58;
            // 
            // staticText11
            // 
            staticText11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText11.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText11.LinkedTo = TipoDeEnderecoCombo;
            staticText11.Location = new System.Drawing.Point(10, 436);
            staticText11.Name = "staticText11";
            staticText11.Size = new System.Drawing.Size(261, 18);
            staticText11.TabIndex = 52;
            staticText11.Text = "Tipo de Endereço para Pagamento";
            // 
            // TipoDeEnderecoCombo
            // 
            TipoDeEnderecoCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TipoDeEnderecoCombo.DataSourceInformation = null;
            TipoDeEnderecoCombo.Location = new System.Drawing.Point(271, 436);
            TipoDeEnderecoCombo.Name = "TipoDeEnderecoCombo";
            TipoDeEnderecoCombo.Properties.Appearance.Options.UseFont = true;
            TipoDeEnderecoCombo.Properties.AutoHeight = false;
            TipoDeEnderecoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            TipoDeEnderecoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            TipoDeEnderecoCombo.Size = new System.Drawing.Size(395, 18);
            TipoDeEnderecoCombo.TabIndex = 53;
            // 
            // chkInativa
            // 
            chkInativa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkInativa.AutoSize = true;
            chkInativa.DataSourceInformation = null;
            chkInativa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            chkInativa.Location = new System.Drawing.Point(383, 8);
            chkInativa.Name = "chkInativa";
            chkInativa.Size = new System.Drawing.Size(64, 17);
            chkInativa.TabIndex = 56;
            chkInativa.Text = "Inativar";
            chkInativa.UseVisualStyleBackColor = true;
            chkInativa.UseWaitCursor = true;
            chkInativa.CheckedChanged +=  chkRestringirProjeto_CheckedChanged;
            // 
            // chkRestringirProjeto
            // 
            chkRestringirProjeto.AutoSize = true;
            chkRestringirProjeto.DataSourceInformation = null;
            chkRestringirProjeto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            chkRestringirProjeto.Location = new System.Drawing.Point(13, 463);
            chkRestringirProjeto.Name = "chkRestringirProjeto";
            chkRestringirProjeto.Size = new System.Drawing.Size(110, 17);
            chkRestringirProjeto.TabIndex = 56;
            chkRestringirProjeto.Text = "Restringir Projeto";
            chkRestringirProjeto.UseVisualStyleBackColor = true;
            chkRestringirProjeto.UseWaitCursor = true;
            chkRestringirProjeto.CheckedChanged +=  chkRestringirProjeto_CheckedChanged;
            // 
            // chkContratoPadraoDaFilial
            // 
            chkContratoPadraoDaFilial.AutoSize = true;
            chkContratoPadraoDaFilial.DataSourceInformation = null;
            chkContratoPadraoDaFilial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            chkContratoPadraoDaFilial.Location = new System.Drawing.Point(448, 413);
            chkContratoPadraoDaFilial.Name = "chkContratoPadraoDaFilial";
            chkContratoPadraoDaFilial.Size = new System.Drawing.Size(204, 17);
            chkContratoPadraoDaFilial.TabIndex = 54;
            chkContratoPadraoDaFilial.Text = "Definir contrato como padrão da Filial";
            chkContratoPadraoDaFilial.UseVisualStyleBackColor = true;
            chkContratoPadraoDaFilial.UseWaitCursor = true;
            // 
            // chkContratoPadrao
            // 
            chkContratoPadrao.AutoSize = true;
            chkContratoPadrao.DataSourceInformation = null;
            chkContratoPadrao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            chkContratoPadrao.Location = new System.Drawing.Point(13, 413);
            chkContratoPadrao.Name = "chkContratoPadrao";
            chkContratoPadrao.Size = new System.Drawing.Size(364, 17);
            chkContratoPadrao.TabIndex = 54;
            chkContratoPadrao.Text = "Definir contrato como padrão para geração de previsão de pagamento";
            chkContratoPadrao.UseVisualStyleBackColor = true;
            chkContratoPadrao.UseWaitCursor = true;
            // 
            // sequenciaDiariaArquivoPorConverioChk
            // 
            sequenciaDiariaArquivoPorConverioChk.AutoSize = true;
            sequenciaDiariaArquivoPorConverioChk.DataSourceInformation = null;
            sequenciaDiariaArquivoPorConverioChk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            sequenciaDiariaArquivoPorConverioChk.Location = new System.Drawing.Point(11, 364);
            sequenciaDiariaArquivoPorConverioChk.Name = "sequenciaDiariaArquivoPorConverioChk";
            sequenciaDiariaArquivoPorConverioChk.Size = new System.Drawing.Size(354, 17);
            sequenciaDiariaArquivoPorConverioChk.TabIndex = 49;
            sequenciaDiariaArquivoPorConverioChk.Text = "Gera Sequência diária de Arquivo de Remessa  por Banco/Convênio?";
            sequenciaDiariaArquivoPorConverioChk.UseVisualStyleBackColor = true;
            sequenciaDiariaArquivoPorConverioChk.UseWaitCursor = true;
            // 
            // chkProcessaRetornoPeloServico
            // 
            chkProcessaRetornoPeloServico.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkProcessaRetornoPeloServico.AutoSize = true;
            chkProcessaRetornoPeloServico.DataSourceInformation = null;
            chkProcessaRetornoPeloServico.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            chkProcessaRetornoPeloServico.Location = new System.Drawing.Point(475, 341);
            chkProcessaRetornoPeloServico.Name = "chkProcessaRetornoPeloServico";
            chkProcessaRetornoPeloServico.Size = new System.Drawing.Size(173, 17);
            chkProcessaRetornoPeloServico.TabIndex = 46;
            chkProcessaRetornoPeloServico.Text = "Processar retorno pelo Serviço";
            chkProcessaRetornoPeloServico.UseVisualStyleBackColor = true;
            chkProcessaRetornoPeloServico.UseWaitCursor = true;
            // 
            // agrupaBaixaChk
            // 
            agrupaBaixaChk.AutoSize = true;
            agrupaBaixaChk.DataSourceInformation = null;
            agrupaBaixaChk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            agrupaBaixaChk.Location = new System.Drawing.Point(11, 341);
            agrupaBaixaChk.Name = "agrupaBaixaChk";
            agrupaBaixaChk.Size = new System.Drawing.Size(324, 17);
            agrupaBaixaChk.TabIndex = 45;
            agrupaBaixaChk.Text = "No Retorno de Pagamento Agrupar Por Forma de Pagamento?";
            agrupaBaixaChk.UseVisualStyleBackColor = true;
            agrupaBaixaChk.UseWaitCursor = true;
            // 
            // staticText8
            // 
            staticText8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            staticText8.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText8.LinkedTo = nomeDoArquivoEdit;
            staticText8.Location = new System.Drawing.Point(10, 221);
            staticText8.Name = "staticText8";
            staticText8.Size = new System.Drawing.Size(143, 17);
            staticText8.TabIndex = 30;
            staticText8.Text = "Nome do Arquivo";
            // 
            // nomeDoArquivoEdit
            // 
            nomeDoArquivoEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nomeDoArquivoEdit.DataSourceInformation = null;
            nomeDoArquivoEdit.EditValue = "";
            nomeDoArquivoEdit.Location = new System.Drawing.Point(153, 221);
            nomeDoArquivoEdit.Name = "nomeDoArquivoEdit";
            nomeDoArquivoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            nomeDoArquivoEdit.Properties.Appearance.Options.UseFont = true;
            nomeDoArquivoEdit.Properties.Appearance.Options.UseTextOptions = true;
            nomeDoArquivoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoArquivoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoArquivoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            nomeDoArquivoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nomeDoArquivoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }

        #endregion
    }
}
