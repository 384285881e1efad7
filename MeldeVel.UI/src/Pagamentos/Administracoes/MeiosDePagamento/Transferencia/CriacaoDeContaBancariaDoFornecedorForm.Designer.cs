namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    partial class CriacaoDeContaBancariaDoFornecedorForm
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
            this.okButton = new Obberel.UI.Button();
            this.cancelarButton = new Obberel.UI.Button();
            this.cardCodeName = new Obberel.UI.EditTextButton();
            this.fornecedorLinkedButton = new Obberel.UI.LinkedButton();
            this.cardCodeEdit = new Obberel.UI.EditText();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.codigoDoBancoEdit = new Obberel.UI.EditText();
            this.nomeDoBancoEdit = new Obberel.UI.EditTextButton();
            this.bancoStatic = new Obberel.UI.StaticText();
            this.dadosDoContaStatic = new Obberel.UI.StaticText();
            this.numeroDaContaStatic = new Obberel.UI.StaticText();
            this.numeroDaContaEdit = new Obberel.UI.EditText();
            this.numeroDaAgenciaEdit = new Obberel.UI.EditText();
            this.agenciaStatic = new Obberel.UI.StaticText();
            this.lbBeneficiario = new Obberel.UI.StaticText();
            this.cbTipoConta = new Obberel.UI.ComboBoxSimple();
            this.cbTipoChavePix = new Obberel.UI.ComboBoxSimple();
            this.staticText1 = new Obberel.UI.StaticText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.chavePixEdit = new Obberel.UI.EditText();
            ((System.ComponentModel.ISupportInitialize)(this.cardCodeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardCodeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoBancoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoBancoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroDaContaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroDaAgenciaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoConta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoChavePix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chavePixEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.Location = new System.Drawing.Point(12, 156);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 93;
            this.okButton.Text = "Incluir";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(93, 156);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 93;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // cardCodeName
            // 
            this.cardCodeName.DataSourceInformation = null;
            this.cardCodeName.EditValue = "";
            this.cardCodeName.Enabled = false;
            this.cardCodeName.Location = new System.Drawing.Point(270, 12);
            this.cardCodeName.Name = "cardCodeName";
            this.cardCodeName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cardCodeName.Properties.Appearance.Options.UseFont = true;
            this.cardCodeName.Properties.Appearance.Options.UseTextOptions = true;
            this.cardCodeName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cardCodeName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cardCodeName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cardCodeName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cardCodeName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.cardCodeName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cardCodeName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.cardCodeName.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cardCodeName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cardCodeName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.cardCodeName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cardCodeName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cardCodeName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cardCodeName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cardCodeName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.cardCodeName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cardCodeName.Properties.AutoHeight = false;
            this.cardCodeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cardCodeName.Properties.DisplayFormat.FormatString = "f0";
            this.cardCodeName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cardCodeName.Properties.EditFormat.FormatString = "f0";
            this.cardCodeName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cardCodeName.Size = new System.Drawing.Size(342, 17);
            this.cardCodeName.TabIndex = 1;
            // 
            // fornecedorLinkedButton
            // 
            this.fornecedorLinkedButton.LinkedObjectType = Obberel.UI.BoLinkedObject.lf_BusinessPartner;
            this.fornecedorLinkedButton.LinkedTo = this.cardCodeEdit;
            this.fornecedorLinkedButton.Location = new System.Drawing.Point(119, 12);
            this.fornecedorLinkedButton.Name = "fornecedorLinkedButton";
            this.fornecedorLinkedButton.Size = new System.Drawing.Size(20, 14);
            this.fornecedorLinkedButton.TabIndex = 97;
            this.fornecedorLinkedButton.Text = "linkFornecedor";
            // 
            // cardCodeEdit
            // 
            this.cardCodeEdit.DataSourceInformation = null;
            this.cardCodeEdit.Enabled = false;
            this.cardCodeEdit.Location = new System.Drawing.Point(154, 12);
            this.cardCodeEdit.Name = "cardCodeEdit";
            this.cardCodeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cardCodeEdit.Properties.Appearance.Options.UseFont = true;
            this.cardCodeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.cardCodeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cardCodeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cardCodeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cardCodeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cardCodeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.cardCodeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cardCodeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cardCodeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cardCodeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cardCodeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cardCodeEdit.Properties.AutoHeight = false;
            this.cardCodeEdit.Properties.DisplayFormat.FormatString = "n0";
            this.cardCodeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cardCodeEdit.Properties.EditFormat.FormatString = "n0";
            this.cardCodeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cardCodeEdit.Size = new System.Drawing.Size(110, 17);
            this.cardCodeEdit.TabIndex = 0;
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.fornecedorStatic.LinkedTo = this.cardCodeEdit;
            this.fornecedorStatic.Location = new System.Drawing.Point(8, 12);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(146, 17);
            this.fornecedorStatic.TabIndex = 96;
            this.fornecedorStatic.Text = "Parceiro de Negócio";
            // 
            // codigoDoBancoEdit
            // 
            this.codigoDoBancoEdit.DataSourceInformation = null;
            this.codigoDoBancoEdit.Location = new System.Drawing.Point(154, 57);
            this.codigoDoBancoEdit.Name = "codigoDoBancoEdit";
            this.codigoDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.codigoDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoBancoEdit.Properties.AutoHeight = false;
            this.codigoDoBancoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.codigoDoBancoEdit.Properties.EditFormat.FormatString = "n0";
            this.codigoDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoDoBancoEdit.Size = new System.Drawing.Size(68, 17);
            this.codigoDoBancoEdit.TabIndex = 2;
            // 
            // nomeDoBancoEdit
            // 
            this.nomeDoBancoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoBancoEdit.DataSourceInformation = null;
            this.nomeDoBancoEdit.Location = new System.Drawing.Point(228, 57);
            this.nomeDoBancoEdit.Name = "nomeDoBancoEdit";
            this.nomeDoBancoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.nomeDoBancoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoBancoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoBancoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoBancoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoBancoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoBancoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoBancoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoBancoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoBancoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoBancoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoBancoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoBancoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeDoBancoEdit.Properties.AutoHeight = false;
            this.nomeDoBancoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nomeDoBancoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoBancoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoBancoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoBancoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeDoBancoEdit.Size = new System.Drawing.Size(384, 17);
            this.nomeDoBancoEdit.TabIndex = 3;
            // 
            // bancoStatic
            // 
            this.bancoStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bancoStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.bancoStatic.LinkedTo = this.codigoDoBancoEdit;
            this.bancoStatic.Location = new System.Drawing.Point(8, 57);
            this.bancoStatic.Name = "bancoStatic";
            this.bancoStatic.Size = new System.Drawing.Size(146, 17);
            this.bancoStatic.TabIndex = 98;
            this.bancoStatic.Text = "Banco";
            // 
            // dadosDoContaStatic
            // 
            this.dadosDoContaStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.dadosDoContaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.dadosDoContaStatic.LinkedTo = null;
            this.dadosDoContaStatic.Location = new System.Drawing.Point(8, 37);
            this.dadosDoContaStatic.Name = "dadosDoContaStatic";
            this.dadosDoContaStatic.Size = new System.Drawing.Size(263, 17);
            this.dadosDoContaStatic.TabIndex = 107;
            this.dadosDoContaStatic.Text = "Dados da Conta";
            // 
            // numeroDaContaStatic
            // 
            this.numeroDaContaStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeroDaContaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.numeroDaContaStatic.LinkedTo = this.numeroDaContaEdit;
            this.numeroDaContaStatic.Location = new System.Drawing.Point(301, 80);
            this.numeroDaContaStatic.Name = "numeroDaContaStatic";
            this.numeroDaContaStatic.Size = new System.Drawing.Size(113, 17);
            this.numeroDaContaStatic.TabIndex = 108;
            this.numeroDaContaStatic.Text = "Conta Bancária";
            // 
            // numeroDaContaEdit
            // 
            this.numeroDaContaEdit.DataSourceInformation = null;
            this.numeroDaContaEdit.Location = new System.Drawing.Point(414, 80);
            this.numeroDaContaEdit.Name = "numeroDaContaEdit";
            this.numeroDaContaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeroDaContaEdit.Properties.Appearance.Options.UseFont = true;
            this.numeroDaContaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numeroDaContaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroDaContaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.numeroDaContaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numeroDaContaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numeroDaContaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.numeroDaContaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.numeroDaContaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.numeroDaContaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.numeroDaContaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.numeroDaContaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.numeroDaContaEdit.Properties.AutoHeight = false;
            this.numeroDaContaEdit.Properties.DisplayFormat.FormatString = "n0";
            this.numeroDaContaEdit.Properties.EditFormat.FormatString = "n0";
            this.numeroDaContaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroDaContaEdit.Size = new System.Drawing.Size(198, 17);
            this.numeroDaContaEdit.TabIndex = 5;
            // 
            // numeroDaAgenciaEdit
            // 
            this.numeroDaAgenciaEdit.DataSourceInformation = null;
            this.numeroDaAgenciaEdit.Location = new System.Drawing.Point(154, 80);
            this.numeroDaAgenciaEdit.Name = "numeroDaAgenciaEdit";
            this.numeroDaAgenciaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.numeroDaAgenciaEdit.Properties.Appearance.Options.UseFont = true;
            this.numeroDaAgenciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.numeroDaAgenciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.numeroDaAgenciaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.numeroDaAgenciaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numeroDaAgenciaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numeroDaAgenciaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.numeroDaAgenciaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.numeroDaAgenciaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.numeroDaAgenciaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.numeroDaAgenciaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.numeroDaAgenciaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.numeroDaAgenciaEdit.Properties.AutoHeight = false;
            this.numeroDaAgenciaEdit.Properties.DisplayFormat.FormatString = "n0";
            this.numeroDaAgenciaEdit.Properties.EditFormat.FormatString = "n0";
            this.numeroDaAgenciaEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numeroDaAgenciaEdit.Size = new System.Drawing.Size(141, 17);
            this.numeroDaAgenciaEdit.TabIndex = 4;
            // 
            // agenciaStatic
            // 
            this.agenciaStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.agenciaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.agenciaStatic.LinkedTo = this.numeroDaAgenciaEdit;
            this.agenciaStatic.Location = new System.Drawing.Point(8, 80);
            this.agenciaStatic.Name = "agenciaStatic";
            this.agenciaStatic.Size = new System.Drawing.Size(146, 17);
            this.agenciaStatic.TabIndex = 108;
            this.agenciaStatic.Text = "Agência";
            // 
            // lbBeneficiario
            // 
            this.lbBeneficiario.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lbBeneficiario.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lbBeneficiario.LinkedTo = this.cbTipoConta;
            this.lbBeneficiario.Location = new System.Drawing.Point(7, 100);
            this.lbBeneficiario.Name = "lbBeneficiario";
            this.lbBeneficiario.Size = new System.Drawing.Size(147, 19);
            this.lbBeneficiario.TabIndex = 158;
            this.lbBeneficiario.Text = "Tipo de Conta";
            // 
            // cbTipoConta
            // 
            this.cbTipoConta.DataSourceInformation = null;
            this.cbTipoConta.Location = new System.Drawing.Point(154, 100);
            this.cbTipoConta.Name = "cbTipoConta";
            this.cbTipoConta.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cbTipoConta.Properties.Appearance.Options.UseFont = true;
            this.cbTipoConta.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cbTipoConta.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbTipoConta.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbTipoConta.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.cbTipoConta.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbTipoConta.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbTipoConta.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cbTipoConta.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbTipoConta.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbTipoConta.Properties.AutoHeight = false;
            this.cbTipoConta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoConta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbTipoConta.Size = new System.Drawing.Size(141, 19);
            this.cbTipoConta.TabIndex = 157;
            // 
            // cbTipoChavePix
            // 
            this.cbTipoChavePix.DataSourceInformation = null;
            this.cbTipoChavePix.Location = new System.Drawing.Point(414, 100);
            this.cbTipoChavePix.Name = "cbTipoChavePix";
            this.cbTipoChavePix.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cbTipoChavePix.Properties.Appearance.Options.UseFont = true;
            this.cbTipoChavePix.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cbTipoChavePix.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbTipoChavePix.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbTipoChavePix.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.cbTipoChavePix.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbTipoChavePix.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbTipoChavePix.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.cbTipoChavePix.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbTipoChavePix.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbTipoChavePix.Properties.AutoHeight = false;
            this.cbTipoChavePix.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTipoChavePix.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbTipoChavePix.Size = new System.Drawing.Size(198, 19);
            this.cbTipoChavePix.TabIndex = 157;
            this.cbTipoChavePix.SelectedIndexChanged += new System.EventHandler(this.comboBoxSimple1_SelectedIndexChanged);
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = this.cbTipoChavePix;
            this.staticText1.Location = new System.Drawing.Point(301, 100);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(113, 19);
            this.staticText1.TabIndex = 158;
            this.staticText1.Text = "Tipo de Chave PIX";
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText2.LinkedTo = this.chavePixEdit;
            this.staticText2.Location = new System.Drawing.Point(8, 122);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(146, 17);
            this.staticText2.TabIndex = 98;
            this.staticText2.Text = "Chave PIX";
            // 
            // chavePixEdit
            // 
            this.chavePixEdit.DataSourceInformation = null;
            this.chavePixEdit.Location = new System.Drawing.Point(154, 122);
            this.chavePixEdit.Name = "chavePixEdit";
            this.chavePixEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.chavePixEdit.Properties.Appearance.Options.UseFont = true;
            this.chavePixEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.chavePixEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chavePixEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.chavePixEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.chavePixEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.chavePixEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.chavePixEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.chavePixEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.chavePixEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.chavePixEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.chavePixEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.chavePixEdit.Properties.AutoHeight = false;
            this.chavePixEdit.Properties.DisplayFormat.FormatString = "n0";
            this.chavePixEdit.Properties.EditFormat.FormatString = "n0";
            this.chavePixEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.chavePixEdit.Size = new System.Drawing.Size(458, 17);
            this.chavePixEdit.TabIndex = 2;
            // 
            // CriacaoDeContaBancariaDoFornecedorForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 191);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.cbTipoChavePix);
            this.Controls.Add(this.lbBeneficiario);
            this.Controls.Add(this.cbTipoConta);
            this.Controls.Add(this.agenciaStatic);
            this.Controls.Add(this.numeroDaContaStatic);
            this.Controls.Add(this.numeroDaAgenciaEdit);
            this.Controls.Add(this.dadosDoContaStatic);
            this.Controls.Add(this.numeroDaContaEdit);
            this.Controls.Add(this.chavePixEdit);
            this.Controls.Add(this.codigoDoBancoEdit);
            this.Controls.Add(this.nomeDoBancoEdit);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.bancoStatic);
            this.Controls.Add(this.cardCodeName);
            this.Controls.Add(this.fornecedorLinkedButton);
            this.Controls.Add(this.cardCodeEdit);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.okButton);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(660, 230);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(639, 220);
            this.Name = "CriacaoDeContaBancariaDoFornecedorForm";
            this.Text = "Nova Conta Bancária";
            ((System.ComponentModel.ISupportInitialize)(this.cardCodeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardCodeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoBancoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoBancoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroDaContaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroDaAgenciaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoConta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTipoChavePix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chavePixEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private Obberel.UI.Button okButton;
        private Obberel.UI.Button cancelarButton;
        private Obberel.UI.EditTextButton cardCodeName;
        private Obberel.UI.LinkedButton fornecedorLinkedButton;
        private Obberel.UI.EditText cardCodeEdit;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.EditText codigoDoBancoEdit;
        private Obberel.UI.EditTextButton nomeDoBancoEdit;
        private Obberel.UI.StaticText bancoStatic;
        private Obberel.UI.StaticText dadosDoContaStatic;
        private Obberel.UI.StaticText numeroDaContaStatic;
        private Obberel.UI.EditText numeroDaContaEdit;
        private Obberel.UI.EditText numeroDaAgenciaEdit;
        private Obberel.UI.StaticText agenciaStatic;
        private Obberel.UI.StaticText lbBeneficiario;
        private Obberel.UI.ComboBoxSimple cbTipoConta;
        private Obberel.UI.ComboBoxSimple cbTipoChavePix;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditText chavePixEdit;
    }
}
