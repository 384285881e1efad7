namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.PixQrCodes
{
    partial class ConfirmaPixQrCodeEmLoteForm
    {
        private Obberel.UI.GroupBox groupBox1;
        private Obberel.UI.DataGrid gridBoletos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBoletos;
        private Obberel.UI.Button buttonCancel;
        private Obberel.UI.Button buttonOK;
        private Obberel.UI.GroupBox groupBox2;
        private Obberel.UI.Button cmdAtualizar;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditTextCalc totalSelecionadoEdit;
        private Obberel.UI.StaticText itemDeFormulariotxt;
        private Obberel.UI.ComboBoxSimple ItemFormularioCombo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditMemo observacoesEdit;
        private Obberel.UI.ComboBoxSimple contratoCombo;
        private Obberel.UI.ComboBoxSimple formaDePagamentoBancoCombo;
        private Obberel.UI.StaticText contratoStatic;
        private Obberel.UI.EditText valorDoBoletoEdit;
        private Obberel.UI.StaticText valorBoletoLabel;
        private Obberel.UI.EditText vencimentoEdit;
        private Obberel.UI.StaticText dataPagamentoLavel;
        private Obberel.UI.EditDateTime dataDoPagamentoEdit;
        private Obberel.UI.StaticText formaDePagamentoBancoStatic;
        private Obberel.UI.StaticText vencimentoStatic;
        private Obberel.UI.StaticText obervacoesLabel;
        private Obberel.UI.StaticText bancoLabel;
        private Obberel.UI.StaticText pixQrCodelLabel;
        private Obberel.UI.StaticText lbBeneficiario;
        private Obberel.UI.ComboBoxSimple cbBeneficiario;
        private Obberel.UI.EditMemo qrCodeEdit;
        private Obberel.UI.CheckBox ckbDescontoPorInstrucao;
        private Obberel.UI.CheckBox chkPermitirPagaBoletoMultaJuros;
        private Obberel.UI.ComboBoxSimple bancosCombo;
        private Obberel.UI.CheckBox chkNaoValidarCredito;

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
            this.groupBox1 = new Obberel.UI.GroupBox();
            this.groupBox2 = new Obberel.UI.GroupBox();
            this.chkPermitirPagaBoletoMultaJuros = new Obberel.UI.CheckBox();
            this.ckbDescontoPorInstrucao = new Obberel.UI.CheckBox();
            this.lbBeneficiario = new Obberel.UI.StaticText();
            this.cbBeneficiario = new Obberel.UI.ComboBoxSimple();
            this.itemDeFormulariotxt = new Obberel.UI.StaticText();
            this.ItemFormularioCombo = new Obberel.UI.ComboBoxSimple();
            this.staticText1 = new Obberel.UI.StaticText();
            this.observacoesEdit = new Obberel.UI.EditMemo();
            this.bancosCombo = new Obberel.UI.ComboBoxSimple();
            this.contratoCombo = new Obberel.UI.ComboBoxSimple();
            this.formaDePagamentoBancoCombo = new Obberel.UI.ComboBoxSimple();
            this.contratoStatic = new Obberel.UI.StaticText();
            this.valorDoBoletoEdit = new Obberel.UI.EditText();
            this.valorBoletoLabel = new Obberel.UI.StaticText();
            this.vencimentoEdit = new Obberel.UI.EditText();
            this.dataPagamentoLavel = new Obberel.UI.StaticText();
            this.dataDoPagamentoEdit = new Obberel.UI.EditDateTime();
            this.formaDePagamentoBancoStatic = new Obberel.UI.StaticText();
            this.vencimentoStatic = new Obberel.UI.StaticText();
            this.obervacoesLabel = new Obberel.UI.StaticText();
            this.bancoLabel = new Obberel.UI.StaticText();
            this.pixQrCodelLabel = new Obberel.UI.StaticText();
            this.qrCodeEdit = new Obberel.UI.EditMemo();
            this.staticText2 = new Obberel.UI.StaticText();
            this.totalSelecionadoEdit = new Obberel.UI.EditTextCalc();
            this.cmdAtualizar = new Obberel.UI.Button();
            this.gridBoletos = new Obberel.UI.DataGrid();
            this.gridViewBoletos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonCancel = new Obberel.UI.Button();
            this.buttonOK = new Obberel.UI.Button();
            this.chkNaoValidarCredito = new Obberel.UI.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeneficiario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemFormularioCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.observacoesEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancosCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaDePagamentoBancoCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorDoBoletoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vencimentoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoPagamentoEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoPagamentoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrCodeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSelecionadoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBoletos)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.gridBoletos);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(880, 502);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Documentos Pix QrCode preparados";
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chkNaoValidarCredito);
            this.groupBox2.Controls.Add(this.chkPermitirPagaBoletoMultaJuros);
            this.groupBox2.Controls.Add(this.ckbDescontoPorInstrucao);
            this.groupBox2.Controls.Add(this.lbBeneficiario);
            this.groupBox2.Controls.Add(this.cbBeneficiario);
            this.groupBox2.Controls.Add(this.itemDeFormulariotxt);
            this.groupBox2.Controls.Add(this.staticText1);
            this.groupBox2.Controls.Add(this.ItemFormularioCombo);
            this.groupBox2.Controls.Add(this.bancosCombo);
            this.groupBox2.Controls.Add(this.contratoCombo);
            this.groupBox2.Controls.Add(this.formaDePagamentoBancoCombo);
            this.groupBox2.Controls.Add(this.contratoStatic);
            this.groupBox2.Controls.Add(this.valorDoBoletoEdit);
            this.groupBox2.Controls.Add(this.valorBoletoLabel);
            this.groupBox2.Controls.Add(this.vencimentoEdit);
            this.groupBox2.Controls.Add(this.dataPagamentoLavel);
            this.groupBox2.Controls.Add(this.dataDoPagamentoEdit);
            this.groupBox2.Controls.Add(this.formaDePagamentoBancoStatic);
            this.groupBox2.Controls.Add(this.vencimentoStatic);
            this.groupBox2.Controls.Add(this.observacoesEdit);
            this.groupBox2.Controls.Add(this.obervacoesLabel);
            this.groupBox2.Controls.Add(this.bancoLabel);
            this.groupBox2.Controls.Add(this.pixQrCodelLabel);
            this.groupBox2.Controls.Add(this.staticText2);
            this.groupBox2.Controls.Add(this.totalSelecionadoEdit);
            this.groupBox2.Controls.Add(this.cmdAtualizar);
            this.groupBox2.Controls.Add(this.qrCodeEdit);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(9, 263);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(871, 233);
            this.groupBox2.TabIndex = 57;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Manutenção de Dados";
            // 
            // chkPermitirPagaBoletoMultaJuros
            // 
            this.chkPermitirPagaBoletoMultaJuros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPermitirPagaBoletoMultaJuros.DataSourceInformation = null;
            this.chkPermitirPagaBoletoMultaJuros.Location = new System.Drawing.Point(608, 131);
            this.chkPermitirPagaBoletoMultaJuros.Name = "chkPermitirPagaBoletoMultaJuros";
            this.chkPermitirPagaBoletoMultaJuros.Size = new System.Drawing.Size(180, 17);
            this.chkPermitirPagaBoletoMultaJuros.TabIndex = 156;
            this.chkPermitirPagaBoletoMultaJuros.Text = "Pix possui multa/juros?";
            this.chkPermitirPagaBoletoMultaJuros.UseVisualStyleBackColor = true;
            // 
            // ckbDescontoPorInstrucao
            // 
            this.ckbDescontoPorInstrucao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckbDescontoPorInstrucao.DataSourceInformation = null;
            this.ckbDescontoPorInstrucao.Location = new System.Drawing.Point(608, 108);
            this.ckbDescontoPorInstrucao.Name = "ckbDescontoPorInstrucao";
            this.ckbDescontoPorInstrucao.Size = new System.Drawing.Size(180, 17);
            this.ckbDescontoPorInstrucao.TabIndex = 155;
            this.ckbDescontoPorInstrucao.Text = "Desconto por instrução?";
            this.ckbDescontoPorInstrucao.UseVisualStyleBackColor = true;
            // 
            // lbBeneficiario
            // 
            this.lbBeneficiario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbBeneficiario.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbBeneficiario.LinkedTo = this.cbBeneficiario;
            this.lbBeneficiario.Location = new System.Drawing.Point(6, 188);
            this.lbBeneficiario.Name = "lbBeneficiario";
            this.lbBeneficiario.Size = new System.Drawing.Size(119, 19);
            this.lbBeneficiario.TabIndex = 154;
            this.lbBeneficiario.Text = "Beneficiário";
            // 
            // cbBeneficiario
            // 
            this.cbBeneficiario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBeneficiario.DataSourceInformation = null;
            this.cbBeneficiario.Location = new System.Drawing.Point(125, 188);
            this.cbBeneficiario.Name = "cbBeneficiario";
            this.cbBeneficiario.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cbBeneficiario.Properties.Appearance.Options.UseFont = true;
            this.cbBeneficiario.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbBeneficiario.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cbBeneficiario.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cbBeneficiario.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.cbBeneficiario.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.cbBeneficiario.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.cbBeneficiario.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.cbBeneficiario.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cbBeneficiario.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cbBeneficiario.Properties.AutoHeight = false;
            this.cbBeneficiario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBeneficiario.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbBeneficiario.Size = new System.Drawing.Size(458, 19);
            this.cbBeneficiario.TabIndex = 153;
            // 
            // itemDeFormulariotxt
            // 
            this.itemDeFormulariotxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.itemDeFormulariotxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.itemDeFormulariotxt.LinkedTo = this.ItemFormularioCombo;
            this.itemDeFormulariotxt.Location = new System.Drawing.Point(6, 169);
            this.itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            this.itemDeFormulariotxt.Size = new System.Drawing.Size(119, 19);
            this.itemDeFormulariotxt.TabIndex = 152;
            this.itemDeFormulariotxt.Text = "Item de Formulário";
            // 
            // ItemFormularioCombo
            // 
            this.ItemFormularioCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemFormularioCombo.DataSourceInformation = null;
            this.ItemFormularioCombo.Location = new System.Drawing.Point(125, 169);
            this.ItemFormularioCombo.Name = "ItemFormularioCombo";
            this.ItemFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.ItemFormularioCombo.Properties.Appearance.Options.UseFont = true;
            this.ItemFormularioCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.ItemFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.ItemFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.ItemFormularioCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.ItemFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.ItemFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.ItemFormularioCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.ItemFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.ItemFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.ItemFormularioCombo.Properties.AutoHeight = false;
            this.ItemFormularioCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ItemFormularioCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ItemFormularioCombo.Size = new System.Drawing.Size(458, 19);
            this.ItemFormularioCombo.TabIndex = 134;
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.observacoesEdit;
            this.staticText1.Location = new System.Drawing.Point(349, 139);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(0, 27);
            this.staticText1.TabIndex = 151;
            this.staticText1.Text = "Observações";
            // 
            // observacoesEdit
            // 
            this.observacoesEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.observacoesEdit.DataSourceInformation = null;
            this.observacoesEdit.Location = new System.Drawing.Point(125, 139);
            this.observacoesEdit.Name = "observacoesEdit";
            this.observacoesEdit.Size = new System.Drawing.Size(458, 27);
            this.observacoesEdit.TabIndex = 132;
            // 
            // bancosCombo
            // 
            this.bancosCombo.DataSourceInformation = null;
            this.bancosCombo.EditValue = "";
            this.bancosCombo.Location = new System.Drawing.Point(125, 99);
            this.bancosCombo.Name = "bancosCombo";
            this.bancosCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.bancosCombo.Properties.Appearance.Options.UseFont = true;
            this.bancosCombo.Properties.Appearance.Options.UseTextOptions = true;
            this.bancosCombo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bancosCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.bancosCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bancosCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.bancosCombo.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.bancosCombo.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bancosCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.bancosCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.bancosCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.bancosCombo.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.bancosCombo.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bancosCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.bancosCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.bancosCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.bancosCombo.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.bancosCombo.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bancosCombo.Properties.AutoHeight = false;
            this.bancosCombo.Properties.DisplayFormat.FormatString = "f0";
            this.bancosCombo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bancosCombo.Properties.EditFormat.FormatString = "f0";
            this.bancosCombo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bancosCombo.Properties.ReadOnly = true;
            this.bancosCombo.Properties.ValidateOnEnterKey = true;
            this.bancosCombo.Size = new System.Drawing.Size(441, 17);
            this.bancosCombo.TabIndex = 129;
            // 
            // contratoCombo
            // 
            this.contratoCombo.DataSourceInformation = null;
            this.contratoCombo.EditValue = "";
            this.contratoCombo.Location = new System.Drawing.Point(125, 120);
            this.contratoCombo.Name = "contratoCombo";
            this.contratoCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.contratoCombo.Properties.Appearance.Options.UseFont = true;
            this.contratoCombo.Properties.Appearance.Options.UseTextOptions = true;
            this.contratoCombo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contratoCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contratoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contratoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contratoCombo.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.contratoCombo.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contratoCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.contratoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contratoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contratoCombo.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.contratoCombo.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contratoCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contratoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contratoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contratoCombo.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.contratoCombo.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contratoCombo.Properties.AutoHeight = false;
            this.contratoCombo.Properties.DisplayFormat.FormatString = "f0";
            this.contratoCombo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contratoCombo.Properties.EditFormat.FormatString = "f0";
            this.contratoCombo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contratoCombo.Properties.ReadOnly = true;
            this.contratoCombo.Properties.ValidateOnEnterKey = true;
            this.contratoCombo.Size = new System.Drawing.Size(441, 17);
            this.contratoCombo.TabIndex = 129;
            // 
            // formaDePagamentoBancoCombo
            // 
            this.formaDePagamentoBancoCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formaDePagamentoBancoCombo.DataSourceInformation = null;
            this.formaDePagamentoBancoCombo.Location = new System.Drawing.Point(216, 210);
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
            this.formaDePagamentoBancoCombo.Size = new System.Drawing.Size(367, 17);
            this.formaDePagamentoBancoCombo.TabIndex = 138;
            // 
            // contratoStatic
            // 
            this.contratoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.contratoStatic.LinkedTo = this.contratoCombo;
            this.contratoStatic.Location = new System.Drawing.Point(6, 120);
            this.contratoStatic.Name = "contratoStatic";
            this.contratoStatic.Size = new System.Drawing.Size(119, 17);
            this.contratoStatic.TabIndex = 149;
            this.contratoStatic.Text = "Contrato";
            this.contratoStatic.Visible = false;
            // 
            // valorDoBoletoEdit
            // 
            this.valorDoBoletoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.valorDoBoletoEdit.DataSourceInformation = null;
            this.valorDoBoletoEdit.DataType = Obberel.UI.BoDataType.dt_SUM;
            this.valorDoBoletoEdit.Location = new System.Drawing.Point(742, 85);
            this.valorDoBoletoEdit.Name = "valorDoBoletoEdit";
            this.valorDoBoletoEdit.Properties.AllowMouseWheel = false;
            this.valorDoBoletoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.valorDoBoletoEdit.Properties.Appearance.Options.UseFont = true;
            this.valorDoBoletoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.valorDoBoletoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.valorDoBoletoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorDoBoletoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.valorDoBoletoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valorDoBoletoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.valorDoBoletoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.valorDoBoletoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.valorDoBoletoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.valorDoBoletoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.valorDoBoletoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.valorDoBoletoEdit.Properties.AutoHeight = false;
            this.valorDoBoletoEdit.Properties.DisplayFormat.FormatString = "n2";
            this.valorDoBoletoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorDoBoletoEdit.Properties.EditFormat.FormatString = "n2";
            this.valorDoBoletoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valorDoBoletoEdit.Properties.Mask.EditMask = "n2";
            this.valorDoBoletoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.valorDoBoletoEdit.Size = new System.Drawing.Size(124, 17);
            this.valorDoBoletoEdit.TabIndex = 128;
            // 
            // valorBoletoLabel
            // 
            this.valorBoletoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.valorBoletoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.valorBoletoLabel.LinkedTo = this.valorDoBoletoEdit;
            this.valorBoletoLabel.Location = new System.Drawing.Point(605, 85);
            this.valorBoletoLabel.Name = "valorBoletoLabel";
            this.valorBoletoLabel.Size = new System.Drawing.Size(137, 17);
            this.valorBoletoLabel.TabIndex = 146;
            this.valorBoletoLabel.Text = "Valor do Pagamento";
            // 
            // vencimentoEdit
            // 
            this.vencimentoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vencimentoEdit.DataSourceInformation = null;
            this.vencimentoEdit.DataType = Obberel.UI.BoDataType.dt_DATE;
            this.vencimentoEdit.Location = new System.Drawing.Point(742, 42);
            this.vencimentoEdit.Name = "vencimentoEdit";
            this.vencimentoEdit.Properties.AllowMouseWheel = false;
            this.vencimentoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.vencimentoEdit.Properties.Appearance.Options.UseFont = true;
            this.vencimentoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.vencimentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.vencimentoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.vencimentoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.vencimentoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.vencimentoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.vencimentoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.vencimentoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.vencimentoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.vencimentoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.vencimentoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.vencimentoEdit.Properties.AutoHeight = false;
            this.vencimentoEdit.Properties.DisplayFormat.FormatString = "d";
            this.vencimentoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.vencimentoEdit.Properties.EditFormat.FormatString = "d";
            this.vencimentoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.vencimentoEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.vencimentoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.vencimentoEdit.Properties.Mask.ShowPlaceHolders = false;
            this.vencimentoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.vencimentoEdit.Size = new System.Drawing.Size(124, 17);
            this.vencimentoEdit.TabIndex = 122;
            // 
            // dataPagamentoLavel
            // 
            this.dataPagamentoLavel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataPagamentoLavel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataPagamentoLavel.LinkedTo = null;
            this.dataPagamentoLavel.Location = new System.Drawing.Point(605, 63);
            this.dataPagamentoLavel.Name = "dataPagamentoLavel";
            this.dataPagamentoLavel.Size = new System.Drawing.Size(127, 17);
            this.dataPagamentoLavel.TabIndex = 143;
            this.dataPagamentoLavel.Text = "Data de Pagamento";
            // 
            // dataDoPagamentoEdit
            // 
            this.dataDoPagamentoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataDoPagamentoEdit.DataSourceInformation = null;
            this.dataDoPagamentoEdit.EditValue = null;
            this.dataDoPagamentoEdit.Location = new System.Drawing.Point(742, 63);
            this.dataDoPagamentoEdit.Name = "dataDoPagamentoEdit";
            this.dataDoPagamentoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDoPagamentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoPagamentoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDoPagamentoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoPagamentoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDoPagamentoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoPagamentoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDoPagamentoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDoPagamentoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoPagamentoEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDoPagamentoEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDoPagamentoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDoPagamentoEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDoPagamentoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDoPagamentoEdit.Size = new System.Drawing.Size(124, 20);
            this.dataDoPagamentoEdit.TabIndex = 125;
            // 
            // formaDePagamentoBancoStatic
            // 
            this.formaDePagamentoBancoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.formaDePagamentoBancoStatic.LinkedTo = this.formaDePagamentoBancoCombo;
            this.formaDePagamentoBancoStatic.Location = new System.Drawing.Point(6, 210);
            this.formaDePagamentoBancoStatic.Name = "formaDePagamentoBancoStatic";
            this.formaDePagamentoBancoStatic.Size = new System.Drawing.Size(210, 17);
            this.formaDePagamentoBancoStatic.TabIndex = 141;
            this.formaDePagamentoBancoStatic.Text = "Forma de Pagamento no Banco";
            // 
            // vencimentoStatic
            // 
            this.vencimentoStatic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vencimentoStatic.LinkedTo = null;
            this.vencimentoStatic.Location = new System.Drawing.Point(605, 42);
            this.vencimentoStatic.Name = "vencimentoStatic";
            this.vencimentoStatic.Size = new System.Drawing.Size(128, 17);
            this.vencimentoStatic.TabIndex = 142;
            this.vencimentoStatic.Text = "Data de Vencimento";
            // 
            // obervacoesLabel
            // 
            this.obervacoesLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.obervacoesLabel.LinkedTo = this.observacoesEdit;
            this.obervacoesLabel.Location = new System.Drawing.Point(6, 139);
            this.obervacoesLabel.Name = "obervacoesLabel";
            this.obervacoesLabel.Size = new System.Drawing.Size(119, 27);
            this.obervacoesLabel.TabIndex = 145;
            this.obervacoesLabel.Text = "Observações";
            this.obervacoesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bancoLabel
            // 
            this.bancoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.bancoLabel.LinkedTo = this.bancosCombo;
            this.bancoLabel.Location = new System.Drawing.Point(6, 99);
            this.bancoLabel.Name = "bancoLabel";
            this.bancoLabel.Size = new System.Drawing.Size(119, 17);
            this.bancoLabel.TabIndex = 144;
            this.bancoLabel.Text = "Banco";
            // 
            // pixQrCodelLabel
            // 
            this.pixQrCodelLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pixQrCodelLabel.LinkedTo = this.qrCodeEdit;
            this.pixQrCodelLabel.Location = new System.Drawing.Point(6, 42);
            this.pixQrCodelLabel.Name = "pixQrCodelLabel";
            this.pixQrCodelLabel.Size = new System.Drawing.Size(119, 54);
            this.pixQrCodelLabel.TabIndex = 140;
            this.pixQrCodelLabel.Text = "Qr Code do Pix";
            this.pixQrCodelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qrCodeEdit
            // 
            this.qrCodeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.qrCodeEdit.DataSourceInformation = null;
            this.qrCodeEdit.Location = new System.Drawing.Point(125, 42);
            this.qrCodeEdit.Name = "qrCodeEdit";
            this.qrCodeEdit.Properties.AllowMouseWheel = false;
            this.qrCodeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.qrCodeEdit.Properties.Appearance.Options.UseFont = true;
            this.qrCodeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.qrCodeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.qrCodeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.qrCodeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.qrCodeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.qrCodeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.qrCodeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.qrCodeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.qrCodeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.qrCodeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.qrCodeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.qrCodeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.qrCodeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.qrCodeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.qrCodeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.qrCodeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.qrCodeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.qrCodeEdit.Properties.DisplayFormat.FormatString = "f0";
            this.qrCodeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.qrCodeEdit.Properties.EditFormat.FormatString = "f0";
            this.qrCodeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.qrCodeEdit.Size = new System.Drawing.Size(458, 54);
            this.qrCodeEdit.TabIndex = 121;
            this.qrCodeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qrCodeEdit_KeyDown);
            // 
            // staticText2
            // 
            this.staticText2.LinkedTo = this.totalSelecionadoEdit;
            this.staticText2.Location = new System.Drawing.Point(6, 21);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(174, 17);
            this.staticText2.TabIndex = 119;
            this.staticText2.Text = "Total Selec. p/ Previsões";
            // 
            // totalSelecionadoEdit
            // 
            this.totalSelecionadoEdit.DataSourceInformation = null;
            this.totalSelecionadoEdit.DataType = Obberel.UI.BoDataType.dt_SUM;
            this.totalSelecionadoEdit.Location = new System.Drawing.Point(180, 21);
            this.totalSelecionadoEdit.Name = "totalSelecionadoEdit";
            this.totalSelecionadoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.totalSelecionadoEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseFont = true;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.totalSelecionadoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.totalSelecionadoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.totalSelecionadoEdit.Properties.AutoHeight = false;
            this.totalSelecionadoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.totalSelecionadoEdit.Properties.DisplayFormat.FormatString = "n2";
            this.totalSelecionadoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSelecionadoEdit.Properties.EditFormat.FormatString = "n2";
            this.totalSelecionadoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalSelecionadoEdit.Properties.Mask.EditMask = "n2";
            this.totalSelecionadoEdit.Properties.ReadOnly = true;
            this.totalSelecionadoEdit.Size = new System.Drawing.Size(186, 17);
            this.totalSelecionadoEdit.TabIndex = 0;
            // 
            // cmdAtualizar
            // 
            this.cmdAtualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAtualizar.Location = new System.Drawing.Point(761, 188);
            this.cmdAtualizar.Name = "cmdAtualizar";
            this.cmdAtualizar.Size = new System.Drawing.Size(104, 23);
            this.cmdAtualizar.TabIndex = 8;
            this.cmdAtualizar.Text = "Atualizar";
            this.cmdAtualizar.ToolTip = "Atualizar Dados do Parceiro Selecionado";
            // 
            // gridBoletos
            // 
            this.gridBoletos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBoletos.Location = new System.Drawing.Point(6, 18);
            this.gridBoletos.MainView = this.gridViewBoletos;
            this.gridBoletos.Name = "gridBoletos";
            this.gridBoletos.Size = new System.Drawing.Size(871, 229);
            this.gridBoletos.TabIndex = 56;
            this.gridBoletos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBoletos});
            // 
            // gridViewBoletos
            // 
            this.gridViewBoletos.GridControl = this.gridBoletos;
            this.gridViewBoletos.Name = "gridViewBoletos";
            this.gridViewBoletos.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewBoletos.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewBoletos.OptionsSelection.MultiSelect = true;
            this.gridViewBoletos.OptionsView.ColumnAutoWidth = false;
            this.gridViewBoletos.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(81, 514);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancelar";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(6, 514);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(69, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // chkNaoValidarCredito
            // 
            this.chkNaoValidarCredito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNaoValidarCredito.DataSourceInformation = null;
            this.chkNaoValidarCredito.Location = new System.Drawing.Point(608, 154);
            this.chkNaoValidarCredito.Name = "chkNaoValidarCredito";
            this.chkNaoValidarCredito.Size = new System.Drawing.Size(180, 17);
            this.chkNaoValidarCredito.TabIndex = 157;
            this.chkNaoValidarCredito.Text = "Não validar crédito";
            this.chkNaoValidarCredito.UseVisualStyleBackColor = true;
            // 
            // ConfirmaPixQrCodeEmLoteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 549);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "ConfirmaPixQrCodeEmLoteForm";
            this.Text = "Confirmar Documentos Pix QrCode em lote";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbBeneficiario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemFormularioCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.observacoesEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bancosCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formaDePagamentoBancoCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valorDoBoletoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vencimentoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoPagamentoEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDoPagamentoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrCodeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalSelecionadoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBoletos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
