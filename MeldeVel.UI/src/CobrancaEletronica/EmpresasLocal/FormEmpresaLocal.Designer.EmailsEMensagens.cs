namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    public partial class FormEmpresaLocal : Obberel.UI.Form
    {
        private void InitializeComponentPart2()
        {
            this.txtUser.Properties.DisplayFormat.FormatString = "f0";
            this.txtUser.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUser.Properties.EditFormat.FormatString = "f0";
            this.txtUser.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUser.Size = new System.Drawing.Size(286, 17);
            this.txtUser.TabIndex = 7;
            this.txtUser.Visible = false;
            // 
            // txtEmailTest
            // 
            this.txtEmailTest.DataSourceInformation = null;
            this.txtEmailTest.EditValue = "";
            this.txtEmailTest.Location = new System.Drawing.Point(125, 245);
            this.txtEmailTest.Name = "txtEmailTest";
            this.txtEmailTest.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtEmailTest.Properties.Appearance.Options.UseFont = true;
            this.txtEmailTest.Properties.Appearance.Options.UseTextOptions = true;
            this.txtEmailTest.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtEmailTest.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailTest.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtEmailTest.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtEmailTest.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtEmailTest.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtEmailTest.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtEmailTest.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtEmailTest.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtEmailTest.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtEmailTest.Properties.AutoHeight = false;
            this.txtEmailTest.Properties.DisplayFormat.FormatString = "f0";
            this.txtEmailTest.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailTest.Properties.EditFormat.FormatString = "f0";
            this.txtEmailTest.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtEmailTest.Size = new System.Drawing.Size(286, 17);
            this.txtEmailTest.TabIndex = 10;
            this.txtEmailTest.Visible = false;
            // 
            // chkNaoEnviaComoCopiaOculta
            // 
            this.chkNaoEnviaComoCopiaOculta.AutoSize = true;
            this.chkNaoEnviaComoCopiaOculta.DataSourceInformation = null;
            this.chkNaoEnviaComoCopiaOculta.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkNaoEnviaComoCopiaOculta.Location = new System.Drawing.Point(430, 246);
            this.chkNaoEnviaComoCopiaOculta.Name = "chkNaoEnviaComoCopiaOculta";
            this.chkNaoEnviaComoCopiaOculta.Size = new System.Drawing.Size(166, 17);
            this.chkNaoEnviaComoCopiaOculta.TabIndex = 6;
            this.chkNaoEnviaComoCopiaOculta.Text = "Não enviar como cópia oculta";
            this.chkNaoEnviaComoCopiaOculta.UseVisualStyleBackColor = true;
            // 
            // chkEnviaEmailCopiaClienteSemEmail
            // 
            this.chkEnviaEmailCopiaClienteSemEmail.AutoSize = true;
            this.chkEnviaEmailCopiaClienteSemEmail.DataSourceInformation = null;
            this.chkEnviaEmailCopiaClienteSemEmail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkEnviaEmailCopiaClienteSemEmail.Location = new System.Drawing.Point(430, 226);
            this.chkEnviaEmailCopiaClienteSemEmail.Name = "chkEnviaEmailCopiaClienteSemEmail";
            this.chkEnviaEmailCopiaClienteSemEmail.Size = new System.Drawing.Size(282, 17);
            this.chkEnviaEmailCopiaClienteSemEmail.TabIndex = 6;
            this.chkEnviaEmailCopiaClienteSemEmail.Text = "Enviar para email cópia quando cliente não tiver email";
            this.chkEnviaEmailCopiaClienteSemEmail.UseVisualStyleBackColor = true;
            // 
            // chkEnableTLS
            // 
            this.chkEnableTLS.AutoSize = true;
            this.chkEnableTLS.DataSourceInformation = null;
            this.chkEnableTLS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkEnableTLS.Location = new System.Drawing.Point(125, 168);
            this.chkEnableTLS.Name = "chkEnableTLS";
            this.chkEnableTLS.Size = new System.Drawing.Size(75, 17);
            this.chkEnableTLS.TabIndex = 6;
            this.chkEnableTLS.Text = "Ativar TLS";
            this.chkEnableTLS.UseVisualStyleBackColor = true;
            this.chkEnableTLS.Visible = false;
            // 
            // staticEmailAddress
            // 
            this.staticEmailAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticEmailAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticEmailAddress.LinkedTo = this.txtEmailAddress;
            this.staticEmailAddress.Location = new System.Drawing.Point(3, 147);
            this.staticEmailAddress.Name = "staticEmailAddress";
            this.staticEmailAddress.Size = new System.Drawing.Size(122, 17);
            this.staticEmailAddress.TabIndex = 38;
            this.staticEmailAddress.Text = "E-Mail";
            this.staticEmailAddress.Visible = false;
            // 
            // staticSMPTPort
            // 
            this.staticSMPTPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticSMPTPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticSMPTPort.LinkedTo = this.txtSMTPPort;
            this.staticSMPTPort.Location = new System.Drawing.Point(316, 128);
            this.staticSMPTPort.Name = "staticSMPTPort";
            this.staticSMPTPort.Size = new System.Drawing.Size(47, 17);
            this.staticSMPTPort.TabIndex = 43;
            this.staticSMPTPort.Text = "Porta";
            this.staticSMPTPort.Visible = false;
            // 
            // staticEmailTest
            // 
            this.staticEmailTest.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticEmailTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticEmailTest.LinkedTo = this.txtEmailTest;
            this.staticEmailTest.Location = new System.Drawing.Point(3, 245);
            this.staticEmailTest.Name = "staticEmailTest";
            this.staticEmailTest.Size = new System.Drawing.Size(122, 17);
            this.staticEmailTest.TabIndex = 40;
            this.staticEmailTest.Text = "E-mail de Teste";
            this.staticEmailTest.Visible = false;
            // 
            // xtraPageCustomMessage
            // 
            this.xtraPageCustomMessage.Controls.Add(this.tabMensagem);
            this.xtraPageCustomMessage.Name = "xtraPageCustomMessage";
            this.xtraPageCustomMessage.Size = new System.Drawing.Size(870, 373);
            this.xtraPageCustomMessage.Text = "Mensagem Customizada";
            // 
            // tabMensagem
            // 
            this.tabMensagem.Location = new System.Drawing.Point(3, 3);
            this.tabMensagem.Name = "tabMensagem";
            this.tabMensagem.SelectedTabPage = this.pgBoletos;
            this.tabMensagem.Size = new System.Drawing.Size(864, 367);
            this.tabMensagem.TabIndex = 0;
            this.tabMensagem.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgBoletos,
            this.pgNotas,
            this.pgPix,
            this.pgLink});
            // 
            // pgBoletos
            // 
            this.pgBoletos.Controls.Add(this.txtMassageCustom);
            this.pgBoletos.Controls.Add(this.chkMassageEmailCustom);
            this.pgBoletos.Controls.Add(this.cmdsubjectEmailTest);
            this.pgBoletos.Controls.Add(this.chkDoNotSendAttachment);
            this.pgBoletos.Controls.Add(this.chksubjectEmailCustom);
            this.pgBoletos.Controls.Add(this.txtsubjectCustom);
            this.pgBoletos.Name = "pgBoletos";
            this.pgBoletos.Size = new System.Drawing.Size(857, 340);
            this.pgBoletos.Text = "Boleto";
            // 
            // txtMassageCustom
            // 
            this.txtMassageCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMassageCustom.DataSourceInformation = null;
            this.txtMassageCustom.Enabled = false;
            this.txtMassageCustom.Location = new System.Drawing.Point(3, 140);
            this.txtMassageCustom.Name = "txtMassageCustom";
            this.txtMassageCustom.Size = new System.Drawing.Size(851, 197);
            this.txtMassageCustom.TabIndex = 10;
            // 
            // chkMassageEmailCustom
            // 
            this.chkMassageEmailCustom.AutoSize = true;
            this.chkMassageEmailCustom.DataSourceInformation = null;
            this.chkMassageEmailCustom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMassageEmailCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkMassageEmailCustom.Location = new System.Drawing.Point(2, 115);
            this.chkMassageEmailCustom.Name = "chkMassageEmailCustom";
            this.chkMassageEmailCustom.Size = new System.Drawing.Size(234, 17);
            this.chkMassageEmailCustom.TabIndex = 9;
            this.chkMassageEmailCustom.Text = "Habilitar mensagem de e-mail personalizada";
            this.chkMassageEmailCustom.UseVisualStyleBackColor = true;
            // 
            // cmdsubjectEmailTest
            // 
            this.cmdsubjectEmailTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdsubjectEmailTest.Enabled = false;
            this.cmdsubjectEmailTest.Location = new System.Drawing.Point(755, 87);
            this.cmdsubjectEmailTest.Name = "cmdsubjectEmailTest";
            this.cmdsubjectEmailTest.Size = new System.Drawing.Size(101, 23);
            this.cmdsubjectEmailTest.TabIndex = 8;
            this.cmdsubjectEmailTest.Text = "Prévia do assunto";
            // 
            // chkDoNotSendAttachment
            // 
            this.chkDoNotSendAttachment.AutoSize = true;
            this.chkDoNotSendAttachment.DataSourceInformation = null;
            this.chkDoNotSendAttachment.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkDoNotSendAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkDoNotSendAttachment.Location = new System.Drawing.Point(256, 115);
            this.chkDoNotSendAttachment.Name = "chkDoNotSendAttachment";
            this.chkDoNotSendAttachment.Size = new System.Drawing.Size(189, 17);
            this.chkDoNotSendAttachment.TabIndex = 5;
            this.chkDoNotSendAttachment.Text = "Não enviar documentos em anexo";
            this.chkDoNotSendAttachment.UseVisualStyleBackColor = true;
            // 
            // chksubjectEmailCustom
            // 
            this.chksubjectEmailCustom.AutoSize = true;
            this.chksubjectEmailCustom.DataSourceInformation = null;
            this.chksubjectEmailCustom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chksubjectEmailCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chksubjectEmailCustom.Location = new System.Drawing.Point(2, 3);
            this.chksubjectEmailCustom.Name = "chksubjectEmailCustom";
            this.chksubjectEmailCustom.Size = new System.Drawing.Size(221, 17);
            this.chksubjectEmailCustom.TabIndex = 6;
            this.chksubjectEmailCustom.Text = "Habilitar assunto de e-mail personalizado";
            this.chksubjectEmailCustom.UseVisualStyleBackColor = true;
            // 
            // txtsubjectCustom
            // 
            this.txtsubjectCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtsubjectCustom.DataSourceInformation = null;
            this.txtsubjectCustom.Enabled = false;
            this.txtsubjectCustom.Location = new System.Drawing.Point(1, 26);
            this.txtsubjectCustom.Name = "txtsubjectCustom";
            this.txtsubjectCustom.Size = new System.Drawing.Size(853, 55);
            this.txtsubjectCustom.TabIndex = 7;
            // 
            // pgNotas
            // 
            this.pgNotas.Controls.Add(this.txtMensagemNotaCustom);
            this.pgNotas.Controls.Add(this.chkMensagemEmailNotaCustom);
            this.pgNotas.Controls.Add(this.btListaDeCampos);
            this.pgNotas.Controls.Add(this.cmdAssuntoEmailNotaTeste);
            this.pgNotas.Controls.Add(this.chkAssuntoEmailNotaCustom);
            this.pgNotas.Controls.Add(this.txtAssuntoNotaCustom);
            this.pgNotas.Name = "pgNotas";
            this.pgNotas.Size = new System.Drawing.Size(857, 340);
            this.pgNotas.Text = "Nota";
            // 
            // txtMensagemNotaCustom
            // 
            this.txtMensagemNotaCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMensagemNotaCustom.DataSourceInformation = null;
            this.txtMensagemNotaCustom.Enabled = false;
            this.txtMensagemNotaCustom.Location = new System.Drawing.Point(3, 140);
            this.txtMensagemNotaCustom.Name = "txtMensagemNotaCustom";
            this.txtMensagemNotaCustom.Size = new System.Drawing.Size(851, 197);
            this.txtMensagemNotaCustom.TabIndex = 16;
            // 
            // chkMensagemEmailNotaCustom
            // 
            this.chkMensagemEmailNotaCustom.AutoSize = true;
            this.chkMensagemEmailNotaCustom.DataSourceInformation = null;
            this.chkMensagemEmailNotaCustom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMensagemEmailNotaCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkMensagemEmailNotaCustom.Location = new System.Drawing.Point(2, 115);
            this.chkMensagemEmailNotaCustom.Name = "chkMensagemEmailNotaCustom";
            this.chkMensagemEmailNotaCustom.Size = new System.Drawing.Size(383, 17);
            this.chkMensagemEmailNotaCustom.TabIndex = 15;
            this.chkMensagemEmailNotaCustom.Text = "Habilitar mensagem de e-mail personalizado para envio de nota sem boleto";
            this.chkMensagemEmailNotaCustom.UseVisualStyleBackColor = true;
            // 
            // btListaDeCampos
            // 
            this.btListaDeCampos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btListaDeCampos.Enabled = false;
            this.btListaDeCampos.Location = new System.Drawing.Point(648, 87);
            this.btListaDeCampos.Name = "btListaDeCampos";
            this.btListaDeCampos.Size = new System.Drawing.Size(101, 23);
            this.btListaDeCampos.TabIndex = 14;
            this.btListaDeCampos.Text = "Lista de Campos";
            // 
            // cmdAssuntoEmailNotaTeste
            // 
            this.cmdAssuntoEmailNotaTeste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAssuntoEmailNotaTeste.Enabled = false;
            this.cmdAssuntoEmailNotaTeste.Location = new System.Drawing.Point(755, 87);
            this.cmdAssuntoEmailNotaTeste.Name = "cmdAssuntoEmailNotaTeste";
            this.cmdAssuntoEmailNotaTeste.Size = new System.Drawing.Size(101, 23);
            this.cmdAssuntoEmailNotaTeste.TabIndex = 14;
            this.cmdAssuntoEmailNotaTeste.Text = "Prévia do assunto";
            // 
            // chkAssuntoEmailNotaCustom
            // 
            this.chkAssuntoEmailNotaCustom.AutoSize = true;
            this.chkAssuntoEmailNotaCustom.DataSourceInformation = null;
            this.chkAssuntoEmailNotaCustom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkAssuntoEmailNotaCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkAssuntoEmailNotaCustom.Location = new System.Drawing.Point(2, 3);
            this.chkAssuntoEmailNotaCustom.Name = "chkAssuntoEmailNotaCustom";
            this.chkAssuntoEmailNotaCustom.Size = new System.Drawing.Size(370, 17);
            this.chkAssuntoEmailNotaCustom.TabIndex = 12;
            this.chkAssuntoEmailNotaCustom.Text = "Habilitar assunto de e-mail personalizado para envio de nota sem boleto";
            this.chkAssuntoEmailNotaCustom.UseVisualStyleBackColor = true;
            // 
            // txtAssuntoNotaCustom
            // 
            this.txtAssuntoNotaCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssuntoNotaCustom.DataSourceInformation = null;
            this.txtAssuntoNotaCustom.Enabled = false;
            this.txtAssuntoNotaCustom.Location = new System.Drawing.Point(3, 26);
            this.txtAssuntoNotaCustom.Name = "txtAssuntoNotaCustom";
            this.txtAssuntoNotaCustom.Size = new System.Drawing.Size(851, 55);
            this.txtAssuntoNotaCustom.TabIndex = 13;
            // 
            // pgPix
            // 
            this.pgPix.Controls.Add(this.cmdAssuntoEmailPixTeste);
            this.pgPix.Controls.Add(this.txtMensagemPixCustom);
            this.pgPix.Controls.Add(this.chkMensagemEmailPixCustom);
            this.pgPix.Controls.Add(this.chkAssuntoEmailPixCustom);
            this.pgPix.Controls.Add(this.txtAssuntoPixCustom);
            this.pgPix.Name = "pgPix";
            this.pgPix.Size = new System.Drawing.Size(857, 340);
            this.pgPix.Text = "PIX";
            // 
            // cmdAssuntoEmailPixTeste
            // 
            this.cmdAssuntoEmailPixTeste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAssuntoEmailPixTeste.Enabled = false;
            this.cmdAssuntoEmailPixTeste.Location = new System.Drawing.Point(754, 109);
            this.cmdAssuntoEmailPixTeste.Name = "cmdAssuntoEmailPixTeste";
            this.cmdAssuntoEmailPixTeste.Size = new System.Drawing.Size(101, 23);
            this.cmdAssuntoEmailPixTeste.TabIndex = 15;
            this.cmdAssuntoEmailPixTeste.Text = "Prévia do assunto";
            // 
            // txtMensagemPixCustom
            // 
            this.txtMensagemPixCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMensagemPixCustom.DataSourceInformation = null;
            this.txtMensagemPixCustom.Enabled = false;
            this.txtMensagemPixCustom.Location = new System.Drawing.Point(4, 140);
            this.txtMensagemPixCustom.Name = "txtMensagemPixCustom";
            this.txtMensagemPixCustom.Size = new System.Drawing.Size(851, 197);
            this.txtMensagemPixCustom.TabIndex = 14;
            // 
            // chkMensagemEmailPixCustom
            // 
            this.chkMensagemEmailPixCustom.AutoSize = true;
            this.chkMensagemEmailPixCustom.DataSourceInformation = null;
            this.chkMensagemEmailPixCustom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMensagemEmailPixCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkMensagemEmailPixCustom.Location = new System.Drawing.Point(3, 115);
            this.chkMensagemEmailPixCustom.Name = "chkMensagemEmailPixCustom";
            this.chkMensagemEmailPixCustom.Size = new System.Drawing.Size(234, 17);
            this.chkMensagemEmailPixCustom.TabIndex = 13;
            this.chkMensagemEmailPixCustom.Text = "Habilitar mensagem de e-mail personalizada";
            this.chkMensagemEmailPixCustom.UseVisualStyleBackColor = true;
            // 
            // chkAssuntoEmailPixCustom
            // 
            this.chkAssuntoEmailPixCustom.AutoSize = true;
            this.chkAssuntoEmailPixCustom.DataSourceInformation = null;
            this.chkAssuntoEmailPixCustom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkAssuntoEmailPixCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkAssuntoEmailPixCustom.Location = new System.Drawing.Point(3, 3);
            this.chkAssuntoEmailPixCustom.Name = "chkAssuntoEmailPixCustom";
            this.chkAssuntoEmailPixCustom.Size = new System.Drawing.Size(221, 17);
            this.chkAssuntoEmailPixCustom.TabIndex = 11;
            this.chkAssuntoEmailPixCustom.Text = "Habilitar assunto de e-mail personalizado";
            this.chkAssuntoEmailPixCustom.UseVisualStyleBackColor = true;
            // 
            // txtAssuntoPixCustom
            // 
            this.txtAssuntoPixCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssuntoPixCustom.DataSourceInformation = null;
            this.txtAssuntoPixCustom.Enabled = false;
            this.txtAssuntoPixCustom.Location = new System.Drawing.Point(2, 26);
            this.txtAssuntoPixCustom.Name = "txtAssuntoPixCustom";
            this.txtAssuntoPixCustom.Size = new System.Drawing.Size(853, 55);
            this.txtAssuntoPixCustom.TabIndex = 12;
            // 
            // pgLink
            // 
            this.pgLink.Controls.Add(this.cmdAssuntoEmailLinkTeste);
            this.pgLink.Controls.Add(this.txtMensagemLinkCustom);
            this.pgLink.Controls.Add(this.chkMensagemEmailLinkCustom);
            this.pgLink.Controls.Add(this.chkAssuntoEmailLinkCustom);
            this.pgLink.Controls.Add(this.txtAssuntoLinkCustom);
            this.pgLink.Name = "pgLink";
            this.pgLink.Size = new System.Drawing.Size(857, 340);
            this.pgLink.Text = "Link";
            // 
            // cmdAssuntoEmailLinkTeste
            // 
            this.cmdAssuntoEmailLinkTeste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAssuntoEmailLinkTeste.Enabled = false;
            this.cmdAssuntoEmailLinkTeste.Location = new System.Drawing.Point(753, 109);
            this.cmdAssuntoEmailLinkTeste.Name = "cmdAssuntoEmailLinkTeste";
            this.cmdAssuntoEmailLinkTeste.Size = new System.Drawing.Size(101, 23);
            this.cmdAssuntoEmailLinkTeste.TabIndex = 19;
            this.cmdAssuntoEmailLinkTeste.Text = "Prévia do assunto";
            // 
            // txtMensagemLinkCustom
            // 
            this.txtMensagemLinkCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMensagemLinkCustom.DataSourceInformation = null;
            this.txtMensagemLinkCustom.Enabled = false;
            this.txtMensagemLinkCustom.Location = new System.Drawing.Point(4, 140);
            this.txtMensagemLinkCustom.Name = "txtMensagemLinkCustom";
            this.txtMensagemLinkCustom.Size = new System.Drawing.Size(851, 197);
            this.txtMensagemLinkCustom.TabIndex = 18;
            // 
            // chkMensagemEmailLinkCustom
            // 
            this.chkMensagemEmailLinkCustom.AutoSize = true;
            this.chkMensagemEmailLinkCustom.DataSourceInformation = null;
            this.chkMensagemEmailLinkCustom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMensagemEmailLinkCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkMensagemEmailLinkCustom.Location = new System.Drawing.Point(3, 115);
            this.chkMensagemEmailLinkCustom.Name = "chkMensagemEmailLinkCustom";
            this.chkMensagemEmailLinkCustom.Size = new System.Drawing.Size(234, 17);
            this.chkMensagemEmailLinkCustom.TabIndex = 17;
            this.chkMensagemEmailLinkCustom.Text = "Habilitar mensagem de e-mail personalizada";
            this.chkMensagemEmailLinkCustom.UseVisualStyleBackColor = true;
            // 
            // chkAssuntoEmailLinkCustom
            // 
            this.chkAssuntoEmailLinkCustom.AutoSize = true;
            this.chkAssuntoEmailLinkCustom.DataSourceInformation = null;
            this.chkAssuntoEmailLinkCustom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkAssuntoEmailLinkCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chkAssuntoEmailLinkCustom.Location = new System.Drawing.Point(3, 3);
            this.chkAssuntoEmailLinkCustom.Name = "chkAssuntoEmailLinkCustom";
            this.chkAssuntoEmailLinkCustom.Size = new System.Drawing.Size(221, 17);
            this.chkAssuntoEmailLinkCustom.TabIndex = 15;
            this.chkAssuntoEmailLinkCustom.Text = "Habilitar assunto de e-mail personalizado";
            this.chkAssuntoEmailLinkCustom.UseVisualStyleBackColor = true;
            // 
            // txtAssuntoLinkCustom
            // 
            this.txtAssuntoLinkCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssuntoLinkCustom.DataSourceInformation = null;
            this.txtAssuntoLinkCustom.Enabled = false;
            this.txtAssuntoLinkCustom.Location = new System.Drawing.Point(2, 26);
            this.txtAssuntoLinkCustom.Name = "txtAssuntoLinkCustom";
            this.txtAssuntoLinkCustom.Size = new System.Drawing.Size(853, 55);
            this.txtAssuntoLinkCustom.TabIndex = 16;
            // 
            // pgTemplateEmail
            // 
            this.pgTemplateEmail.Controls.Add(this.grdtemplateEmail);
            this.pgTemplateEmail.Controls.Add(this.btRemoverTemplate);
            this.pgTemplateEmail.Controls.Add(this.btAdicionarTemplate);
            this.pgTemplateEmail.Name = "pgTemplateEmail";
            this.pgTemplateEmail.Size = new System.Drawing.Size(870, 373);
            this.pgTemplateEmail.Text = "Template Email";
            // 
            // grdtemplateEmail
            // 
            this.grdtemplateEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdtemplateEmail.DontSavePosition = false;
            this.grdtemplateEmail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdtemplateEmail.Location = new System.Drawing.Point(3, 3);
            this.grdtemplateEmail.MainView = this.viewtemplateEmail;
            this.grdtemplateEmail.Name = "grdtemplateEmail";
            this.grdtemplateEmail.Size = new System.Drawing.Size(867, 338);
            this.grdtemplateEmail.TabIndex = 105;
            this.grdtemplateEmail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewtemplateEmail});
            // 
            // viewtemplateEmail
            // 
            this.viewtemplateEmail.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewtemplateEmail.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewtemplateEmail.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewtemplateEmail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewtemplateEmail.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewtemplateEmail.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewtemplateEmail.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewtemplateEmail.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewtemplateEmail.GridControl = this.grdtemplateEmail;
            this.viewtemplateEmail.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewtemplateEmail.Name = "viewtemplateEmail";
            this.viewtemplateEmail.OptionsView.ColumnAutoWidth = false;
            this.viewtemplateEmail.OptionsView.ShowDetailButtons = false;
            this.viewtemplateEmail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewtemplateEmail.OptionsView.ShowGroupPanel = false;
            // 
            // btRemoverTemplate
            // 
            this.btRemoverTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRemoverTemplate.Location = new System.Drawing.Point(794, 347);
            this.btRemoverTemplate.Name = "btRemoverTemplate";
            this.btRemoverTemplate.Size = new System.Drawing.Size(75, 23);
            this.btRemoverTemplate.TabIndex = 50;
            this.btRemoverTemplate.Text = "Remover";
            this.btRemoverTemplate.Click += new System.EventHandler(this.btRemoverTemplate_Click);
            // 
            // btAdicionarTemplate
            // 
            this.btAdicionarTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAdicionarTemplate.Location = new System.Drawing.Point(713, 347);
            this.btAdicionarTemplate.Name = "btAdicionarTemplate";
            this.btAdicionarTemplate.Size = new System.Drawing.Size(75, 23);
            this.btAdicionarTemplate.TabIndex = 0;
            this.btAdicionarTemplate.Text = "Adicionar";
            this.btAdicionarTemplate.Click += new System.EventHandler(this.btAdicionarTemplate_Click);
            // 
            // xtraPageService
            // 
            this.xtraPageService.Controls.Add(this.tabControl2);
            this.xtraPageService.Name = "xtraPageService";
            this.xtraPageService.Size = new System.Drawing.Size(886, 404);
            this.xtraPageService.Text = "Serviço";
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabPage = this.xtraGeneral;
            this.tabControl2.Size = new System.Drawing.Size(877, 398);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraGeneral,
            this.xtraTabDirectories});
            // 
            // xtraGeneral
            // 
            this.xtraGeneral.Controls.Add(this.chkExportarXml);
            this.xtraGeneral.Controls.Add(this.diaBuscaDocumentoText);
            this.xtraGeneral.Controls.Add(this.AttemptToGenerateBoeText);
            this.xtraGeneral.Controls.Add(this.lblPaymentMeans);
            this.xtraGeneral.Controls.Add(this.cbSoftwareTerceiroNfe);
            this.xtraGeneral.Controls.Add(this.cboPaymentMean);
            this.xtraGeneral.Controls.Add(this.chkPrintDanfe);
            this.xtraGeneral.Controls.Add(this.chkGenerateBoeForAutorizedNote);
            this.xtraGeneral.Controls.Add(this.chkUsarNfeTerceiro);
            this.xtraGeneral.Controls.Add(this.chkUseTaxNfse);
            this.xtraGeneral.Controls.Add(this.chkUseTaxNfe);
            this.xtraGeneral.Controls.Add(this.chkNaoImprimirBoletosRenegociacao);
            this.xtraGeneral.Controls.Add(this.chkPrintBoe);
            this.xtraGeneral.Controls.Add(this.chkCanRunServiceIntegration);
            this.xtraGeneral.Controls.Add(this.chkSendXmlEmail);
            this.xtraGeneral.Controls.Add(this.chkSendBoe);
            this.xtraGeneral.Controls.Add(this.chkDanfeNFSeLink);
            this.xtraGeneral.Controls.Add(this.chkSendDanfeEmail);
            this.xtraGeneral.Controls.Add(this.staticText2);
            this.xtraGeneral.Controls.Add(this.staticText8);
            this.xtraGeneral.Controls.Add(this.staticTextDocStardIn);
            this.xtraGeneral.Name = "xtraGeneral";
            this.xtraGeneral.Size = new System.Drawing.Size(870, 371);
            this.xtraGeneral.Text = "Geral";
            // 
            // diaBuscaDocumentoText
            // 
            this.diaBuscaDocumentoText.DataSourceInformation = null;
            this.diaBuscaDocumentoText.DataType = Obberel.UI.BoDataType.Integer;
            this.diaBuscaDocumentoText.DecimalPlaces = 0;
            this.diaBuscaDocumentoText.Location = new System.Drawing.Point(313, 26);
            this.diaBuscaDocumentoText.Name = "diaBuscaDocumentoText";
            this.diaBuscaDocumentoText.Properties.AllowMouseWheel = false;
            this.diaBuscaDocumentoText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.diaBuscaDocumentoText.Properties.Appearance.Options.UseFont = true;
            this.diaBuscaDocumentoText.Properties.Appearance.Options.UseTextOptions = true;
            this.diaBuscaDocumentoText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.diaBuscaDocumentoText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.diaBuscaDocumentoText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.diaBuscaDocumentoText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.diaBuscaDocumentoText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.diaBuscaDocumentoText.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.diaBuscaDocumentoText.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.diaBuscaDocumentoText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.diaBuscaDocumentoText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.diaBuscaDocumentoText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.diaBuscaDocumentoText.Properties.AutoHeight = false;
            this.diaBuscaDocumentoText.Properties.DisplayFormat.FormatString = "f0";
            this.diaBuscaDocumentoText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.diaBuscaDocumentoText.Properties.EditFormat.FormatString = "f0";
            this.diaBuscaDocumentoText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.diaBuscaDocumentoText.Properties.Mask.EditMask = "f0";
            this.diaBuscaDocumentoText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.diaBuscaDocumentoText.Size = new System.Drawing.Size(60, 17);
            this.diaBuscaDocumentoText.TabIndex = 36;
            // 
            // AttemptToGenerateBoeText
            // 
            this.AttemptToGenerateBoeText.DataSourceInformation = null;
            this.AttemptToGenerateBoeText.DataType = Obberel.UI.BoDataType.Integer;
            this.AttemptToGenerateBoeText.DecimalPlaces = 0;
            this.AttemptToGenerateBoeText.Location = new System.Drawing.Point(313, 47);
            this.AttemptToGenerateBoeText.Name = "AttemptToGenerateBoeText";
            this.AttemptToGenerateBoeText.Properties.AllowMouseWheel = false;
            this.AttemptToGenerateBoeText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.AttemptToGenerateBoeText.Properties.Appearance.Options.UseFont = true;
            this.AttemptToGenerateBoeText.Properties.Appearance.Options.UseTextOptions = true;
            this.AttemptToGenerateBoeText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.AttemptToGenerateBoeText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.AttemptToGenerateBoeText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.AttemptToGenerateBoeText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.AttemptToGenerateBoeText.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.AttemptToGenerateBoeText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.AttemptToGenerateBoeText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.AttemptToGenerateBoeText.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.AttemptToGenerateBoeText.Properties.AutoHeight = false;
            this.AttemptToGenerateBoeText.Properties.DisplayFormat.FormatString = "f0";
            this.AttemptToGenerateBoeText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AttemptToGenerateBoeText.Properties.EditFormat.FormatString = "f0";
            this.AttemptToGenerateBoeText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AttemptToGenerateBoeText.Properties.Mask.EditMask = "f0";
            this.AttemptToGenerateBoeText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.AttemptToGenerateBoeText.Size = new System.Drawing.Size(100, 17);
            this.AttemptToGenerateBoeText.TabIndex = 36;
            // 
            // lblPaymentMeans
            // 
            this.lblPaymentMeans.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPaymentMeans.LinkedTo = this.cboPaymentMean;
            this.lblPaymentMeans.Location = new System.Drawing.Point(415, 24);
            this.lblPaymentMeans.Name = "lblPaymentMeans";
            this.lblPaymentMeans.Size = new System.Drawing.Size(111, 17);
            this.lblPaymentMeans.TabIndex = 1;
            this.lblPaymentMeans.Text = "Meio de Pagamento";
            // 
            // cboPaymentMean
            // 
            this.cboPaymentMean.DataSourceInformation = null;
            this.cboPaymentMean.Location = new System.Drawing.Point(526, 24);
            this.cboPaymentMean.Name = "cboPaymentMean";
            this.cboPaymentMean.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cboPaymentMean.Properties.Appearance.Options.UseFont = true;
            this.cboPaymentMean.Properties.AutoHeight = false;
            this.cboPaymentMean.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPaymentMean.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPaymentMean.ShowTextCombo = Obberel.UI.eShowTextCombo.None;
            this.cboPaymentMean.Size = new System.Drawing.Size(321, 17);
            this.cboPaymentMean.TabIndex = 34;
            this.cboPaymentMean.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cbSoftwareTerceiroNfe
            // 
            this.cbSoftwareTerceiroNfe.DataSourceInformation = null;
            this.cbSoftwareTerceiroNfe.Location = new System.Drawing.Point(313, 146);
            this.cbSoftwareTerceiroNfe.Name = "cbSoftwareTerceiroNfe";
            this.cbSoftwareTerceiroNfe.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbSoftwareTerceiroNfe.Properties.Appearance.Options.UseFont = true;
            this.cbSoftwareTerceiroNfe.Properties.AutoHeight = false;
            this.cbSoftwareTerceiroNfe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSoftwareTerceiroNfe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSoftwareTerceiroNfe.ShowTextCombo = Obberel.UI.eShowTextCombo.None;
            this.cbSoftwareTerceiroNfe.Size = new System.Drawing.Size(207, 17);
            this.cbSoftwareTerceiroNfe.TabIndex = 34;
            this.cbSoftwareTerceiroNfe.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // chkPrintDanfe
            // 
            this.chkPrintDanfe.AutoSize = true;
            this.chkPrintDanfe.DataSourceInformation = null;
            this.chkPrintDanfe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPrintDanfe.Location = new System.Drawing.Point(3, 192);
            this.chkPrintDanfe.Name = "chkPrintDanfe";
            this.chkPrintDanfe.Size = new System.Drawing.Size(182, 17);
            this.chkPrintDanfe.TabIndex = 9;
            this.chkPrintDanfe.Text = "Imprimir Danfe automaticamente";
            this.chkPrintDanfe.UseVisualStyleBackColor = true;
            // 
            // chkGenerateBoeForAutorizedNote
            // 
            this.chkGenerateBoeForAutorizedNote.AutoSize = true;
            this.chkGenerateBoeForAutorizedNote.DataSourceInformation = null;
            this.chkGenerateBoeForAutorizedNote.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkGenerateBoeForAutorizedNote.Location = new System.Drawing.Point(3, 169);
            this.chkGenerateBoeForAutorizedNote.Name = "chkGenerateBoeForAutorizedNote";
            this.chkGenerateBoeForAutorizedNote.Size = new System.Drawing.Size(279, 17);
            this.chkGenerateBoeForAutorizedNote.TabIndex = 8;
            this.chkGenerateBoeForAutorizedNote.Text = "Gerar boletos somente quando a nota for autorizada";
            this.chkGenerateBoeForAutorizedNote.UseVisualStyleBackColor = true;
            // 
            // chkUsarNfeTerceiro
            // 
            this.chkUsarNfeTerceiro.AutoSize = true;
            this.chkUsarNfeTerceiro.DataSourceInformation = null;
            this.chkUsarNfeTerceiro.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkUsarNfeTerceiro.Location = new System.Drawing.Point(126, 146);
            this.chkUsarNfeTerceiro.Name = "chkUsarNfeTerceiro";
            this.chkUsarNfeTerceiro.Size = new System.Drawing.Size(157, 17);
            this.chkUsarNfeTerceiro.TabIndex = 8;
            this.chkUsarNfeTerceiro.Text = "Usar Software de Terceiros";
            this.chkUsarNfeTerceiro.UseVisualStyleBackColor = true;
            // 
            // chkUseTaxNfse
            // 
            this.chkUseTaxNfse.AutoSize = true;
            this.chkUseTaxNfse.DataSourceInformation = null;
            this.chkUseTaxNfse.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkUseTaxNfse.Location = new System.Drawing.Point(3, 146);
            this.chkUseTaxNfse.Name = "chkUseTaxNfse";
            this.chkUseTaxNfse.Size = new System.Drawing.Size(116, 17);
            this.chkUseTaxNfse.TabIndex = 8;
            this.chkUseTaxNfse.Text = "Usa TaxPlus NFS-E";
            this.chkUseTaxNfse.UseVisualStyleBackColor = true;
            // 
            // chkUseTaxNfe
            // 
            this.chkUseTaxNfe.AutoSize = true;
            this.chkUseTaxNfe.DataSourceInformation = null;
            this.chkUseTaxNfe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkUseTaxNfe.Location = new System.Drawing.Point(3, 123);
            this.chkUseTaxNfe.Name = "chkUseTaxNfe";
            this.chkUseTaxNfe.Size = new System.Drawing.Size(106, 17);
        }
    }
}
