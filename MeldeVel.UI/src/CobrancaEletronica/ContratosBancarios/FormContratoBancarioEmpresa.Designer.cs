namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancarioEmpresa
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCompany = new Obberel.UI.StaticText();
            this.txtCompany = new Obberel.UI.EditTextButton();
            this.cmdOK = new Obberel.UI.Button();
            this.cmdCancel = new Obberel.UI.Button();
            this.txtPaymentMethod = new Obberel.UI.EditTextButton();
            this.lblPaymentMethod = new Obberel.UI.StaticText();
            this.txtCompanyContract = new Obberel.UI.EditText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.txtAccountDown = new Obberel.UI.EditTextButton();
            this.staticText3 = new Obberel.UI.StaticText();
            this.txtCompanyContractName = new Obberel.UI.EditTextButton();
            this.txtCompanyName = new Obberel.UI.EditTextButton();
            this.txtPayMethodName = new Obberel.UI.EditTextButton();
            this.txtAccountDownName = new Obberel.UI.EditTextButton();
            this.staticText2 = new Obberel.UI.StaticText();
            this.txtAccountDiscount = new Obberel.UI.EditTextButton();
            this.txtAccountDiscountName = new Obberel.UI.EditTextButton();
            this.lblAgenciaConta = new Obberel.UI.StaticText();
            this.txtAgencia = new Obberel.UI.EditTextButton();
            this.txtContaBancaria = new Obberel.UI.EditTextButton();
            this.lblContaContabilDoBanco = new Obberel.UI.StaticText();
            this.txtContaContabilBanco = new Obberel.UI.EditTextButton();
            this.txtContaContabilBancoNome = new Obberel.UI.EditTextButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyContract.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyContractName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayMethodName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountDownName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountDiscountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaBancaria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilBanco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilBancoNome.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblCompany.LinkedTo = this.txtCompany;
            this.lblCompany.Location = new System.Drawing.Point(10, 29);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(160, 17);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Empresa";
            // 
            // txtCompany
            // 
            this.txtCompany.DataSourceInformation = null;
            this.txtCompany.DecimalPlaces = 0;
            this.txtCompany.Location = new System.Drawing.Point(170, 29);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCompany.Properties.Appearance.Options.UseFont = true;
            this.txtCompany.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompany.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(222)))));
            this.txtCompany.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompany.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompany.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCompany.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCompany.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCompany.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompany.Properties.AutoHeight = false;
            this.txtCompany.Properties.Mask.ShowPlaceHolders = false;
            this.txtCompany.Size = new System.Drawing.Size(100, 17);
            this.txtCompany.TabIndex = 11;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(11, 180);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 9;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(91, 180);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // txtPaymentMethod
            // 
            this.txtPaymentMethod.DataSourceInformation = null;
            this.txtPaymentMethod.Location = new System.Drawing.Point(170, 49);
            this.txtPaymentMethod.Name = "txtPaymentMethod";
            this.txtPaymentMethod.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtPaymentMethod.Properties.Appearance.Options.UseFont = true;
            this.txtPaymentMethod.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPaymentMethod.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPaymentMethod.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(222)))));
            this.txtPaymentMethod.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtPaymentMethod.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtPaymentMethod.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtPaymentMethod.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPaymentMethod.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtPaymentMethod.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPaymentMethod.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtPaymentMethod.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPaymentMethod.Properties.AutoHeight = false;
            this.txtPaymentMethod.Properties.DisplayFormat.FormatString = "n0";
            this.txtPaymentMethod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPaymentMethod.Properties.EditFormat.FormatString = "n0";
            this.txtPaymentMethod.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPaymentMethod.Size = new System.Drawing.Size(100, 17);
            this.txtPaymentMethod.TabIndex = 26;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblPaymentMethod.LinkedTo = this.txtPaymentMethod;
            this.lblPaymentMethod.Location = new System.Drawing.Point(10, 49);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(160, 17);
            this.lblPaymentMethod.TabIndex = 25;
            this.lblPaymentMethod.Text = "Forma de Pagamento";
            // 
            // txtCompanyContract
            // 
            this.txtCompanyContract.DataSourceInformation = null;
            this.txtCompanyContract.Enabled = false;
            this.txtCompanyContract.Location = new System.Drawing.Point(170, 8);
            this.txtCompanyContract.Name = "txtCompanyContract";
            this.txtCompanyContract.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCompanyContract.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyContract.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompanyContract.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyContract.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(222)))));
            this.txtCompanyContract.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompanyContract.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompanyContract.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCompanyContract.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyContract.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCompanyContract.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyContract.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCompanyContract.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyContract.Properties.AutoHeight = false;
            this.txtCompanyContract.Size = new System.Drawing.Size(100, 17);
            this.txtCompanyContract.TabIndex = 29;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.txtCompanyContract;
            this.staticText1.Location = new System.Drawing.Point(10, 8);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(160, 17);
            this.staticText1.TabIndex = 28;
            this.staticText1.Text = "Empresa do Contrato";
            // 
            // txtAccountDown
            // 
            this.txtAccountDown.DataSourceInformation = null;
            this.txtAccountDown.Location = new System.Drawing.Point(170, 70);
            this.txtAccountDown.Name = "txtAccountDown";
            this.txtAccountDown.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtAccountDown.Properties.Appearance.Options.UseFont = true;
            this.txtAccountDown.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAccountDown.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDown.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(222)))));
            this.txtAccountDown.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAccountDown.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAccountDown.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtAccountDown.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDown.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtAccountDown.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDown.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAccountDown.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDown.Properties.AutoHeight = false;
            this.txtAccountDown.Properties.DisplayFormat.FormatString = "n0";
            this.txtAccountDown.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountDown.Properties.EditFormat.FormatString = "n0";
            this.txtAccountDown.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountDown.Size = new System.Drawing.Size(100, 17);
            this.txtAccountDown.TabIndex = 38;
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.txtAccountDown;
            this.staticText3.Location = new System.Drawing.Point(10, 70);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(160, 17);
            this.staticText3.TabIndex = 37;
            this.staticText3.Text = "Conta de Baixa";
            // 
            // txtCompanyContractName
            // 
            this.txtCompanyContractName.DataSourceInformation = null;
            this.txtCompanyContractName.Enabled = false;
            this.txtCompanyContractName.Location = new System.Drawing.Point(273, 8);
            this.txtCompanyContractName.Name = "txtCompanyContractName";
            this.txtCompanyContractName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCompanyContractName.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyContractName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompanyContractName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyContractName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyContractName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompanyContractName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompanyContractName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCompanyContractName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyContractName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCompanyContractName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCompanyContractName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCompanyContractName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCompanyContractName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyContractName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyContractName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCompanyContractName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCompanyContractName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCompanyContractName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyContractName.Properties.AutoHeight = false;
            this.txtCompanyContractName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCompanyContractName.Properties.DisplayFormat.FormatString = "f0";
            this.txtCompanyContractName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyContractName.Properties.EditFormat.FormatString = "f0";
            this.txtCompanyContractName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyContractName.Size = new System.Drawing.Size(238, 17);
            this.txtCompanyContractName.TabIndex = 40;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.DataSourceInformation = null;
            this.txtCompanyName.Location = new System.Drawing.Point(273, 29);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtCompanyName.Properties.Appearance.Options.UseFont = true;
            this.txtCompanyName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCompanyName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCompanyName.Properties.AutoHeight = false;
            this.txtCompanyName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCompanyName.Properties.DisplayFormat.FormatString = "f0";
            this.txtCompanyName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyName.Properties.EditFormat.FormatString = "f0";
            this.txtCompanyName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCompanyName.Size = new System.Drawing.Size(238, 17);
            this.txtCompanyName.TabIndex = 40;
            // 
            // txtPayMethodName
            // 
            this.txtPayMethodName.DataSourceInformation = null;
            this.txtPayMethodName.Location = new System.Drawing.Point(273, 49);
            this.txtPayMethodName.Name = "txtPayMethodName";
            this.txtPayMethodName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtPayMethodName.Properties.Appearance.Options.UseFont = true;
            this.txtPayMethodName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPayMethodName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPayMethodName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPayMethodName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtPayMethodName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtPayMethodName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtPayMethodName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPayMethodName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtPayMethodName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtPayMethodName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtPayMethodName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtPayMethodName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPayMethodName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtPayMethodName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPayMethodName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtPayMethodName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtPayMethodName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPayMethodName.Properties.AutoHeight = false;
            this.txtPayMethodName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPayMethodName.Properties.DisplayFormat.FormatString = "f0";
            this.txtPayMethodName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPayMethodName.Properties.EditFormat.FormatString = "f0";
            this.txtPayMethodName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPayMethodName.Size = new System.Drawing.Size(238, 17);
            this.txtPayMethodName.TabIndex = 40;
            // 
            // txtAccountDownName
            // 
            this.txtAccountDownName.DataSourceInformation = null;
            this.txtAccountDownName.Location = new System.Drawing.Point(273, 70);
            this.txtAccountDownName.Name = "txtAccountDownName";
            this.txtAccountDownName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtAccountDownName.Properties.Appearance.Options.UseFont = true;
            this.txtAccountDownName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAccountDownName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDownName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtAccountDownName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAccountDownName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAccountDownName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtAccountDownName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDownName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtAccountDownName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtAccountDownName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtAccountDownName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtAccountDownName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDownName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtAccountDownName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAccountDownName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtAccountDownName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAccountDownName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDownName.Properties.AutoHeight = false;
            this.txtAccountDownName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAccountDownName.Properties.DisplayFormat.FormatString = "f0";
            this.txtAccountDownName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountDownName.Properties.EditFormat.FormatString = "f0";
            this.txtAccountDownName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountDownName.Size = new System.Drawing.Size(238, 17);
            this.txtAccountDownName.TabIndex = 40;
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.txtAccountDiscount;
            this.staticText2.Location = new System.Drawing.Point(10, 93);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(160, 17);
            this.staticText2.TabIndex = 37;
            this.staticText2.Text = "Duplicatas Descontadas";
            // 
            // txtAccountDiscount
            // 
            this.txtAccountDiscount.DataSourceInformation = null;
            this.txtAccountDiscount.Location = new System.Drawing.Point(170, 93);
            this.txtAccountDiscount.Name = "txtAccountDiscount";
            this.txtAccountDiscount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtAccountDiscount.Properties.Appearance.Options.UseFont = true;
            this.txtAccountDiscount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAccountDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDiscount.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(235)))), ((int)(((byte)(222)))));
            this.txtAccountDiscount.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAccountDiscount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAccountDiscount.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtAccountDiscount.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDiscount.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtAccountDiscount.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDiscount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAccountDiscount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDiscount.Properties.AutoHeight = false;
            this.txtAccountDiscount.Properties.DisplayFormat.FormatString = "n0";
            this.txtAccountDiscount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountDiscount.Properties.EditFormat.FormatString = "n0";
            this.txtAccountDiscount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountDiscount.Size = new System.Drawing.Size(100, 17);
            this.txtAccountDiscount.TabIndex = 38;
            // 
            // txtAccountDiscountName
            // 
            this.txtAccountDiscountName.DataSourceInformation = null;
            this.txtAccountDiscountName.Location = new System.Drawing.Point(273, 93);
            this.txtAccountDiscountName.Name = "txtAccountDiscountName";
            this.txtAccountDiscountName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtAccountDiscountName.Properties.Appearance.Options.UseFont = true;
            this.txtAccountDiscountName.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAccountDiscountName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDiscountName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtAccountDiscountName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAccountDiscountName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAccountDiscountName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtAccountDiscountName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDiscountName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtAccountDiscountName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtAccountDiscountName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtAccountDiscountName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtAccountDiscountName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDiscountName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtAccountDiscountName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAccountDiscountName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtAccountDiscountName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAccountDiscountName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAccountDiscountName.Properties.AutoHeight = false;
            this.txtAccountDiscountName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAccountDiscountName.Properties.DisplayFormat.FormatString = "f0";
            this.txtAccountDiscountName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountDiscountName.Properties.EditFormat.FormatString = "f0";
            this.txtAccountDiscountName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountDiscountName.Size = new System.Drawing.Size(238, 17);
            this.txtAccountDiscountName.TabIndex = 40;
            // 
            // lblAgenciaConta
            // 
            this.lblAgenciaConta.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgenciaConta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblAgenciaConta.LinkedTo = this.txtAgencia;
            this.lblAgenciaConta.Location = new System.Drawing.Point(12, 113);
            this.lblAgenciaConta.Name = "lblAgenciaConta";
            this.lblAgenciaConta.Size = new System.Drawing.Size(158, 17);
            this.lblAgenciaConta.TabIndex = 37;
            this.lblAgenciaConta.Text = "Agência / Conta Bancária";
            // 
            // txtAgencia
            // 
            this.txtAgencia.DataSourceInformation = null;
            this.txtAgencia.Location = new System.Drawing.Point(170, 113);
            this.txtAgencia.Name = "txtAgencia";
            this.txtAgencia.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtAgencia.Properties.Appearance.Options.UseFont = true;
            this.txtAgencia.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAgencia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAgencia.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtAgencia.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAgencia.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAgencia.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtAgencia.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAgencia.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtAgencia.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtAgencia.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtAgencia.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtAgencia.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAgencia.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtAgencia.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAgencia.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtAgencia.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAgencia.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtAgencia.Properties.AutoHeight = false;
            this.txtAgencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAgencia.Properties.DisplayFormat.FormatString = "f0";
            this.txtAgencia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAgencia.Properties.EditFormat.FormatString = "f0";
            this.txtAgencia.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAgencia.Size = new System.Drawing.Size(100, 17);
            this.txtAgencia.TabIndex = 40;
            // 
            // txtContaBancaria
            // 
            this.txtContaBancaria.DataSourceInformation = null;
            this.txtContaBancaria.Location = new System.Drawing.Point(273, 113);
            this.txtContaBancaria.Name = "txtContaBancaria";
            this.txtContaBancaria.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaBancaria.Properties.Appearance.Options.UseFont = true;
            this.txtContaBancaria.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaBancaria.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaBancaria.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaBancaria.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaBancaria.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaBancaria.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaBancaria.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaBancaria.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaBancaria.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaBancaria.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaBancaria.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaBancaria.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaBancaria.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaBancaria.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaBancaria.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaBancaria.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaBancaria.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaBancaria.Properties.AutoHeight = false;
            this.txtContaBancaria.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaBancaria.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaBancaria.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaBancaria.Properties.EditFormat.FormatString = "f0";
            this.txtContaBancaria.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaBancaria.Size = new System.Drawing.Size(238, 17);
            this.txtContaBancaria.TabIndex = 40;
            // 
            // lblContaContabilDoBanco
            // 
            this.lblContaContabilDoBanco.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContaContabilDoBanco.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContaContabilDoBanco.LinkedTo = this.txtContaContabilBanco;
            this.lblContaContabilDoBanco.Location = new System.Drawing.Point(12, 133);
            this.lblContaContabilDoBanco.Name = "lblContaContabilDoBanco";
            this.lblContaContabilDoBanco.Size = new System.Drawing.Size(158, 17);
            this.lblContaContabilDoBanco.TabIndex = 37;
            this.lblContaContabilDoBanco.Text = "Conta Contábil do Banco";
            // 
            // txtContaContabilBanco
            // 
            this.txtContaContabilBanco.DataSourceInformation = null;
            this.txtContaContabilBanco.Location = new System.Drawing.Point(170, 133);
            this.txtContaContabilBanco.Name = "txtContaContabilBanco";
            this.txtContaContabilBanco.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilBanco.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilBanco.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilBanco.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilBanco.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilBanco.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilBanco.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilBanco.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaContabilBanco.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilBanco.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaContabilBanco.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilBanco.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilBanco.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaContabilBanco.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilBanco.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilBanco.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilBanco.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilBanco.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaContabilBanco.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilBanco.Properties.AutoHeight = false;
            this.txtContaContabilBanco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaContabilBanco.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaContabilBanco.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilBanco.Properties.EditFormat.FormatString = "f0";
            this.txtContaContabilBanco.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilBanco.Size = new System.Drawing.Size(100, 17);
            this.txtContaContabilBanco.TabIndex = 40;
            // 
            // txtContaContabilBancoNome
            // 
            this.txtContaContabilBancoNome.DataSourceInformation = null;
            this.txtContaContabilBancoNome.Location = new System.Drawing.Point(273, 133);
            this.txtContaContabilBancoNome.Name = "txtContaContabilBancoNome";
            this.txtContaContabilBancoNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtContaContabilBancoNome.Properties.Appearance.Options.UseFont = true;
            this.txtContaContabilBancoNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtContaContabilBancoNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilBancoNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilBancoNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtContaContabilBancoNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtContaContabilBancoNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtContaContabilBancoNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilBancoNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtContaContabilBancoNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtContaContabilBancoNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtContaContabilBancoNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtContaContabilBancoNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilBancoNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtContaContabilBancoNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtContaContabilBancoNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtContaContabilBancoNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtContaContabilBancoNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtContaContabilBancoNome.Properties.AutoHeight = false;
            this.txtContaContabilBancoNome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContaContabilBancoNome.Properties.DisplayFormat.FormatString = "f0";
            this.txtContaContabilBancoNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilBancoNome.Properties.EditFormat.FormatString = "f0";
            this.txtContaContabilBancoNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtContaContabilBancoNome.Size = new System.Drawing.Size(238, 17);
            this.txtContaContabilBancoNome.TabIndex = 40;
            // 
            // FormContratoBancarioEmpresa
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 212);
            this.Controls.Add(this.txtContaContabilBanco);
            this.Controls.Add(this.txtAgencia);
            this.Controls.Add(this.txtContaContabilBancoNome);
            this.Controls.Add(this.txtContaBancaria);
            this.Controls.Add(this.txtAccountDiscountName);
            this.Controls.Add(this.txtAccountDownName);
            this.Controls.Add(this.txtPayMethodName);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.txtAccountDiscount);
            this.Controls.Add(this.txtCompanyContractName);
            this.Controls.Add(this.lblContaContabilDoBanco);
            this.Controls.Add(this.lblAgenciaConta);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.txtAccountDown);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.txtCompanyContract);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.txtPaymentMethod);
            this.Controls.Add(this.lblPaymentMethod);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblCompany);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormContratoBancarioEmpresa";
            this.Text = "Configuração";
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyContract.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyContractName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayMethodName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountDownName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountDiscountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaBancaria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilBanco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaContabilBancoNome.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.StaticText lblAgenciaConta;
        private Obberel.UI.EditTextButton txtAgencia;
        private Obberel.UI.EditTextButton txtContaBancaria;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.StaticText lblCompany;
        private Obberel.UI.EditTextButton txtCompany;
        private Obberel.UI.EditTextButton txtPaymentMethod;
        private Obberel.UI.StaticText lblPaymentMethod;
        private Obberel.UI.EditText txtCompanyContract;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditTextButton txtAccountDown;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditTextButton txtAccountDownName;
        private Obberel.UI.EditTextButton txtPayMethodName;
        private Obberel.UI.EditTextButton txtCompanyName;
        private Obberel.UI.EditTextButton txtCompanyContractName;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditTextButton txtAccountDiscount;
        private Obberel.UI.EditTextButton txtAccountDiscountName;
        private Obberel.UI.StaticText lblContaContabilDoBanco;
        private Obberel.UI.EditTextButton txtContaContabilBanco;
        private Obberel.UI.EditTextButton txtContaContabilBancoNome;
    }
}
