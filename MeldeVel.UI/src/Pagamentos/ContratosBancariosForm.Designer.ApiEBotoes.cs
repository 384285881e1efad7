namespace MeldeVel.UI.Pagamentos;

partial class ContratosBancariosForm
{
    private void InitializeComponentPart7()
    {
        edUrlTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
        edUrlTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
        edUrlTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        edUrlTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
        edUrlTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
        edUrlTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edUrlTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        edUrlTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        edUrlTokenApi.Properties.AutoHeight = false;
        edUrlTokenApi.Properties.ReadOnly = true;
        edUrlTokenApi.Size = new System.Drawing.Size(496, 17);
        edUrlTokenApi.TabIndex = 11;
        edUrlTokenApi.Visible = false;
        // 
        // edChaveAutenticacao3Api
        // 
        this.edChaveAutenticacao3Api.DataSourceInformation = null;
        this.edChaveAutenticacao3Api.DataType = Obberel.UI.BoDataType.SZ;
        this.edChaveAutenticacao3Api.DecimalPlaces = 0;
        this.edChaveAutenticacao3Api.Enabled = false;
        this.edChaveAutenticacao3Api.Location = new System.Drawing.Point(152, 117);
        this.edChaveAutenticacao3Api.Name = "edChaveAutenticacao3Api";
        edChaveAutenticacao3Api.Properties.AllowMouseWheel = false;
        edChaveAutenticacao3Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        edChaveAutenticacao3Api.Properties.Appearance.Options.UseFont = true;
        edChaveAutenticacao3Api.Properties.Appearance.Options.UseTextOptions = true;
        edChaveAutenticacao3Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        edChaveAutenticacao3Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
        edChaveAutenticacao3Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
        edChaveAutenticacao3Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        edChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseBackColor = true;
        edChaveAutenticacao3Api.Properties.AppearanceFocused.Options.UseForeColor = true;
        edChaveAutenticacao3Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        edChaveAutenticacao3Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        edChaveAutenticacao3Api.Properties.AutoHeight = false;
        this.edChaveAutenticacao3Api.Size = new System.Drawing.Size(496, 17);
        this.edChaveAutenticacao3Api.TabIndex = 9;
        this.edChaveAutenticacao3Api.Visible = false;
        // 
        // edValidadeTokenApi
        // 
        this.edValidadeTokenApi.DataSourceInformation = null;
        this.edValidadeTokenApi.DataType = Obberel.UI.BoDataType.SZ;
        this.edValidadeTokenApi.DecimalPlaces = 0;
        this.edValidadeTokenApi.Location = new System.Drawing.Point(152, 264);
        this.edValidadeTokenApi.Name = "edValidadeTokenApi";
        edValidadeTokenApi.Properties.AllowMouseWheel = false;
        edValidadeTokenApi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        edValidadeTokenApi.Properties.Appearance.Options.UseFont = true;
        edValidadeTokenApi.Properties.Appearance.Options.UseTextOptions = true;
        edValidadeTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        edValidadeTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edValidadeTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
        edValidadeTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
        edValidadeTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        edValidadeTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
        edValidadeTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
        edValidadeTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        edValidadeTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        edValidadeTokenApi.Properties.AutoHeight = false;
        edValidadeTokenApi.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
        edValidadeTokenApi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        edValidadeTokenApi.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
        edValidadeTokenApi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        edValidadeTokenApi.Properties.Mask.ShowPlaceHolders = false;
        edValidadeTokenApi.Properties.Mask.UseMaskAsDisplayFormat = true;
        edValidadeTokenApi.Properties.ReadOnly = true;
        edValidadeTokenApi.Size = new System.Drawing.Size(152, 17);
        edValidadeTokenApi.TabIndex = 17;
        edValidadeTokenApi.Visible = false;
        // 
        // edChaveAutenticacao2Api
        // 
        this.edChaveAutenticacao2Api.DataSourceInformation = null;
        this.edChaveAutenticacao2Api.DataType = Obberel.UI.BoDataType.SZ;
        this.edChaveAutenticacao2Api.DecimalPlaces = 0;
        this.edChaveAutenticacao2Api.Enabled = false;
        this.edChaveAutenticacao2Api.Location = new System.Drawing.Point(152, 97);
        this.edChaveAutenticacao2Api.Name = "edChaveAutenticacao2Api";
        edChaveAutenticacao2Api.Properties.AllowMouseWheel = false;
        edChaveAutenticacao2Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        edChaveAutenticacao2Api.Properties.Appearance.Options.UseFont = true;
        edChaveAutenticacao2Api.Properties.Appearance.Options.UseTextOptions = true;
        edChaveAutenticacao2Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        edChaveAutenticacao2Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
        edChaveAutenticacao2Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
        edChaveAutenticacao2Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        edChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseBackColor = true;
        edChaveAutenticacao2Api.Properties.AppearanceFocused.Options.UseForeColor = true;
        edChaveAutenticacao2Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        edChaveAutenticacao2Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        edChaveAutenticacao2Api.Properties.AutoHeight = false;
        this.edChaveAutenticacao2Api.Size = new System.Drawing.Size(496, 17);
        this.edChaveAutenticacao2Api.TabIndex = 7;
        this.edChaveAutenticacao2Api.Visible = false;
        // 
        // edChaveAutenticacao1Api
        // 
        this.edChaveAutenticacao1Api.DataSourceInformation = null;
        this.edChaveAutenticacao1Api.DataType = Obberel.UI.BoDataType.SZ;
        this.edChaveAutenticacao1Api.DecimalPlaces = 0;
        this.edChaveAutenticacao1Api.Enabled = false;
        this.edChaveAutenticacao1Api.Location = new System.Drawing.Point(152, 77);
        this.edChaveAutenticacao1Api.Name = "edChaveAutenticacao1Api";
        edChaveAutenticacao1Api.Properties.AllowMouseWheel = false;
        edChaveAutenticacao1Api.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        edChaveAutenticacao1Api.Properties.Appearance.Options.UseFont = true;
        edChaveAutenticacao1Api.Properties.Appearance.Options.UseTextOptions = true;
        edChaveAutenticacao1Api.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        edChaveAutenticacao1Api.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseBackColor = true;
        edChaveAutenticacao1Api.Properties.AppearanceDisabled.Options.UseForeColor = true;
        edChaveAutenticacao1Api.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        edChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseBackColor = true;
        edChaveAutenticacao1Api.Properties.AppearanceFocused.Options.UseForeColor = true;
        edChaveAutenticacao1Api.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        edChaveAutenticacao1Api.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        edChaveAutenticacao1Api.Properties.AutoHeight = false;
        this.edChaveAutenticacao1Api.Size = new System.Drawing.Size(496, 17);
        this.edChaveAutenticacao1Api.TabIndex = 5;
        this.edChaveAutenticacao1Api.Visible = false;
        // 
        // lbToken
        // 
        this.lbToken.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lbToken.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.lbToken.LinkedTo = edTokenApi;
        this.lbToken.Location = new System.Drawing.Point(6, 176);
        this.lbToken.Name = "lbToken";
        this.lbToken.Size = new System.Drawing.Size(146, 82);
        this.lbToken.TabIndex = 14;
        this.lbToken.Text = "Token";
        this.lbToken.Visible = false;
        // 
        // edTokenApi
        // 
        this.edTokenApi.DataSourceInformation = null;
        this.edTokenApi.Location = new System.Drawing.Point(152, 176);
        this.edTokenApi.Name = "edTokenApi";
        edTokenApi.Properties.AllowMouseWheel = false;
        edTokenApi.Properties.Appearance.Options.UseFont = true;
        edTokenApi.Properties.Appearance.Options.UseTextOptions = true;
        edTokenApi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        edTokenApi.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edTokenApi.Properties.AppearanceDisabled.Options.UseBackColor = true;
        edTokenApi.Properties.AppearanceDisabled.Options.UseForeColor = true;
        edTokenApi.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
        edTokenApi.Properties.AppearanceFocused.Options.UseBackColor = true;
        edTokenApi.Properties.AppearanceFocused.Options.UseForeColor = true;
        edTokenApi.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
        edTokenApi.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        edTokenApi.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        edTokenApi.Properties.ReadOnly = true;
        edTokenApi.Size = new System.Drawing.Size(500, 82);
        edTokenApi.TabIndex = 15;
        // 
        // lbUrlProcessoApi
        // 
        this.lbUrlProcessoApi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lbUrlProcessoApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.lbUrlProcessoApi.LinkedTo = edUrlProcessoApi;
        this.lbUrlProcessoApi.Location = new System.Drawing.Point(6, 156);
        this.lbUrlProcessoApi.Name = "lbUrlProcessoApi";
        this.lbUrlProcessoApi.Size = new System.Drawing.Size(146, 17);
        this.lbUrlProcessoApi.TabIndex = 12;
        this.lbUrlProcessoApi.Text = "URL para Registro de Boleto";
        this.lbUrlProcessoApi.Visible = false;
        // 
        // lbUrlToken
        // 
        this.lbUrlToken.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lbUrlToken.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.lbUrlToken.LinkedTo = edUrlTokenApi;
        this.lbUrlToken.Location = new System.Drawing.Point(6, 137);
        this.lbUrlToken.Name = "lbUrlToken";
        this.lbUrlToken.Size = new System.Drawing.Size(146, 17);
        this.lbUrlToken.TabIndex = 10;
        this.lbUrlToken.Text = "URL para Token";
        this.lbUrlToken.Visible = false;
        // 
        // lbChaveAutenticacao3Api
        // 
        this.lbChaveAutenticacao3Api.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lbChaveAutenticacao3Api.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.lbChaveAutenticacao3Api.LinkedTo = edChaveAutenticacao3Api;
        this.lbChaveAutenticacao3Api.Location = new System.Drawing.Point(6, 117);
        this.lbChaveAutenticacao3Api.Name = "lbChaveAutenticacao3Api";
        this.lbChaveAutenticacao3Api.Size = new System.Drawing.Size(146, 17);
        this.lbChaveAutenticacao3Api.TabIndex = 8;
        this.lbChaveAutenticacao3Api.Text = "Chave de Autencicação 3";
        this.lbChaveAutenticacao3Api.Visible = false;
        // 
        // lbValidadeToken
        // 
        this.lbValidadeToken.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lbValidadeToken.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.lbValidadeToken.LinkedTo = null;
        this.lbValidadeToken.Location = new System.Drawing.Point(6, 264);
        this.lbValidadeToken.Name = "lbValidadeToken";
        this.lbValidadeToken.Size = new System.Drawing.Size(140, 17);
        this.lbValidadeToken.TabIndex = 16;
        this.lbValidadeToken.Text = "Validade do Token";
        this.lbValidadeToken.Visible = false;
        // 
        // lbChaveAutenticacao2Api
        // 
        this.lbChaveAutenticacao2Api.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lbChaveAutenticacao2Api.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.lbChaveAutenticacao2Api.LinkedTo = edChaveAutenticacao2Api;
        this.lbChaveAutenticacao2Api.Location = new System.Drawing.Point(6, 97);
        this.lbChaveAutenticacao2Api.Name = "lbChaveAutenticacao2Api";
        this.lbChaveAutenticacao2Api.Size = new System.Drawing.Size(146, 17);
        this.lbChaveAutenticacao2Api.TabIndex = 6;
        this.lbChaveAutenticacao2Api.Text = "Chave de Autencicação 2";
        this.lbChaveAutenticacao2Api.Visible = false;
        // 
        // lbChaveAutenticacao1Api
        // 
        this.lbChaveAutenticacao1Api.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.lbChaveAutenticacao1Api.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.lbChaveAutenticacao1Api.LinkedTo = edChaveAutenticacao1Api;
        this.lbChaveAutenticacao1Api.Location = new System.Drawing.Point(6, 77);
        this.lbChaveAutenticacao1Api.Name = "lbChaveAutenticacao1Api";
        this.lbChaveAutenticacao1Api.Size = new System.Drawing.Size(146, 17);
        this.lbChaveAutenticacao1Api.TabIndex = 4;
        this.lbChaveAutenticacao1Api.Text = "Chave de Autencicação 1";
        this.lbChaveAutenticacao1Api.Visible = false;
        // 
        // chkPagamentoOnlineApi
        // 
        this.chkPagamentoOnlineApi.AutoSize = true;
        this.chkPagamentoOnlineApi.DataSourceInformation = null;
        this.chkPagamentoOnlineApi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.chkPagamentoOnlineApi.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
        this.chkPagamentoOnlineApi.Location = new System.Drawing.Point(7, 14);
        this.chkPagamentoOnlineApi.Name = "chkPagamentoOnlineApi";
        this.chkPagamentoOnlineApi.Size = new System.Drawing.Size(148, 17);
        this.chkPagamentoOnlineApi.TabIndex = 1;
        this.chkPagamentoOnlineApi.Text = "Pagamento online via API";
        this.chkPagamentoOnlineApi.UseVisualStyleBackColor = true;
        this.chkPagamentoOnlineApi.CheckStateChanged += new System.EventHandler(this.chkPagamentoOnlineApi_CheckStateChanged);
        // 
        // removeButton
        // 
        this.removeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.removeButton.Location = new System.Drawing.Point(163, 564);
        this.removeButton.Name = "removeButton";
        this.removeButton.Size = new System.Drawing.Size(71, 23);
        this.removeButton.TabIndex = 55;
        this.removeButton.Text = "Remover";
        this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
        // 
        // duplicarButton
        // 
        this.duplicarButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.duplicarButton.Location = new System.Drawing.Point(86, 564);
        this.duplicarButton.Name = "duplicarButton";
        this.duplicarButton.Size = new System.Drawing.Size(71, 23);
        this.duplicarButton.TabIndex = 55;
        this.duplicarButton.Text = "Duplicar";
        this.duplicarButton.Click += new System.EventHandler(this.duplicarButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.cancelButton.Location = new System.Drawing.Point(320, 564);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 63;
        this.cancelButton.Text = "Cancelar";
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // editarButton
        // 
        this.editarButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.editarButton.Location = new System.Drawing.Point(399, 564);
        this.editarButton.Name = "editarButton";
        this.editarButton.Size = new System.Drawing.Size(75, 23);
        this.editarButton.TabIndex = 64;
        this.editarButton.Text = "Editar";
        this.editarButton.Click += new System.EventHandler(this.editarButton_Click);
        // 
        // salvarButton
        // 
        this.salvarButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.salvarButton.Location = new System.Drawing.Point(239, 564);
        this.salvarButton.Name = "salvarButton";
        this.salvarButton.Size = new System.Drawing.Size(75, 23);
        this.salvarButton.TabIndex = 62;
        this.salvarButton.Text = "Salvar";
        // 
        // cmdLog
        // 
        this.cmdLog.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.cmdLog.Location = new System.Drawing.Point(480, 564);
        this.cmdLog.Name = "cmdLog";
        this.cmdLog.Size = new System.Drawing.Size(75, 23);
        this.cmdLog.TabIndex = 95;
        this.cmdLog.Text = "Log";
        // 
        // ContratosBancariosForm
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1013, 599);
        this.Controls.Add(this.cmdLog);
        Controls.Add(cancelButton);
        Controls.Add(removeButton);
        Controls.Add(divisaoDeContrato);
        Controls.Add(editarButton);
        Controls.Add(novoButton);
        Controls.Add(duplicarButton);
        Controls.Add(salvarButton);
        IconOptions.ShowIcon = false;
        Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        Name = "ContratosBancariosForm";
        Text = "Contratos Bancários de Pagamento";
        FormClosing += ContratosBancariosForm_FormClosing;
        ((System.ComponentModel.ISupportInitialize)(divisaoDeContrato.Panel1)).EndInit();
        divisaoDeContrato.Panel1.ResumeLayout(false);
        divisaoDeContrato.Panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(divisaoDeContrato.Panel2)).EndInit();
        divisaoDeContrato.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(divisaoDeContrato)).EndInit();
        divisaoDeContrato.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(gridDeContratos)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(viewContratos)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tabContrato)).EndInit();
        tabContrato.ResumeLayout(false);
        tabPageGeral.ResumeLayout(false);
        tabPageGeral.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(projetoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(projetoNomeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(TipoDeEnderecoCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(nomeDoArquivoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(filtroParaArquivoDeRetornoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(prefixoNrDocumentoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(CodigoMovimentoRemessaCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutRetornoCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(contaDigitoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(contaOperacaoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(agenciaDigitoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(contaCorrenteEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bancoCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(sequencialDaRemessaEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(nomeDoProximoArquivoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(diretorioRetornoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(diretorioRemessaEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutDaRemessaCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(filialCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(convenioEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(parametroTransmissaoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(paisBancoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(agenciaEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dataCriacaoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codigoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(descricaoEdit.Properties)).EndInit();
        tabMaisConfiguracoes.ResumeLayout(false);
        tabMaisConfiguracoes.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(contaRiscoSacadoCodigoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(contaRiscoSacadoDescricaoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cbVanApiCodigo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemDeAprovacaoPagamentoCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cbTipoValidacaoInscricaoTitularNoBanco.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemDeFormularioCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codigoCeiEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tipoCompromissoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codigoDoCompromissoEdit.Properties)).EndInit();
        tabPageDda.ResumeLayout(false);
        tabPageDda.PerformLayout();
        gbDdaParamApi.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(edDdaNrUltimoRegistroApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cbDdaTipoAmbienteApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cbDdaCertificadoApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cbDdaVersaoApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edDdaUrlProcessoApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edDdaUrlTokenApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edDdaChaveAutenticacao3Api.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edDdaValidadeTokenApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edDdaChaveAutenticacao2Api.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edDdaChaveAutenticacao1Api.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edDdaTokenApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numeroDiasParaVinculoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutDdaCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(filtroParaArquivoDeDdaEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(diretorioDdaEdit.Properties)).EndInit();
        tabPageFormaDePagamento.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(grdFormaDePagamento)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(viewFormaDePagamento)).EndInit();
        tabPageApi.ResumeLayout(false);
        tabPageApi.PerformLayout();
        gbParamApi.ResumeLayout(false);
        gbParamApi.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(cbVersaoWebHook.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(txtSequencialPagamentoOnline.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cbTipoAmbienteApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cbCertificadoApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cbVersaoApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edUrlProcessoApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edUrlTokenApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edChaveAutenticacao3Api.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edValidadeTokenApi.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edChaveAutenticacao2Api.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edChaveAutenticacao1Api.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edTokenApi.Properties)).EndInit();
        ResumeLayout(false);
    }
}
