namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TributosSemCodigoDeBarras
{
    partial class ParametrosTributoSemBarrasEmLoteForm
    {
        private global::Obberel.UI.Button cmdOk;
        private global::Obberel.UI.Button cancelarButton;
        private global::Obberel.UI.LinkedButton contratoLinkedButton;
        private global::Obberel.UI.StaticText fornecedorStatic;
        private global::Obberel.UI.StaticText dataTransferenciaStatic;
        private global::Obberel.UI.EditDateTime dataTransferenciaEdit;
        private global::Obberel.UI.EditTextCalc totalDasTrasferenciaText;
        private global::Obberel.UI.StaticText staticText1;
        private global::Obberel.UI.EditTextButton codigoDoContratoEdit;
        private global::Obberel.UI.EditTextButton nomeDoContratoEdit;
        private global::Obberel.UI.StaticText itemDeFormulariotxt;
        private global::Obberel.UI.ComboBox itemDeFormularioCombo;
        private global::Obberel.UI.StaticText tipoDePagamentoStatic;
        private global::Obberel.UI.ComboBox cboTipoDeTrubuto;
        private global::Obberel.UI.CheckBox chkPagarNoContratoPadraoDaFilial;

        /// <summary>
        /// Variáveis de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.cancelarButton = new Obberel.UI.Button();
            this.contratoLinkedButton = new Obberel.UI.LinkedButton();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.dataTransferenciaStatic = new Obberel.UI.StaticText();
            this.dataTransferenciaEdit = new Obberel.UI.EditDateTime();
            this.totalDasTrasferenciaText = new Obberel.UI.EditTextCalc();
            this.staticText1 = new Obberel.UI.StaticText();
            this.codigoDoContratoEdit = new Obberel.UI.EditTextButton();
            this.nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            this.itemDeFormulariotxt = new Obberel.UI.StaticText();
            this.itemDeFormularioCombo = new Obberel.UI.ComboBox();
            this.tipoDePagamentoStatic = new Obberel.UI.StaticText();
            this.cboTipoDeTrubuto = new Obberel.UI.ComboBox();
            this.chkPagarNoContratoPadraoDaFilial = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDasTrasferenciaText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoDeTrubuto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(7, 137);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "OK";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(88, 137);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 5;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // contratoLinkedButton
            // 
            this.contratoLinkedButton.LinkedTo = null;
            this.contratoLinkedButton.Location = new System.Drawing.Point(103, 12);
            this.contratoLinkedButton.Name = "contratoLinkedButton";
            this.contratoLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.contratoLinkedButton.TabIndex = 97;
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = null;
            this.fornecedorStatic.Location = new System.Drawing.Point(8, 12);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(120, 17);
            this.fornecedorStatic.TabIndex = 96;
            this.fornecedorStatic.Text = "Contrato Bancário";
            // 
            // dataTransferenciaStatic
            // 
            this.dataTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataTransferenciaStatic.LinkedTo = this.dataTransferenciaEdit;
            this.dataTransferenciaStatic.Location = new System.Drawing.Point(8, 49);
            this.dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            this.dataTransferenciaStatic.Size = new System.Drawing.Size(126, 20);
            this.dataTransferenciaStatic.TabIndex = 115;
            this.dataTransferenciaStatic.Text = "Data do Pagamento";
            // 
            // dataTransferenciaEdit
            // 
            this.dataTransferenciaEdit.DataSourceInformation = null;
            this.dataTransferenciaEdit.EditValue = null;
            this.dataTransferenciaEdit.Location = new System.Drawing.Point(134, 49);
            this.dataTransferenciaEdit.Name = "dataTransferenciaEdit";
            this.dataTransferenciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataTransferenciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataTransferenciaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataTransferenciaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataTransferenciaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataTransferenciaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataTransferenciaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataTransferenciaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataTransferenciaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataTransferenciaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataTransferenciaEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataTransferenciaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataTransferenciaEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataTransferenciaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataTransferenciaEdit.Size = new System.Drawing.Size(108, 20);
            this.dataTransferenciaEdit.TabIndex = 1;
            // 
            // totalDasTrasferenciaText
            // 
            this.totalDasTrasferenciaText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.totalDasTrasferenciaText.DataSourceInformation = null;
            this.totalDasTrasferenciaText.DataType = Obberel.UI.BoDataType.ELONGA;
            this.totalDasTrasferenciaText.Location = new System.Drawing.Point(344, 137);
            this.totalDasTrasferenciaText.Name = "totalDasTrasferenciaText";
            this.totalDasTrasferenciaText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.totalDasTrasferenciaText.Properties.Appearance.Options.UseFont = true;
            this.totalDasTrasferenciaText.Properties.Appearance.Options.UseTextOptions = true;
            this.totalDasTrasferenciaText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalDasTrasferenciaText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalDasTrasferenciaText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.totalDasTrasferenciaText.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalDasTrasferenciaText.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.totalDasTrasferenciaText.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.totalDasTrasferenciaText.Properties.AutoHeight = false;
            this.totalDasTrasferenciaText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.totalDasTrasferenciaText.Properties.DisplayFormat.FormatString = "n2";
            this.totalDasTrasferenciaText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalDasTrasferenciaText.Properties.EditFormat.FormatString = "n2";
            this.totalDasTrasferenciaText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalDasTrasferenciaText.Properties.Mask.EditMask = "n2";
            this.totalDasTrasferenciaText.Properties.ReadOnly = true;
            this.totalDasTrasferenciaText.Size = new System.Drawing.Size(179, 17);
            this.totalDasTrasferenciaText.TabIndex = 116;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(195, 137);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(152, 17);
            this.staticText1.TabIndex = 96;
            this.staticText1.Text = "Total dos Tributos";
            // 
            // codigoDoContratoEdit
            // 
            this.codigoDoContratoEdit.DataSourceInformation = null;
            this.codigoDoContratoEdit.EditValue = "";
            this.codigoDoContratoEdit.Location = new System.Drawing.Point(134, 9);
            this.codigoDoContratoEdit.Name = "codigoDoContratoEdit";
            this.codigoDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AutoHeight = false;
            this.codigoDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoContratoEdit.Size = new System.Drawing.Size(108, 17);
            this.codigoDoContratoEdit.TabIndex = 122;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new System.Drawing.Point(248, 9);
            this.nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            this.nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AutoHeight = false;
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoEdit.Size = new System.Drawing.Size(274, 17);
            this.nomeDoContratoEdit.TabIndex = 123;
            // 
            // itemDeFormulariotxt
            // 
            this.itemDeFormulariotxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.itemDeFormulariotxt.LinkedTo = null;
            this.itemDeFormulariotxt.Location = new System.Drawing.Point(258, 52);
            this.itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            this.itemDeFormulariotxt.Size = new System.Drawing.Size(110, 17);
            this.itemDeFormulariotxt.TabIndex = 124;
            this.itemDeFormulariotxt.Text = "Item de Formulário";
            // 
            // itemDeFormularioCombo
            // 
            this.itemDeFormularioCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemDeFormularioCombo.DataSourceInformation = null;
            this.itemDeFormularioCombo.Location = new System.Drawing.Point(363, 51);
            this.itemDeFormularioCombo.Name = "itemDeFormularioCombo";
            this.itemDeFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.itemDeFormularioCombo.Properties.Appearance.Options.UseFont = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.itemDeFormularioCombo.Properties.AutoHeight = false;
            this.itemDeFormularioCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itemDeFormularioCombo.ShowTextCombo = Obberel.UI.eShowTextCombo.DESCRICAO;
            this.itemDeFormularioCombo.Size = new System.Drawing.Size(159, 17);
            this.itemDeFormularioCombo.TabIndex = 125;
            this.itemDeFormularioCombo.ValueAlign = Obberel.UI.eValueAlign.NORMAL;
            // 
            // tipoDePagamentoStatic
            // 
            this.tipoDePagamentoStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoDePagamentoStatic.LinkedTo = this.cboTipoDeTrubuto;
            this.tipoDePagamentoStatic.Location = new System.Drawing.Point(8, 72);
            this.tipoDePagamentoStatic.Name = "tipoDePagamentoStatic";
            this.tipoDePagamentoStatic.Size = new System.Drawing.Size(126, 17);
            this.tipoDePagamentoStatic.TabIndex = 126;
            this.tipoDePagamentoStatic.Text = "Tipo de Tributo";
            // 
            // cboTipoDeTrubuto
            // 
            this.cboTipoDeTrubuto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTipoDeTrubuto.DataSourceInformation = null;
            this.cboTipoDeTrubuto.Location = new System.Drawing.Point(134, 72);
            this.cboTipoDeTrubuto.Name = "cboTipoDeTrubuto";
            this.cboTipoDeTrubuto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboTipoDeTrubuto.Properties.Appearance.Options.UseFont = true;
            this.cboTipoDeTrubuto.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboTipoDeTrubuto.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cboTipoDeTrubuto.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cboTipoDeTrubuto.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cboTipoDeTrubuto.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cboTipoDeTrubuto.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cboTipoDeTrubuto.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboTipoDeTrubuto.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cboTipoDeTrubuto.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cboTipoDeTrubuto.Properties.AutoHeight = false;
            this.cboTipoDeTrubuto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoDeTrubuto.ShowTextCombo = Obberel.UI.eShowTextCombo.DESCRICAO;
            this.cboTipoDeTrubuto.Size = new System.Drawing.Size(388, 17);
            this.cboTipoDeTrubuto.TabIndex = 127;
            this.cboTipoDeTrubuto.ValueAlign = Obberel.UI.eValueAlign.NORMAL;
            // 
            // chkPagarNoContratoPadraoDaFilial
            // 
            this.chkPagarNoContratoPadraoDaFilial.AutoSize = true;
            this.chkPagarNoContratoPadraoDaFilial.DataSourceInformation = null;
            this.chkPagarNoContratoPadraoDaFilial.Location = new System.Drawing.Point(134, 30);
            this.chkPagarNoContratoPadraoDaFilial.Name = "chkPagarNoContratoPadraoDaFilial";
            this.chkPagarNoContratoPadraoDaFilial.Size = new System.Drawing.Size(188, 17);
            this.chkPagarNoContratoPadraoDaFilial.TabIndex = 128;
            this.chkPagarNoContratoPadraoDaFilial.Text = "Pagar no contrato padrão da Filial";
            this.chkPagarNoContratoPadraoDaFilial.UseVisualStyleBackColor = true;
            // 
            // ParametrosTributoSemBarrasEmLoteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 172);
            this.Controls.Add(this.chkPagarNoContratoPadraoDaFilial);
            this.Controls.Add(this.cboTipoDeTrubuto);
            this.Controls.Add(this.tipoDePagamentoStatic);
            this.Controls.Add(this.itemDeFormularioCombo);
            this.Controls.Add(this.itemDeFormulariotxt);
            this.Controls.Add(this.codigoDoContratoEdit);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.totalDasTrasferenciaText);
            this.Controls.Add(this.dataTransferenciaStatic);
            this.Controls.Add(this.dataTransferenciaEdit);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.contratoLinkedButton);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.cmdOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParametrosTributoSemBarrasEmLoteForm";
            this.Text = "Parâmetros para Tributos sem Código de Barras";
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDasTrasferenciaText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoDeTrubuto.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
