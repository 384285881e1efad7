namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    partial class ParametrosParaTransferenciaEmLoteForm
    {
        /// <summary>
        /// Variável de designer necessária.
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
        /// Método necessário para suporte ao Designer - não modifique 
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
            this.chkAgrupaParcelas = new Obberel.UI.CheckBox();
            this.finalidadeDocTedStatic = new Obberel.UI.StaticText();
            this.cboFinalidade = new Obberel.UI.ComboBoxSimple();
            this.totalDasTrasferenciaText = new Obberel.UI.EditTextCalc();
            this.staticText1 = new Obberel.UI.StaticText();
            this.codigoDoContratoEdit = new Obberel.UI.EditTextButton();
            this.nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            this.itemDeFormulariotxt = new Obberel.UI.StaticText();
            this.itemDeFormularioCombo = new Obberel.UI.ComboBoxSimple();
            this.chkPagarNaDataVencimentoParcela = new Obberel.UI.CheckBox();
            this.chkPagarNoContratoPadraoDaFilial = new Obberel.UI.CheckBox();
            this.staticText2 = new Obberel.UI.StaticText();
            this.cboTipoTransferenciaPadrao = new Obberel.UI.ComboBoxSimple();
            this.chkPermitirRiscoSacado = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFinalidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDasTrasferenciaText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoTransferenciaPadrao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(7, 231);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 16;
            this.cmdOk.Text = "OK";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(88, 231);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 17;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // contratoLinkedButton
            // 
            this.contratoLinkedButton.LinkedTo = ((Obberel.UI.EditText)(null));
            this.contratoLinkedButton.Location = new System.Drawing.Point(103, 12);
            this.contratoLinkedButton.Name = "contratoLinkedButton";
            this.contratoLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.contratoLinkedButton.TabIndex = 1;
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = null;
            this.fornecedorStatic.Location = new System.Drawing.Point(7, 12);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(120, 17);
            this.fornecedorStatic.TabIndex = 0;
            this.fornecedorStatic.Text = "Contrato Bancário";
            // 
            // dataTransferenciaStatic
            // 
            this.dataTransferenciaStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dataTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataTransferenciaStatic.LinkedTo = this.dataTransferenciaEdit;
            this.dataTransferenciaStatic.Location = new System.Drawing.Point(7, 61);
            this.dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            this.dataTransferenciaStatic.Size = new System.Drawing.Size(127, 20);
            this.dataTransferenciaStatic.TabIndex = 5;
            this.dataTransferenciaStatic.Text = "Data da Transferência";
            // 
            // dataTransferenciaEdit
            // 
            this.dataTransferenciaEdit.DataSourceInformation = null;
            this.dataTransferenciaEdit.EditValue = null;
            this.dataTransferenciaEdit.Location = new System.Drawing.Point(134, 61);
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
            this.dataTransferenciaEdit.Size = new System.Drawing.Size(104, 20);
            this.dataTransferenciaEdit.TabIndex = 6;
            // 
            // chkAgrupaParcelas
            // 
            this.chkAgrupaParcelas.AutoSize = true;
            this.chkAgrupaParcelas.DataSourceInformation = null;
            this.chkAgrupaParcelas.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkAgrupaParcelas.Location = new System.Drawing.Point(134, 87);
            this.chkAgrupaParcelas.Name = "chkAgrupaParcelas";
            this.chkAgrupaParcelas.Size = new System.Drawing.Size(262, 17);
            this.chkAgrupaParcelas.TabIndex = 8;
            this.chkAgrupaParcelas.Text = "Agrupar parcelas do mesmo Parceiro de Negócio?";
            this.chkAgrupaParcelas.UseVisualStyleBackColor = true;
            // 
            // finalidadeDocTedStatic
            // 
            this.finalidadeDocTedStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.finalidadeDocTedStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.finalidadeDocTedStatic.LinkedTo = null;
            this.finalidadeDocTedStatic.Location = new System.Drawing.Point(7, 161);
            this.finalidadeDocTedStatic.Name = "finalidadeDocTedStatic";
            this.finalidadeDocTedStatic.Size = new System.Drawing.Size(120, 17);
            this.finalidadeDocTedStatic.TabIndex = 10;
            this.finalidadeDocTedStatic.Text = "Finalidade";
            // 
            // cboFinalidade
            // 
            this.cboFinalidade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFinalidade.DataSourceInformation = null;
            this.cboFinalidade.Location = new System.Drawing.Point(134, 160);
            this.cboFinalidade.Name = "cboFinalidade";
            this.cboFinalidade.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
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
            this.cboFinalidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboFinalidade.Size = new System.Drawing.Size(383, 18);
            this.cboFinalidade.TabIndex = 11;
            // 
            // totalDasTrasferenciaText
            // 
            this.totalDasTrasferenciaText.DataSourceInformation = null;
            this.totalDasTrasferenciaText.DataType = Obberel.UI.BoDataType.dt_LONG_NUMBER;
            this.totalDasTrasferenciaText.Location = new System.Drawing.Point(343, 212);
            this.totalDasTrasferenciaText.Name = "totalDasTrasferenciaText";
            this.totalDasTrasferenciaText.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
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
            this.totalDasTrasferenciaText.Size = new System.Drawing.Size(175, 17);
            this.totalDasTrasferenciaText.TabIndex = 15;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(194, 212);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(152, 17);
            this.staticText1.TabIndex = 14;
            this.staticText1.Text = "Total das Transferências:";
            // 
            // codigoDoContratoEdit
            // 
            this.codigoDoContratoEdit.DataSourceInformation = null;
            this.codigoDoContratoEdit.EditValue = "";
            this.codigoDoContratoEdit.Location = new System.Drawing.Point(134, 9);
            this.codigoDoContratoEdit.Name = "codigoDoContratoEdit";
            this.codigoDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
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
            this.codigoDoContratoEdit.Size = new System.Drawing.Size(96, 17);
            this.codigoDoContratoEdit.TabIndex = 2;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new System.Drawing.Point(231, 9);
            this.nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            this.nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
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
            this.nomeDoContratoEdit.Size = new System.Drawing.Size(288, 17);
            this.nomeDoContratoEdit.TabIndex = 3;
            // 
            // itemDeFormulariotxt
            // 
            this.itemDeFormulariotxt.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.itemDeFormulariotxt.LinkedTo = this.itemDeFormularioCombo;
            this.itemDeFormulariotxt.Location = new System.Drawing.Point(7, 181);
            this.itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            this.itemDeFormulariotxt.Size = new System.Drawing.Size(127, 19);
            this.itemDeFormulariotxt.TabIndex = 12;
            this.itemDeFormulariotxt.Text = "Item de Formulário";
            // 
            // itemDeFormularioCombo
            // 
            this.itemDeFormularioCombo.DataSourceInformation = null;
            this.itemDeFormularioCombo.Location = new System.Drawing.Point(134, 181);
            this.itemDeFormularioCombo.Name = "itemDeFormularioCombo";
            this.itemDeFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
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
            this.itemDeFormularioCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.itemDeFormularioCombo.Size = new System.Drawing.Size(384, 19);
            this.itemDeFormularioCombo.TabIndex = 13;
            // 
            // chkPagarNaDataVencimentoParcela
            // 
            this.chkPagarNaDataVencimentoParcela.AutoSize = true;
            this.chkPagarNaDataVencimentoParcela.DataSourceInformation = null;
            this.chkPagarNaDataVencimentoParcela.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkPagarNaDataVencimentoParcela.Location = new System.Drawing.Point(243, 63);
            this.chkPagarNaDataVencimentoParcela.Name = "chkPagarNaDataVencimentoParcela";
            this.chkPagarNaDataVencimentoParcela.Size = new System.Drawing.Size(220, 17);
            this.chkPagarNaDataVencimentoParcela.TabIndex = 7;
            this.chkPagarNaDataVencimentoParcela.Text = "Pagar na data de vencimento da parcela\r\n";
            this.chkPagarNaDataVencimentoParcela.UseVisualStyleBackColor = true;
            // 
            // chkPagarNoContratoPadraoDaFilial
            // 
            this.chkPagarNoContratoPadraoDaFilial.AutoSize = true;
            this.chkPagarNoContratoPadraoDaFilial.DataSourceInformation = null;
            this.chkPagarNoContratoPadraoDaFilial.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkPagarNoContratoPadraoDaFilial.Location = new System.Drawing.Point(134, 38);
            this.chkPagarNoContratoPadraoDaFilial.Name = "chkPagarNoContratoPadraoDaFilial";
            this.chkPagarNoContratoPadraoDaFilial.Size = new System.Drawing.Size(188, 17);
            this.chkPagarNoContratoPadraoDaFilial.TabIndex = 4;
            this.chkPagarNoContratoPadraoDaFilial.Text = "Pagar no contrato padrão da Filial";
            this.chkPagarNoContratoPadraoDaFilial.UseVisualStyleBackColor = true;
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText2.LinkedTo = this.cboTipoTransferenciaPadrao;
            this.staticText2.Location = new System.Drawing.Point(7, 136);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(127, 18);
            this.staticText2.TabIndex = 19;
            this.staticText2.Text = "Tipo de Transferência";
            // 
            // cboTipoTransferenciaPadrao
            // 
            this.cboTipoTransferenciaPadrao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTipoTransferenciaPadrao.DataSourceInformation = null;
            this.cboTipoTransferenciaPadrao.Location = new System.Drawing.Point(134, 136);
            this.cboTipoTransferenciaPadrao.Name = "cboTipoTransferenciaPadrao";
            this.cboTipoTransferenciaPadrao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cboTipoTransferenciaPadrao.Properties.Appearance.Options.UseFont = true;
            this.cboTipoTransferenciaPadrao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboTipoTransferenciaPadrao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cboTipoTransferenciaPadrao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cboTipoTransferenciaPadrao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cboTipoTransferenciaPadrao.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cboTipoTransferenciaPadrao.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cboTipoTransferenciaPadrao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cboTipoTransferenciaPadrao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cboTipoTransferenciaPadrao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cboTipoTransferenciaPadrao.Properties.AutoHeight = false;
            this.cboTipoTransferenciaPadrao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoTransferenciaPadrao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTipoTransferenciaPadrao.Size = new System.Drawing.Size(383, 18);
            this.cboTipoTransferenciaPadrao.TabIndex = 129;
            // 
            // chkPermitirRiscoSacado
            // 
            this.chkPermitirRiscoSacado.AutoSize = true;
            this.chkPermitirRiscoSacado.DataSourceInformation = null;
            this.chkPermitirRiscoSacado.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chkPermitirRiscoSacado.Location = new System.Drawing.Point(134, 110);
            this.chkPermitirRiscoSacado.Name = "chkPermitirRiscoSacado";
            this.chkPermitirRiscoSacado.Size = new System.Drawing.Size(124, 17);
            this.chkPermitirRiscoSacado.TabIndex = 130;
            this.chkPermitirRiscoSacado.Text = "Permitir risco sacado";
            this.chkPermitirRiscoSacado.UseVisualStyleBackColor = true;
            // 
            // ParametrosParaTransferenciaEmLoteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 266);
            this.Controls.Add(this.chkPermitirRiscoSacado);
            this.Controls.Add(this.cboTipoTransferenciaPadrao);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.itemDeFormularioCombo);
            this.Controls.Add(this.itemDeFormulariotxt);
            this.Controls.Add(this.codigoDoContratoEdit);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.totalDasTrasferenciaText);
            this.Controls.Add(this.chkPagarNoContratoPadraoDaFilial);
            this.Controls.Add(this.chkPagarNaDataVencimentoParcela);
            this.Controls.Add(this.chkAgrupaParcelas);
            this.Controls.Add(this.dataTransferenciaStatic);
            this.Controls.Add(this.dataTransferenciaEdit);
            this.Controls.Add(this.cboFinalidade);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.finalidadeDocTedStatic);
            this.Controls.Add(this.contratoLinkedButton);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParametrosParaTransferenciaEmLoteForm";
            this.Text = "Parâmetros da Transferência";
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTransferenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFinalidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDasTrasferenciaText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoTransferenciaPadrao.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cancelarButton;
        private Obberel.UI.LinkedButton contratoLinkedButton;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.StaticText dataTransferenciaStatic;
        private Obberel.UI.EditDateTime dataTransferenciaEdit;
        private Obberel.UI.CheckBox chkAgrupaParcelas;
        private Obberel.UI.StaticText finalidadeDocTedStatic;
        private Obberel.UI.ComboBoxSimple cboFinalidade;
        private Obberel.UI.EditTextCalc totalDasTrasferenciaText;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditTextButton codigoDoContratoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        private Obberel.UI.StaticText itemDeFormulariotxt;
        private Obberel.UI.ComboBoxSimple itemDeFormularioCombo;
        private Obberel.UI.CheckBox chkPagarNaDataVencimentoParcela;
        private Obberel.UI.CheckBox chkPagarNoContratoPadraoDaFilial;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.ComboBoxSimple cboTipoTransferenciaPadrao;
        private Obberel.UI.CheckBox chkPermitirRiscoSacado;
    }
}
