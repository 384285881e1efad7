using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    public partial class FormEmpresaLocal : Obberel.UI.Form
    {
        void InitializeComponent()
        {
            this.chkSendEmailAutomatic = new Obberel.UI.CheckBox();
            this.staticText1 = new Obberel.UI.StaticText();
            this.txtCompany = new Obberel.UI.EditText();
            this.cmdOk = new Obberel.UI.Button();
            this.cmdCancel = new Obberel.UI.Button();
            this.tabControl1 = new Obberel.UI.TabControl();
            this.xtraPageEmail = new DevExpress.XtraTab.XtraTabPage();
            this.tabControEmail = new Obberel.UI.TabControl();
            this.xtraPageCredential = new DevExpress.XtraTab.XtraTabPage();
            this.chkEnvioPdfProtegidoPorSenha = new Obberel.UI.CheckBox();
            this.cmdEmailCustomizeQuery = new Obberel.UI.Button();
            this.chkEmailCustomize = new Obberel.UI.CheckBox();
            this.chkSendEmailToPartner = new Obberel.UI.CheckBox();
            this.cmdContactProject = new Obberel.UI.Button();
            this.cmdSendEmailTest = new Obberel.UI.Button();
            this.staticUserPass = new Obberel.UI.StaticText();
            this.txtUserPass = new Obberel.UI.EditText();
            this.chkEmailToProject = new Obberel.UI.CheckBox();
            this.chkSendEmailToContact = new Obberel.UI.CheckBox();
            this.txtSMTPPort = new Obberel.UI.EditText();
            this.staticSMTPServer = new Obberel.UI.StaticText();
            this.txtSMTPServer = new Obberel.UI.EditText();
            this.txtEmailAddress = new Obberel.UI.EditText();
            this.staticCco = new Obberel.UI.StaticText();
            this.txtCco = new Obberel.UI.EditText();
            this.staticUser = new Obberel.UI.StaticText();
            this.txtUser = new Obberel.UI.EditText();
            this.txtEmailTest = new Obberel.UI.EditText();
            this.chkNaoEnviaComoCopiaOculta = new Obberel.UI.CheckBox();
            this.chkEnviaEmailCopiaClienteSemEmail = new Obberel.UI.CheckBox();
            this.chkEnableTLS = new Obberel.UI.CheckBox();
            this.staticEmailAddress = new Obberel.UI.StaticText();
            this.staticSMPTPort = new Obberel.UI.StaticText();
            this.staticEmailTest = new Obberel.UI.StaticText();
            this.xtraPageCustomMessage = new DevExpress.XtraTab.XtraTabPage();
            this.tabMensagem = new Obberel.UI.TabControl();
            this.pgBoletos = new DevExpress.XtraTab.XtraTabPage();
            this.txtMassageCustom = new Obberel.UI.EditMemo();
            this.chkMassageEmailCustom = new Obberel.UI.CheckBox();
            this.cmdsubjectEmailTest = new Obberel.UI.Button();
            this.chkDoNotSendAttachment = new Obberel.UI.CheckBox();
            this.chksubjectEmailCustom = new Obberel.UI.CheckBox();
            this.txtsubjectCustom = new Obberel.UI.EditMemo();
            this.pgNotas = new DevExpress.XtraTab.XtraTabPage();
            this.txtMensagemNotaCustom = new Obberel.UI.EditMemo();
            this.chkMensagemEmailNotaCustom = new Obberel.UI.CheckBox();
            this.btListaDeCampos = new Obberel.UI.Button();
            this.cmdAssuntoEmailNotaTeste = new Obberel.UI.Button();
            this.chkAssuntoEmailNotaCustom = new Obberel.UI.CheckBox();
            this.txtAssuntoNotaCustom = new Obberel.UI.EditMemo();
            this.pgPix = new DevExpress.XtraTab.XtraTabPage();
            this.cmdAssuntoEmailPixTeste = new Obberel.UI.Button();
            this.txtMensagemPixCustom = new Obberel.UI.EditMemo();
            this.chkMensagemEmailPixCustom = new Obberel.UI.CheckBox();
            this.chkAssuntoEmailPixCustom = new Obberel.UI.CheckBox();
            this.txtAssuntoPixCustom = new Obberel.UI.EditMemo();
            this.pgLink = new DevExpress.XtraTab.XtraTabPage();
            this.cmdAssuntoEmailLinkTeste = new Obberel.UI.Button();
            this.txtMensagemLinkCustom = new Obberel.UI.EditMemo();
            this.chkMensagemEmailLinkCustom = new Obberel.UI.CheckBox();
            this.chkAssuntoEmailLinkCustom = new Obberel.UI.CheckBox();
            this.txtAssuntoLinkCustom = new Obberel.UI.EditMemo();
            this.pgTemplateEmail = new DevExpress.XtraTab.XtraTabPage();
            this.grdtemplateEmail = new Obberel.UI.DataGrid();
            this.viewtemplateEmail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btRemoverTemplate = new Obberel.UI.Button();
            this.btAdicionarTemplate = new Obberel.UI.Button();
            this.xtraPageService = new DevExpress.XtraTab.XtraTabPage();
            this.tabControl2 = new Obberel.UI.TabControl();
            this.xtraGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.diaBuscaDocumentoText = new Obberel.UI.EditText();
            this.AttemptToGenerateBoeText = new Obberel.UI.EditText();
            this.lblPaymentMeans = new Obberel.UI.StaticText();
            this.cboPaymentMean = new Obberel.UI.ComboBox();
            this.cbSoftwareTerceiroNfe = new Obberel.UI.ComboBox();
            this.chkPrintDanfe = new Obberel.UI.CheckBox();
            this.chkGenerateBoeForAutorizedNote = new Obberel.UI.CheckBox();
            this.chkUsarNfeTerceiro = new Obberel.UI.CheckBox();
            this.chkUseTaxNfse = new Obberel.UI.CheckBox();
            this.chkUseTaxNfe = new Obberel.UI.CheckBox();
            this.chkNaoImprimirBoletosRenegociacao = new Obberel.UI.CheckBox();
            this.chkPrintBoe = new Obberel.UI.CheckBox();
            this.chkCanRunServiceIntegration = new Obberel.UI.CheckBox();
            this.chkSendXmlEmail = new Obberel.UI.CheckBox();
            this.chkSendBoe = new Obberel.UI.CheckBox();
            this.chkDanfeNFSeLink = new Obberel.UI.CheckBox();
            this.chkSendDanfeEmail = new Obberel.UI.CheckBox();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText8 = new Obberel.UI.StaticText();
            this.staticTextDocStardIn = new Obberel.UI.StaticText();
            this.xtraTabDirectories = new DevExpress.XtraTab.XtraTabPage();
            this.checkBoxOrganizeDirectoryByContract = new Obberel.UI.CheckBox();
            this.txtPathToSaveBoe = new Obberel.UI.EditTextButton();
            this.organaziDirectoriesByDateChk = new Obberel.UI.CheckBox();
            this.chkImprimirBoletoEmCarne = new Obberel.UI.CheckBox();
            this.chkSaveInDirectory = new Obberel.UI.CheckBox();
            this.boeFileNameLb = new Obberel.UI.StaticText();
            this.staticText9 = new Obberel.UI.StaticText();
            this.staticText7 = new Obberel.UI.StaticText();
            this.boeFileNameEd = new Obberel.UI.EditText();
            this.staticTextPrinterAddres = new Obberel.UI.StaticText();
            this.cboPrinter = new Obberel.UI.ComboBox();
            this.txtPathXmlNfSe = new Obberel.UI.EditTextButton();
            this.txtPathNfModel22 = new Obberel.UI.EditTextButton();
            this.txtPathNfModel21 = new Obberel.UI.EditTextButton();
            this.txtPathNfSe = new Obberel.UI.EditTextButton();
            this.txtPathXm = new Obberel.UI.EditTextButton();
            this.staticText4 = new Obberel.UI.StaticText();
            this.txtPathDanfe = new Obberel.UI.EditTextButton();
            this.staticText6 = new Obberel.UI.StaticText();
            this.staticText5 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.staticTextNFSe = new Obberel.UI.StaticText();
            this.staticTextNF = new Obberel.UI.StaticText();
            this.xtraPageWhatsApp = new DevExpress.XtraTab.XtraTabPage();
            this.tabControl3 = new Obberel.UI.TabControl();
            this.xtrPageaWhatsAppCredenciais = new DevExpress.XtraTab.XtraTabPage();
            this.txtTelefoneTesteWhatsApp = new Obberel.UI.EditText();
            this.txtTelefoneApiWhatsApp = new Obberel.UI.EditText();
            this.chkEnviarMensagemWhatsApp = new Obberel.UI.CheckBox();
            this.cmdMensagemTeste = new Obberel.UI.Button();
            this.chkEnviarMensagemCelularPrincipal = new Obberel.UI.CheckBox();
            this.lbTipoAmbiente = new Obberel.UI.StaticText();
            this.cboTipoAmbineteApiWhatsApp = new Obberel.UI.ComboBox();
            this.cmdListaCustomizadaTelefone = new Obberel.UI.Button();
            this.chkEnviarListaCustomisadaTelefone = new Obberel.UI.CheckBox();
            this.chkEnviarMensagemContatosCliente = new Obberel.UI.CheckBox();
            this.lbTelefoneTeste = new Obberel.UI.StaticText();
            this.lbTelefoneHost = new Obberel.UI.StaticText();
            this.lbChaveSecreta = new Obberel.UI.StaticText();
            this.txtChaveSecretaApiWhatsApp = new Obberel.UI.EditText();
            this.lbToken = new Obberel.UI.StaticText();
            this.txtTokenApiWhatsApp = new Obberel.UI.EditText();
            this.xtraPageWhatsAppMensagemCustomizada = new DevExpress.XtraTab.XtraTabPage();
            this.tabControl4 = new Obberel.UI.TabControl();
            this.xtraPageWhatsAppBoleto = new DevExpress.XtraTab.XtraTabPage();
            this.cmdListaCamposBoletoWhatsApp = new Obberel.UI.Button();
            this.staticText13 = new Obberel.UI.StaticText();
            this.cmdPreviaMensagemWhatsApp = new Obberel.UI.Button();
            this.txtMensagemWhatsAppBoleto = new Obberel.UI.EditMemo();
            this.chkExportarXml = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.xtraPageEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControEmail)).BeginInit();
            this.tabControEmail.SuspendLayout();
            this.xtraPageCredential.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailTest.Properties)).BeginInit();
            this.xtraPageCustomMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMensagem)).BeginInit();
            this.tabMensagem.SuspendLayout();
            this.pgBoletos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMassageCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsubjectCustom.Properties)).BeginInit();
            this.pgNotas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMensagemNotaCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssuntoNotaCustom.Properties)).BeginInit();
            this.pgPix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMensagemPixCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssuntoPixCustom.Properties)).BeginInit();
            this.pgLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMensagemLinkCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssuntoLinkCustom.Properties)).BeginInit();
            this.pgTemplateEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdtemplateEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewtemplateEmail)).BeginInit();
            this.xtraPageService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.xtraGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diaBuscaDocumentoText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AttemptToGenerateBoeText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPaymentMean.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSoftwareTerceiroNfe.Properties)).BeginInit();
            this.xtraTabDirectories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathToSaveBoe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boeFileNameEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathXmlNfSe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathNfModel22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathNfModel21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathNfSe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathXm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathDanfe.Properties)).BeginInit();
            this.xtraPageWhatsApp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl3)).BeginInit();
            this.tabControl3.SuspendLayout();
            this.xtrPageaWhatsAppCredenciais.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefoneTesteWhatsApp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefoneApiWhatsApp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoAmbineteApiWhatsApp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChaveSecretaApiWhatsApp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTokenApiWhatsApp.Properties)).BeginInit();
            this.xtraPageWhatsAppMensagemCustomizada.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl4)).BeginInit();
            this.tabControl4.SuspendLayout();
            this.xtraPageWhatsAppBoleto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMensagemWhatsAppBoleto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSendEmailAutomatic
            // 
            this.chkSendEmailAutomatic.AutoSize = true;
            this.chkSendEmailAutomatic.DataSourceInformation = null;
            this.chkSendEmailAutomatic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkSendEmailAutomatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkSendEmailAutomatic.Location = new System.Drawing.Point(6, 3);
            this.chkSendEmailAutomatic.Name = "chkSendEmailAutomatic";
            this.chkSendEmailAutomatic.Size = new System.Drawing.Size(140, 17);
            this.chkSendEmailAutomatic.TabIndex = 0;
            this.chkSendEmailAutomatic.Text = "Habilitar envio de e-mail";
            this.chkSendEmailAutomatic.UseVisualStyleBackColor = true;
            this.chkSendEmailAutomatic.CheckedChanged += new System.EventHandler(this.chkSendEmailAutomatic_CheckedChanged);
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.LinkedTo = this.txtCompany;
            this.staticText1.Location = new System.Drawing.Point(10, 7);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(92, 17);
            this.staticText1.TabIndex = 46;
            this.staticText1.Text = "Empresa";
            // 
            // txtCompany
            // 
            this.txtCompany.DataSourceInformation = null;
            this.txtCompany.Enabled = false;
            this.txtCompany.Location = new System.Drawing.Point(102, 7);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtCompany.Properties.Appearance.Options.UseFont = true;
            this.txtCompany.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompany.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompany.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompany.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompany.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCompany.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCompany.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCompany.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompany.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCompany.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCompany.Properties.AutoHeight = false;
            this.txtCompany.Properties.DisplayFormat.FormatString = "f0";
            this.txtCompany.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompany.Properties.EditFormat.FormatString = "f0";
            this.txtCompany.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompany.Size = new System.Drawing.Size(389, 17);
            this.txtCompany.TabIndex = 0;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(5, 465);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(86, 465);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 50;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(5, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.xtraPageEmail;
            this.tabControl1.Size = new System.Drawing.Size(893, 431);
            this.tabControl1.TabIndex = 51;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraPageEmail,
            this.xtraPageService,
            this.xtraPageWhatsApp});
            // 
            // xtraPageEmail
            // 
            this.xtraPageEmail.Controls.Add(this.tabControEmail);
            this.xtraPageEmail.Name = "xtraPageEmail";
            this.xtraPageEmail.Size = new System.Drawing.Size(886, 404);
            this.xtraPageEmail.Text = "E-mail";
            // 
            // tabControEmail
            // 
            this.tabControEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControEmail.Location = new System.Drawing.Point(3, 3);
            this.tabControEmail.Name = "tabControEmail";
            this.tabControEmail.SelectedTabPage = this.xtraPageCredential;
            this.tabControEmail.Size = new System.Drawing.Size(877, 400);
            this.tabControEmail.TabIndex = 0;
            this.tabControEmail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraPageCredential,
            this.xtraPageCustomMessage,
            this.pgTemplateEmail});
            // 
            // xtraPageCredential
            // 
            this.xtraPageCredential.Controls.Add(this.chkEnvioPdfProtegidoPorSenha);
            this.xtraPageCredential.Controls.Add(this.cmdEmailCustomizeQuery);
            this.xtraPageCredential.Controls.Add(this.chkEmailCustomize);
            this.xtraPageCredential.Controls.Add(this.chkSendEmailToPartner);
            this.xtraPageCredential.Controls.Add(this.chkSendEmailAutomatic);
            this.xtraPageCredential.Controls.Add(this.cmdContactProject);
            this.xtraPageCredential.Controls.Add(this.cmdSendEmailTest);
            this.xtraPageCredential.Controls.Add(this.staticUserPass);
            this.xtraPageCredential.Controls.Add(this.chkEmailToProject);
            this.xtraPageCredential.Controls.Add(this.chkSendEmailToContact);
            this.xtraPageCredential.Controls.Add(this.txtSMTPPort);
            this.xtraPageCredential.Controls.Add(this.staticSMTPServer);
            this.xtraPageCredential.Controls.Add(this.txtEmailAddress);
            this.xtraPageCredential.Controls.Add(this.staticCco);
            this.xtraPageCredential.Controls.Add(this.staticUser);
            this.xtraPageCredential.Controls.Add(this.txtCco);
            this.xtraPageCredential.Controls.Add(this.txtEmailTest);
            this.xtraPageCredential.Controls.Add(this.chkNaoEnviaComoCopiaOculta);
            this.xtraPageCredential.Controls.Add(this.chkEnviaEmailCopiaClienteSemEmail);
            this.xtraPageCredential.Controls.Add(this.chkEnableTLS);
            this.xtraPageCredential.Controls.Add(this.staticEmailAddress);
            this.xtraPageCredential.Controls.Add(this.staticSMPTPort);
            this.xtraPageCredential.Controls.Add(this.txtSMTPServer);
            this.xtraPageCredential.Controls.Add(this.txtUserPass);
            this.xtraPageCredential.Controls.Add(this.txtUser);
            this.xtraPageCredential.Controls.Add(this.staticEmailTest);
            this.xtraPageCredential.Name = "xtraPageCredential";
            this.xtraPageCredential.Size = new System.Drawing.Size(870, 373);
            this.xtraPageCredential.Text = "Credenciais";
            // 
            // chkEnvioPdfProtegidoPorSenha
            // 
            this.chkEnvioPdfProtegidoPorSenha.AutoSize = true;
            this.chkEnvioPdfProtegidoPorSenha.DataSourceInformation = null;
            this.chkEnvioPdfProtegidoPorSenha.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkEnvioPdfProtegidoPorSenha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkEnvioPdfProtegidoPorSenha.Location = new System.Drawing.Point(6, 109);
            this.chkEnvioPdfProtegidoPorSenha.Name = "chkEnvioPdfProtegidoPorSenha";
            this.chkEnvioPdfProtegidoPorSenha.Size = new System.Drawing.Size(189, 17);
            this.chkEnvioPdfProtegidoPorSenha.TabIndex = 46;
            this.chkEnvioPdfProtegidoPorSenha.Text = "Envio de PDF protegido por senha";
            this.chkEnvioPdfProtegidoPorSenha.UseVisualStyleBackColor = true;
            // 
            // cmdEmailCustomizeQuery
            // 
            this.cmdEmailCustomizeQuery.Location = new System.Drawing.Point(224, 88);
            this.cmdEmailCustomizeQuery.Name = "cmdEmailCustomizeQuery";
            this.cmdEmailCustomizeQuery.Size = new System.Drawing.Size(109, 23);
            this.cmdEmailCustomizeQuery.TabIndex = 45;
            this.cmdEmailCustomizeQuery.Text = "Lista Customizada";
            this.cmdEmailCustomizeQuery.Click += new System.EventHandler(this.cmdEmailCustomizeQuery_Click);
            // 
            // chkEmailCustomize
            // 
            this.chkEmailCustomize.AutoSize = true;
            this.chkEmailCustomize.DataSourceInformation = null;
            this.chkEmailCustomize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkEmailCustomize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkEmailCustomize.Location = new System.Drawing.Point(6, 89);
            this.chkEmailCustomize.Name = "chkEmailCustomize";
            this.chkEmailCustomize.Size = new System.Drawing.Size(196, 17);
            this.chkEmailCustomize.TabIndex = 44;
            this.chkEmailCustomize.Text = "Enviar e-mail para lista customizada";
            this.chkEmailCustomize.UseVisualStyleBackColor = true;
            // 
            // chkSendEmailToPartner
            // 
            this.chkSendEmailToPartner.AutoSize = true;
            this.chkSendEmailToPartner.DataSourceInformation = null;
            this.chkSendEmailToPartner.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkSendEmailToPartner.Location = new System.Drawing.Point(6, 23);
            this.chkSendEmailToPartner.Name = "chkSendEmailToPartner";
            this.chkSendEmailToPartner.Size = new System.Drawing.Size(366, 17);
            this.chkSendEmailToPartner.TabIndex = 1;
            this.chkSendEmailToPartner.Text = "Enviar e-mail para o cliente (E-mail presente no cabeçalho do cadastro)";
            this.chkSendEmailToPartner.UseVisualStyleBackColor = true;
            this.chkSendEmailToPartner.Visible = false;
            // 
            // cmdContactProject
            // 
            this.cmdContactProject.Location = new System.Drawing.Point(319, 63);
            this.cmdContactProject.Name = "cmdContactProject";
            this.cmdContactProject.Size = new System.Drawing.Size(109, 23);
            this.cmdContactProject.TabIndex = 11;
            this.cmdContactProject.Text = "Contatos do Projeto";
            // 
            // cmdSendEmailTest
            // 
            this.cmdSendEmailTest.Location = new System.Drawing.Point(3, 269);
            this.cmdSendEmailTest.Name = "cmdSendEmailTest";
            this.cmdSendEmailTest.Size = new System.Drawing.Size(137, 23);
            this.cmdSendEmailTest.TabIndex = 11;
            this.cmdSendEmailTest.Text = "Enviar e-mail de teste";
            this.cmdSendEmailTest.Visible = false;
            this.cmdSendEmailTest.Click += new System.EventHandler(this.cmdSendEmailTest_Click);
            // 
            // staticUserPass
            // 
            this.staticUserPass.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticUserPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticUserPass.LinkedTo = this.txtUserPass;
            this.staticUserPass.Location = new System.Drawing.Point(3, 207);
            this.staticUserPass.Name = "staticUserPass";
            this.staticUserPass.Size = new System.Drawing.Size(122, 17);
            this.staticUserPass.TabIndex = 39;
            this.staticUserPass.Text = "Senha";
            this.staticUserPass.Visible = false;
            // 
            // txtUserPass
            // 
            this.txtUserPass.DataSourceInformation = null;
            this.txtUserPass.Location = new System.Drawing.Point(125, 207);
            this.txtUserPass.Name = "txtUserPass";
            this.txtUserPass.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtUserPass.Properties.Appearance.Options.UseFont = true;
            this.txtUserPass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUserPass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtUserPass.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtUserPass.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtUserPass.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtUserPass.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtUserPass.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtUserPass.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtUserPass.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtUserPass.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtUserPass.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtUserPass.Properties.AutoHeight = false;
            this.txtUserPass.Properties.DisplayFormat.FormatString = "f0";
            this.txtUserPass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUserPass.Properties.EditFormat.FormatString = "f0";
            this.txtUserPass.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUserPass.Properties.PasswordChar = '*';
            this.txtUserPass.Size = new System.Drawing.Size(286, 17);
            this.txtUserPass.TabIndex = 8;
            this.txtUserPass.Visible = false;
            // 
            // chkEmailToProject
            // 
            this.chkEmailToProject.AutoSize = true;
            this.chkEmailToProject.DataSourceInformation = null;
            this.chkEmailToProject.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkEmailToProject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkEmailToProject.Location = new System.Drawing.Point(6, 67);
            this.chkEmailToProject.Name = "chkEmailToProject";
            this.chkEmailToProject.Size = new System.Drawing.Size(290, 17);
            this.chkEmailToProject.TabIndex = 2;
            this.chkEmailToProject.Text = "Enviar e-mail para os contatos cadastrados por projeto";
            this.chkEmailToProject.UseVisualStyleBackColor = true;
            // 
            // chkSendEmailToContact
            // 
            this.chkSendEmailToContact.AutoSize = true;
            this.chkSendEmailToContact.DataSourceInformation = null;
            this.chkSendEmailToContact.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkSendEmailToContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkSendEmailToContact.Location = new System.Drawing.Point(6, 46);
            this.chkSendEmailToContact.Name = "chkSendEmailToContact";
            this.chkSendEmailToContact.Size = new System.Drawing.Size(296, 17);
            this.chkSendEmailToContact.TabIndex = 2;
            this.chkSendEmailToContact.Text = "Enviar e-mail para os contatos do cliente quando houver";
            this.chkSendEmailToContact.UseVisualStyleBackColor = true;
            this.chkSendEmailToContact.Visible = false;
            // 
            // txtSMTPPort
            // 
            this.txtSMTPPort.DataSourceInformation = null;
            this.txtSMTPPort.Location = new System.Drawing.Point(363, 128);
            this.txtSMTPPort.Name = "txtSMTPPort";
            this.txtSMTPPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtSMTPPort.Properties.Appearance.Options.UseFont = true;
            this.txtSMTPPort.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSMTPPort.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtSMTPPort.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSMTPPort.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtSMTPPort.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtSMTPPort.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtSMTPPort.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtSMTPPort.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtSMTPPort.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSMTPPort.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSMTPPort.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtSMTPPort.Properties.AutoHeight = false;
            this.txtSMTPPort.Properties.DisplayFormat.FormatString = "f0";
            this.txtSMTPPort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSMTPPort.Properties.EditFormat.FormatString = "f0";
            this.txtSMTPPort.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSMTPPort.Size = new System.Drawing.Size(48, 17);
            this.txtSMTPPort.TabIndex = 4;
            this.txtSMTPPort.Visible = false;
            // 
            // staticSMTPServer
            // 
            this.staticSMTPServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticSMTPServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticSMTPServer.LinkedTo = this.txtSMTPServer;
            this.staticSMTPServer.Location = new System.Drawing.Point(3, 128);
            this.staticSMTPServer.Name = "staticSMTPServer";
            this.staticSMTPServer.Size = new System.Drawing.Size(122, 17);
            this.staticSMTPServer.TabIndex = 41;
            this.staticSMTPServer.Text = "Servidor SMTP";
            this.staticSMTPServer.Visible = false;
            // 
            // txtSMTPServer
            // 
            this.txtSMTPServer.DataSourceInformation = null;
            this.txtSMTPServer.Location = new System.Drawing.Point(125, 128);
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtSMTPServer.Properties.Appearance.Options.UseFont = true;
            this.txtSMTPServer.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSMTPServer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtSMTPServer.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSMTPServer.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtSMTPServer.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtSMTPServer.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtSMTPServer.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtSMTPServer.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtSMTPServer.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSMTPServer.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSMTPServer.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtSMTPServer.Properties.AutoHeight = false;
            this.txtSMTPServer.Properties.DisplayFormat.FormatString = "f0";
            this.txtSMTPServer.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSMTPServer.Properties.EditFormat.FormatString = "f0";
            this.txtSMTPServer.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSMTPServer.Size = new System.Drawing.Size(185, 17);
            this.txtSMTPServer.TabIndex = 3;
            this.txtSMTPServer.Visible = false;
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.DataSourceInformation = null;
            this.txtEmailAddress.Location = new System.Drawing.Point(125, 147);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtEmailAddress.Properties.Appearance.Options.UseFont = true;
            this.txtEmailAddress.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmailAddress.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmailAddress.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailAddress.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEmailAddress.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEmailAddress.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtEmailAddress.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtEmailAddress.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtEmailAddress.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailAddress.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtEmailAddress.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtEmailAddress.Properties.AutoHeight = false;
            this.txtEmailAddress.Properties.DisplayFormat.FormatString = "f0";
            this.txtEmailAddress.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailAddress.Properties.EditFormat.FormatString = "f0";
            this.txtEmailAddress.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailAddress.Size = new System.Drawing.Size(286, 17);
            this.txtEmailAddress.TabIndex = 5;
            this.txtEmailAddress.Visible = false;
            // 
            // staticCco
            // 
            this.staticCco.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticCco.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticCco.LinkedTo = this.txtCco;
            this.staticCco.Location = new System.Drawing.Point(3, 226);
            this.staticCco.Name = "staticCco";
            this.staticCco.Size = new System.Drawing.Size(122, 17);
            this.staticCco.TabIndex = 42;
            this.staticCco.Text = "Enviar cópia para";
            this.staticCco.Visible = false;
            // 
            // txtCco
            // 
            this.txtCco.DataSourceInformation = null;
            this.txtCco.Location = new System.Drawing.Point(125, 226);
            this.txtCco.Name = "txtCco";
            this.txtCco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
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
            this.txtCco.TabIndex = 9;
            this.txtCco.Visible = false;
            // 
            // staticUser
            // 
            this.staticUser.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticUser.LinkedTo = this.txtUser;
            this.staticUser.Location = new System.Drawing.Point(3, 188);
            this.staticUser.Name = "staticUser";
            this.staticUser.Size = new System.Drawing.Size(122, 17);
            this.staticUser.TabIndex = 37;
            this.staticUser.Text = "Usuário";
            this.staticUser.Visible = false;
            // 
            // txtUser
            // 
            this.txtUser.DataSourceInformation = null;
            this.txtUser.Location = new System.Drawing.Point(125, 188);
            this.txtUser.Name = "txtUser";
            this.txtUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtUser.Properties.Appearance.Options.UseFont = true;
            this.txtUser.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUser.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtUser.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtUser.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtUser.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtUser.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtUser.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtUser.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtUser.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtUser.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtUser.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtUser.Properties.AutoHeight = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
