using System.ComponentModel;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos
{
    partial class ParametrosGeraisForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            cmdCancel = new Obberel.UI.Button();
            cmdOk = new Obberel.UI.Button();
            pageCompany = new DevExpress.XtraTab.XtraTabPage();
            chkPermitirAlterarDiretorioRemessa = new Obberel.UI.CheckBox();
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento = new Obberel.UI.CheckBox();
            chkDefinirItemDeFormulario = new Obberel.UI.CheckBox();
            chkPermitirCnpjCpfTerceiro = new Obberel.UI.CheckBox();
            chkLancamentoPrevisaoDataPagamento = new Obberel.UI.CheckBox();
            chkPagamentoParcialDescontoPorInstrucao = new Obberel.UI.CheckBox();
            tabParamentosGerais = new Obberel.UI.TabControl();
            pagConfiguracao = new DevExpress.XtraTab.XtraTabPage();
            chkHistoricoBaixaManual = new Obberel.UI.CheckBox();
            btnHistoricoBaixaManual = new Obberel.UI.Button();
            chkNaoUtilizarFuncionalidadeBoletosSap = new Obberel.UI.CheckBox();
            chkExecutarValidacaoGeracaoPrevisaoPagamento = new Obberel.UI.CheckBox();
            chkPermitirInformarPagamentoTerceiroDocumento = new Obberel.UI.CheckBox();
            chkPermitirInformarContaPagamentoDocumento = new Obberel.UI.CheckBox();
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao = new Obberel.UI.CheckBox();
            cboTipoDeJurosPadrao = new Obberel.UI.ComboBoxSimple();
            staticText16 = new Obberel.UI.StaticText();
            chkNaoPermitirAlterarMultasJuros = new Obberel.UI.CheckBox();
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto = new Obberel.UI.CheckBox();
            chkNaoGerarPagamentoParaFornecedorComCredito = new Obberel.UI.CheckBox();
            chkSugerirObservacaoDoumentoNaPrevisao = new Obberel.UI.CheckBox();
            chkNaoListaDocumentoComBloqueioDePagamento = new Obberel.UI.CheckBox();
            chkConsiderarDescontoCondicaoPagamento = new Obberel.UI.CheckBox();
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras = new Obberel.UI.CheckBox();
            chkUtilizarNomeDaFilial = new Obberel.UI.CheckBox();
            chkSugerirDescontoPorInstrucao = new Obberel.UI.CheckBox();
            chkFiltrarContratosPorProjetoProvisaoPagamento = new Obberel.UI.CheckBox();
            pagEmail = new DevExpress.XtraTab.XtraTabPage();
            tabControl1 = new Obberel.UI.TabControl();
            pagCredenciais = new DevExpress.XtraTab.XtraTabPage();
            cmdEnviarEmailTeste = new Obberel.UI.Button();
            staticUserPass = new Obberel.UI.StaticText();
            txtEmailSenha = new Obberel.UI.EditText();
            txtSMTPPorta = new Obberel.UI.EditText();
            staticSMTPServer = new Obberel.UI.StaticText();
            txtSMTPServidor = new Obberel.UI.EditText();
            txtEnderecoEmail = new Obberel.UI.EditText();
            staticCco = new Obberel.UI.StaticText();
            txtCco = new Obberel.UI.EditText();
            staticUser = new Obberel.UI.StaticText();
            txtEmailUsuario = new Obberel.UI.EditText();
            txtEmailTeste = new Obberel.UI.EditText();
            chkHabilitarTLS = new Obberel.UI.CheckBox();
            staticEmailAddress = new Obberel.UI.StaticText();
            staticSMPTPort = new Obberel.UI.StaticText();
            staticEmailTest = new Obberel.UI.StaticText();
            chkEnviarConprovanteFornecedor = new Obberel.UI.CheckBox();
            chkEnviarComprovanteContatosFornecedor = new Obberel.UI.CheckBox();
            pagMensagemCustomizada = new DevExpress.XtraTab.XtraTabPage();
            btListaCampos = new Obberel.UI.Button();
            staticText10 = new Obberel.UI.StaticText();
            staticText9 = new Obberel.UI.StaticText();
            cmdsubjectEmailTest = new Obberel.UI.Button();
            txtEmailMensagemCustomizadaTemplate = new Obberel.UI.EditMemo();
            txtEmailAssuntoCustomizadoTemplate = new Obberel.UI.EditMemo();
            pagParametroProvisionamento = new DevExpress.XtraTab.XtraTabPage();
            comboMeioPagamentoPadraoTransferenciaLote = new Obberel.UI.ComboBoxSimple();
            staticText2 = new Obberel.UI.StaticText();
            chkIntrucaoJurosEMultaPadrao = new Obberel.UI.CheckBox();
            cbConsiderarValorMoedaDocumento = new Obberel.UI.ComboBoxSimple();
            staticText1 = new Obberel.UI.StaticText();
            chkNaoSugerirComoPadraoAgruparParcelas = new Obberel.UI.CheckBox();
            chkDefinirContaProvisorioTransferenciaEntreConta = new Obberel.UI.CheckBox();
            chkPagarDataVencimentoParcela = new Obberel.UI.CheckBox();
            chkPagarContratoPadraoFilial = new Obberel.UI.CheckBox();
            cmdLog = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)tabParamentosGerais).BeginInit();
            tabParamentosGerais.SuspendLayout();
            pagConfiguracao.SuspendLayout();
            cboTipoDeJurosPadrao.Properties.BeginInit();
            pagEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControl1).BeginInit();
            tabControl1.SuspendLayout();
            pagCredenciais.SuspendLayout();
            txtEmailSenha.Properties.BeginInit();
            txtSMTPPorta.Properties.BeginInit();
            txtSMTPServidor.Properties.BeginInit();
            txtEnderecoEmail.Properties.BeginInit();
            txtCco.Properties.BeginInit();
            txtEmailUsuario.Properties.BeginInit();
            txtEmailTeste.Properties.BeginInit();
            pagMensagemCustomizada.SuspendLayout();
            txtEmailMensagemCustomizadaTemplate.Properties.BeginInit();
            txtEmailAssuntoCustomizadoTemplate.Properties.BeginInit();
            pagParametroProvisionamento.SuspendLayout();
            comboMeioPagamentoPadraoTransferenciaLote.Properties.BeginInit();
            cbConsiderarValorMoedaDocumento.Properties.BeginInit();
            SuspendLayout();
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdCancel.DataSourceInformation = null;
            cmdCancel.ExtendWidth = false;
            cmdCancel.Location = new System.Drawing.Point(93, 579);
            cmdCancel.LockedIcon = false;
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 21);
            cmdCancel.TabIndex = 3;
            cmdCancel.Text = "Cancelar";
            cmdCancel.ThemeAware = false;
            cmdCancel.Click += cmdCancel_Click;
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.DataSourceInformation = null;
            cmdOk.ExtendWidth = false;
            cmdOk.Location = new System.Drawing.Point(12, 579);
            cmdOk.LockedIcon = false;
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 21);
            cmdOk.TabIndex = 2;
            cmdOk.Text = "Ok";
            cmdOk.ThemeAware = false;
            cmdOk.Click += cmdOk_Click;
            // 
            // pageCompany
            // 
            pageCompany.Name = "pageCompany";
            pageCompany.Size = new System.Drawing.Size(595, 341);
            // 
            // chkPermitirAlterarDiretorioRemessa
            // 
            chkPermitirAlterarDiretorioRemessa.AutoSize = true;
            chkPermitirAlterarDiretorioRemessa.DataSourceInformation = null;
            chkPermitirAlterarDiretorioRemessa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPermitirAlterarDiretorioRemessa.ForeColor = System.Drawing.Color.Black;
            chkPermitirAlterarDiretorioRemessa.Location = new System.Drawing.Point(3, 9);
            chkPermitirAlterarDiretorioRemessa.Name = "chkPermitirAlterarDiretorioRemessa";
            chkPermitirAlterarDiretorioRemessa.Size = new System.Drawing.Size(505, 17);
            chkPermitirAlterarDiretorioRemessa.TabIndex = 4;
            chkPermitirAlterarDiretorioRemessa.Text = "Permitir alterar o local no qual a remessa de pagamento será salva na tela de Ordens de Pagamento";
            chkPermitirAlterarDiretorioRemessa.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento
            // 
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.AutoSize = true;
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.DataSourceInformation = null;
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.ForeColor = System.Drawing.Color.Black;
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Location = new System.Drawing.Point(3, 32);
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Name = "chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento";
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Size = new System.Drawing.Size(334, 17);
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.TabIndex = 4;
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.Text = "Filtrar contratos por filial na geração da previsão de  pagamento";
            chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento.UseVisualStyleBackColor = true;
            // 
            // chkDefinirItemDeFormulario
            // 
            chkDefinirItemDeFormulario.AutoSize = true;
            chkDefinirItemDeFormulario.DataSourceInformation = null;
            chkDefinirItemDeFormulario.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkDefinirItemDeFormulario.Location = new System.Drawing.Point(3, 55);
            chkDefinirItemDeFormulario.Name = "chkDefinirItemDeFormulario";
            chkDefinirItemDeFormulario.Size = new System.Drawing.Size(306, 17);
            chkDefinirItemDeFormulario.TabIndex = 5;
            chkDefinirItemDeFormulario.Text = "Definir item de formulário primário na geração de  previsão";
            chkDefinirItemDeFormulario.UseVisualStyleBackColor = true;
            // 
            // chkPermitirCnpjCpfTerceiro
            // 
            chkPermitirCnpjCpfTerceiro.AutoSize = true;
            chkPermitirCnpjCpfTerceiro.DataSourceInformation = null;
            chkPermitirCnpjCpfTerceiro.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPermitirCnpjCpfTerceiro.Location = new System.Drawing.Point(3, 78);
            chkPermitirCnpjCpfTerceiro.Name = "chkPermitirCnpjCpfTerceiro";
            chkPermitirCnpjCpfTerceiro.Size = new System.Drawing.Size(168, 17);
            chkPermitirCnpjCpfTerceiro.TabIndex = 5;
            chkPermitirCnpjCpfTerceiro.Text = "Permitir CNPJ/CPF de terceiro";
            chkPermitirCnpjCpfTerceiro.UseVisualStyleBackColor = true;
            // 
            // chkLancamentoPrevisaoDataPagamento
            // 
            chkLancamentoPrevisaoDataPagamento.AutoSize = true;
            chkLancamentoPrevisaoDataPagamento.DataSourceInformation = null;
            chkLancamentoPrevisaoDataPagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkLancamentoPrevisaoDataPagamento.Location = new System.Drawing.Point(3, 101);
            chkLancamentoPrevisaoDataPagamento.Name = "chkLancamentoPrevisaoDataPagamento";
            chkLancamentoPrevisaoDataPagamento.Size = new System.Drawing.Size(255, 17);
            chkLancamentoPrevisaoDataPagamento.TabIndex = 6;
            chkLancamentoPrevisaoDataPagamento.Text = "Lançamento da previsão na data de pagamento";
            chkLancamentoPrevisaoDataPagamento.UseVisualStyleBackColor = true;
            // 
            // chkPagamentoParcialDescontoPorInstrucao
            // 
            chkPagamentoParcialDescontoPorInstrucao.AutoSize = true;
            chkPagamentoParcialDescontoPorInstrucao.DataSourceInformation = null;
            chkPagamentoParcialDescontoPorInstrucao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPagamentoParcialDescontoPorInstrucao.Location = new System.Drawing.Point(3, 124);
            chkPagamentoParcialDescontoPorInstrucao.Name = "chkPagamentoParcialDescontoPorInstrucao";
            chkPagamentoParcialDescontoPorInstrucao.Size = new System.Drawing.Size(336, 17);
            chkPagamentoParcialDescontoPorInstrucao.TabIndex = 6;
            chkPagamentoParcialDescontoPorInstrucao.Text = "Permitir pagamento de boleto parcial com desconto por instrução";
            chkPagamentoParcialDescontoPorInstrucao.UseVisualStyleBackColor = true;
            // 
            // tabParamentosGerais
            // 
            tabParamentosGerais.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabParamentosGerais.Location = new System.Drawing.Point(12, 0);
            tabParamentosGerais.Name = "tabParamentosGerais";
            tabParamentosGerais.SelectedTabPage = pagConfiguracao;
            tabParamentosGerais.Size = new System.Drawing.Size(573, 564);
            tabParamentosGerais.TabIndex = 7;
            tabParamentosGerais.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { pagConfiguracao, pagEmail, pagParametroProvisionamento });
            // 
            // pagConfiguracao
            // 
            pagConfiguracao.Controls.Add(chkHistoricoBaixaManual);
            pagConfiguracao.Controls.Add(btnHistoricoBaixaManual);
            pagConfiguracao.Controls.Add(chkNaoUtilizarFuncionalidadeBoletosSap);
            pagConfiguracao.Controls.Add(chkExecutarValidacaoGeracaoPrevisaoPagamento);
            pagConfiguracao.Controls.Add(chkPermitirInformarPagamentoTerceiroDocumento);
            pagConfiguracao.Controls.Add(chkPermitirInformarContaPagamentoDocumento);
            pagConfiguracao.Controls.Add(chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao);
            pagConfiguracao.Controls.Add(cboTipoDeJurosPadrao);
            pagConfiguracao.Controls.Add(staticText16);
            pagConfiguracao.Controls.Add(chkDefinirItemDeFormulario);
            pagConfiguracao.Controls.Add(chkPagamentoParcialDescontoPorInstrucao);
            pagConfiguracao.Controls.Add(chkPermitirAlterarDiretorioRemessa);
            pagConfiguracao.Controls.Add(chkLancamentoPrevisaoDataPagamento);
            pagConfiguracao.Controls.Add(chkNaoPermitirAlterarMultasJuros);
            pagConfiguracao.Controls.Add(chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto);
            pagConfiguracao.Controls.Add(chkNaoGerarPagamentoParaFornecedorComCredito);
            pagConfiguracao.Controls.Add(chkSugerirObservacaoDoumentoNaPrevisao);
            pagConfiguracao.Controls.Add(chkNaoListaDocumentoComBloqueioDePagamento);
            pagConfiguracao.Controls.Add(chkConsiderarDescontoCondicaoPagamento);
            pagConfiguracao.Controls.Add(chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras);
            pagConfiguracao.Controls.Add(chkUtilizarNomeDaFilial);
            pagConfiguracao.Controls.Add(chkSugerirDescontoPorInstrucao);
            pagConfiguracao.Controls.Add(chkFiltrarContratosPorProjetoProvisaoPagamento);
            pagConfiguracao.Controls.Add(chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento);
            pagConfiguracao.Controls.Add(chkPermitirCnpjCpfTerceiro);
            pagConfiguracao.Name = "pagConfiguracao";
            pagConfiguracao.Size = new System.Drawing.Size(566, 537);
            pagConfiguracao.Text = "Configuração";
            // 
            // chkHistoricoBaixaManual
            // 
            chkHistoricoBaixaManual.AutoSize = true;
            chkHistoricoBaixaManual.DataSourceInformation = null;
            chkHistoricoBaixaManual.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkHistoricoBaixaManual.ForeColor = System.Drawing.Color.Black;
            chkHistoricoBaixaManual.Location = new System.Drawing.Point(3, 510);
            chkHistoricoBaixaManual.Name = "chkHistoricoBaixaManual";
            chkHistoricoBaixaManual.Size = new System.Drawing.Size(249, 17);
            chkHistoricoBaixaManual.TabIndex = 223;
            chkHistoricoBaixaManual.Text = "Permitir customizar o histórico de Baixa Manual";
            chkHistoricoBaixaManual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkHistoricoBaixaManual.UseVisualStyleBackColor = true;
            // 
            // btnHistoricoBaixaManual
            // 
            btnHistoricoBaixaManual.DataSourceInformation = null;
            btnHistoricoBaixaManual.ExtendWidth = false;
            btnHistoricoBaixaManual.Location = new System.Drawing.Point(405, 504);
            btnHistoricoBaixaManual.LockedIcon = false;
            btnHistoricoBaixaManual.Name = "btnHistoricoBaixaManual";
            btnHistoricoBaixaManual.Size = new System.Drawing.Size(148, 23);
            btnHistoricoBaixaManual.TabIndex = 222;
            btnHistoricoBaixaManual.Text = "Histórico Baixa Manual";
            btnHistoricoBaixaManual.ThemeAware = false;
            btnHistoricoBaixaManual.Visible = false;
            btnHistoricoBaixaManual.Click += btnHistoricoBaixaManual_Click;
            // 
            // chkNaoUtilizarFuncionalidadeBoletosSap
            // 
            chkNaoUtilizarFuncionalidadeBoletosSap.AutoSize = true;
            chkNaoUtilizarFuncionalidadeBoletosSap.DataSourceInformation = null;
            chkNaoUtilizarFuncionalidadeBoletosSap.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoUtilizarFuncionalidadeBoletosSap.ForeColor = System.Drawing.Color.Black;
            chkNaoUtilizarFuncionalidadeBoletosSap.Location = new System.Drawing.Point(3, 487);
            chkNaoUtilizarFuncionalidadeBoletosSap.Name = "chkNaoUtilizarFuncionalidadeBoletosSap";
            chkNaoUtilizarFuncionalidadeBoletosSap.Size = new System.Drawing.Size(241, 17);
            chkNaoUtilizarFuncionalidadeBoletosSap.TabIndex = 66;
            chkNaoUtilizarFuncionalidadeBoletosSap.Text = "Não utilizar funcionalidade de boletos do SAP";
            chkNaoUtilizarFuncionalidadeBoletosSap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkNaoUtilizarFuncionalidadeBoletosSap.UseVisualStyleBackColor = true;
            // 
            // chkExecutarValidacaoGeracaoPrevisaoPagamento
            // 
            chkExecutarValidacaoGeracaoPrevisaoPagamento.AutoSize = true;
            chkExecutarValidacaoGeracaoPrevisaoPagamento.DataSourceInformation = null;
            chkExecutarValidacaoGeracaoPrevisaoPagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkExecutarValidacaoGeracaoPrevisaoPagamento.ForeColor = System.Drawing.Color.Black;
            chkExecutarValidacaoGeracaoPrevisaoPagamento.Location = new System.Drawing.Point(3, 464);
            chkExecutarValidacaoGeracaoPrevisaoPagamento.Name = "chkExecutarValidacaoGeracaoPrevisaoPagamento";
            chkExecutarValidacaoGeracaoPrevisaoPagamento.Size = new System.Drawing.Size(367, 17);
            chkExecutarValidacaoGeracaoPrevisaoPagamento.TabIndex = 66;
            chkExecutarValidacaoGeracaoPrevisaoPagamento.Text = "Executar validação customizada na geração de previsão de pagamento";
            chkExecutarValidacaoGeracaoPrevisaoPagamento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkExecutarValidacaoGeracaoPrevisaoPagamento.UseVisualStyleBackColor = true;
            // 
            // chkPermitirInformarPagamentoTerceiroDocumento
            // 
            chkPermitirInformarPagamentoTerceiroDocumento.AutoSize = true;
            chkPermitirInformarPagamentoTerceiroDocumento.DataSourceInformation = null;
            chkPermitirInformarPagamentoTerceiroDocumento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPermitirInformarPagamentoTerceiroDocumento.ForeColor = System.Drawing.Color.Black;
            chkPermitirInformarPagamentoTerceiroDocumento.Location = new System.Drawing.Point(3, 441);
            chkPermitirInformarPagamentoTerceiroDocumento.Name = "chkPermitirInformarPagamentoTerceiroDocumento";
            chkPermitirInformarPagamentoTerceiroDocumento.Size = new System.Drawing.Size(297, 17);
            chkPermitirInformarPagamentoTerceiroDocumento.TabIndex = 66;
            chkPermitirInformarPagamentoTerceiroDocumento.Text = "Permitir informar o pagamento de terceiro no documento";
            chkPermitirInformarPagamentoTerceiroDocumento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkPermitirInformarPagamentoTerceiroDocumento.UseVisualStyleBackColor = true;
            // 
            // chkPermitirInformarContaPagamentoDocumento
            // 
            chkPermitirInformarContaPagamentoDocumento.AutoSize = true;
            chkPermitirInformarContaPagamentoDocumento.DataSourceInformation = null;
            chkPermitirInformarContaPagamentoDocumento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPermitirInformarContaPagamentoDocumento.ForeColor = System.Drawing.Color.Black;
            chkPermitirInformarContaPagamentoDocumento.Location = new System.Drawing.Point(3, 419);
            chkPermitirInformarContaPagamentoDocumento.Name = "chkPermitirInformarContaPagamentoDocumento";
            chkPermitirInformarContaPagamentoDocumento.Size = new System.Drawing.Size(287, 17);
            chkPermitirInformarContaPagamentoDocumento.TabIndex = 65;
            chkPermitirInformarContaPagamentoDocumento.Text = "Permitir informar a conta de pagamento no documento";
            chkPermitirInformarContaPagamentoDocumento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkPermitirInformarContaPagamentoDocumento.UseVisualStyleBackColor = true;
            // 
            // chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao
            // 
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.AutoSize = true;
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.DataSourceInformation = null;
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.ForeColor = System.Drawing.Color.Black;
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.Location = new System.Drawing.Point(3, 396);
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.Name = "chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao";
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.Size = new System.Drawing.Size(397, 17);
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.TabIndex = 65;
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.Text = "Usar item de fluxo do documento de entrada como item de  formulário padrão";
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao.UseVisualStyleBackColor = true;
            // 
            // cboTipoDeJurosPadrao
            // 
            cboTipoDeJurosPadrao.DataSourceInformation = null;
            cboTipoDeJurosPadrao.Location = new System.Drawing.Point(168, 377);
            cboTipoDeJurosPadrao.Name = "cboTipoDeJurosPadrao";
            cboTipoDeJurosPadrao.Properties.Appearance.Options.UseFont = true;
            cboTipoDeJurosPadrao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboTipoDeJurosPadrao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboTipoDeJurosPadrao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboTipoDeJurosPadrao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cboTipoDeJurosPadrao.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboTipoDeJurosPadrao.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboTipoDeJurosPadrao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboTipoDeJurosPadrao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboTipoDeJurosPadrao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboTipoDeJurosPadrao.Properties.AutoHeight = false;
            cboTipoDeJurosPadrao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboTipoDeJurosPadrao.Size = new System.Drawing.Size(213, 16);
            cboTipoDeJurosPadrao.TabIndex = 64;
            // 
            // staticText16
            // 
            staticText16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText16.LinkedTo = cboTipoDeJurosPadrao;
            staticText16.Location = new System.Drawing.Point(5, 377);
            staticText16.Name = "staticText16";
            staticText16.Size = new System.Drawing.Size(163, 16);
            staticText16.TabIndex = 63;
            staticText16.Text = "Tipo de juros padrão";
            // 
            // chkNaoPermitirAlterarMultasJuros
            // 
            chkNaoPermitirAlterarMultasJuros.AutoSize = true;
            chkNaoPermitirAlterarMultasJuros.DataSourceInformation = null;
            chkNaoPermitirAlterarMultasJuros.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoPermitirAlterarMultasJuros.ForeColor = System.Drawing.Color.Black;
            chkNaoPermitirAlterarMultasJuros.Location = new System.Drawing.Point(3, 354);
            chkNaoPermitirAlterarMultasJuros.Name = "chkNaoPermitirAlterarMultasJuros";
            chkNaoPermitirAlterarMultasJuros.Size = new System.Drawing.Size(189, 17);
            chkNaoPermitirAlterarMultasJuros.TabIndex = 4;
            chkNaoPermitirAlterarMultasJuros.Text = "Não permitir alterar multas e juros";
            chkNaoPermitirAlterarMultasJuros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkNaoPermitirAlterarMultasJuros.UseVisualStyleBackColor = true;
            // 
            // chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto
            // 
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.AutoSize = true;
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.DataSourceInformation = null;
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.ForeColor = System.Drawing.Color.Black;
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.Location = new System.Drawing.Point(3, 331);
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.Name = "chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto";
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.Size = new System.Drawing.Size(255, 17);
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.TabIndex = 4;
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.Text = "Considerar juros e multa dos campos de usuário";
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto.UseVisualStyleBackColor = true;
            // 
            // chkNaoGerarPagamentoParaFornecedorComCredito
            // 
            chkNaoGerarPagamentoParaFornecedorComCredito.AutoSize = true;
            chkNaoGerarPagamentoParaFornecedorComCredito.DataSourceInformation = null;
            chkNaoGerarPagamentoParaFornecedorComCredito.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoGerarPagamentoParaFornecedorComCredito.ForeColor = System.Drawing.Color.Black;
            chkNaoGerarPagamentoParaFornecedorComCredito.Location = new System.Drawing.Point(3, 308);
            chkNaoGerarPagamentoParaFornecedorComCredito.Name = "chkNaoGerarPagamentoParaFornecedorComCredito";
            chkNaoGerarPagamentoParaFornecedorComCredito.Size = new System.Drawing.Size(320, 17);
            chkNaoGerarPagamentoParaFornecedorComCredito.TabIndex = 4;
            chkNaoGerarPagamentoParaFornecedorComCredito.Text = "Não gerar previsões para fornecedores que  possuem crédito";
            chkNaoGerarPagamentoParaFornecedorComCredito.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkNaoGerarPagamentoParaFornecedorComCredito.UseVisualStyleBackColor = true;
            // 
            // chkSugerirObservacaoDoumentoNaPrevisao
            // 
            chkSugerirObservacaoDoumentoNaPrevisao.AutoSize = true;
            chkSugerirObservacaoDoumentoNaPrevisao.DataSourceInformation = null;
            chkSugerirObservacaoDoumentoNaPrevisao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkSugerirObservacaoDoumentoNaPrevisao.ForeColor = System.Drawing.Color.Black;
            chkSugerirObservacaoDoumentoNaPrevisao.Location = new System.Drawing.Point(3, 285);
            chkSugerirObservacaoDoumentoNaPrevisao.Name = "chkSugerirObservacaoDoumentoNaPrevisao";
            chkSugerirObservacaoDoumentoNaPrevisao.Size = new System.Drawing.Size(249, 17);
            chkSugerirObservacaoDoumentoNaPrevisao.TabIndex = 4;
            chkSugerirObservacaoDoumentoNaPrevisao.Text = "Sugerir observação do documento na previsão";
            chkSugerirObservacaoDoumentoNaPrevisao.UseVisualStyleBackColor = true;
            // 
            // chkNaoListaDocumentoComBloqueioDePagamento
            // 
            chkNaoListaDocumentoComBloqueioDePagamento.AutoSize = true;
            chkNaoListaDocumentoComBloqueioDePagamento.DataSourceInformation = null;
            chkNaoListaDocumentoComBloqueioDePagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoListaDocumentoComBloqueioDePagamento.ForeColor = System.Drawing.Color.Black;
            chkNaoListaDocumentoComBloqueioDePagamento.Location = new System.Drawing.Point(3, 262);
            chkNaoListaDocumentoComBloqueioDePagamento.Name = "chkNaoListaDocumentoComBloqueioDePagamento";
            chkNaoListaDocumentoComBloqueioDePagamento.Size = new System.Drawing.Size(264, 17);
            chkNaoListaDocumentoComBloqueioDePagamento.TabIndex = 4;
            chkNaoListaDocumentoComBloqueioDePagamento.Text = "Não listar documento com bloqueio de pagamento";
            chkNaoListaDocumentoComBloqueioDePagamento.UseVisualStyleBackColor = true;
            // 
            // chkConsiderarDescontoCondicaoPagamento
            // 
            chkConsiderarDescontoCondicaoPagamento.AutoSize = true;
            chkConsiderarDescontoCondicaoPagamento.DataSourceInformation = null;
            chkConsiderarDescontoCondicaoPagamento.Enabled = false;
            chkConsiderarDescontoCondicaoPagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkConsiderarDescontoCondicaoPagamento.ForeColor = System.Drawing.Color.Black;
            chkConsiderarDescontoCondicaoPagamento.Location = new System.Drawing.Point(3, 239);
            chkConsiderarDescontoCondicaoPagamento.Name = "chkConsiderarDescontoCondicaoPagamento";
            chkConsiderarDescontoCondicaoPagamento.Size = new System.Drawing.Size(257, 17);
            chkConsiderarDescontoCondicaoPagamento.TabIndex = 4;
            chkConsiderarDescontoCondicaoPagamento.Text = "Considerar desconto na condição de pagamento";
            chkConsiderarDescontoCondicaoPagamento.UseVisualStyleBackColor = true;
            // 
            // chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras
            // 
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.AutoSize = true;
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.DataSourceInformation = null;
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.ForeColor = System.Drawing.Color.Black;
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Location = new System.Drawing.Point(3, 216);
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Name = "chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras";
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Size = new System.Drawing.Size(433, 17);
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.TabIndex = 4;
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.Text = "Não sugerir o período de referência para pagamento de impostos sem cód. de barras";
            chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras.UseVisualStyleBackColor = true;
            // 
            // chkUtilizarNomeDaFilial
            // 
            chkUtilizarNomeDaFilial.AutoSize = true;
            chkUtilizarNomeDaFilial.DataSourceInformation = null;
            chkUtilizarNomeDaFilial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkUtilizarNomeDaFilial.ForeColor = System.Drawing.Color.Black;
            chkUtilizarNomeDaFilial.Location = new System.Drawing.Point(3, 193);
            chkUtilizarNomeDaFilial.Name = "chkUtilizarNomeDaFilial";
            chkUtilizarNomeDaFilial.Size = new System.Drawing.Size(125, 17);
            chkUtilizarNomeDaFilial.TabIndex = 4;
            chkUtilizarNomeDaFilial.Text = "Utilizar nome da Filial";
            chkUtilizarNomeDaFilial.UseVisualStyleBackColor = true;
            // 
            // chkSugerirDescontoPorInstrucao
            // 
            chkSugerirDescontoPorInstrucao.AutoSize = true;
            chkSugerirDescontoPorInstrucao.DataSourceInformation = null;
            chkSugerirDescontoPorInstrucao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkSugerirDescontoPorInstrucao.ForeColor = System.Drawing.Color.Black;
            chkSugerirDescontoPorInstrucao.Location = new System.Drawing.Point(3, 170);
            chkSugerirDescontoPorInstrucao.Name = "chkSugerirDescontoPorInstrucao";
            chkSugerirDescontoPorInstrucao.Size = new System.Drawing.Size(420, 17);
            chkSugerirDescontoPorInstrucao.TabIndex = 4;
            chkSugerirDescontoPorInstrucao.Text = "Sugerir como padrão desconto por instrução quando informado valor do  desconto";
            chkSugerirDescontoPorInstrucao.UseVisualStyleBackColor = true;
            // 
            // chkFiltrarContratosPorProjetoProvisaoPagamento
            // 
            chkFiltrarContratosPorProjetoProvisaoPagamento.AutoSize = true;
            chkFiltrarContratosPorProjetoProvisaoPagamento.DataSourceInformation = null;
            chkFiltrarContratosPorProjetoProvisaoPagamento.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkFiltrarContratosPorProjetoProvisaoPagamento.ForeColor = System.Drawing.Color.Black;
            chkFiltrarContratosPorProjetoProvisaoPagamento.Location = new System.Drawing.Point(3, 147);
            chkFiltrarContratosPorProjetoProvisaoPagamento.Name = "chkFiltrarContratosPorProjetoProvisaoPagamento";
            chkFiltrarContratosPorProjetoProvisaoPagamento.Size = new System.Drawing.Size(291, 17);
            chkFiltrarContratosPorProjetoProvisaoPagamento.TabIndex = 4;
            chkFiltrarContratosPorProjetoProvisaoPagamento.Text = "Filtrar contratos por projeto na provisão de pagamento";
            chkFiltrarContratosPorProjetoProvisaoPagamento.UseVisualStyleBackColor = true;
            // 
            // pagEmail
            // 
            pagEmail.Controls.Add(tabControl1);
            pagEmail.Name = "pagEmail";
            pagEmail.Size = new System.Drawing.Size(566, 537);
            pagEmail.Text = "E-mail";
            // 
            // tabControl1
            // 
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Location = new System.Drawing.Point(3, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedTabPage = pagCredenciais;
            tabControl1.Size = new System.Drawing.Size(560, 502);
            tabControl1.TabIndex = 60;
            tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { pagCredenciais, pagMensagemCustomizada });
            // 
            // pagCredenciais
            // 
            pagCredenciais.Controls.Add(cmdEnviarEmailTeste);
            pagCredenciais.Controls.Add(staticUserPass);
            pagCredenciais.Controls.Add(txtSMTPPorta);
            pagCredenciais.Controls.Add(staticSMTPServer);
            pagCredenciais.Controls.Add(txtEnderecoEmail);
            pagCredenciais.Controls.Add(staticCco);
            pagCredenciais.Controls.Add(staticUser);
            pagCredenciais.Controls.Add(txtCco);
            pagCredenciais.Controls.Add(txtEmailTeste);
            pagCredenciais.Controls.Add(chkHabilitarTLS);
            pagCredenciais.Controls.Add(staticEmailAddress);
            pagCredenciais.Controls.Add(staticSMPTPort);
            pagCredenciais.Controls.Add(txtSMTPServidor);
            pagCredenciais.Controls.Add(txtEmailSenha);
            pagCredenciais.Controls.Add(txtEmailUsuario);
            pagCredenciais.Controls.Add(staticEmailTest);
            pagCredenciais.Controls.Add(chkEnviarConprovanteFornecedor);
            pagCredenciais.Controls.Add(chkEnviarComprovanteContatosFornecedor);
            pagCredenciais.Name = "pagCredenciais";
            pagCredenciais.Size = new System.Drawing.Size(553, 475);
            pagCredenciais.Text = "Credenciais";
            // 
            // cmdEnviarEmailTeste
            // 
            cmdEnviarEmailTeste.DataSourceInformation = null;
            cmdEnviarEmailTeste.ExtendWidth = false;
            cmdEnviarEmailTeste.Location = new System.Drawing.Point(3, 194);
            cmdEnviarEmailTeste.LockedIcon = false;
            cmdEnviarEmailTeste.Name = "cmdEnviarEmailTeste";
            cmdEnviarEmailTeste.Size = new System.Drawing.Size(137, 23);
            cmdEnviarEmailTeste.TabIndex = 70;
            cmdEnviarEmailTeste.Text = "Enviar e-mail de teste";
            cmdEnviarEmailTeste.ThemeAware = false;
            cmdEnviarEmailTeste.Click += cmdEnviarEmailTeste_Click;
            // 
            // staticUserPass
            // 
            staticUserPass.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticUserPass.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticUserPass.LinkedTo = txtEmailSenha;
            staticUserPass.Location = new System.Drawing.Point(3, 132);
            staticUserPass.Name = "staticUserPass";
            staticUserPass.Size = new System.Drawing.Size(122, 17);
            staticUserPass.TabIndex = 73;
            staticUserPass.Text = "Senha";
            // 
            // txtEmailSenha
            // 
            txtEmailSenha.DataSourceInformation = null;
            txtEmailSenha.Location = new System.Drawing.Point(125, 132);
            txtEmailSenha.Name = "txtEmailSenha";
            txtEmailSenha.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtEmailSenha.Properties.Appearance.Options.UseFont = true;
            txtEmailSenha.Properties.Appearance.Options.UseTextOptions = true;
            txtEmailSenha.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtEmailSenha.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEmailSenha.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtEmailSenha.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtEmailSenha.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtEmailSenha.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtEmailSenha.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtEmailSenha.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEmailSenha.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtEmailSenha.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtEmailSenha.Properties.AutoHeight = false;
            txtEmailSenha.Properties.DisplayFormat.FormatString = "f0";
            txtEmailSenha.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEmailSenha.Properties.EditFormat.FormatString = "f0";
            txtEmailSenha.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEmailSenha.Properties.PasswordChar = '*';
            txtEmailSenha.Size = new System.Drawing.Size(286, 17);
            txtEmailSenha.TabIndex = 67;
            // 
            // txtSMTPPorta
            // 
            txtSMTPPorta.DataSourceInformation = null;
            txtSMTPPorta.Location = new System.Drawing.Point(363, 53);
            txtSMTPPorta.Name = "txtSMTPPorta";
            txtSMTPPorta.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSMTPPorta.Properties.Appearance.Options.UseFont = true;
            txtSMTPPorta.Properties.Appearance.Options.UseTextOptions = true;
            txtSMTPPorta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtSMTPPorta.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtSMTPPorta.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtSMTPPorta.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtSMTPPorta.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtSMTPPorta.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtSMTPPorta.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtSMTPPorta.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtSMTPPorta.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtSMTPPorta.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtSMTPPorta.Properties.AutoHeight = false;
            txtSMTPPorta.Properties.DisplayFormat.FormatString = "f0";
            txtSMTPPorta.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSMTPPorta.Properties.EditFormat.FormatString = "f0";
            txtSMTPPorta.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSMTPPorta.Size = new System.Drawing.Size(48, 17);
            txtSMTPPorta.TabIndex = 63;
            // 
            // staticSMTPServer
            // 
            staticSMTPServer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticSMTPServer.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticSMTPServer.LinkedTo = txtSMTPServidor;
            staticSMTPServer.Location = new System.Drawing.Point(3, 53);
            staticSMTPServer.Name = "staticSMTPServer";
            staticSMTPServer.Size = new System.Drawing.Size(122, 17);
            staticSMTPServer.TabIndex = 75;
            staticSMTPServer.Text = "Servidor SMTP";
            // 
            // txtSMTPServidor
            // 
            txtSMTPServidor.DataSourceInformation = null;
            txtSMTPServidor.Location = new System.Drawing.Point(125, 53);
            txtSMTPServidor.Name = "txtSMTPServidor";
            txtSMTPServidor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSMTPServidor.Properties.Appearance.Options.UseFont = true;
            txtSMTPServidor.Properties.Appearance.Options.UseTextOptions = true;
            txtSMTPServidor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtSMTPServidor.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtSMTPServidor.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtSMTPServidor.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtSMTPServidor.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtSMTPServidor.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtSMTPServidor.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtSMTPServidor.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtSMTPServidor.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtSMTPServidor.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtSMTPServidor.Properties.AutoHeight = false;
            txtSMTPServidor.Properties.DisplayFormat.FormatString = "f0";
            txtSMTPServidor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSMTPServidor.Properties.EditFormat.FormatString = "f0";
            txtSMTPServidor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSMTPServidor.Size = new System.Drawing.Size(185, 17);
            txtSMTPServidor.TabIndex = 62;
            // 
            // txtEnderecoEmail
            // 
            txtEnderecoEmail.DataSourceInformation = null;
            txtEnderecoEmail.Location = new System.Drawing.Point(125, 72);
            txtEnderecoEmail.Name = "txtEnderecoEmail";
            txtEnderecoEmail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtEnderecoEmail.Properties.Appearance.Options.UseFont = true;
            txtEnderecoEmail.Properties.Appearance.Options.UseTextOptions = true;
            txtEnderecoEmail.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtEnderecoEmail.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEnderecoEmail.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtEnderecoEmail.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtEnderecoEmail.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtEnderecoEmail.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtEnderecoEmail.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtEnderecoEmail.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEnderecoEmail.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtEnderecoEmail.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtEnderecoEmail.Properties.AutoHeight = false;
            txtEnderecoEmail.Properties.DisplayFormat.FormatString = "f0";
            txtEnderecoEmail.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEnderecoEmail.Properties.EditFormat.FormatString = "f0";
            txtEnderecoEmail.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEnderecoEmail.Size = new System.Drawing.Size(286, 17);
            txtEnderecoEmail.TabIndex = 64;
            // 
            // staticCco
            // 
            staticCco.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticCco.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticCco.LinkedTo = txtCco;
            staticCco.Location = new System.Drawing.Point(3, 151);
            staticCco.Name = "staticCco";
            staticCco.Size = new System.Drawing.Size(122, 17);
            staticCco.TabIndex = 76;
            staticCco.Text = "Enviar cópia para";
            // 
            // txtCco
            // 
            txtCco.DataSourceInformation = null;
            txtCco.Location = new System.Drawing.Point(125, 151);
            txtCco.Name = "txtCco";
            txtCco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtCco.Properties.Appearance.Options.UseFont = true;
            txtCco.Properties.Appearance.Options.UseTextOptions = true;
            txtCco.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCco.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCco.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCco.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCco.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCco.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCco.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCco.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCco.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCco.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCco.Properties.AutoHeight = false;
            txtCco.Properties.DisplayFormat.FormatString = "f0";
            txtCco.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCco.Properties.EditFormat.FormatString = "f0";
            txtCco.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCco.Size = new System.Drawing.Size(286, 17);
            txtCco.TabIndex = 68;
            // 
            // staticUser
            // 
            staticUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticUser.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticUser.LinkedTo = txtEmailUsuario;
            staticUser.Location = new System.Drawing.Point(3, 113);
            staticUser.Name = "staticUser";
            staticUser.Size = new System.Drawing.Size(122, 17);
            staticUser.TabIndex = 71;
            staticUser.Text = "Usuário";
            // 
            // txtEmailUsuario
            // 
            txtEmailUsuario.DataSourceInformation = null;
            txtEmailUsuario.Location = new System.Drawing.Point(125, 113);
            txtEmailUsuario.Name = "txtEmailUsuario";
            txtEmailUsuario.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtEmailUsuario.Properties.Appearance.Options.UseFont = true;
            txtEmailUsuario.Properties.Appearance.Options.UseTextOptions = true;
            txtEmailUsuario.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtEmailUsuario.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEmailUsuario.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtEmailUsuario.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtEmailUsuario.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtEmailUsuario.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtEmailUsuario.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtEmailUsuario.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEmailUsuario.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtEmailUsuario.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtEmailUsuario.Properties.AutoHeight = false;
            txtEmailUsuario.Properties.DisplayFormat.FormatString = "f0";
            txtEmailUsuario.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEmailUsuario.Properties.EditFormat.FormatString = "f0";
            txtEmailUsuario.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEmailUsuario.Size = new System.Drawing.Size(286, 17);
            txtEmailUsuario.TabIndex = 66;
            // 
            // txtEmailTeste
            // 
            txtEmailTeste.DataSourceInformation = null;
            txtEmailTeste.EditValue = "";
            txtEmailTeste.Location = new System.Drawing.Point(125, 170);
            txtEmailTeste.Name = "txtEmailTeste";
            txtEmailTeste.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtEmailTeste.Properties.Appearance.Options.UseFont = true;
            txtEmailTeste.Properties.Appearance.Options.UseTextOptions = true;
            txtEmailTeste.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtEmailTeste.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEmailTeste.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtEmailTeste.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtEmailTeste.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtEmailTeste.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtEmailTeste.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtEmailTeste.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtEmailTeste.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtEmailTeste.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtEmailTeste.Properties.AutoHeight = false;
            txtEmailTeste.Properties.DisplayFormat.FormatString = "f0";
            txtEmailTeste.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEmailTeste.Properties.EditFormat.FormatString = "f0";
            txtEmailTeste.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtEmailTeste.Size = new System.Drawing.Size(286, 17);
            txtEmailTeste.TabIndex = 69;
            // 
            // chkHabilitarTLS
            // 
            chkHabilitarTLS.AutoSize = true;
            chkHabilitarTLS.DataSourceInformation = null;
            chkHabilitarTLS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkHabilitarTLS.Location = new System.Drawing.Point(125, 93);
            chkHabilitarTLS.Name = "chkHabilitarTLS";
            chkHabilitarTLS.Size = new System.Drawing.Size(75, 17);
            chkHabilitarTLS.TabIndex = 65;
            chkHabilitarTLS.Text = "Ativar TLS";
            chkHabilitarTLS.UseVisualStyleBackColor = true;
            // 
            // staticEmailAddress
            // 
            staticEmailAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticEmailAddress.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticEmailAddress.LinkedTo = txtEnderecoEmail;
            staticEmailAddress.Location = new System.Drawing.Point(3, 72);
            staticEmailAddress.Name = "staticEmailAddress";
            staticEmailAddress.Size = new System.Drawing.Size(122, 17);
            staticEmailAddress.TabIndex = 72;
            staticEmailAddress.Text = "E-Mail";
            // 
            // staticSMPTPort
            // 
            staticSMPTPort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticSMPTPort.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticSMPTPort.LinkedTo = txtSMTPPorta;
            staticSMPTPort.Location = new System.Drawing.Point(316, 53);
            staticSMPTPort.Name = "staticSMPTPort";
            staticSMPTPort.Size = new System.Drawing.Size(47, 17);
            staticSMPTPort.TabIndex = 77;
            staticSMPTPort.Text = "Porta";
            // 
            // staticEmailTest
            // 
            staticEmailTest.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticEmailTest.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticEmailTest.LinkedTo = txtEmailTeste;
            staticEmailTest.Location = new System.Drawing.Point(3, 170);
            staticEmailTest.Name = "staticEmailTest";
            staticEmailTest.Size = new System.Drawing.Size(122, 17);
            staticEmailTest.TabIndex = 74;
            staticEmailTest.Text = "E-mail de Teste";
            // 
            // chkEnviarConprovanteFornecedor
            // 
            chkEnviarConprovanteFornecedor.AutoSize = true;
            chkEnviarConprovanteFornecedor.DataSourceInformation = null;
            chkEnviarConprovanteFornecedor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkEnviarConprovanteFornecedor.ForeColor = System.Drawing.Color.Black;
            chkEnviarConprovanteFornecedor.Location = new System.Drawing.Point(3, 3);
            chkEnviarConprovanteFornecedor.Name = "chkEnviarConprovanteFornecedor";
            chkEnviarConprovanteFornecedor.Size = new System.Drawing.Size(212, 17);
            chkEnviarConprovanteFornecedor.TabIndex = 60;
            chkEnviarConprovanteFornecedor.Text = "Enviar comprovante para o fornecedor";
            chkEnviarConprovanteFornecedor.UseVisualStyleBackColor = true;
            // 
            // chkEnviarComprovanteContatosFornecedor
            // 
            chkEnviarComprovanteContatosFornecedor.AutoSize = true;
            chkEnviarComprovanteContatosFornecedor.DataSourceInformation = null;
            chkEnviarComprovanteContatosFornecedor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkEnviarComprovanteContatosFornecedor.ForeColor = System.Drawing.Color.Black;
            chkEnviarComprovanteContatosFornecedor.Location = new System.Drawing.Point(3, 26);
            chkEnviarComprovanteContatosFornecedor.Name = "chkEnviarComprovanteContatosFornecedor";
            chkEnviarComprovanteContatosFornecedor.Size = new System.Drawing.Size(353, 17);
            chkEnviarComprovanteContatosFornecedor.TabIndex = 61;
            chkEnviarComprovanteContatosFornecedor.Text = "Enviar comprovante para os contatos do fornecedor quando houver";
            chkEnviarComprovanteContatosFornecedor.UseVisualStyleBackColor = true;
            // 
            // pagMensagemCustomizada
            // 
            pagMensagemCustomizada.Controls.Add(btListaCampos);
            pagMensagemCustomizada.Controls.Add(staticText10);
            pagMensagemCustomizada.Controls.Add(staticText9);
            pagMensagemCustomizada.Controls.Add(cmdsubjectEmailTest);
            pagMensagemCustomizada.Controls.Add(txtEmailMensagemCustomizadaTemplate);
            pagMensagemCustomizada.Controls.Add(txtEmailAssuntoCustomizadoTemplate);
            pagMensagemCustomizada.Name = "pagMensagemCustomizada";
            pagMensagemCustomizada.Size = new System.Drawing.Size(553, 475);
            pagMensagemCustomizada.Text = "Mensagem Customizada";
            // 
            // btListaCampos
            // 
            btListaCampos.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btListaCampos.DataSourceInformation = null;
            btListaCampos.ExtendWidth = false;
            btListaCampos.Location = new System.Drawing.Point(342, 83);
            btListaCampos.LockedIcon = false;
            btListaCampos.Name = "btListaCampos";
            btListaCampos.Size = new System.Drawing.Size(101, 23);
            btListaCampos.TabIndex = 119;
            btListaCampos.Text = "Lista de Campos";
            btListaCampos.ThemeAware = false;
            btListaCampos.Click += btListaCampos_Click;
            // 
            // staticText10
            // 
            staticText10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText10.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText10.LinkedTo = null;
            staticText10.Location = new System.Drawing.Point(3, 109);
            staticText10.Name = "staticText10";
            staticText10.Size = new System.Drawing.Size(283, 17);
            staticText10.TabIndex = 118;
            staticText10.Text = "Mensagem de e-mail personalizada";
            // 
            // staticText9
            // 
            staticText9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText9.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText9.LinkedTo = null;
            staticText9.Location = new System.Drawing.Point(3, 2);
            staticText9.Name = "staticText9";
            staticText9.Size = new System.Drawing.Size(283, 17);
            staticText9.TabIndex = 117;
            staticText9.Text = "Assunto de e-mail personalizado";
            // 
            // cmdsubjectEmailTest
            // 
            cmdsubjectEmailTest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdsubjectEmailTest.DataSourceInformation = null;
            cmdsubjectEmailTest.ExtendWidth = false;
            cmdsubjectEmailTest.Location = new System.Drawing.Point(449, 83);
            cmdsubjectEmailTest.LockedIcon = false;
            cmdsubjectEmailTest.Name = "cmdsubjectEmailTest";
            cmdsubjectEmailTest.Size = new System.Drawing.Size(101, 23);
            cmdsubjectEmailTest.TabIndex = 15;
            cmdsubjectEmailTest.Text = "Prévia do assunto";
            cmdsubjectEmailTest.ThemeAware = false;
            cmdsubjectEmailTest.Click += cmdsubjectEmailTest_Click;
            // 
            // txtEmailMensagemCustomizadaTemplate
            // 
            txtEmailMensagemCustomizadaTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailMensagemCustomizadaTemplate.DataSourceInformation = null;
            txtEmailMensagemCustomizadaTemplate.Location = new System.Drawing.Point(3, 129);
            txtEmailMensagemCustomizadaTemplate.Name = "txtEmailMensagemCustomizadaTemplate";
            txtEmailMensagemCustomizadaTemplate.Size = new System.Drawing.Size(547, 341);
            txtEmailMensagemCustomizadaTemplate.TabIndex = 14;
            // 
            // txtEmailAssuntoCustomizadoTemplate
            // 
            txtEmailAssuntoCustomizadoTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailAssuntoCustomizadoTemplate.DataSourceInformation = null;
            txtEmailAssuntoCustomizadoTemplate.Location = new System.Drawing.Point(3, 22);
            txtEmailAssuntoCustomizadoTemplate.Name = "txtEmailAssuntoCustomizadoTemplate";
            txtEmailAssuntoCustomizadoTemplate.Size = new System.Drawing.Size(547, 55);
            txtEmailAssuntoCustomizadoTemplate.TabIndex = 12;
            // 
            // pagParametroProvisionamento
            // 
            pagParametroProvisionamento.Controls.Add(comboMeioPagamentoPadraoTransferenciaLote);
            pagParametroProvisionamento.Controls.Add(staticText2);
            pagParametroProvisionamento.Controls.Add(chkIntrucaoJurosEMultaPadrao);
            pagParametroProvisionamento.Controls.Add(cbConsiderarValorMoedaDocumento);
            pagParametroProvisionamento.Controls.Add(staticText1);
            pagParametroProvisionamento.Controls.Add(chkNaoSugerirComoPadraoAgruparParcelas);
            pagParametroProvisionamento.Controls.Add(chkDefinirContaProvisorioTransferenciaEntreConta);
            pagParametroProvisionamento.Controls.Add(chkPagarDataVencimentoParcela);
            pagParametroProvisionamento.Controls.Add(chkPagarContratoPadraoFilial);
            pagParametroProvisionamento.Name = "pagParametroProvisionamento";
            pagParametroProvisionamento.Size = new System.Drawing.Size(566, 537);
            pagParametroProvisionamento.Text = "Parâmetro de Provisionamento";
            // 
            // comboMeioPagamentoPadraoTransferenciaLote
            // 
            comboMeioPagamentoPadraoTransferenciaLote.DataSourceInformation = null;
            comboMeioPagamentoPadraoTransferenciaLote.Location = new System.Drawing.Point(158, 101);
            comboMeioPagamentoPadraoTransferenciaLote.Name = "comboMeioPagamentoPadraoTransferenciaLote";
            comboMeioPagamentoPadraoTransferenciaLote.Properties.Appearance.Options.UseFont = true;
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceDisabled.Options.UseBackColor = true;
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceDisabled.Options.UseForeColor = true;
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceFocused.Options.UseBackColor = true;
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceFocused.Options.UseForeColor = true;
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            comboMeioPagamentoPadraoTransferenciaLote.Properties.AutoHeight = false;
            comboMeioPagamentoPadraoTransferenciaLote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboMeioPagamentoPadraoTransferenciaLote.Size = new System.Drawing.Size(213, 21);
            comboMeioPagamentoPadraoTransferenciaLote.TabIndex = 68;
            // 
            // staticText2
            // 
            staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText2.LinkedTo = comboMeioPagamentoPadraoTransferenciaLote;
            staticText2.Location = new System.Drawing.Point(0, 101);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(158, 21);
            staticText2.TabIndex = 67;
            staticText2.Text = "Tipo padrão de transferência";
            // 
            // chkIntrucaoJurosEMultaPadrao
            // 
            chkIntrucaoJurosEMultaPadrao.AutoSize = true;
            chkIntrucaoJurosEMultaPadrao.DataSourceInformation = null;
            chkIntrucaoJurosEMultaPadrao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkIntrucaoJurosEMultaPadrao.Location = new System.Drawing.Point(3, 153);
            chkIntrucaoJurosEMultaPadrao.Name = "chkIntrucaoJurosEMultaPadrao";
            chkIntrucaoJurosEMultaPadrao.Size = new System.Drawing.Size(189, 17);
            chkIntrucaoJurosEMultaPadrao.TabIndex = 67;
            chkIntrucaoJurosEMultaPadrao.Text = "Instrução de juros e multa padrão";
            chkIntrucaoJurosEMultaPadrao.UseVisualStyleBackColor = true;
            // 
            // cbConsiderarValorMoedaDocumento
            // 
            cbConsiderarValorMoedaDocumento.DataSourceInformation = null;
            cbConsiderarValorMoedaDocumento.Location = new System.Drawing.Point(158, 126);
            cbConsiderarValorMoedaDocumento.Name = "cbConsiderarValorMoedaDocumento";
            cbConsiderarValorMoedaDocumento.Properties.Appearance.Options.UseFont = true;
            cbConsiderarValorMoedaDocumento.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cbConsiderarValorMoedaDocumento.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cbConsiderarValorMoedaDocumento.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cbConsiderarValorMoedaDocumento.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cbConsiderarValorMoedaDocumento.Properties.AppearanceFocused.Options.UseBackColor = true;
            cbConsiderarValorMoedaDocumento.Properties.AppearanceFocused.Options.UseForeColor = true;
            cbConsiderarValorMoedaDocumento.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cbConsiderarValorMoedaDocumento.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cbConsiderarValorMoedaDocumento.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cbConsiderarValorMoedaDocumento.Properties.AutoHeight = false;
            cbConsiderarValorMoedaDocumento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbConsiderarValorMoedaDocumento.Size = new System.Drawing.Size(213, 21);
            cbConsiderarValorMoedaDocumento.TabIndex = 66;
            // 
            // staticText1
            // 
            staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            staticText1.LinkedTo = cbConsiderarValorMoedaDocumento;
            staticText1.Location = new System.Drawing.Point(3, 126);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(155, 21);
            staticText1.TabIndex = 65;
            staticText1.Text = "Considerar valor em moeda";
            // 
            // chkNaoSugerirComoPadraoAgruparParcelas
            // 
            chkNaoSugerirComoPadraoAgruparParcelas.AutoSize = true;
            chkNaoSugerirComoPadraoAgruparParcelas.DataSourceInformation = null;
            chkNaoSugerirComoPadraoAgruparParcelas.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkNaoSugerirComoPadraoAgruparParcelas.Location = new System.Drawing.Point(3, 10);
            chkNaoSugerirComoPadraoAgruparParcelas.Name = "chkNaoSugerirComoPadraoAgruparParcelas";
            chkNaoSugerirComoPadraoAgruparParcelas.Size = new System.Drawing.Size(230, 17);
            chkNaoSugerirComoPadraoAgruparParcelas.TabIndex = 10;
            chkNaoSugerirComoPadraoAgruparParcelas.Text = "Não sugerir como padrão agrupar parcelas";
            chkNaoSugerirComoPadraoAgruparParcelas.UseVisualStyleBackColor = true;
            // 
            // chkDefinirContaProvisorioTransferenciaEntreConta
            // 
            chkDefinirContaProvisorioTransferenciaEntreConta.AutoSize = true;
            chkDefinirContaProvisorioTransferenciaEntreConta.DataSourceInformation = null;
            chkDefinirContaProvisorioTransferenciaEntreConta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkDefinirContaProvisorioTransferenciaEntreConta.Location = new System.Drawing.Point(3, 79);
            chkDefinirContaProvisorioTransferenciaEntreConta.Name = "chkDefinirContaProvisorioTransferenciaEntreConta";
            chkDefinirContaProvisorioTransferenciaEntreConta.Size = new System.Drawing.Size(328, 17);
            chkDefinirContaProvisorioTransferenciaEntreConta.TabIndex = 9;
            chkDefinirContaProvisorioTransferenciaEntreConta.Text = "Definir uso de conta provisória nas transferências entre contas";
            chkDefinirContaProvisorioTransferenciaEntreConta.UseVisualStyleBackColor = true;
            // 
            // chkPagarDataVencimentoParcela
            // 
            chkPagarDataVencimentoParcela.AutoSize = true;
            chkPagarDataVencimentoParcela.DataSourceInformation = null;
            chkPagarDataVencimentoParcela.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPagarDataVencimentoParcela.Location = new System.Drawing.Point(3, 56);
            chkPagarDataVencimentoParcela.Name = "chkPagarDataVencimentoParcela";
            chkPagarDataVencimentoParcela.Size = new System.Drawing.Size(220, 17);
            chkPagarDataVencimentoParcela.TabIndex = 9;
            chkPagarDataVencimentoParcela.Text = "Pagar na data de vencimento da parcela";
            chkPagarDataVencimentoParcela.UseVisualStyleBackColor = true;
            // 
            // chkPagarContratoPadraoFilial
            // 
            chkPagarContratoPadraoFilial.AutoSize = true;
            chkPagarContratoPadraoFilial.DataSourceInformation = null;
            chkPagarContratoPadraoFilial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPagarContratoPadraoFilial.Location = new System.Drawing.Point(3, 33);
            chkPagarContratoPadraoFilial.Name = "chkPagarContratoPadraoFilial";
            chkPagarContratoPadraoFilial.Size = new System.Drawing.Size(188, 17);
            chkPagarContratoPadraoFilial.TabIndex = 8;
            chkPagarContratoPadraoFilial.Text = "Pagar no contrato padrão da Filial";
            chkPagarContratoPadraoFilial.UseVisualStyleBackColor = true;
            // 
            // cmdLog
            // 
            cmdLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdLog.DataSourceInformation = null;
            cmdLog.ExtendWidth = false;
            cmdLog.Location = new System.Drawing.Point(172, 578);
            cmdLog.LockedIcon = false;
            cmdLog.Name = "cmdLog";
            cmdLog.Size = new System.Drawing.Size(75, 23);
            cmdLog.TabIndex = 94;
            cmdLog.Text = "Log";
            this.Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(593, 611);
            Controls.Add(cmdLog);
            Controls.Add(tabParamentosGerais);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "ParametrosGeraisForm";
            Text = "Parâmetros Gerais";
            ((System.ComponentModel.ISupportInitialize)tabParamentosGerais).EndInit();
            tabParamentosGerais.ResumeLayout(false);
            pagConfiguracao.ResumeLayout(false);
            pagConfiguracao.PerformLayout();
            cboTipoDeJurosPadrao.Properties.EndInit();
            pagEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tabControl1).EndInit();
            tabControl1.ResumeLayout(false);
            pagCredenciais.ResumeLayout(false);
            pagCredenciais.PerformLayout();
            txtEmailSenha.Properties.EndInit();
            txtSMTPPorta.Properties.EndInit();
            txtSMTPServidor.Properties.EndInit();
            txtEnderecoEmail.Properties.EndInit();
            txtCco.Properties.EndInit();
            txtEmailUsuario.Properties.EndInit();
            txtEmailTeste.Properties.EndInit();
            pagMensagemCustomizada.ResumeLayout(false);
            txtEmailMensagemCustomizadaTemplate.Properties.EndInit();
            txtEmailAssuntoCustomizadoTemplate.Properties.EndInit();
            pagParametroProvisionamento.ResumeLayout(false);
            pagParametroProvisionamento.PerformLayout();
            comboMeioPagamentoPadraoTransferenciaLote.Properties.EndInit();
            cbConsiderarValorMoedaDocumento.Properties.EndInit();
            ResumeLayout(false);
        }

        #endregion
        private Obberel.UI.ComboBoxSimple cbConsiderarValorMoedaDocumento;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.CheckBox chkNaoUtilizarFuncionalidadeBoletosSap;
        private Obberel.UI.CheckBox chkExecutarValidacaoGeracaoPrevisaoPagamento;
        private Obberel.UI.CheckBox chkDefinirContaProvisorioTransferenciaEntreConta;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOk;
        private DevExpress.XtraTab.XtraTabPage pageCompany;
        private Obberel.UI.CheckBox chkPermitirAlterarDiretorioRemessa;
        private Obberel.UI.CheckBox chkFiltrarContratoPorFilialNaGeracaoDaPrevisaoPagamento;
        private Obberel.UI.CheckBox chkDefinirItemDeFormulario;
        private Obberel.UI.CheckBox chkPermitirCnpjCpfTerceiro;
        private Obberel.UI.CheckBox chkLancamentoPrevisaoDataPagamento;
        private Obberel.UI.CheckBox chkPagamentoParcialDescontoPorInstrucao;
        private Obberel.UI.TabControl tabParamentosGerais;
        private DevExpress.XtraTab.XtraTabPage pagConfiguracao;
        private DevExpress.XtraTab.XtraTabPage pagEmail;
        private Obberel.UI.CheckBox chkFiltrarContratosPorProjetoProvisaoPagamento;
        private Obberel.UI.CheckBox chkSugerirDescontoPorInstrucao;
        private Obberel.UI.CheckBox chkUtilizarNomeDaFilial;
        private Obberel.UI.CheckBox chkNaoSugerirPeriodoPagamentoImpostosSemCodDeBarras;
        private Obberel.UI.CheckBox chkConsiderarDescontoCondicaoPagamento;
        private Obberel.UI.CheckBox chkNaoListaDocumentoComBloqueioDePagamento;
        private Obberel.UI.Button cmdLog;
        private Obberel.UI.CheckBox chkSugerirObservacaoDoumentoNaPrevisao;
        private Obberel.UI.TabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage pagCredenciais;
        private Obberel.UI.Button cmdEnviarEmailTeste;
        private Obberel.UI.StaticText staticUserPass;
        private Obberel.UI.EditText txtEmailSenha;
        private Obberel.UI.EditText txtSMTPPorta;
        private Obberel.UI.StaticText staticSMTPServer;
        private Obberel.UI.EditText txtSMTPServidor;
        private Obberel.UI.EditText txtEnderecoEmail;
        private Obberel.UI.StaticText staticCco;
        private Obberel.UI.EditText txtCco;
        private Obberel.UI.StaticText staticUser;
        private Obberel.UI.EditText txtEmailUsuario;
        private Obberel.UI.EditText txtEmailTeste;
        private Obberel.UI.CheckBox chkHabilitarTLS;
        private Obberel.UI.StaticText staticEmailAddress;
        private Obberel.UI.StaticText staticSMPTPort;
        private Obberel.UI.StaticText staticEmailTest;
        private Obberel.UI.CheckBox chkEnviarConprovanteFornecedor;
        private Obberel.UI.CheckBox chkEnviarComprovanteContatosFornecedor;
        private DevExpress.XtraTab.XtraTabPage pagMensagemCustomizada;
        private Obberel.UI.EditMemo txtEmailMensagemCustomizadaTemplate;
        private Obberel.UI.EditMemo txtEmailAssuntoCustomizadoTemplate;
        private Obberel.UI.Button cmdsubjectEmailTest;
        private Obberel.UI.StaticText staticText9;
        private Obberel.UI.StaticText staticText10;
        private Obberel.UI.Button btListaCampos;
        private Obberel.UI.CheckBox chkNaoGerarPagamentoParaFornecedorComCredito;
        private Obberel.UI.CheckBox chkConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto;
        private Obberel.UI.CheckBox chkNaoPermitirAlterarMultasJuros;
        private Obberel.UI.ComboBoxSimple cboTipoDeJurosPadrao;
        private Obberel.UI.StaticText staticText16;
        private Obberel.UI.CheckBox chkUsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao;
        private Obberel.UI.CheckBox chkPermitirInformarContaPagamentoDocumento;
        private Obberel.UI.CheckBox chkPermitirInformarPagamentoTerceiroDocumento;
        private DevExpress.XtraTab.XtraTabPage pagParametroProvisionamento;
        private Obberel.UI.CheckBox chkPagarDataVencimentoParcela;
        private Obberel.UI.CheckBox chkPagarContratoPadraoFilial;
        private Obberel.UI.CheckBox chkNaoSugerirComoPadraoAgruparParcelas;
        private Obberel.UI.Button btnHistoricoBaixaManual;
        private Obberel.UI.CheckBox chkHistoricoBaixaManual;
        private Obberel.UI.ComboBoxSimple comboMeioPagamentoPadraoTransferenciaLote;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.CheckBox chkIntrucaoJurosEMultaPadrao;
    }
}
