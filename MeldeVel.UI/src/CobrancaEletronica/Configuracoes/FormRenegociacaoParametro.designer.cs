namespace MeldeVel.UI.CobrancaEletronica.Configuracoes
{
    partial class FormRenegociacaoParametro
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.tabControl1 = new Obberel.UI.TabControl();
            this.paginaConfiguracao = new DevExpress.XtraTab.XtraTabPage();
            this.chkUsarContaControleDocumentoOrigem = new Obberel.UI.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdNovoLayoutRelatorio = new Obberel.UI.Button();
            this.cboLayoutRelatorio = new Obberel.UI.ComboBox();
            this.staticText11 = new Obberel.UI.StaticText();
            this.txtLogoAltura = new Obberel.UI.EditText();
            this.txtLogoLargura = new Obberel.UI.EditText();
            this.txtNomeLogo = new Obberel.UI.EditTextButton();
            this.staticText20 = new Obberel.UI.StaticText();
            this.staticText19 = new Obberel.UI.StaticText();
            this.imageLogoStatic = new Obberel.UI.StaticText();
            this.journalEntryHistButton = new Obberel.UI.Button();
            this.txtCodigoContaControleNome = new Obberel.UI.EditTextButton();
            this.txtCodigoContaControle = new Obberel.UI.EditTextButton();
            this.staticText2 = new Obberel.UI.StaticText();
            this.chkPermitirEditarDescontoJurosMultaTaxa = new Obberel.UI.CheckBox();
            this.txtDescontoPercentual = new Obberel.UI.EditTextButton();
            this.txtTaxaPercentual = new Obberel.UI.EditTextButton();
            this.staticText1 = new Obberel.UI.StaticText();
            this.txtMultaPercentual = new Obberel.UI.EditTextButton();
            this.staticText6 = new Obberel.UI.StaticText();
            this.staticText5 = new Obberel.UI.StaticText();
            this.staticText4 = new Obberel.UI.StaticText();
            this.txtJurosPercentual = new Obberel.UI.EditTextButton();
            this.txtImpostoNome = new Obberel.UI.EditTextButton();
            this.cboEmpresa = new Obberel.UI.ComboBox();
            this.cboCondicaoPagamento = new Obberel.UI.ComboBox();
            this.cboUtilizacaoPadrao = new Obberel.UI.ComboBox();
            this.cboSequenciaGerencial = new Obberel.UI.ComboBox();
            this.staticText31 = new Obberel.UI.StaticText();
            this.txtContaRenegociacao = new Obberel.UI.EditTextButton();
            this.staticText35 = new Obberel.UI.StaticText();
            this.txtContaMultaRenegociacao = new Obberel.UI.EditTextButton();
            this.staticText36 = new Obberel.UI.StaticText();
            this.txtContaJurosRenegociacao = new Obberel.UI.EditTextButton();
            this.staticText32 = new Obberel.UI.StaticText();
            this.txtContaTaxaRenegociacao = new Obberel.UI.EditTextButton();
            this.staticText8 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.staticText7 = new Obberel.UI.StaticText();
            this.txtCodigoImposto = new Obberel.UI.EditTextButton();
            this.staticText33 = new Obberel.UI.StaticText();
            this.staticText34 = new Obberel.UI.StaticText();
            this.txtContaRenegociacaoNome = new Obberel.UI.EditTextButton();
            this.txtContaMultaRenegociacaoNome = new Obberel.UI.EditTextButton();
            this.txtContaJurosRenegociacaoNome = new Obberel.UI.EditTextButton();
            this.txtContaTaxaRenegociacaoNome = new Obberel.UI.EditTextButton();
            this.paginaEmail = new DevExpress.XtraTab.XtraTabPage();
            this.staticText9 = new Obberel.UI.StaticText();
            this.staticText10 = new Obberel.UI.StaticText();
            this.txtEmailMensagemCustomizada = new Obberel.UI.EditMemo();
            this.btListaCampos = new Obberel.UI.Button();
            this.cmdsubjectEmailTest = new Obberel.UI.Button();
            this.txtEmailAssuntoCustomizado = new Obberel.UI.EditMemo();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.paginaConfiguracao.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLayoutRelatorio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogoAltura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogoLargura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNomeLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoContaControleNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoContaControle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescontoPercentual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxaPercentual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMultaPercentual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJurosPercentual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpostoNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmpresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCondicaoPagamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUtilizacaoPadrao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSequenciaGerencial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaRenegociacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaMultaRenegociacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaJurosRenegociacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaTaxaRenegociacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoImposto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaRenegociacaoNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaMultaRenegociacaoNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaJurosRenegociacaoNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaTaxaRenegociacaoNome.Properties)).BeginInit();
            this.paginaEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailMensagemCustomizada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAssuntoCustomizado.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdCancel.Location = new System.Drawing.Point(82, 370);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(70, 20);
            this.cmdCancel.TabIndex = 22;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdOk.Location = new System.Drawing.Point(7, 370);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(68, 20);
            this.cmdOk.TabIndex = 21;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(7, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.paginaConfiguracao;
            this.tabControl1.Size = new System.Drawing.Size(684, 360);
            this.tabControl1.TabIndex = 23;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.paginaConfiguracao,
            this.paginaEmail});
            // 
            // paginaConfiguracao
            // 
            this.paginaConfiguracao.Controls.Add(this.chkUsarContaControleDocumentoOrigem);
            this.paginaConfiguracao.Controls.Add(this.panel1);
            this.paginaConfiguracao.Controls.Add(this.journalEntryHistButton);
            this.paginaConfiguracao.Controls.Add(this.txtCodigoContaControleNome);
            this.paginaConfiguracao.Controls.Add(this.txtCodigoContaControle);
            this.paginaConfiguracao.Controls.Add(this.staticText2);
            this.paginaConfiguracao.Controls.Add(this.chkPermitirEditarDescontoJurosMultaTaxa);
            this.paginaConfiguracao.Controls.Add(this.txtDescontoPercentual);
            this.paginaConfiguracao.Controls.Add(this.txtTaxaPercentual);
            this.paginaConfiguracao.Controls.Add(this.staticText1);
            this.paginaConfiguracao.Controls.Add(this.txtMultaPercentual);
            this.paginaConfiguracao.Controls.Add(this.staticText6);
            this.paginaConfiguracao.Controls.Add(this.staticText5);
            this.paginaConfiguracao.Controls.Add(this.staticText4);
            this.paginaConfiguracao.Controls.Add(this.txtJurosPercentual);
            this.paginaConfiguracao.Controls.Add(this.txtImpostoNome);
            this.paginaConfiguracao.Controls.Add(this.cboEmpresa);
            this.paginaConfiguracao.Controls.Add(this.cboCondicaoPagamento);
            this.paginaConfiguracao.Controls.Add(this.cboUtilizacaoPadrao);
            this.paginaConfiguracao.Controls.Add(this.cboSequenciaGerencial);
            this.paginaConfiguracao.Controls.Add(this.staticText31);
            this.paginaConfiguracao.Controls.Add(this.txtContaRenegociacao);
            this.paginaConfiguracao.Controls.Add(this.staticText35);
            this.paginaConfiguracao.Controls.Add(this.staticText36);
            this.paginaConfiguracao.Controls.Add(this.staticText32);
            this.paginaConfiguracao.Controls.Add(this.txtContaMultaRenegociacao);
            this.paginaConfiguracao.Controls.Add(this.txtContaJurosRenegociacao);
            this.paginaConfiguracao.Controls.Add(this.txtContaTaxaRenegociacao);
            this.paginaConfiguracao.Controls.Add(this.staticText8);
            this.paginaConfiguracao.Controls.Add(this.staticText3);
            this.paginaConfiguracao.Controls.Add(this.staticText7);
            this.paginaConfiguracao.Controls.Add(this.txtCodigoImposto);
            this.paginaConfiguracao.Controls.Add(this.staticText33);
            this.paginaConfiguracao.Controls.Add(this.staticText34);
            this.paginaConfiguracao.Controls.Add(this.txtContaRenegociacaoNome);
            this.paginaConfiguracao.Controls.Add(this.txtContaMultaRenegociacaoNome);
            this.paginaConfiguracao.Controls.Add(this.txtContaJurosRenegociacaoNome);
            this.paginaConfiguracao.Controls.Add(this.txtContaTaxaRenegociacaoNome);
            this.paginaConfiguracao.Name = "paginaConfiguracao";
            this.paginaConfiguracao.Size = new System.Drawing.Size(682, 335);
            this.paginaConfiguracao.Text = "Parâmetros";
            // 
            // chkUsarContaControleDocumentoOrigem
            // 
            this.chkUsarContaControleDocumentoOrigem.AutoSize = true;
            this.chkUsarContaControleDocumentoOrigem.DataSourceInformation = null;
            this.chkUsarContaControleDocumentoOrigem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkUsarContaControleDocumentoOrigem.Location = new System.Drawing.Point(301, 199);
            this.chkUsarContaControleDocumentoOrigem.Name = "chkUsarContaControleDocumentoOrigem";
            this.chkUsarContaControleDocumentoOrigem.Size = new System.Drawing.Size(218, 17);
            this.chkUsarContaControleDocumentoOrigem.TabIndex = 225;
            this.chkUsarContaControleDocumentoOrigem.Text = "Conta controle do documento de origem";
            this.chkUsarContaControleDocumentoOrigem.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AccessibleName = "Logo Empresa";
            this.panel1.Controls.Add(this.cmdNovoLayoutRelatorio);
            this.panel1.Controls.Add(this.cboLayoutRelatorio);
            this.panel1.Controls.Add(this.staticText11);
            this.panel1.Controls.Add(this.txtLogoAltura);
            this.panel1.Controls.Add(this.txtLogoLargura);
            this.panel1.Controls.Add(this.txtNomeLogo);
            this.panel1.Controls.Add(this.staticText20);
            this.panel1.Controls.Add(this.staticText19);
            this.panel1.Controls.Add(this.imageLogoStatic);
            this.panel1.Location = new System.Drawing.Point(299, 220);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(374, 109);
            this.panel1.TabIndex = 224;
            this.panel1.Tag = "Logo ";
            // 
            // cmdNovoLayoutRelatorio
            // 
            this.cmdNovoLayoutRelatorio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdNovoLayoutRelatorio.Location = new System.Drawing.Point(298, 71);
            this.cmdNovoLayoutRelatorio.Name = "cmdNovoLayoutRelatorio";
            this.cmdNovoLayoutRelatorio.Size = new System.Drawing.Size(68, 20);
            this.cmdNovoLayoutRelatorio.TabIndex = 230;
            this.cmdNovoLayoutRelatorio.Text = "Novo";
            this.cmdNovoLayoutRelatorio.Click += new System.EventHandler(this.cmdNovoLayoutRelatorio_Click);
            // 
            // cboLayoutRelatorio
            // 
            this.cboLayoutRelatorio.DataSourceInformation = null;
            this.cboLayoutRelatorio.Location = new System.Drawing.Point(117, 70);
            this.cboLayoutRelatorio.Name = "cboLayoutRelatorio";
            this.cboLayoutRelatorio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboLayoutRelatorio.Properties.Appearance.Options.UseFont = true;
            this.cboLayoutRelatorio.Properties.AutoHeight = false;
            this.cboLayoutRelatorio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboLayoutRelatorio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboLayoutRelatorio.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cboLayoutRelatorio.Size = new System.Drawing.Size(175, 20);
            this.cboLayoutRelatorio.TabIndex = 231;
            this.cboLayoutRelatorio.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText11
            // 
            this.staticText11.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText11.LinkedTo = this.cboLayoutRelatorio;
            this.staticText11.Location = new System.Drawing.Point(6, 70);
            this.staticText11.Name = "staticText11";
            this.staticText11.Size = new System.Drawing.Size(111, 20);
            this.staticText11.TabIndex = 232;
            this.staticText11.Text = "Layout  Relatório";
            // 
            // txtLogoAltura
            // 
            this.txtLogoAltura.DataSourceInformation = null;
            this.txtLogoAltura.DataType = Obberel.UI.BoDataType.Integer;
            this.txtLogoAltura.DecimalPlaces = 0;
            this.txtLogoAltura.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtLogoAltura.Location = new System.Drawing.Point(260, 47);
            this.txtLogoAltura.Name = "txtLogoAltura";
            this.txtLogoAltura.Properties.AllowMouseWheel = false;
            this.txtLogoAltura.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtLogoAltura.Properties.Appearance.Options.UseFont = true;
            this.txtLogoAltura.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLogoAltura.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLogoAltura.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtLogoAltura.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtLogoAltura.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtLogoAltura.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtLogoAltura.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtLogoAltura.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtLogoAltura.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtLogoAltura.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtLogoAltura.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtLogoAltura.Properties.AutoHeight = false;
            this.txtLogoAltura.Properties.DisplayFormat.FormatString = "f0";
            this.txtLogoAltura.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLogoAltura.Properties.EditFormat.FormatString = "f0";
            this.txtLogoAltura.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLogoAltura.Properties.Mask.EditMask = "f0";
            this.txtLogoAltura.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLogoAltura.Size = new System.Drawing.Size(106, 17);
            this.txtLogoAltura.TabIndex = 228;
            // 
            // txtLogoLargura
            // 
            this.txtLogoLargura.DataSourceInformation = null;
            this.txtLogoLargura.DataType = Obberel.UI.BoDataType.Integer;
            this.txtLogoLargura.DecimalPlaces = 0;
            this.txtLogoLargura.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtLogoLargura.Location = new System.Drawing.Point(260, 27);
            this.txtLogoLargura.Name = "txtLogoLargura";
            this.txtLogoLargura.Properties.AllowMouseWheel = false;
            this.txtLogoLargura.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtLogoLargura.Properties.Appearance.Options.UseFont = true;
            this.txtLogoLargura.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLogoLargura.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLogoLargura.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtLogoLargura.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtLogoLargura.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtLogoLargura.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtLogoLargura.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtLogoLargura.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtLogoLargura.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtLogoLargura.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtLogoLargura.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtLogoLargura.Properties.AutoHeight = false;
            this.txtLogoLargura.Properties.DisplayFormat.FormatString = "f0";
            this.txtLogoLargura.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLogoLargura.Properties.EditFormat.FormatString = "f0";
            this.txtLogoLargura.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLogoLargura.Properties.Mask.EditMask = "f0";
            this.txtLogoLargura.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLogoLargura.Size = new System.Drawing.Size(106, 17);
            this.txtLogoLargura.TabIndex = 229;
            // 
            // txtNomeLogo
            // 
            this.txtNomeLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNomeLogo.DataSourceInformation = null;
            this.txtNomeLogo.Location = new System.Drawing.Point(175, 7);
            this.txtNomeLogo.Name = "txtNomeLogo";
            this.txtNomeLogo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtNomeLogo.Properties.Appearance.Options.UseFont = true;
            this.txtNomeLogo.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNomeLogo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtNomeLogo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtNomeLogo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtNomeLogo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtNomeLogo.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtNomeLogo.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtNomeLogo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtNomeLogo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtNomeLogo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtNomeLogo.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtNomeLogo.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtNomeLogo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtNomeLogo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNomeLogo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtNomeLogo.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtNomeLogo.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtNomeLogo.Properties.AutoHeight = false;
            this.txtNomeLogo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtNomeLogo.Properties.DisplayFormat.FormatString = "f0";
            this.txtNomeLogo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNomeLogo.Properties.EditFormat.FormatString = "f0";
            this.txtNomeLogo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNomeLogo.Size = new System.Drawing.Size(191, 17);
            this.txtNomeLogo.TabIndex = 227;
            this.txtNomeLogo.ToolTip = "Selecione ou digite o caminho e nome do arquivo de logomarca da empresa para ser" +
    " utilizado na impressão de boletos";
            // 
            // staticText20
            // 
            this.staticText20.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText20.LinkedTo = this.txtLogoAltura;
            this.staticText20.Location = new System.Drawing.Point(3, 47);
            this.staticText20.Name = "staticText20";
            this.staticText20.Size = new System.Drawing.Size(257, 17);
            this.staticText20.TabIndex = 224;
            this.staticText20.Text = " Altura da Imagem para Logomarca da Empresa";
            // 
            // staticText19
            // 
            this.staticText19.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText19.LinkedTo = this.txtLogoLargura;
            this.staticText19.Location = new System.Drawing.Point(6, 27);
            this.staticText19.Name = "staticText19";
            this.staticText19.Size = new System.Drawing.Size(254, 17);
            this.staticText19.TabIndex = 225;
            this.staticText19.Text = "Largura da Imagem para Logomarca da Empresa";
            // 
            // imageLogoStatic
            // 
            this.imageLogoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.imageLogoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.imageLogoStatic.LinkedTo = this.txtNomeLogo;
            this.imageLogoStatic.Location = new System.Drawing.Point(6, 7);
            this.imageLogoStatic.Name = "imageLogoStatic";
            this.imageLogoStatic.Size = new System.Drawing.Size(169, 17);
            this.imageLogoStatic.TabIndex = 226;
            this.imageLogoStatic.Text = "Arquivo  Logomarca da Empresa";
            // 
            // journalEntryHistButton
            // 
            this.journalEntryHistButton.Location = new System.Drawing.Point(6, 293);
            this.journalEntryHistButton.Name = "journalEntryHistButton";
            this.journalEntryHistButton.Size = new System.Drawing.Size(148, 23);
            this.journalEntryHistButton.TabIndex = 203;
            this.journalEntryHistButton.Text = "Histórico do Lançamento";
            this.journalEntryHistButton.Click += new System.EventHandler(this.journalEntryHistButton_Click);
            // 
            // txtCodigoContaControleNome
            // 
            this.txtCodigoContaControleNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCodigoContaControleNome.DataSourceInformation = null;
            this.txtCodigoContaControleNome.Location = new System.Drawing.Point(298, 97);
            this.txtCodigoContaControleNome.Name = "txtCodigoContaControleNome";
            this.txtCodigoContaControleNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCodigoContaControleNome.Properties.Appearance.Options.UseFont = true;
            this.txtCodigoContaControleNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCodigoContaControleNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodigoContaControleNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodigoContaControleNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCodigoContaControleNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCodigoContaControleNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCodigoContaControleNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodigoContaControleNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCodigoContaControleNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCodigoContaControleNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCodigoContaControleNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCodigoContaControleNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodigoContaControleNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodigoContaControleNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCodigoContaControleNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCodigoContaControleNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCodigoContaControleNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodigoContaControleNome.Properties.AutoHeight = false;
            this.txtCodigoContaControleNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCodigoContaControleNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtCodigoContaControleNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCodigoContaControleNome.Properties.EditFormat.FormatString = "f0";
            this.txtCodigoContaControleNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCodigoContaControleNome.Size = new System.Drawing.Size(375, 17);
            this.txtCodigoContaControleNome.TabIndex = 191;
            // 
            // txtCodigoContaControle
            // 
            this.txtCodigoContaControle.DataSourceInformation = null;
            this.txtCodigoContaControle.Location = new System.Drawing.Point(170, 97);
            this.txtCodigoContaControle.Name = "txtCodigoContaControle";
            this.txtCodigoContaControle.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCodigoContaControle.Properties.Appearance.Options.UseFont = true;
            this.txtCodigoContaControle.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCodigoContaControle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodigoContaControle.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodigoContaControle.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCodigoContaControle.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCodigoContaControle.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCodigoContaControle.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCodigoContaControle.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCodigoContaControle.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodigoContaControle.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCodigoContaControle.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCodigoContaControle.Properties.AutoHeight = false;
            this.txtCodigoContaControle.Properties.DisplayFormat.FormatString = "n0";
            this.txtCodigoContaControle.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCodigoContaControle.Properties.EditFormat.FormatString = "n0";
            this.txtCodigoContaControle.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCodigoContaControle.Size = new System.Drawing.Size(123, 17);
            this.txtCodigoContaControle.TabIndex = 190;
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.txtCodigoContaControle;
            this.staticText2.Location = new System.Drawing.Point(3, 97);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(167, 17);
            this.staticText2.TabIndex = 217;
            this.staticText2.Text = "Conta Controle:";
            // 
            // chkPermitirEditarDescontoJurosMultaTaxa
            // 
            this.chkPermitirEditarDescontoJurosMultaTaxa.AutoSize = true;
            this.chkPermitirEditarDescontoJurosMultaTaxa.DataSourceInformation = null;
            this.chkPermitirEditarDescontoJurosMultaTaxa.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkPermitirEditarDescontoJurosMultaTaxa.Location = new System.Drawing.Point(6, 270);
            this.chkPermitirEditarDescontoJurosMultaTaxa.Name = "chkPermitirEditarDescontoJurosMultaTaxa";
            this.chkPermitirEditarDescontoJurosMultaTaxa.Size = new System.Drawing.Size(231, 17);
            this.chkPermitirEditarDescontoJurosMultaTaxa.TabIndex = 202;
            this.chkPermitirEditarDescontoJurosMultaTaxa.Text = "Não permitir editar multa, juros e desconto";
            this.chkPermitirEditarDescontoJurosMultaTaxa.UseVisualStyleBackColor = true;
            // 
            // txtDescontoPercentual
            // 
            this.txtDescontoPercentual.DataSourceInformation = null;
            this.txtDescontoPercentual.DataType = Obberel.UI.BoDataType.Percent;
            this.txtDescontoPercentual.DecimalPlaces = 4;
            this.txtDescontoPercentual.EditValue = "";
            this.txtDescontoPercentual.Location = new System.Drawing.Point(170, 250);
            this.txtDescontoPercentual.Name = "txtDescontoPercentual";
            this.txtDescontoPercentual.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtDescontoPercentual.Properties.Appearance.Options.UseFont = true;
            this.txtDescontoPercentual.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDescontoPercentual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDescontoPercentual.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtDescontoPercentual.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtDescontoPercentual.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDescontoPercentual.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtDescontoPercentual.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDescontoPercentual.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtDescontoPercentual.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtDescontoPercentual.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtDescontoPercentual.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDescontoPercentual.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDescontoPercentual.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtDescontoPercentual.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDescontoPercentual.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtDescontoPercentual.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDescontoPercentual.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDescontoPercentual.Properties.AutoHeight = false;
            this.txtDescontoPercentual.Properties.DisplayFormat.FormatString = "n4";
            this.txtDescontoPercentual.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDescontoPercentual.Properties.EditFormat.FormatString = "n4";
            this.txtDescontoPercentual.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDescontoPercentual.Properties.Mask.EditMask = "n4";
            this.txtDescontoPercentual.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDescontoPercentual.Properties.ValidateOnEnterKey = true;
            this.txtDescontoPercentual.Size = new System.Drawing.Size(123, 17);
            this.txtDescontoPercentual.TabIndex = 201;
            // 
            // txtTaxaPercentual
            // 
            this.txtTaxaPercentual.DataSourceInformation = null;
            this.txtTaxaPercentual.DataType = Obberel.UI.BoDataType.Percent;
            this.txtTaxaPercentual.DecimalPlaces = 4;
            this.txtTaxaPercentual.EditValue = "";
            this.txtTaxaPercentual.Location = new System.Drawing.Point(170, 232);
            this.txtTaxaPercentual.Name = "txtTaxaPercentual";
            this.txtTaxaPercentual.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtTaxaPercentual.Properties.Appearance.Options.UseFont = true;
            this.txtTaxaPercentual.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTaxaPercentual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTaxaPercentual.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtTaxaPercentual.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtTaxaPercentual.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtTaxaPercentual.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtTaxaPercentual.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTaxaPercentual.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtTaxaPercentual.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtTaxaPercentual.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtTaxaPercentual.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtTaxaPercentual.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTaxaPercentual.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtTaxaPercentual.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtTaxaPercentual.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtTaxaPercentual.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTaxaPercentual.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTaxaPercentual.Properties.AutoHeight = false;
            this.txtTaxaPercentual.Properties.DisplayFormat.FormatString = "n4";
            this.txtTaxaPercentual.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTaxaPercentual.Properties.EditFormat.FormatString = "n4";
            this.txtTaxaPercentual.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTaxaPercentual.Properties.Mask.EditMask = "n4";
            this.txtTaxaPercentual.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTaxaPercentual.Properties.ValidateOnEnterKey = true;
            this.txtTaxaPercentual.Size = new System.Drawing.Size(123, 17);
            this.txtTaxaPercentual.TabIndex = 200;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.txtDescontoPercentual;
            this.staticText1.Location = new System.Drawing.Point(6, 250);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(164, 17);
            this.staticText1.TabIndex = 213;
            this.staticText1.Text = "Desconto %";
            // 
            // txtMultaPercentual
            // 
            this.txtMultaPercentual.DataSourceInformation = null;
            this.txtMultaPercentual.DataType = Obberel.UI.BoDataType.Percent;
            this.txtMultaPercentual.DecimalPlaces = 4;
            this.txtMultaPercentual.EditValue = "";
            this.txtMultaPercentual.Location = new System.Drawing.Point(170, 214);
            this.txtMultaPercentual.Name = "txtMultaPercentual";
            this.txtMultaPercentual.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtMultaPercentual.Properties.Appearance.Options.UseFont = true;
            this.txtMultaPercentual.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMultaPercentual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMultaPercentual.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtMultaPercentual.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtMultaPercentual.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtMultaPercentual.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtMultaPercentual.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMultaPercentual.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtMultaPercentual.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtMultaPercentual.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtMultaPercentual.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtMultaPercentual.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMultaPercentual.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtMultaPercentual.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtMultaPercentual.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtMultaPercentual.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtMultaPercentual.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMultaPercentual.Properties.AutoHeight = false;
            this.txtMultaPercentual.Properties.DisplayFormat.FormatString = "n4";
            this.txtMultaPercentual.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMultaPercentual.Properties.EditFormat.FormatString = "n4";
            this.txtMultaPercentual.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMultaPercentual.Properties.Mask.EditMask = "n4";
            this.txtMultaPercentual.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMultaPercentual.Properties.ValidateOnEnterKey = true;
            this.txtMultaPercentual.Size = new System.Drawing.Size(123, 17);
            this.txtMultaPercentual.TabIndex = 199;
            // 
            // staticText6
            // 
            this.staticText6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText6.LinkedTo = this.txtTaxaPercentual;
            this.staticText6.Location = new System.Drawing.Point(6, 232);
            this.staticText6.Name = "staticText6";
            this.staticText6.Size = new System.Drawing.Size(164, 17);
            this.staticText6.TabIndex = 214;
            this.staticText6.Text = "Taxa %";
            // 
            // staticText5
            // 
            this.staticText5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText5.LinkedTo = this.txtMultaPercentual;
            this.staticText5.Location = new System.Drawing.Point(6, 214);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new System.Drawing.Size(164, 17);
            this.staticText5.TabIndex = 215;
            this.staticText5.Text = "Multa %";
            // 
            // staticText4
            // 
            this.staticText4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText4.LinkedTo = this.txtJurosPercentual;
            this.staticText4.Location = new System.Drawing.Point(6, 196);
            this.staticText4.Name = "staticText4";
            this.staticText4.Size = new System.Drawing.Size(164, 17);
            this.staticText4.TabIndex = 216;
            this.staticText4.Text = "Juros  a.m. %";
            // 
            // txtJurosPercentual
            // 
            this.txtJurosPercentual.DataSourceInformation = null;
            this.txtJurosPercentual.DataType = Obberel.UI.BoDataType.Percent;
            this.txtJurosPercentual.DecimalPlaces = 4;
            this.txtJurosPercentual.EditValue = "";
            this.txtJurosPercentual.Location = new System.Drawing.Point(170, 196);
            this.txtJurosPercentual.Name = "txtJurosPercentual";
            this.txtJurosPercentual.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtJurosPercentual.Properties.Appearance.Options.UseFont = true;
            this.txtJurosPercentual.Properties.Appearance.Options.UseTextOptions = true;
            this.txtJurosPercentual.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtJurosPercentual.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtJurosPercentual.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtJurosPercentual.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtJurosPercentual.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtJurosPercentual.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtJurosPercentual.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtJurosPercentual.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtJurosPercentual.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtJurosPercentual.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtJurosPercentual.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtJurosPercentual.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtJurosPercentual.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtJurosPercentual.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtJurosPercentual.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtJurosPercentual.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtJurosPercentual.Properties.AutoHeight = false;
            this.txtJurosPercentual.Properties.DisplayFormat.FormatString = "n4";
            this.txtJurosPercentual.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtJurosPercentual.Properties.EditFormat.FormatString = "n4";
            this.txtJurosPercentual.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtJurosPercentual.Properties.Mask.EditMask = "n4";
            this.txtJurosPercentual.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtJurosPercentual.Properties.ValidateOnEnterKey = true;
            this.txtJurosPercentual.Size = new System.Drawing.Size(123, 17);
            this.txtJurosPercentual.TabIndex = 198;
            // 
            // txtImpostoNome
            // 
            this.txtImpostoNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImpostoNome.DataSourceInformation = null;
            this.txtImpostoNome.Location = new System.Drawing.Point(298, 137);
            this.txtImpostoNome.Name = "txtImpostoNome";
            this.txtImpostoNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtImpostoNome.Properties.Appearance.Options.UseFont = true;
            this.txtImpostoNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtImpostoNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtImpostoNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtImpostoNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtImpostoNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtImpostoNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtImpostoNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtImpostoNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtImpostoNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtImpostoNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtImpostoNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtImpostoNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtImpostoNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtImpostoNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtImpostoNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtImpostoNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtImpostoNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtImpostoNome.Properties.AutoHeight = false;
            this.txtImpostoNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtImpostoNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtImpostoNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtImpostoNome.Properties.EditFormat.FormatString = "f0";
            this.txtImpostoNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtImpostoNome.Size = new System.Drawing.Size(375, 17);
            this.txtImpostoNome.TabIndex = 197;
            // 
            // cboEmpresa
            // 
            this.cboEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboEmpresa.DataSourceInformation = null;
            this.cboEmpresa.Location = new System.Drawing.Point(170, 2);
            this.cboEmpresa.Name = "cboEmpresa";
            this.cboEmpresa.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboEmpresa.Properties.Appearance.Options.UseFont = true;
            this.cboEmpresa.Properties.AutoHeight = false;
            this.cboEmpresa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEmpresa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboEmpresa.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cboEmpresa.Size = new System.Drawing.Size(503, 20);
            this.cboEmpresa.TabIndex = 194;
            this.cboEmpresa.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cboCondicaoPagamento
            // 
            this.cboCondicaoPagamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCondicaoPagamento.DataSourceInformation = null;
            this.cboCondicaoPagamento.Location = new System.Drawing.Point(170, 175);
            this.cboCondicaoPagamento.Name = "cboCondicaoPagamento";
            this.cboCondicaoPagamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboCondicaoPagamento.Properties.Appearance.Options.UseFont = true;
            this.cboCondicaoPagamento.Properties.AutoHeight = false;
            this.cboCondicaoPagamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCondicaoPagamento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboCondicaoPagamento.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cboCondicaoPagamento.Size = new System.Drawing.Size(503, 20);
            this.cboCondicaoPagamento.TabIndex = 193;
            this.cboCondicaoPagamento.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cboUtilizacaoPadrao
            // 
            this.cboUtilizacaoPadrao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboUtilizacaoPadrao.DataSourceInformation = null;
            this.cboUtilizacaoPadrao.Location = new System.Drawing.Point(170, 155);
            this.cboUtilizacaoPadrao.Name = "cboUtilizacaoPadrao";
            this.cboUtilizacaoPadrao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboUtilizacaoPadrao.Properties.Appearance.Options.UseFont = true;
            this.cboUtilizacaoPadrao.Properties.AutoHeight = false;
            this.cboUtilizacaoPadrao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboUtilizacaoPadrao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboUtilizacaoPadrao.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cboUtilizacaoPadrao.Size = new System.Drawing.Size(503, 20);
            this.cboUtilizacaoPadrao.TabIndex = 192;
            this.cboUtilizacaoPadrao.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cboSequenciaGerencial
            // 
            this.cboSequenciaGerencial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSequenciaGerencial.DataSourceInformation = null;
            this.cboSequenciaGerencial.Location = new System.Drawing.Point(170, 116);
            this.cboSequenciaGerencial.Name = "cboSequenciaGerencial";
            this.cboSequenciaGerencial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboSequenciaGerencial.Properties.Appearance.Options.UseFont = true;
            this.cboSequenciaGerencial.Properties.AutoHeight = false;
            this.cboSequenciaGerencial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSequenciaGerencial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboSequenciaGerencial.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cboSequenciaGerencial.Size = new System.Drawing.Size(503, 20);
            this.cboSequenciaGerencial.TabIndex = 195;
            this.cboSequenciaGerencial.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // staticText31
            // 
            this.staticText31.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText31.LinkedTo = this.txtContaRenegociacao;
            this.staticText31.Location = new System.Drawing.Point(3, 23);
            this.staticText31.Name = "staticText31";
            this.staticText31.Size = new System.Drawing.Size(167, 17);
            this.staticText31.TabIndex = 204;
            this.staticText31.Text = "Conta de Renegociação:";
            // 
            // txtContaRenegociacao
            // 
            this.txtContaRenegociacao.DataSourceInformation = null;
            this.txtContaRenegociacao.Location = new System.Drawing.Point(170, 23);
            this.txtContaRenegociacao.Name = "txtContaRenegociacao";
            this.txtContaRenegociacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaRenegociacao.Properties.Appearance.Options.UseFont = true;
            this.txtContaRenegociacao.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaRenegociacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaRenegociacao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaRenegociacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaRenegociacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaRenegociacao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaRenegociacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaRenegociacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaRenegociacao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaRenegociacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaRenegociacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaRenegociacao.Properties.AutoHeight = false;
            this.txtContaRenegociacao.Properties.DisplayFormat.FormatString = "n0";
            this.txtContaRenegociacao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaRenegociacao.Properties.EditFormat.FormatString = "n0";
            this.txtContaRenegociacao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaRenegociacao.Size = new System.Drawing.Size(123, 17);
            this.txtContaRenegociacao.TabIndex = 182;
            // 
            // staticText35
            // 
            this.staticText35.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText35.LinkedTo = this.txtContaMultaRenegociacao;
            this.staticText35.Location = new System.Drawing.Point(3, 78);
            this.staticText35.Name = "staticText35";
            this.staticText35.Size = new System.Drawing.Size(167, 17);
            this.staticText35.TabIndex = 205;
            this.staticText35.Text = "Conta Multa  Renegociação:";
            // 
            // txtContaMultaRenegociacao
            // 
            this.txtContaMultaRenegociacao.DataSourceInformation = null;
            this.txtContaMultaRenegociacao.Location = new System.Drawing.Point(170, 78);
            this.txtContaMultaRenegociacao.Name = "txtContaMultaRenegociacao";
            this.txtContaMultaRenegociacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaMultaRenegociacao.Properties.Appearance.Options.UseFont = true;
            this.txtContaMultaRenegociacao.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaMultaRenegociacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaMultaRenegociacao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaMultaRenegociacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaMultaRenegociacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaMultaRenegociacao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaMultaRenegociacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaMultaRenegociacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaMultaRenegociacao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaMultaRenegociacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaMultaRenegociacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaMultaRenegociacao.Properties.AutoHeight = false;
            this.txtContaMultaRenegociacao.Properties.DisplayFormat.FormatString = "n0";
            this.txtContaMultaRenegociacao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaMultaRenegociacao.Properties.EditFormat.FormatString = "n0";
            this.txtContaMultaRenegociacao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaMultaRenegociacao.Size = new System.Drawing.Size(123, 17);
            this.txtContaMultaRenegociacao.TabIndex = 188;
            // 
            // staticText36
            // 
            this.staticText36.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText36.LinkedTo = this.txtContaJurosRenegociacao;
            this.staticText36.Location = new System.Drawing.Point(3, 59);
            this.staticText36.Name = "staticText36";
            this.staticText36.Size = new System.Drawing.Size(167, 17);
            this.staticText36.TabIndex = 206;
            this.staticText36.Text = "Conta Juros  Renegociação:";
            // 
            // txtContaJurosRenegociacao
            // 
            this.txtContaJurosRenegociacao.DataSourceInformation = null;
            this.txtContaJurosRenegociacao.Location = new System.Drawing.Point(170, 59);
            this.txtContaJurosRenegociacao.Name = "txtContaJurosRenegociacao";
            this.txtContaJurosRenegociacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaJurosRenegociacao.Properties.Appearance.Options.UseFont = true;
            this.txtContaJurosRenegociacao.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaJurosRenegociacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaJurosRenegociacao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaJurosRenegociacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaJurosRenegociacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaJurosRenegociacao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaJurosRenegociacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaJurosRenegociacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaJurosRenegociacao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaJurosRenegociacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaJurosRenegociacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaJurosRenegociacao.Properties.AutoHeight = false;
            this.txtContaJurosRenegociacao.Properties.DisplayFormat.FormatString = "n0";
            this.txtContaJurosRenegociacao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaJurosRenegociacao.Properties.EditFormat.FormatString = "n0";
            this.txtContaJurosRenegociacao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaJurosRenegociacao.Size = new System.Drawing.Size(123, 17);
            this.txtContaJurosRenegociacao.TabIndex = 186;
            // 
            // staticText32
            // 
            this.staticText32.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText32.LinkedTo = this.txtContaTaxaRenegociacao;
            this.staticText32.Location = new System.Drawing.Point(3, 41);
            this.staticText32.Name = "staticText32";
            this.staticText32.Size = new System.Drawing.Size(167, 17);
            this.staticText32.TabIndex = 207;
            this.staticText32.Text = "Conta Taxa de Renegociação:\r\n";
            // 
            // txtContaTaxaRenegociacao
            // 
            this.txtContaTaxaRenegociacao.DataSourceInformation = null;
            this.txtContaTaxaRenegociacao.Location = new System.Drawing.Point(170, 41);
            this.txtContaTaxaRenegociacao.Name = "txtContaTaxaRenegociacao";
            this.txtContaTaxaRenegociacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaTaxaRenegociacao.Properties.Appearance.Options.UseFont = true;
            this.txtContaTaxaRenegociacao.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaTaxaRenegociacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaTaxaRenegociacao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaTaxaRenegociacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaTaxaRenegociacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaTaxaRenegociacao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaTaxaRenegociacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaTaxaRenegociacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaTaxaRenegociacao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaTaxaRenegociacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaTaxaRenegociacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaTaxaRenegociacao.Properties.AutoHeight = false;
            this.txtContaTaxaRenegociacao.Properties.DisplayFormat.FormatString = "n0";
            this.txtContaTaxaRenegociacao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaTaxaRenegociacao.Properties.EditFormat.FormatString = "n0";
            this.txtContaTaxaRenegociacao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaTaxaRenegociacao.Size = new System.Drawing.Size(123, 17);
            this.txtContaTaxaRenegociacao.TabIndex = 184;
            // 
            // staticText8
            // 
            this.staticText8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText8.LinkedTo = this.cboCondicaoPagamento;
            this.staticText8.Location = new System.Drawing.Point(3, 175);
            this.staticText8.Name = "staticText8";
            this.staticText8.Size = new System.Drawing.Size(167, 20);
            this.staticText8.TabIndex = 211;
            this.staticText8.Text = "Condicões de Pagamento";
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.cboEmpresa;
            this.staticText3.Location = new System.Drawing.Point(3, 2);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(167, 20);
            this.staticText3.TabIndex = 210;
            this.staticText3.Text = "Empresa:";
            // 
            // staticText7
            // 
            this.staticText7.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText7.LinkedTo = this.cboUtilizacaoPadrao;
            this.staticText7.Location = new System.Drawing.Point(3, 155);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(167, 20);
            this.staticText7.TabIndex = 209;
            this.staticText7.Text = "Utilização Padrão:";
            // 
            // txtCodigoImposto
            // 
            this.txtCodigoImposto.DataSourceInformation = null;
            this.txtCodigoImposto.Location = new System.Drawing.Point(170, 137);
            this.txtCodigoImposto.Name = "txtCodigoImposto";
            this.txtCodigoImposto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCodigoImposto.Properties.Appearance.Options.UseFont = true;
            this.txtCodigoImposto.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCodigoImposto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCodigoImposto.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodigoImposto.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCodigoImposto.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCodigoImposto.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCodigoImposto.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCodigoImposto.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCodigoImposto.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCodigoImposto.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCodigoImposto.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCodigoImposto.Properties.AutoHeight = false;
            this.txtCodigoImposto.Properties.DisplayFormat.FormatString = "n0";
            this.txtCodigoImposto.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCodigoImposto.Properties.EditFormat.FormatString = "n0";
            this.txtCodigoImposto.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCodigoImposto.Size = new System.Drawing.Size(123, 17);
            this.txtCodigoImposto.TabIndex = 196;
            // 
            // staticText33
            // 
            this.staticText33.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText33.LinkedTo = this.cboSequenciaGerencial;
            this.staticText33.Location = new System.Drawing.Point(3, 116);
            this.staticText33.Name = "staticText33";
            this.staticText33.Size = new System.Drawing.Size(167, 20);
            this.staticText33.TabIndex = 208;
            this.staticText33.Text = "Sequência Gerencial:";
            // 
            // staticText34
            // 
            this.staticText34.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText34.LinkedTo = this.txtCodigoImposto;
            this.staticText34.Location = new System.Drawing.Point(3, 137);
            this.staticText34.Name = "staticText34";
            this.staticText34.Size = new System.Drawing.Size(167, 17);
            this.staticText34.TabIndex = 212;
            this.staticText34.Text = "Código de Imposto:";
            // 
            // txtContaRenegociacaoNome
            // 
            this.txtContaRenegociacaoNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContaRenegociacaoNome.DataSourceInformation = null;
            this.txtContaRenegociacaoNome.Location = new System.Drawing.Point(298, 23);
            this.txtContaRenegociacaoNome.Name = "txtContaRenegociacaoNome";
            this.txtContaRenegociacaoNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaRenegociacaoNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaRenegociacaoNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaRenegociacaoNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaRenegociacaoNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaRenegociacaoNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaRenegociacaoNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaRenegociacaoNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaRenegociacaoNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaRenegociacaoNome.Properties.AutoHeight = false;
            this.txtContaRenegociacaoNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaRenegociacaoNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaRenegociacaoNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaRenegociacaoNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaRenegociacaoNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaRenegociacaoNome.Size = new System.Drawing.Size(375, 17);
            this.txtContaRenegociacaoNome.TabIndex = 183;
            // 
            // txtContaMultaRenegociacaoNome
            // 
            this.txtContaMultaRenegociacaoNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContaMultaRenegociacaoNome.DataSourceInformation = null;
            this.txtContaMultaRenegociacaoNome.Location = new System.Drawing.Point(298, 78);
            this.txtContaMultaRenegociacaoNome.Name = "txtContaMultaRenegociacaoNome";
            this.txtContaMultaRenegociacaoNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaMultaRenegociacaoNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaMultaRenegociacaoNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaMultaRenegociacaoNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaMultaRenegociacaoNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaMultaRenegociacaoNome.Properties.AutoHeight = false;
            this.txtContaMultaRenegociacaoNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaMultaRenegociacaoNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaMultaRenegociacaoNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaMultaRenegociacaoNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaMultaRenegociacaoNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaMultaRenegociacaoNome.Size = new System.Drawing.Size(375, 17);
            this.txtContaMultaRenegociacaoNome.TabIndex = 189;
            // 
            // txtContaJurosRenegociacaoNome
            // 
            this.txtContaJurosRenegociacaoNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContaJurosRenegociacaoNome.DataSourceInformation = null;
            this.txtContaJurosRenegociacaoNome.Location = new System.Drawing.Point(298, 60);
            this.txtContaJurosRenegociacaoNome.Name = "txtContaJurosRenegociacaoNome";
            this.txtContaJurosRenegociacaoNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaJurosRenegociacaoNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaJurosRenegociacaoNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaJurosRenegociacaoNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaJurosRenegociacaoNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaJurosRenegociacaoNome.Properties.AutoHeight = false;
            this.txtContaJurosRenegociacaoNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaJurosRenegociacaoNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaJurosRenegociacaoNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaJurosRenegociacaoNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaJurosRenegociacaoNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaJurosRenegociacaoNome.Size = new System.Drawing.Size(375, 17);
            this.txtContaJurosRenegociacaoNome.TabIndex = 187;
            // 
            // txtContaTaxaRenegociacaoNome
            // 
            this.txtContaTaxaRenegociacaoNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContaTaxaRenegociacaoNome.DataSourceInformation = null;
            this.txtContaTaxaRenegociacaoNome.Location = new System.Drawing.Point(298, 41);
            this.txtContaTaxaRenegociacaoNome.Name = "txtContaTaxaRenegociacaoNome";
            this.txtContaTaxaRenegociacaoNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaTaxaRenegociacaoNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaTaxaRenegociacaoNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaTaxaRenegociacaoNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaTaxaRenegociacaoNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaTaxaRenegociacaoNome.Properties.AutoHeight = false;
            this.txtContaTaxaRenegociacaoNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaTaxaRenegociacaoNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaTaxaRenegociacaoNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaTaxaRenegociacaoNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaTaxaRenegociacaoNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaTaxaRenegociacaoNome.Size = new System.Drawing.Size(375, 17);
            this.txtContaTaxaRenegociacaoNome.TabIndex = 185;
            // 
            // paginaEmail
            // 
            this.paginaEmail.Controls.Add(this.staticText9);
            this.paginaEmail.Controls.Add(this.staticText10);
            this.paginaEmail.Controls.Add(this.txtEmailMensagemCustomizada);
            this.paginaEmail.Controls.Add(this.btListaCampos);
            this.paginaEmail.Controls.Add(this.cmdsubjectEmailTest);
            this.paginaEmail.Controls.Add(this.txtEmailAssuntoCustomizado);
            this.paginaEmail.Name = "paginaEmail";
            this.paginaEmail.Size = new System.Drawing.Size(682, 335);
            this.paginaEmail.Text = "Email";
            // 
            // staticText9
            // 
            this.staticText9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText9.LinkedTo = null;
            this.staticText9.Location = new System.Drawing.Point(14, 9);
            this.staticText9.Name = "staticText9";
            this.staticText9.Size = new System.Drawing.Size(200, 17);
            this.staticText9.TabIndex = 116;
            this.staticText9.Text = "Assunto de e-mail personalizado";
            // 
            // staticText10
            // 
            this.staticText10.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.staticText10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText10.LinkedTo = null;
            this.staticText10.Location = new System.Drawing.Point(11, 108);
            this.staticText10.Name = "staticText10";
            this.staticText10.Size = new System.Drawing.Size(200, 17);
            this.staticText10.TabIndex = 117;
            this.staticText10.Text = "Mensagem de e-mail personalizada";
            // 
            // txtEmailMensagemCustomizada
            // 
            this.txtEmailMensagemCustomizada.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailMensagemCustomizada.DataSourceInformation = null;
            this.txtEmailMensagemCustomizada.Location = new System.Drawing.Point(9, 144);
            this.txtEmailMensagemCustomizada.Name = "txtEmailMensagemCustomizada";
            this.txtEmailMensagemCustomizada.Size = new System.Drawing.Size(664, 186);
            this.txtEmailMensagemCustomizada.TabIndex = 115;
            // 
            // btListaCampos
            // 
            this.btListaCampos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btListaCampos.Location = new System.Drawing.Point(465, 90);
            this.btListaCampos.Name = "btListaCampos";
            this.btListaCampos.Size = new System.Drawing.Size(101, 23);
            this.btListaCampos.TabIndex = 114;
            this.btListaCampos.Text = "Lista de Campos";
            this.btListaCampos.Click += new System.EventHandler(this.btListaCampos_Click);
            // 
            // cmdsubjectEmailTest
            // 
            this.cmdsubjectEmailTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdsubjectEmailTest.Location = new System.Drawing.Point(572, 90);
            this.cmdsubjectEmailTest.Name = "cmdsubjectEmailTest";
            this.cmdsubjectEmailTest.Size = new System.Drawing.Size(101, 23);
            this.cmdsubjectEmailTest.TabIndex = 114;
            this.cmdsubjectEmailTest.Text = "Prévia do assunto";
            this.cmdsubjectEmailTest.Click += new System.EventHandler(this.cmdsubjectEmailTest_Click);
            // 
            // txtEmailAssuntoCustomizado
            // 
            this.txtEmailAssuntoCustomizado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailAssuntoCustomizado.DataSourceInformation = null;
            this.txtEmailAssuntoCustomizado.Location = new System.Drawing.Point(9, 29);
            this.txtEmailAssuntoCustomizado.Name = "txtEmailAssuntoCustomizado";
            this.txtEmailAssuntoCustomizado.Size = new System.Drawing.Size(664, 55);
            this.txtEmailAssuntoCustomizado.TabIndex = 113;
            // 
            // FormRenegociacaoParametro
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 402);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRenegociacaoParametro";
            this.Text = "Parâmetros Renegociação";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.paginaConfiguracao.ResumeLayout(false);
            this.paginaConfiguracao.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboLayoutRelatorio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogoAltura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogoLargura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNomeLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoContaControleNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoContaControle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescontoPercentual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxaPercentual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMultaPercentual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJurosPercentual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpostoNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmpresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCondicaoPagamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUtilizacaoPadrao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSequenciaGerencial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaRenegociacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaMultaRenegociacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaJurosRenegociacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaTaxaRenegociacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoImposto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaRenegociacaoNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaMultaRenegociacaoNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaJurosRenegociacaoNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaTaxaRenegociacaoNome.Properties)).EndInit();
            this.paginaEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailMensagemCustomizada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAssuntoCustomizado.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.TabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage paginaConfiguracao;
        private Obberel.UI.ComboBox cboLayoutRelatorio;
        private Obberel.UI.StaticText staticText11;
        private Obberel.UI.EditText txtLogoAltura;
        private Obberel.UI.EditText txtLogoLargura;
        private Obberel.UI.EditTextButton txtNomeLogo;
        private Obberel.UI.StaticText staticText20;
        private Obberel.UI.StaticText staticText19;
        private Obberel.UI.StaticText imageLogoStatic;
        private Obberel.UI.Button journalEntryHistButton;
        private Obberel.UI.EditTextButton txtCodigoContaControleNome;
        private Obberel.UI.EditTextButton txtCodigoContaControle;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.CheckBox chkPermitirEditarDescontoJurosMultaTaxa;
        private Obberel.UI.EditTextButton txtDescontoPercentual;
        private Obberel.UI.EditTextButton txtTaxaPercentual;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditTextButton txtMultaPercentual;
        private Obberel.UI.StaticText staticText6;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.EditTextButton txtJurosPercentual;
        private Obberel.UI.EditTextButton txtImpostoNome;
        private Obberel.UI.ComboBox cboEmpresa;
        private Obberel.UI.ComboBox cboCondicaoPagamento;
        private Obberel.UI.ComboBox cboUtilizacaoPadrao;
        private Obberel.UI.ComboBox cboSequenciaGerencial;
        private Obberel.UI.StaticText staticText31;
        private Obberel.UI.EditTextButton txtContaRenegociacao;
        private Obberel.UI.StaticText staticText35;
        private Obberel.UI.EditTextButton txtContaMultaRenegociacao;
        private Obberel.UI.StaticText staticText36;
        private Obberel.UI.EditTextButton txtContaJurosRenegociacao;
        private Obberel.UI.StaticText staticText32;
        private Obberel.UI.EditTextButton txtContaTaxaRenegociacao;
        private Obberel.UI.StaticText staticText8;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.StaticText staticText7;
        private Obberel.UI.EditTextButton txtCodigoImposto;
        private Obberel.UI.StaticText staticText33;
        private Obberel.UI.StaticText staticText34;
        private Obberel.UI.EditTextButton txtContaRenegociacaoNome;
        private Obberel.UI.EditTextButton txtContaMultaRenegociacaoNome;
        private Obberel.UI.EditTextButton txtContaJurosRenegociacaoNome;
        private Obberel.UI.EditTextButton txtContaTaxaRenegociacaoNome;
        private DevExpress.XtraTab.XtraTabPage paginaEmail;
        private Obberel.UI.StaticText staticText9;
        private Obberel.UI.StaticText staticText10;
        private Obberel.UI.EditMemo txtEmailMensagemCustomizada;
        private Obberel.UI.Button btListaCampos;
        private Obberel.UI.Button cmdsubjectEmailTest;
        private Obberel.UI.EditMemo txtEmailAssuntoCustomizado;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.Button cmdNovoLayoutRelatorio;
        private Obberel.UI.CheckBox chkUsarContaControleDocumentoOrigem;
    }
}
