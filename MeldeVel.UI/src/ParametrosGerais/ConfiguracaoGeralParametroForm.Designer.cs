namespace MeldeVel.UI.ParametrosGerais
{
    partial class ConfiguracaoGeralParametroForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdCancel = new Obberel.UI.Button();
            cmdOk = new Obberel.UI.Button();
            chkGavarLogsErrosNoBanco = new Obberel.UI.CheckBox();
            NrTentativaProcessamentoRetornoEd = new Obberel.UI.EditText();
            staticText2 = new Obberel.UI.StaticText();
            chkExibirSomenteTituloFilialUsuario = new Obberel.UI.CheckBox();
            txtDiasParaFiltroDeMovimentoDeCartao = new Obberel.UI.EditText();
            staticText1 = new Obberel.UI.StaticText();
            chkHabilitarPropriedadeDados = new Obberel.UI.CheckBox();
            staticText16 = new Obberel.UI.StaticText();
            cboOrigemNomeFilial = new Obberel.UI.ComboBoxSimple();
            cboConfigTelefoneParceiro = new Obberel.UI.ComboBox();
            staticText33 = new Obberel.UI.StaticText();
            chkAjustarDpiNoPdf = new Obberel.UI.CheckBox();
            chkIgnorarAvisoOrcamentoDoSap = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)NrTentativaProcessamentoRetornoEd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDiasParaFiltroDeMovimentoDeCartao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboOrigemNomeFilial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboConfigTelefoneParceiro.Properties).BeginInit();
            SuspendLayout();
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            cmdCancel.Location = new System.Drawing.Point(93, 316);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 21);
            cmdCancel.TabIndex = 5;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            cmdOk.Location = new System.Drawing.Point(12, 316);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 21);
            cmdOk.TabIndex = 4;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // chkGavarLogsErrosNoBanco
            // 
            chkGavarLogsErrosNoBanco.AutoSize = true;
            chkGavarLogsErrosNoBanco.DataSourceInformation = null;
            chkGavarLogsErrosNoBanco.Font = new System.Drawing.Font("Tahoma", 7.85F);
            chkGavarLogsErrosNoBanco.ForeColor = System.Drawing.Color.Black;
            chkGavarLogsErrosNoBanco.Location = new System.Drawing.Point(12, 27);
            chkGavarLogsErrosNoBanco.Name = "chkGavarLogsErrosNoBanco";
            chkGavarLogsErrosNoBanco.Size = new System.Drawing.Size(275, 17);
            chkGavarLogsErrosNoBanco.TabIndex = 6;
            chkGavarLogsErrosNoBanco.Text = "Gravar Logs de Erros do Serviço no Banco de Dados";
            chkGavarLogsErrosNoBanco.UseVisualStyleBackColor = true;
            // 
            // NrTentativaProcessamentoRetornoEd
            // 
            NrTentativaProcessamentoRetornoEd.DataSourceInformation = null;
            NrTentativaProcessamentoRetornoEd.Location = new System.Drawing.Point(311, 59);
            NrTentativaProcessamentoRetornoEd.Name = "NrTentativaProcessamentoRetornoEd";
            NrTentativaProcessamentoRetornoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            NrTentativaProcessamentoRetornoEd.Properties.Appearance.Options.UseFont = true;
            NrTentativaProcessamentoRetornoEd.Properties.Appearance.Options.UseTextOptions = true;
            NrTentativaProcessamentoRetornoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            NrTentativaProcessamentoRetornoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            NrTentativaProcessamentoRetornoEd.Properties.AutoHeight = false;
            NrTentativaProcessamentoRetornoEd.Properties.DisplayFormat.FormatString = "f0";
            NrTentativaProcessamentoRetornoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            NrTentativaProcessamentoRetornoEd.Properties.EditFormat.FormatString = "f0";
            NrTentativaProcessamentoRetornoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            NrTentativaProcessamentoRetornoEd.Size = new System.Drawing.Size(90, 17);
            NrTentativaProcessamentoRetornoEd.TabIndex = 106;
            // 
            // staticText2
            // 
            staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F);
            staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText2.LinkedTo = NrTentativaProcessamentoRetornoEd;
            staticText2.Location = new System.Drawing.Point(9, 59);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(302, 17);
            staticText2.TabIndex = 107;
            staticText2.Text = "Número de tentativas de processamento de arquivo";
            // 
            // chkExibirSomenteTituloFilialUsuario
            // 
            chkExibirSomenteTituloFilialUsuario.AutoSize = true;
            chkExibirSomenteTituloFilialUsuario.DataSourceInformation = null;
            chkExibirSomenteTituloFilialUsuario.Font = new System.Drawing.Font("Tahoma", 7.85F);
            chkExibirSomenteTituloFilialUsuario.ForeColor = System.Drawing.Color.Black;
            chkExibirSomenteTituloFilialUsuario.Location = new System.Drawing.Point(11, 93);
            chkExibirSomenteTituloFilialUsuario.Name = "chkExibirSomenteTituloFilialUsuario";
            chkExibirSomenteTituloFilialUsuario.Size = new System.Drawing.Size(313, 17);
            chkExibirSomenteTituloFilialUsuario.TabIndex = 6;
            chkExibirSomenteTituloFilialUsuario.Text = "Exibir somente os títulos das filiais que o usuário tem acesso";
            chkExibirSomenteTituloFilialUsuario.UseVisualStyleBackColor = true;
            // 
            // txtDiasParaFiltroDeMovimentoDeCartao
            // 
            txtDiasParaFiltroDeMovimentoDeCartao.DataSourceInformation = null;
            txtDiasParaFiltroDeMovimentoDeCartao.Location = new System.Drawing.Point(311, 125);
            txtDiasParaFiltroDeMovimentoDeCartao.Name = "txtDiasParaFiltroDeMovimentoDeCartao";
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.Appearance.Options.UseFont = true;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.Appearance.Options.UseTextOptions = true;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.AutoHeight = false;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.DisplayFormat.FormatString = "f0";
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.EditFormat.FormatString = "f0";
            txtDiasParaFiltroDeMovimentoDeCartao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDiasParaFiltroDeMovimentoDeCartao.Size = new System.Drawing.Size(90, 17);
            txtDiasParaFiltroDeMovimentoDeCartao.TabIndex = 108;
            // 
            // staticText1
            // 
            staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F);
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = txtDiasParaFiltroDeMovimentoDeCartao;
            staticText1.Location = new System.Drawing.Point(12, 125);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(299, 17);
            staticText1.TabIndex = 109;
            staticText1.Text = "Dias para filtro de movimentos de cartão";
            // 
            // chkHabilitarPropriedadeDados
            // 
            chkHabilitarPropriedadeDados.AutoSize = true;
            chkHabilitarPropriedadeDados.DataSourceInformation = null;
            chkHabilitarPropriedadeDados.Font = new System.Drawing.Font("Tahoma", 7.85F);
            chkHabilitarPropriedadeDados.ForeColor = System.Drawing.Color.Black;
            chkHabilitarPropriedadeDados.Location = new System.Drawing.Point(12, 150);
            chkHabilitarPropriedadeDados.Name = "chkHabilitarPropriedadeDados";
            chkHabilitarPropriedadeDados.Size = new System.Drawing.Size(173, 17);
            chkHabilitarPropriedadeDados.TabIndex = 6;
            chkHabilitarPropriedadeDados.Text = "Habilitar propriedade de dados";
            chkHabilitarPropriedadeDados.UseVisualStyleBackColor = true;
            // 
            // staticText16
            // 
            staticText16.Font = new System.Drawing.Font("Tahoma", 7.85F);
            staticText16.LinkedTo = cboOrigemNomeFilial;
            staticText16.Location = new System.Drawing.Point(12, 183);
            staticText16.Name = "staticText16";
            staticText16.Size = new System.Drawing.Size(93, 18);
            staticText16.TabIndex = 110;
            staticText16.Text = "Nome da Empresa";
            // 
            // cboOrigemNomeFilial
            // 
            cboOrigemNomeFilial.DataSourceInformation = null;
            cboOrigemNomeFilial.Location = new System.Drawing.Point(105, 183);
            cboOrigemNomeFilial.Name = "cboOrigemNomeFilial";
            cboOrigemNomeFilial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboOrigemNomeFilial.Properties.Appearance.Options.UseFont = true;
            cboOrigemNomeFilial.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboOrigemNomeFilial.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboOrigemNomeFilial.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboOrigemNomeFilial.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cboOrigemNomeFilial.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboOrigemNomeFilial.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboOrigemNomeFilial.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboOrigemNomeFilial.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboOrigemNomeFilial.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboOrigemNomeFilial.Properties.AutoHeight = false;
            cboOrigemNomeFilial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboOrigemNomeFilial.Size = new System.Drawing.Size(296, 18);
            cboOrigemNomeFilial.TabIndex = 111;
            // 
            // cboConfigTelefoneParceiro
            // 
            cboConfigTelefoneParceiro.DataSourceInformation = null;
            cboConfigTelefoneParceiro.Location = new System.Drawing.Point(208, 222);
            cboConfigTelefoneParceiro.Name = "cboConfigTelefoneParceiro";
            cboConfigTelefoneParceiro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboConfigTelefoneParceiro.Properties.Appearance.Options.UseFont = true;
            cboConfigTelefoneParceiro.Properties.AutoHeight = false;
            cboConfigTelefoneParceiro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboConfigTelefoneParceiro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboConfigTelefoneParceiro.ShowTextCombo = Obberel.UI.eShowTextCombo.SelectedValue;
            cboConfigTelefoneParceiro.Size = new System.Drawing.Size(193, 20);
            cboConfigTelefoneParceiro.TabIndex = 193;
            cboConfigTelefoneParceiro.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText33
            // 
            staticText33.Font = new System.Drawing.Font("Tahoma", 7.85F);
            staticText33.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText33.LinkedTo = cboConfigTelefoneParceiro;
            staticText33.Location = new System.Drawing.Point(8, 222);
            staticText33.Name = "staticText33";
            staticText33.Size = new System.Drawing.Size(200, 20);
            staticText33.TabIndex = 192;
            staticText33.Text = "Configuração de Telefones no Parceiro";
            // 
            // chkAjustarDpiNoPdf
            // 
            chkAjustarDpiNoPdf.AutoSize = true;
            chkAjustarDpiNoPdf.DataSourceInformation = null;
            chkAjustarDpiNoPdf.Font = new System.Drawing.Font("Tahoma", 7.85F);
            chkAjustarDpiNoPdf.ForeColor = System.Drawing.Color.Black;
            chkAjustarDpiNoPdf.Location = new System.Drawing.Point(11, 260);
            chkAjustarDpiNoPdf.Name = "chkAjustarDpiNoPdf";
            chkAjustarDpiNoPdf.Size = new System.Drawing.Size(118, 17);
            chkAjustarDpiNoPdf.TabIndex = 6;
            chkAjustarDpiNoPdf.Text = "Ajustar DPI no PDF";
            chkAjustarDpiNoPdf.UseVisualStyleBackColor = true;
            // 
            // chkIgnorarAvisoOrcamentoDoSap
            // 
            chkIgnorarAvisoOrcamentoDoSap.AutoSize = true;
            chkIgnorarAvisoOrcamentoDoSap.DataSourceInformation = null;
            chkIgnorarAvisoOrcamentoDoSap.Font = new System.Drawing.Font("Tahoma", 7.85F);
            chkIgnorarAvisoOrcamentoDoSap.ForeColor = System.Drawing.Color.Black;
            chkIgnorarAvisoOrcamentoDoSap.Location = new System.Drawing.Point(11, 287);
            chkIgnorarAvisoOrcamentoDoSap.Name = "chkIgnorarAvisoOrcamentoDoSap";
            chkIgnorarAvisoOrcamentoDoSap.Size = new System.Drawing.Size(196, 17);
            chkIgnorarAvisoOrcamentoDoSap.TabIndex = 194;
            chkIgnorarAvisoOrcamentoDoSap.Text = "Ignorar aviso de orçamento do SAP";
            chkIgnorarAvisoOrcamentoDoSap.UseVisualStyleBackColor = true;
            // 
            // ConfiguracaoGeralParametroForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(465, 349);
            Controls.Add(chkIgnorarAvisoOrcamentoDoSap);
            Controls.Add(cboConfigTelefoneParceiro);
            Controls.Add(staticText33);
            Controls.Add(cboOrigemNomeFilial);
            Controls.Add(staticText16);
            Controls.Add(staticText1);
            Controls.Add(txtDiasParaFiltroDeMovimentoDeCartao);
            Controls.Add(NrTentativaProcessamentoRetornoEd);
            Controls.Add(staticText2);
            Controls.Add(chkAjustarDpiNoPdf);
            Controls.Add(chkHabilitarPropriedadeDados);
            Controls.Add(chkExibirSomenteTituloFilialUsuario);
            Controls.Add(chkGavarLogsErrosNoBanco);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            Name = "ConfiguracaoGeralParametroForm";
            Text = "Parâmetros Gerais";
            ((System.ComponentModel.ISupportInitialize)NrTentativaProcessamentoRetornoEd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDiasParaFiltroDeMovimentoDeCartao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboOrigemNomeFilial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboConfigTelefoneParceiro.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Obberel.UI.CheckBox chkIgnorarAvisoOrcamentoDoSap;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.CheckBox chkGavarLogsErrosNoBanco;
        private Obberel.UI.EditText NrTentativaProcessamentoRetornoEd;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.CheckBox chkExibirSomenteTituloFilialUsuario;
        private Obberel.UI.EditText txtDiasParaFiltroDeMovimentoDeCartao;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.CheckBox chkHabilitarPropriedadeDados;
        private Obberel.UI.StaticText staticText16;
        private Obberel.UI.ComboBoxSimple cboOrigemNomeFilial;
        private Obberel.UI.ComboBox cboConfigTelefoneParceiro;
        private Obberel.UI.StaticText staticText33;
        private Obberel.UI.CheckBox chkAjustarDpiNoPdf;
    }
}
