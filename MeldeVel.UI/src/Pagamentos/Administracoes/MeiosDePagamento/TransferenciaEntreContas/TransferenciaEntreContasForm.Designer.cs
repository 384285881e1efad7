namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaEntreContas
{
    partial class TransferenciaEntreContasForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.cancelarButton = new Obberel.UI.Button();
            this.contratoOrigemLinkedButton = new Obberel.UI.LinkedButton();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.codigoDoContratoOrigemEdit = new Obberel.UI.EditTextButton();
            this.dataTransferenciaStatic = new Obberel.UI.StaticText();
            this.dataTransferenciaEdit = new Obberel.UI.EditDateTime();
            this.finalidadeDocTedStatic = new Obberel.UI.StaticText();
            this.cboFinalidade = new Obberel.UI.ComboBoxSimple();
            this.valorDaTransferenciaEdit = new Obberel.UI.EditText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.nomeDoContratoOrigemEdit = new Obberel.UI.EditTextButton();
            this.bancoDestinoEdit = new Obberel.UI.EditTextButton();
            this.agenciaDestinoEdit = new Obberel.UI.EditTextButton();
            this.creditoEmContaOption = new Obberel.UI.OptionBtn();
            this.tedCipOption = new Obberel.UI.OptionBtn();
            this.docOption = new Obberel.UI.OptionBtn();
            this.projetoOrigemEdit = new Obberel.UI.EditText();
            this.projetoOrigemStatic = new Obberel.UI.StaticText();
            this.projetoDestinoStatic = new Obberel.UI.StaticText();
            this.projetoDestinoEdit = new Obberel.UI.EditTextButton();
            this.contratoDestinoLinkedButton = new Obberel.UI.LinkedButton();
            this.staticText2 = new Obberel.UI.StaticText();
            this.chkUtilizarContaContabilProvisoria = new Obberel.UI.CheckBox();
            this.formaDePagamentoBancoCombo = new Obberel.UI.ComboBoxSimple();
            this.formaDePagamentoBancoStatic = new Obberel.UI.StaticText();
            this.observacaoEdit = new Obberel.UI.EditMemo();
            this.observacaoLabel = new Obberel.UI.StaticText();
            this.pixOption = new Obberel.UI.OptionBtn();
            this.filialCombo = new Obberel.UI.ComboBoxSimple();
            this.filialStatic = new Obberel.UI.StaticText();
            this.contaDestinoEdit = new Obberel.UI.EditTextButton();
            this.paisBancoDestinoEdit = new Obberel.UI.EditTextButton();
            this.digitoContaDestinoEdit = new Obberel.UI.EditTextButton();
            this.chkMultiplasContasOrigem = new Obberel.UI.CheckBox();
            this.cmdMultiplasContas = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoOrigemEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFinalidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorDaTransferenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoOrigemEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancoDestinoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agenciaDestinoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoOrigemEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoDestinoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaDePagamentoBancoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.observacaoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaDestinoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paisBancoDestinoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitoContaDestinoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(11, 217);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 21;
            this.cmdOk.Text = "OK";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(92, 217);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 22;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // contratoOrigemLinkedButton
            // 
            this.contratoOrigemLinkedButton.LinkedTo = null;
            this.contratoOrigemLinkedButton.Location = new System.Drawing.Point(111, 36);
            this.contratoOrigemLinkedButton.Name = "contratoOrigemLinkedButton";
            this.contratoOrigemLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.contratoOrigemLinkedButton.TabIndex = 1;
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = this.codigoDoContratoOrigemEdit;
            this.fornecedorStatic.Location = new System.Drawing.Point(4, 35);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(126, 17);
            this.fornecedorStatic.TabIndex = 0;
            this.fornecedorStatic.Text = "Conta de Origem";
            // 
            // codigoDoContratoOrigemEdit
            // 
            this.codigoDoContratoOrigemEdit.DataSourceInformation = null;
            this.codigoDoContratoOrigemEdit.EditValue = "";
            this.codigoDoContratoOrigemEdit.Location = new System.Drawing.Point(130, 35);
            this.codigoDoContratoOrigemEdit.Name = "codigoDoContratoOrigemEdit";
            this.codigoDoContratoOrigemEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.codigoDoContratoOrigemEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoContratoOrigemEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoContratoOrigemEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoOrigemEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.codigoDoContratoOrigemEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.codigoDoContratoOrigemEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoContratoOrigemEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoContratoOrigemEdit.Properties.AutoHeight = false;
            this.codigoDoContratoOrigemEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoContratoOrigemEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoOrigemEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoContratoOrigemEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoContratoOrigemEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoContratoOrigemEdit.Size = new System.Drawing.Size(73, 17);
            this.codigoDoContratoOrigemEdit.TabIndex = 2;
            // 
            // dataTransferenciaStatic
            // 
            this.dataTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataTransferenciaStatic.LinkedTo = this.dataTransferenciaEdit;
            this.dataTransferenciaStatic.Location = new System.Drawing.Point(5, 99);
            this.dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            this.dataTransferenciaStatic.Size = new System.Drawing.Size(125, 20);
            this.dataTransferenciaStatic.TabIndex = 12;
            this.dataTransferenciaStatic.Text = "Data da Transferência";
            // 
            // dataTransferenciaEdit
            // 
            this.dataTransferenciaEdit.DataSourceInformation = null;
            this.dataTransferenciaEdit.EditValue = null;
            this.dataTransferenciaEdit.Location = new System.Drawing.Point(130, 99);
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
            this.dataTransferenciaEdit.Size = new System.Drawing.Size(125, 20);
            this.dataTransferenciaEdit.TabIndex = 13;
            // 
            // finalidadeDocTedStatic
            // 
            this.finalidadeDocTedStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.finalidadeDocTedStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.finalidadeDocTedStatic.LinkedTo = this.cboFinalidade;
            this.finalidadeDocTedStatic.Location = new System.Drawing.Point(5, 142);
            this.finalidadeDocTedStatic.Name = "finalidadeDocTedStatic";
            this.finalidadeDocTedStatic.Size = new System.Drawing.Size(125, 18);
            this.finalidadeDocTedStatic.TabIndex = 19;
            this.finalidadeDocTedStatic.Text = "Finalidade";
            // 
            // cboFinalidade
            // 
            this.cboFinalidade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFinalidade.DataSourceInformation = null;
            this.cboFinalidade.Location = new System.Drawing.Point(130, 142);
            this.cboFinalidade.Name = "cboFinalidade";
            this.cboFinalidade.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboFinalidade.Properties.Appearance.Options.UseFont = true;
            this.cboFinalidade.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboFinalidade.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cboFinalidade.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cboFinalidade.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cboFinalidade.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cboFinalidade.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cboFinalidade.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboFinalidade.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cboFinalidade.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cboFinalidade.Properties.AutoHeight = false;
            this.cboFinalidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFinalidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboFinalidade.Size = new System.Drawing.Size(535, 18);
            this.cboFinalidade.TabIndex = 20;
            // 
            // valorDaTransferenciaEdit
            // 
            this.valorDaTransferenciaEdit.DataSourceInformation = null;
            this.valorDaTransferenciaEdit.DataType = Obberel.UI.BoDataType.dt_SUM;
            this.valorDaTransferenciaEdit.Location = new System.Drawing.Point(130, 122);
            this.valorDaTransferenciaEdit.Name = "valorDaTransferenciaEdit";
            this.valorDaTransferenciaEdit.Properties.AllowMouseWheel = false;
            this.valorDaTransferenciaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.valorDaTransferenciaEdit.Properties.Appearance.Options.UseFont = true;
            this.valorDaTransferenciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.valorDaTransferenciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDaTransferenciaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorDaTransferenciaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.valorDaTransferenciaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valorDaTransferenciaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.valorDaTransferenciaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.valorDaTransferenciaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.valorDaTransferenciaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorDaTransferenciaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.valorDaTransferenciaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.valorDaTransferenciaEdit.Properties.AutoHeight = false;
            this.valorDaTransferenciaEdit.Properties.DisplayFormat.FormatString = "n2";
            this.valorDaTransferenciaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorDaTransferenciaEdit.Properties.EditFormat.FormatString = "n2";
            this.valorDaTransferenciaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorDaTransferenciaEdit.Properties.Mask.EditMask = "n2";
            this.valorDaTransferenciaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.valorDaTransferenciaEdit.Size = new System.Drawing.Size(125, 17);
            this.valorDaTransferenciaEdit.TabIndex = 18;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.valorDaTransferenciaEdit;
            this.staticText1.Location = new System.Drawing.Point(5, 122);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(125, 17);
            this.staticText1.TabIndex = 17;
            this.staticText1.Text = "Valor da Transferência";
            // 
            // nomeDoContratoOrigemEdit
            // 
            this.nomeDoContratoOrigemEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoContratoOrigemEdit.DataSourceInformation = null;
            this.nomeDoContratoOrigemEdit.EditValue = "";
            this.nomeDoContratoOrigemEdit.Location = new System.Drawing.Point(204, 35);
            this.nomeDoContratoOrigemEdit.Name = "nomeDoContratoOrigemEdit";
            this.nomeDoContratoOrigemEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeDoContratoOrigemEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoOrigemEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoOrigemEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoOrigemEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeDoContratoOrigemEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeDoContratoOrigemEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoOrigemEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoContratoOrigemEdit.Properties.AutoHeight = false;
            this.nomeDoContratoOrigemEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoOrigemEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoOrigemEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoOrigemEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoContratoOrigemEdit.Size = new System.Drawing.Size(402, 17);
            this.nomeDoContratoOrigemEdit.TabIndex = 3;
            // 
            // bancoDestinoEdit
            // 
            this.bancoDestinoEdit.DataSourceInformation = null;
            this.bancoDestinoEdit.EditValue = "";
            this.bancoDestinoEdit.Location = new System.Drawing.Point(130, 56);
            this.bancoDestinoEdit.Name = "bancoDestinoEdit";
            this.bancoDestinoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.bancoDestinoEdit.Properties.Appearance.Options.UseFont = true;
            this.bancoDestinoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.bancoDestinoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bancoDestinoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.bancoDestinoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bancoDestinoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.bancoDestinoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.bancoDestinoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bancoDestinoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.bancoDestinoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.bancoDestinoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.bancoDestinoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.bancoDestinoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bancoDestinoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.bancoDestinoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.bancoDestinoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.bancoDestinoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.bancoDestinoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bancoDestinoEdit.Properties.AutoHeight = false;
            this.bancoDestinoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.bancoDestinoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bancoDestinoEdit.Properties.EditFormat.FormatString = "f0";
            this.bancoDestinoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bancoDestinoEdit.Properties.ReadOnly = true;
            this.bancoDestinoEdit.Properties.ValidateOnEnterKey = true;
            this.bancoDestinoEdit.Size = new System.Drawing.Size(73, 17);
            this.bancoDestinoEdit.TabIndex = 8;
            // 
            // agenciaDestinoEdit
            // 
            this.agenciaDestinoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agenciaDestinoEdit.DataSourceInformation = null;
            this.agenciaDestinoEdit.EditValue = "";
            this.agenciaDestinoEdit.Location = new System.Drawing.Point(204, 56);
            this.agenciaDestinoEdit.Name = "agenciaDestinoEdit";
            this.agenciaDestinoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.agenciaDestinoEdit.Properties.Appearance.Options.UseFont = true;
            this.agenciaDestinoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.agenciaDestinoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.agenciaDestinoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.agenciaDestinoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.agenciaDestinoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.agenciaDestinoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.agenciaDestinoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.agenciaDestinoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.agenciaDestinoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.agenciaDestinoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.agenciaDestinoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.agenciaDestinoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.agenciaDestinoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.agenciaDestinoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.agenciaDestinoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.agenciaDestinoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.agenciaDestinoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.agenciaDestinoEdit.Properties.AutoHeight = false;
            this.agenciaDestinoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.agenciaDestinoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.agenciaDestinoEdit.Properties.EditFormat.FormatString = "f0";
            this.agenciaDestinoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.agenciaDestinoEdit.Size = new System.Drawing.Size(105, 17);
            this.agenciaDestinoEdit.TabIndex = 9;
            // 
            // creditoEmContaOption
            // 
            this.creditoEmContaOption.AutoSize = true;
            this.creditoEmContaOption.DataSourceInformation = null;
            this.creditoEmContaOption.Location = new System.Drawing.Point(261, 100);
            this.creditoEmContaOption.Name = "creditoEmContaOption";
            this.creditoEmContaOption.Size = new System.Drawing.Size(113, 17);
            this.creditoEmContaOption.TabIndex = 14;
            this.creditoEmContaOption.TabStop = true;
            this.creditoEmContaOption.Text = "Crédito em Contra";
            this.creditoEmContaOption.UseVisualStyleBackColor = true;
            this.creditoEmContaOption.Visible = false;
            // 
            // tedCipOption
            // 
            this.tedCipOption.AutoSize = true;
            this.tedCipOption.DataSourceInformation = null;
            this.tedCipOption.Location = new System.Drawing.Point(433, 100);
            this.tedCipOption.Name = "tedCipOption";
            this.tedCipOption.Size = new System.Drawing.Size(44, 17);
            this.tedCipOption.TabIndex = 16;
            this.tedCipOption.TabStop = true;
            this.tedCipOption.Text = "TED";
            this.tedCipOption.UseVisualStyleBackColor = true;
            this.tedCipOption.Visible = false;
            // 
            // docOption
            // 
            this.docOption.AutoSize = true;
            this.docOption.DataSourceInformation = null;
            this.docOption.Location = new System.Drawing.Point(380, 100);
            this.docOption.Name = "docOption";
            this.docOption.Size = new System.Drawing.Size(47, 17);
            this.docOption.TabIndex = 15;
            this.docOption.TabStop = true;
            this.docOption.Text = "DOC";
            this.docOption.UseVisualStyleBackColor = true;
            this.docOption.Visible = false;
            // 
            // projetoOrigemEdit
            // 
            this.projetoOrigemEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.projetoOrigemEdit.DataSourceInformation = null;
            this.projetoOrigemEdit.DecimalPlaces = 0;
            this.projetoOrigemEdit.Enabled = false;
            this.projetoOrigemEdit.Location = new System.Drawing.Point(695, 35);
            this.projetoOrigemEdit.Name = "projetoOrigemEdit";
            this.projetoOrigemEdit.Properties.AllowMouseWheel = false;
            this.projetoOrigemEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.projetoOrigemEdit.Properties.Appearance.Options.UseFont = true;
            this.projetoOrigemEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projetoOrigemEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoOrigemEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoOrigemEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projetoOrigemEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projetoOrigemEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projetoOrigemEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projetoOrigemEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projetoOrigemEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoOrigemEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projetoOrigemEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projetoOrigemEdit.Properties.AutoHeight = false;
            this.projetoOrigemEdit.Properties.DisplayFormat.FormatString = "n2";
            this.projetoOrigemEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoOrigemEdit.Properties.EditFormat.FormatString = "n2";
            this.projetoOrigemEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoOrigemEdit.Size = new System.Drawing.Size(83, 17);
            this.projetoOrigemEdit.TabIndex = 5;
            this.projetoOrigemEdit.Visible = false;
            // 
            // projetoOrigemStatic
            // 
            this.projetoOrigemStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.projetoOrigemStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.projetoOrigemStatic.LinkedTo = this.projetoOrigemEdit;
            this.projetoOrigemStatic.Location = new System.Drawing.Point(612, 35);
            this.projetoOrigemStatic.Name = "projetoOrigemStatic";
            this.projetoOrigemStatic.Size = new System.Drawing.Size(83, 17);
            this.projetoOrigemStatic.TabIndex = 4;
            this.projetoOrigemStatic.Text = "Projeto Origem";
            this.projetoOrigemStatic.Visible = false;
            // 
            // projetoDestinoStatic
            // 
            this.projetoDestinoStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.projetoDestinoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.projetoDestinoStatic.LinkedTo = this.projetoDestinoEdit;
            this.projetoDestinoStatic.Location = new System.Drawing.Point(612, 56);
            this.projetoDestinoStatic.Name = "projetoDestinoStatic";
            this.projetoDestinoStatic.Size = new System.Drawing.Size(83, 17);
            this.projetoDestinoStatic.TabIndex = 10;
            this.projetoDestinoStatic.Text = "Projeto Destino";
            // 
            // projetoDestinoEdit
            // 
            this.projetoDestinoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.projetoDestinoEdit.DataSourceInformation = null;
            this.projetoDestinoEdit.DecimalPlaces = 0;
            this.projetoDestinoEdit.Location = new System.Drawing.Point(695, 56);
            this.projetoDestinoEdit.Name = "projetoDestinoEdit";
            this.projetoDestinoEdit.Properties.AllowMouseWheel = false;
            this.projetoDestinoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.projetoDestinoEdit.Properties.Appearance.Options.UseFont = true;
            this.projetoDestinoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projetoDestinoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoDestinoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoDestinoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projetoDestinoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projetoDestinoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.projetoDestinoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoDestinoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projetoDestinoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projetoDestinoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projetoDestinoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.projetoDestinoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoDestinoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoDestinoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projetoDestinoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projetoDestinoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.projetoDestinoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoDestinoEdit.Properties.AutoHeight = false;
            this.projetoDestinoEdit.Properties.DisplayFormat.FormatString = "n2";
            this.projetoDestinoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoDestinoEdit.Properties.EditFormat.FormatString = "n2";
            this.projetoDestinoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoDestinoEdit.Size = new System.Drawing.Size(83, 17);
            this.projetoDestinoEdit.TabIndex = 11;
            // 
            // contratoDestinoLinkedButton
            // 
            this.contratoDestinoLinkedButton.LinkedTo = null;
            this.contratoDestinoLinkedButton.Location = new System.Drawing.Point(111, 56);
            this.contratoDestinoLinkedButton.Name = "contratoDestinoLinkedButton";
            this.contratoDestinoLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.contratoDestinoLinkedButton.TabIndex = 7;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.bancoDestinoEdit;
            this.staticText2.Location = new System.Drawing.Point(4, 56);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(126, 17);
            this.staticText2.TabIndex = 6;
            this.staticText2.Text = "Conta de Destino";
            // 
            // chkUtilizarContaContabilProvisoria
            // 
            this.chkUtilizarContaContabilProvisoria.AutoSize = true;
            this.chkUtilizarContaContabilProvisoria.DataSourceInformation = null;
            this.chkUtilizarContaContabilProvisoria.Location = new System.Drawing.Point(601, 101);
            this.chkUtilizarContaContabilProvisoria.Name = "chkUtilizarContaContabilProvisoria";
            this.chkUtilizarContaContabilProvisoria.Size = new System.Drawing.Size(178, 17);
            this.chkUtilizarContaContabilProvisoria.TabIndex = 23;
            this.chkUtilizarContaContabilProvisoria.Text = "Utilizar conta contábil provisória";
            this.chkUtilizarContaContabilProvisoria.UseVisualStyleBackColor = true;
            // 
            // formaDePagamentoBancoCombo
            // 
            this.formaDePagamentoBancoCombo.DataSourceInformation = null;
            this.formaDePagamentoBancoCombo.Location = new System.Drawing.Point(433, 121);
            this.formaDePagamentoBancoCombo.Name = "formaDePagamentoBancoCombo";
            this.formaDePagamentoBancoCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.formaDePagamentoBancoCombo.Properties.Appearance.Options.UseFont = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.formaDePagamentoBancoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.formaDePagamentoBancoCombo.Properties.AutoHeight = false;
            this.formaDePagamentoBancoCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.formaDePagamentoBancoCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.formaDePagamentoBancoCombo.Size = new System.Drawing.Size(232, 19);
            this.formaDePagamentoBancoCombo.TabIndex = 120;
            // 
            // formaDePagamentoBancoStatic
            // 
            this.formaDePagamentoBancoStatic.LinkedTo = null;
            this.formaDePagamentoBancoStatic.Location = new System.Drawing.Point(261, 121);
            this.formaDePagamentoBancoStatic.Name = "formaDePagamentoBancoStatic";
            this.formaDePagamentoBancoStatic.Size = new System.Drawing.Size(166, 19);
            this.formaDePagamentoBancoStatic.TabIndex = 119;
            this.formaDePagamentoBancoStatic.Text = "Forma de Pagamento no Banco";
            // 
            // observacaoEdit
            // 
            this.observacaoEdit.DataSourceInformation = null;
            this.observacaoEdit.Location = new System.Drawing.Point(130, 166);
            this.observacaoEdit.Name = "observacaoEdit";
            this.observacaoEdit.Size = new System.Drawing.Size(535, 45);
            this.observacaoEdit.TabIndex = 122;
            // 
            // observacaoLabel
            // 
            this.observacaoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.observacaoLabel.LinkedTo = this.observacaoEdit;
            this.observacaoLabel.Location = new System.Drawing.Point(5, 166);
            this.observacaoLabel.Name = "observacaoLabel";
            this.observacaoLabel.Size = new System.Drawing.Size(125, 45);
            this.observacaoLabel.TabIndex = 121;
            this.observacaoLabel.Text = "Observações";
            // 
            // pixOption
            // 
            this.pixOption.AutoSize = true;
            this.pixOption.DataSourceInformation = null;
            this.pixOption.Location = new System.Drawing.Point(483, 100);
            this.pixOption.Name = "pixOption";
            this.pixOption.Size = new System.Drawing.Size(41, 17);
            this.pixOption.TabIndex = 16;
            this.pixOption.TabStop = true;
            this.pixOption.Text = "PIX";
            this.pixOption.UseVisualStyleBackColor = true;
            this.pixOption.Visible = false;
            // 
            // filialCombo
            // 
            this.filialCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filialCombo.DataSourceInformation = null;
            this.filialCombo.Location = new System.Drawing.Point(130, 76);
            this.filialCombo.Name = "filialCombo";
            this.filialCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.filialCombo.Properties.Appearance.Options.UseFont = true;
            this.filialCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.filialCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filialCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.filialCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.filialCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.filialCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.filialCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.filialCombo.Properties.AutoHeight = false;
            this.filialCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filialCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.filialCombo.Size = new System.Drawing.Size(476, 17);
            this.filialCombo.TabIndex = 124;
            this.filialCombo.SelectedIndexChanged += new System.EventHandler(this.filialCombo_SelectedIndexChanged);
            // 
            // filialStatic
            // 
            this.filialStatic.LinkedTo = this.filialCombo;
            this.filialStatic.Location = new System.Drawing.Point(4, 76);
            this.filialStatic.Name = "filialStatic";
            this.filialStatic.Size = new System.Drawing.Size(126, 17);
            this.filialStatic.TabIndex = 123;
            this.filialStatic.Text = "Filial";
            // 
            // contaDestinoEdit
            // 
            this.contaDestinoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contaDestinoEdit.DataSourceInformation = null;
            this.contaDestinoEdit.EditValue = "";
            this.contaDestinoEdit.Location = new System.Drawing.Point(312, 56);
            this.contaDestinoEdit.Name = "contaDestinoEdit";
            this.contaDestinoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.contaDestinoEdit.Properties.Appearance.Options.UseFont = true;
            this.contaDestinoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.contaDestinoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaDestinoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contaDestinoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contaDestinoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contaDestinoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.contaDestinoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaDestinoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.contaDestinoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contaDestinoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contaDestinoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.contaDestinoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaDestinoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contaDestinoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contaDestinoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contaDestinoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.contaDestinoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contaDestinoEdit.Properties.AutoHeight = false;
            this.contaDestinoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.contaDestinoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaDestinoEdit.Properties.EditFormat.FormatString = "f0";
            this.contaDestinoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contaDestinoEdit.Size = new System.Drawing.Size(122, 17);
            this.contaDestinoEdit.TabIndex = 9;
            // 
            // paisBancoDestinoEdit
            // 
            this.paisBancoDestinoEdit.DataSourceInformation = null;
            this.paisBancoDestinoEdit.EditValue = "";
            this.paisBancoDestinoEdit.Location = new System.Drawing.Point(493, 56);
            this.paisBancoDestinoEdit.Name = "paisBancoDestinoEdit";
            this.paisBancoDestinoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.paisBancoDestinoEdit.Properties.Appearance.Options.UseFont = true;
            this.paisBancoDestinoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.paisBancoDestinoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paisBancoDestinoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.paisBancoDestinoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.paisBancoDestinoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paisBancoDestinoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.paisBancoDestinoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paisBancoDestinoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.paisBancoDestinoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.paisBancoDestinoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.paisBancoDestinoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.paisBancoDestinoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paisBancoDestinoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.paisBancoDestinoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.paisBancoDestinoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.paisBancoDestinoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.paisBancoDestinoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.paisBancoDestinoEdit.Properties.AutoHeight = false;
            this.paisBancoDestinoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.paisBancoDestinoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.paisBancoDestinoEdit.Properties.EditFormat.FormatString = "f0";
            this.paisBancoDestinoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.paisBancoDestinoEdit.Properties.ReadOnly = true;
            this.paisBancoDestinoEdit.Properties.ValidateOnEnterKey = true;
            this.paisBancoDestinoEdit.Size = new System.Drawing.Size(113, 17);
            this.paisBancoDestinoEdit.TabIndex = 8;
            // 
            // digitoContaDestinoEdit
            // 
            this.digitoContaDestinoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.digitoContaDestinoEdit.DataSourceInformation = null;
            this.digitoContaDestinoEdit.EditValue = "";
            this.digitoContaDestinoEdit.Location = new System.Drawing.Point(440, 56);
            this.digitoContaDestinoEdit.Name = "digitoContaDestinoEdit";
            this.digitoContaDestinoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.digitoContaDestinoEdit.Properties.Appearance.Options.UseFont = true;
            this.digitoContaDestinoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.digitoContaDestinoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.digitoContaDestinoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.digitoContaDestinoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.digitoContaDestinoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.digitoContaDestinoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.digitoContaDestinoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.digitoContaDestinoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.digitoContaDestinoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.digitoContaDestinoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.digitoContaDestinoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.digitoContaDestinoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.digitoContaDestinoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.digitoContaDestinoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.digitoContaDestinoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.digitoContaDestinoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.digitoContaDestinoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.digitoContaDestinoEdit.Properties.AutoHeight = false;
            this.digitoContaDestinoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.digitoContaDestinoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.digitoContaDestinoEdit.Properties.EditFormat.FormatString = "f0";
            this.digitoContaDestinoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.digitoContaDestinoEdit.Size = new System.Drawing.Size(47, 17);
            this.digitoContaDestinoEdit.TabIndex = 125;
            // 
            // chkMultiplasContasOrigem
            // 
            this.chkMultiplasContasOrigem.AutoSize = true;
            this.chkMultiplasContasOrigem.DataSourceInformation = null;
            this.chkMultiplasContasOrigem.Location = new System.Drawing.Point(7, 12);
            this.chkMultiplasContasOrigem.Name = "chkMultiplasContasOrigem";
            this.chkMultiplasContasOrigem.Size = new System.Drawing.Size(152, 17);
            this.chkMultiplasContasOrigem.TabIndex = 126;
            this.chkMultiplasContasOrigem.Text = "Multiplas contas de origem";
            this.chkMultiplasContasOrigem.UseVisualStyleBackColor = true;
            this.chkMultiplasContasOrigem.CheckedChanged += new System.EventHandler(this.chkMultiplasContasOrigem_CheckedChanged);
            // 
            // cmdMultiplasContas
            // 
            this.cmdMultiplasContas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdMultiplasContas.Location = new System.Drawing.Point(165, 6);
            this.cmdMultiplasContas.Name = "cmdMultiplasContas";
            this.cmdMultiplasContas.Size = new System.Drawing.Size(75, 23);
            this.cmdMultiplasContas.TabIndex = 127;
            this.cmdMultiplasContas.Text = "Contas";
            this.cmdMultiplasContas.Click += new System.EventHandler(this.cmdMultiplasContas_Click);
            // 
            // TransferenciaEntreContasForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 252);
            this.Controls.Add(this.cmdMultiplasContas);
            this.Controls.Add(this.chkMultiplasContasOrigem);
            this.Controls.Add(this.digitoContaDestinoEdit);
            this.Controls.Add(this.filialCombo);
            this.Controls.Add(this.filialStatic);
            this.Controls.Add(this.observacaoEdit);
            this.Controls.Add(this.observacaoLabel);
            this.Controls.Add(this.formaDePagamentoBancoCombo);
            this.Controls.Add(this.formaDePagamentoBancoStatic);
            this.Controls.Add(this.chkUtilizarContaContabilProvisoria);
            this.Controls.Add(this.projetoDestinoStatic);
            this.Controls.Add(this.projetoDestinoEdit);
            this.Controls.Add(this.projetoOrigemStatic);
            this.Controls.Add(this.projetoOrigemEdit);
            this.Controls.Add(this.creditoEmContaOption);
            this.Controls.Add(this.pixOption);
            this.Controls.Add(this.tedCipOption);
            this.Controls.Add(this.docOption);
            this.Controls.Add(this.paisBancoDestinoEdit);
            this.Controls.Add(this.bancoDestinoEdit);
            this.Controls.Add(this.contaDestinoEdit);
            this.Controls.Add(this.agenciaDestinoEdit);
            this.Controls.Add(this.codigoDoContratoOrigemEdit);
            this.Controls.Add(this.nomeDoContratoOrigemEdit);
            this.Controls.Add(this.valorDaTransferenciaEdit);
            this.Controls.Add(this.dataTransferenciaStatic);
            this.Controls.Add(this.dataTransferenciaEdit);
            this.Controls.Add(this.cboFinalidade);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.finalidadeDocTedStatic);
            this.Controls.Add(this.contratoDestinoLinkedButton);
            this.Controls.Add(this.contratoOrigemLinkedButton);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.staticText2);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransferenciaEntreContasForm";
            this.Text = "Transferência entre Contas";
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoOrigemEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFinalidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorDaTransferenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoOrigemEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancoDestinoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agenciaDestinoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoOrigemEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoDestinoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaDePagamentoBancoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.observacaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filialCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contaDestinoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paisBancoDestinoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitoContaDestinoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cancelarButton;
        private Obberel.UI.LinkedButton contratoOrigemLinkedButton;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.StaticText dataTransferenciaStatic;
        private Obberel.UI.EditDateTime dataTransferenciaEdit;
        private Obberel.UI.StaticText finalidadeDocTedStatic;
        private Obberel.UI.ComboBoxSimple cboFinalidade;
        private Obberel.UI.EditText valorDaTransferenciaEdit;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditTextButton codigoDoContratoOrigemEdit;
        private Obberel.UI.EditTextButton nomeDoContratoOrigemEdit;
        private Obberel.UI.OptionBtn creditoEmContaOption;
        private Obberel.UI.OptionBtn tedCipOption;
        private Obberel.UI.OptionBtn docOption;
        private Obberel.UI.EditText projetoOrigemEdit;
        private Obberel.UI.StaticText projetoOrigemStatic;
        private Obberel.UI.StaticText projetoDestinoStatic;
        private Obberel.UI.EditTextButton projetoDestinoEdit;
        private Obberel.UI.LinkedButton contratoDestinoLinkedButton;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.CheckBox chkUtilizarContaContabilProvisoria;
        private Obberel.UI.ComboBoxSimple formaDePagamentoBancoCombo;
        private Obberel.UI.StaticText formaDePagamentoBancoStatic;
        private Obberel.UI.EditMemo observacaoEdit;
        private Obberel.UI.StaticText observacaoLabel;
        private Obberel.UI.OptionBtn pixOption;
        private Obberel.UI.EditTextButton paisBancoDestinoEdit;
        private Obberel.UI.EditTextButton contaDestinoEdit;
        private Obberel.UI.StaticText filialStatic;
        private Obberel.UI.ComboBoxSimple filialCombo;
        private Obberel.UI.EditTextButton agenciaDestinoEdit;
        private Obberel.UI.EditTextButton bancoDestinoEdit;
        private Obberel.UI.EditTextButton digitoContaDestinoEdit;
        private Obberel.UI.CheckBox chkMultiplasContasOrigem;
        private Obberel.UI.Button cmdMultiplasContas;
    }
}
