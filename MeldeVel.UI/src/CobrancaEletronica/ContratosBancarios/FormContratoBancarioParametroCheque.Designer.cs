namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios {
    public partial class FormContratoBancarioParametroCheque {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.txtNextFileName = new Obberel.UI.EditText();
            this.lblNextFileName = new Obberel.UI.StaticText();
            this.txtRemittanceFileName = new Obberel.UI.EditText();
            this.lblFileName = new Obberel.UI.StaticText();
            this.txtSequencialRemittance = new Obberel.UI.EditText();
            this.staticText16 = new Obberel.UI.StaticText();
            this.cmdDirectoryReturn = new Obberel.UI.ChooseButton();
            this.cmdDirectoryRemittence = new Obberel.UI.ChooseButton();
            this.txtDirectoryReturn = new Obberel.UI.EditText();
            this.staticText9 = new Obberel.UI.StaticText();
            this.txtDirectoryRemittance = new Obberel.UI.EditText();
            this.staticText8 = new Obberel.UI.StaticText();
            this.txtBranch = new Obberel.UI.EditText();
            this.lblBranch = new Obberel.UI.StaticText();
            this.txtTransferorCode = new Obberel.UI.EditText();
            this.lblTransferorCode = new Obberel.UI.StaticText();
            this.lblAcctCodeBank = new Obberel.UI.StaticText();
            this.txtContaContabilCustodia = new Obberel.UI.EditTextButton();
            this.staticText28 = new Obberel.UI.StaticText();
            this.txtContaContabilDespesaBanco = new Obberel.UI.EditTextButton();
            this.txtContaContabilCustodiaNome = new Obberel.UI.EditTextButton();
            this.txtContaContabilDespesaBancoNome = new Obberel.UI.EditTextButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemittanceFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSequencialRemittance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirectoryReturn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirectoryRemittance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferorCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilCustodia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilDespesaBanco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilCustodiaNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilDespesaBancoNome.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(83, 268);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(3, 268);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // txtNextFileName
            // 
            this.txtNextFileName.DataSourceInformation = null;
            this.txtNextFileName.Enabled = false;
            this.txtNextFileName.Location = new System.Drawing.Point(205, 51);
            this.txtNextFileName.Name = "txtNextFileName";
            this.txtNextFileName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtNextFileName.Properties.Appearance.Options.UseFont = true;
            this.txtNextFileName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNextFileName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtNextFileName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtNextFileName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtNextFileName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtNextFileName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtNextFileName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtNextFileName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtNextFileName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtNextFileName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNextFileName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtNextFileName.Properties.AutoHeight = false;
            this.txtNextFileName.Properties.DisplayFormat.FormatString = "n0";
            this.txtNextFileName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNextFileName.Properties.EditFormat.FormatString = "n0";
            this.txtNextFileName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNextFileName.Size = new System.Drawing.Size(375, 17);
            this.txtNextFileName.TabIndex = 2;
            // 
            // lblNextFileName
            // 
            this.lblNextFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblNextFileName.LinkedTo = this.txtNextFileName;
            this.lblNextFileName.Location = new System.Drawing.Point(3, 51);
            this.lblNextFileName.Name = "lblNextFileName";
            this.lblNextFileName.Size = new System.Drawing.Size(202, 17);
            this.lblNextFileName.TabIndex = 179;
            this.lblNextFileName.Text = "Nome do Próximo Arquivo";
            // 
            // txtRemittanceFileName
            // 
            this.txtRemittanceFileName.DataSourceInformation = null;
            this.txtRemittanceFileName.EditValue = "";
            this.txtRemittanceFileName.Location = new System.Drawing.Point(205, 29);
            this.txtRemittanceFileName.Name = "txtRemittanceFileName";
            this.txtRemittanceFileName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtRemittanceFileName.Properties.Appearance.Options.UseFont = true;
            this.txtRemittanceFileName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRemittanceFileName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtRemittanceFileName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtRemittanceFileName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtRemittanceFileName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtRemittanceFileName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtRemittanceFileName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtRemittanceFileName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtRemittanceFileName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtRemittanceFileName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtRemittanceFileName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtRemittanceFileName.Properties.AutoHeight = false;
            this.txtRemittanceFileName.Properties.DisplayFormat.FormatString = "n0";
            this.txtRemittanceFileName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRemittanceFileName.Properties.EditFormat.FormatString = "n0";
            this.txtRemittanceFileName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRemittanceFileName.Properties.ValidateOnEnterKey = true;
            this.txtRemittanceFileName.Size = new System.Drawing.Size(375, 17);
            this.txtRemittanceFileName.TabIndex = 1;
            // 
            // lblFileName
            // 
            this.lblFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblFileName.LinkedTo = this.txtRemittanceFileName;
            this.lblFileName.Location = new System.Drawing.Point(3, 29);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(202, 17);
            this.lblFileName.TabIndex = 177;
            this.lblFileName.Text = "Nome do Arquivo";
            // 
            // txtSequencialRemittance
            // 
            this.txtSequencialRemittance.DataSourceInformation = null;
            this.txtSequencialRemittance.DataType = Obberel.UI.BoDataType.Int;
            this.txtSequencialRemittance.Location = new System.Drawing.Point(205, 9);
            this.txtSequencialRemittance.Name = "txtSequencialRemittance";
            this.txtSequencialRemittance.Properties.AllowMouseWheel = false;
            this.txtSequencialRemittance.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtSequencialRemittance.Properties.Appearance.Options.UseFont = true;
            this.txtSequencialRemittance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSequencialRemittance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSequencialRemittance.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSequencialRemittance.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtSequencialRemittance.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtSequencialRemittance.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtSequencialRemittance.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtSequencialRemittance.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtSequencialRemittance.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtSequencialRemittance.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSequencialRemittance.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtSequencialRemittance.Properties.AutoHeight = false;
            this.txtSequencialRemittance.Properties.DisplayFormat.FormatString = "n0";
            this.txtSequencialRemittance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSequencialRemittance.Properties.EditFormat.FormatString = "n0";
            this.txtSequencialRemittance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSequencialRemittance.Properties.Mask.EditMask = "f0";
            this.txtSequencialRemittance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSequencialRemittance.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtSequencialRemittance.Properties.MaskSettings.Set("mask", "f0");
            this.txtSequencialRemittance.Size = new System.Drawing.Size(109, 17);
            this.txtSequencialRemittance.TabIndex = 0;
            // 
            // staticText16
            // 
            this.staticText16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText16.LinkedTo = this.txtSequencialRemittance;
            this.staticText16.Location = new System.Drawing.Point(4, 9);
            this.staticText16.Name = "staticText16";
            this.staticText16.Size = new System.Drawing.Size(201, 17);
            this.staticText16.TabIndex = 175;
            this.staticText16.Text = "Sequencial da Remessa";
            // 
            // cmdDirectoryReturn
            // 
            this.cmdDirectoryReturn.Location = new System.Drawing.Point(586, 93);
            this.cmdDirectoryReturn.Name = "cmdDirectoryReturn";
            this.cmdDirectoryReturn.Size = new System.Drawing.Size(17, 16);
            this.cmdDirectoryReturn.TabIndex = 185;
            this.cmdDirectoryReturn.Text = "chooseButton3";
            this.cmdDirectoryReturn.Click += new System.EventHandler(this.cmdDirectoryReturn_Click);
            // 
            // cmdDirectoryRemittence
            // 
            this.cmdDirectoryRemittence.Location = new System.Drawing.Point(586, 71);
            this.cmdDirectoryRemittence.Name = "cmdDirectoryRemittence";
            this.cmdDirectoryRemittence.Size = new System.Drawing.Size(17, 16);
            this.cmdDirectoryRemittence.TabIndex = 184;
            this.cmdDirectoryRemittence.Text = "chooseButton2";
            this.cmdDirectoryRemittence.Click += new System.EventHandler(this.cmdDirectoryRemittence_Click);
            // 
            // txtDirectoryReturn
            // 
            this.txtDirectoryReturn.DataSourceInformation = null;
            this.txtDirectoryReturn.Location = new System.Drawing.Point(205, 94);
            this.txtDirectoryReturn.Name = "txtDirectoryReturn";
            this.txtDirectoryReturn.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtDirectoryReturn.Properties.Appearance.Options.UseFont = true;
            this.txtDirectoryReturn.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDirectoryReturn.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDirectoryReturn.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtDirectoryReturn.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtDirectoryReturn.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDirectoryReturn.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtDirectoryReturn.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtDirectoryReturn.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtDirectoryReturn.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtDirectoryReturn.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDirectoryReturn.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtDirectoryReturn.Properties.AutoHeight = false;
            this.txtDirectoryReturn.Properties.DisplayFormat.FormatString = "n0";
            this.txtDirectoryReturn.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDirectoryReturn.Properties.EditFormat.FormatString = "n0";
            this.txtDirectoryReturn.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDirectoryReturn.Size = new System.Drawing.Size(375, 17);
            this.txtDirectoryReturn.TabIndex = 183;
            // 
            // staticText9
            // 
            this.staticText9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText9.LinkedTo = this.txtDirectoryReturn;
            this.staticText9.Location = new System.Drawing.Point(3, 94);
            this.staticText9.Name = "staticText9";
            this.staticText9.Size = new System.Drawing.Size(202, 17);
            this.staticText9.TabIndex = 182;
            this.staticText9.Text = "Diretório de Retorno";
            // 
            // txtDirectoryRemittance
            // 
            this.txtDirectoryRemittance.DataSourceInformation = null;
            this.txtDirectoryRemittance.Location = new System.Drawing.Point(205, 71);
            this.txtDirectoryRemittance.Name = "txtDirectoryRemittance";
            this.txtDirectoryRemittance.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtDirectoryRemittance.Properties.Appearance.Options.UseFont = true;
            this.txtDirectoryRemittance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDirectoryRemittance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDirectoryRemittance.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtDirectoryRemittance.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtDirectoryRemittance.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDirectoryRemittance.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtDirectoryRemittance.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtDirectoryRemittance.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtDirectoryRemittance.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtDirectoryRemittance.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDirectoryRemittance.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtDirectoryRemittance.Properties.AutoHeight = false;
            this.txtDirectoryRemittance.Properties.DisplayFormat.FormatString = "n0";
            this.txtDirectoryRemittance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDirectoryRemittance.Properties.EditFormat.FormatString = "n0";
            this.txtDirectoryRemittance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDirectoryRemittance.Size = new System.Drawing.Size(375, 17);
            this.txtDirectoryRemittance.TabIndex = 181;
            // 
            // staticText8
            // 
            this.staticText8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText8.LinkedTo = this.txtDirectoryRemittance;
            this.staticText8.Location = new System.Drawing.Point(4, 71);
            this.staticText8.Name = "staticText8";
            this.staticText8.Size = new System.Drawing.Size(201, 17);
            this.staticText8.TabIndex = 180;
            this.staticText8.Text = "Diretório de Remessas";
            // 
            // txtBranch
            // 
            this.txtBranch.DataSourceInformation = null;
            this.txtBranch.Location = new System.Drawing.Point(205, 115);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtBranch.Properties.Appearance.Options.UseFont = true;
            this.txtBranch.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBranch.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtBranch.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtBranch.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtBranch.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtBranch.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtBranch.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtBranch.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtBranch.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtBranch.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtBranch.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtBranch.Properties.AutoHeight = false;
            this.txtBranch.Properties.DisplayFormat.FormatString = "n0";
            this.txtBranch.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtBranch.Properties.EditFormat.FormatString = "n0";
            this.txtBranch.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtBranch.Size = new System.Drawing.Size(109, 17);
            this.txtBranch.TabIndex = 187;
            // 
            // lblBranch
            // 
            this.lblBranch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblBranch.LinkedTo = this.txtBranch;
            this.lblBranch.Location = new System.Drawing.Point(3, 115);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(202, 17);
            this.lblBranch.TabIndex = 189;
            this.lblBranch.Text = "Agência Entrega";
            // 
            // txtTransferorCode
            // 
            this.txtTransferorCode.DataSourceInformation = null;
            this.txtTransferorCode.Location = new System.Drawing.Point(454, 115);
            this.txtTransferorCode.Name = "txtTransferorCode";
            this.txtTransferorCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtTransferorCode.Properties.Appearance.Options.UseFont = true;
            this.txtTransferorCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTransferorCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtTransferorCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtTransferorCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtTransferorCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtTransferorCode.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtTransferorCode.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtTransferorCode.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtTransferorCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtTransferorCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtTransferorCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtTransferorCode.Properties.AutoHeight = false;
            this.txtTransferorCode.Properties.DisplayFormat.FormatString = "n0";
            this.txtTransferorCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTransferorCode.Properties.EditFormat.FormatString = "n0";
            this.txtTransferorCode.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTransferorCode.Size = new System.Drawing.Size(126, 17);
            this.txtTransferorCode.TabIndex = 188;
            // 
            // lblTransferorCode
            // 
            this.lblTransferorCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTransferorCode.LinkedTo = this.txtTransferorCode;
            this.lblTransferorCode.Location = new System.Drawing.Point(337, 115);
            this.lblTransferorCode.Name = "lblTransferorCode";
            this.lblTransferorCode.Size = new System.Drawing.Size(117, 17);
            this.lblTransferorCode.TabIndex = 186;
            this.lblTransferorCode.Text = "N° do Convênio";
            // 
            // lblAcctCodeBank
            // 
            this.lblAcctCodeBank.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblAcctCodeBank.LinkedTo = this.txtContaContabilCustodia;
            this.lblAcctCodeBank.Location = new System.Drawing.Point(3, 135);
            this.lblAcctCodeBank.Name = "lblAcctCodeBank";
            this.lblAcctCodeBank.Size = new System.Drawing.Size(202, 17);
            this.lblAcctCodeBank.TabIndex = 190;
            this.lblAcctCodeBank.Text = "Conta Contábil de Custódia";
            // 
            // txtContaContabilCustodia
            // 
            this.txtContaContabilCustodia.DataSourceInformation = null;
            this.txtContaContabilCustodia.Location = new System.Drawing.Point(205, 135);
            this.txtContaContabilCustodia.Name = "txtContaContabilCustodia";
            this.txtContaContabilCustodia.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilCustodia.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilCustodia.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilCustodia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilCustodia.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilCustodia.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilCustodia.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilCustodia.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaContabilCustodia.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilCustodia.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilCustodia.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilCustodia.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilCustodia.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilCustodia.Properties.AutoHeight = false;
            this.txtContaContabilCustodia.Properties.DisplayFormat.FormatString = "n0";
            this.txtContaContabilCustodia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilCustodia.Properties.EditFormat.FormatString = "n0";
            this.txtContaContabilCustodia.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilCustodia.Size = new System.Drawing.Size(109, 17);
            this.txtContaContabilCustodia.TabIndex = 191;
            // 
            // staticText28
            // 
            this.staticText28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText28.LinkedTo = this.txtContaContabilDespesaBanco;
            this.staticText28.Location = new System.Drawing.Point(3, 156);
            this.staticText28.Name = "staticText28";
            this.staticText28.Size = new System.Drawing.Size(202, 17);
            this.staticText28.TabIndex = 192;
            this.staticText28.Text = "Conta Contábil Despesas de Cheque";
            // 
            // txtContaContabilDespesaBanco
            // 
            this.txtContaContabilDespesaBanco.DataSourceInformation = null;
            this.txtContaContabilDespesaBanco.Location = new System.Drawing.Point(205, 156);
            this.txtContaContabilDespesaBanco.Name = "txtContaContabilDespesaBanco";
            this.txtContaContabilDespesaBanco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilDespesaBanco.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilDespesaBanco.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilDespesaBanco.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDespesaBanco.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilDespesaBanco.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilDespesaBanco.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilDespesaBanco.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaContabilDespesaBanco.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilDespesaBanco.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilDespesaBanco.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilDespesaBanco.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilDespesaBanco.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilDespesaBanco.Properties.AutoHeight = false;
            this.txtContaContabilDespesaBanco.Properties.DisplayFormat.FormatString = "n0";
            this.txtContaContabilDespesaBanco.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilDespesaBanco.Properties.EditFormat.FormatString = "n0";
            this.txtContaContabilDespesaBanco.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilDespesaBanco.Size = new System.Drawing.Size(109, 17);
            this.txtContaContabilDespesaBanco.TabIndex = 193;
            // 
            // txtContaContabilCustodiaNome
            // 
            this.txtContaContabilCustodiaNome.DataSourceInformation = null;
            this.txtContaContabilCustodiaNome.Location = new System.Drawing.Point(320, 135);
            this.txtContaContabilCustodiaNome.Name = "txtContaContabilCustodiaNome";
            this.txtContaContabilCustodiaNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilCustodiaNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilCustodiaNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilCustodiaNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilCustodiaNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilCustodiaNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilCustodiaNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaContabilCustodiaNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilCustodiaNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilCustodiaNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaContabilCustodiaNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilCustodiaNome.Properties.AutoHeight = false;
            this.txtContaContabilCustodiaNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaContabilCustodiaNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaContabilCustodiaNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilCustodiaNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaContabilCustodiaNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilCustodiaNome.Size = new System.Drawing.Size(260, 17);
            this.txtContaContabilCustodiaNome.TabIndex = 194;
            // 
            // txtContaContabilDespesaBancoNome
            // 
            this.txtContaContabilDespesaBancoNome.DataSourceInformation = null;
            this.txtContaContabilDespesaBancoNome.Location = new System.Drawing.Point(320, 156);
            this.txtContaContabilDespesaBancoNome.Name = "txtContaContabilDespesaBancoNome";
            this.txtContaContabilDespesaBancoNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilDespesaBancoNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilDespesaBancoNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilDespesaBancoNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaContabilDespesaBancoNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilDespesaBancoNome.Properties.AutoHeight = false;
            this.txtContaContabilDespesaBancoNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaContabilDespesaBancoNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaContabilDespesaBancoNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilDespesaBancoNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaContabilDespesaBancoNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilDespesaBancoNome.Size = new System.Drawing.Size(260, 17);
            this.txtContaContabilDespesaBancoNome.TabIndex = 195;
            // 
            // FormContratoBancarioParametroCheque
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 303);
            this.Controls.Add(this.lblAcctCodeBank);
            this.Controls.Add(this.txtContaContabilCustodia);
            this.Controls.Add(this.staticText28);
            this.Controls.Add(this.txtContaContabilDespesaBanco);
            this.Controls.Add(this.txtContaContabilCustodiaNome);
            this.Controls.Add(this.txtContaContabilDespesaBancoNome);
            this.Controls.Add(this.txtBranch);
            this.Controls.Add(this.lblBranch);
            this.Controls.Add(this.txtTransferorCode);
            this.Controls.Add(this.lblTransferorCode);
            this.Controls.Add(this.cmdDirectoryReturn);
            this.Controls.Add(this.cmdDirectoryRemittence);
            this.Controls.Add(this.txtDirectoryReturn);
            this.Controls.Add(this.staticText9);
            this.Controls.Add(this.txtDirectoryRemittance);
            this.Controls.Add(this.staticText8);
            this.Controls.Add(this.txtNextFileName);
            this.Controls.Add(this.lblNextFileName);
            this.Controls.Add(this.txtRemittanceFileName);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtSequencialRemittance);
            this.Controls.Add(this.staticText16);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormContratoBancarioParametroCheque";
            this.Text = "Configurações Custódia de Cheques";
            ((System.ComponentModel.ISupportInitialize)(this.txtNextFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemittanceFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSequencialRemittance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirectoryReturn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirectoryRemittance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferorCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilCustodia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilDespesaBanco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilCustodiaNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilDespesaBancoNome.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.EditText txtNextFileName;
        private Obberel.UI.StaticText lblNextFileName;
        private Obberel.UI.EditText txtRemittanceFileName;
        private Obberel.UI.StaticText lblFileName;
        private Obberel.UI.EditText txtSequencialRemittance;
        private Obberel.UI.StaticText staticText16;
        private Obberel.UI.ChooseButton cmdDirectoryReturn;
        private Obberel.UI.ChooseButton cmdDirectoryRemittence;
        private Obberel.UI.EditText txtDirectoryReturn;
        private Obberel.UI.StaticText staticText9;
        private Obberel.UI.EditText txtDirectoryRemittance;
        private Obberel.UI.StaticText staticText8;
        private Obberel.UI.EditText txtBranch;
        private Obberel.UI.StaticText lblBranch;
        private Obberel.UI.EditText txtTransferorCode;
        private Obberel.UI.StaticText lblTransferorCode;
        private Obberel.UI.StaticText lblAcctCodeBank;
        private Obberel.UI.EditTextButton txtContaContabilCustodia;
        private Obberel.UI.StaticText staticText28;
        private Obberel.UI.EditTextButton txtContaContabilDespesaBanco;
        private Obberel.UI.EditTextButton txtContaContabilCustodiaNome;
        private Obberel.UI.EditTextButton txtContaContabilDespesaBancoNome;
    }
}
