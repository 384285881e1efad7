namespace MeldeVel.UI.ConciliacaoDeCartao.Equipamentos
{
    using System.Drawing;
    using DevExpress.XtraEditors.Controls;
    using Obberel.UI;

    public partial class EquipamentoDeCartaoRetiradaForm
    {
        private Button cmdOk;
        private Button cancelarButton;
        private StaticText fornecedorStatic;
        private StaticText dataTransferenciaStatic;
        private EditDateTime dataRetiradaEdit;
        private StaticText staticText1;
        private EditTextButton parceiroEdit;
        private EditTextButton parceiroNomeEdit;
        private EditTextButton projetoEdit;
        private EditTextButton projetoNomeEdit;
        private StaticText staticText2;
        private EditDateTime dataDevolucaoEdit;
        private StaticText staticText3;
        private EditTextButton equipamentoEdit;
        private EditMemo observacaoEdit;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.cancelarButton = new Obberel.UI.Button();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.parceiroEdit = new Obberel.UI.EditTextButton();
            this.dataTransferenciaStatic = new Obberel.UI.StaticText();
            this.dataRetiradaEdit = new Obberel.UI.EditDateTime();
            this.staticText1 = new Obberel.UI.StaticText();
            this.dataDevolucaoEdit = new Obberel.UI.EditDateTime();
            this.parceiroNomeEdit = new Obberel.UI.EditTextButton();
            this.projetoEdit = new Obberel.UI.EditTextButton();
            this.projetoNomeEdit = new Obberel.UI.EditTextButton();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.equipamentoEdit = new Obberel.UI.EditTextButton();
            this.observacaoEdit = new Obberel.UI.EditMemo();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRetiradaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRetiradaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDevolucaoEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDevolucaoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroNomeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoNomeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipamentoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.observacaoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(9, 174);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 21;
            this.cmdOk.Text = "OK";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(90, 174);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 22;
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // fornecedorStatic
            // 
            this.fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorStatic.LinkedTo = this.parceiroEdit;
            this.fornecedorStatic.Location = new System.Drawing.Point(9, 37);
            this.fornecedorStatic.Name = "fornecedorStatic";
            this.fornecedorStatic.Size = new System.Drawing.Size(126, 17);
            this.fornecedorStatic.TabIndex = 0;
            this.fornecedorStatic.Text = "Parceiro";
            // 
            // parceiroEdit
            // 
            this.parceiroEdit.DataSourceInformation = null;
            this.parceiroEdit.EditValue = "";
            this.parceiroEdit.Location = new System.Drawing.Point(135, 37);
            this.parceiroEdit.Name = "parceiroEdit";
            this.parceiroEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.parceiroEdit.Properties.Appearance.Options.UseFont = true;
            this.parceiroEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.parceiroEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.parceiroEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.parceiroEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.parceiroEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.parceiroEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.parceiroEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.parceiroEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.parceiroEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.parceiroEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.parceiroEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.parceiroEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.parceiroEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.parceiroEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroEdit.Properties.AutoHeight = false;
            this.parceiroEdit.Properties.DisplayFormat.FormatString = "f0";
            this.parceiroEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.parceiroEdit.Properties.EditFormat.FormatString = "f0";
            this.parceiroEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.parceiroEdit.Properties.ValidateOnEnterKey = true;
            this.parceiroEdit.Size = new System.Drawing.Size(96, 17);
            this.parceiroEdit.TabIndex = 2;
            // 
            // dataTransferenciaStatic
            // 
            this.dataTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dataTransferenciaStatic.LinkedTo = this.dataRetiradaEdit;
            this.dataTransferenciaStatic.Location = new System.Drawing.Point(9, 77);
            this.dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            this.dataTransferenciaStatic.Size = new System.Drawing.Size(125, 20);
            this.dataTransferenciaStatic.TabIndex = 12;
            this.dataTransferenciaStatic.Text = "Data da Retirada";
            // 
            // dataRetiradaEdit
            // 
            this.dataRetiradaEdit.DataSourceInformation = null;
            this.dataRetiradaEdit.EditValue = null;
            this.dataRetiradaEdit.Location = new System.Drawing.Point(134, 77);
            this.dataRetiradaEdit.Name = "dataRetiradaEdit";
            this.dataRetiradaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataRetiradaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataRetiradaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataRetiradaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataRetiradaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataRetiradaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataRetiradaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataRetiradaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataRetiradaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataRetiradaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataRetiradaEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataRetiradaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataRetiradaEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataRetiradaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataRetiradaEdit.Size = new System.Drawing.Size(125, 20);
            this.dataRetiradaEdit.TabIndex = 13;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.dataDevolucaoEdit;
            this.staticText1.Location = new System.Drawing.Point(9, 100);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(125, 20);
            this.staticText1.TabIndex = 17;
            this.staticText1.Text = "Data da Devolução";
            // 
            // dataDevolucaoEdit
            // 
            this.dataDevolucaoEdit.DataSourceInformation = null;
            this.dataDevolucaoEdit.EditValue = null;
            this.dataDevolucaoEdit.Location = new System.Drawing.Point(134, 100);
            this.dataDevolucaoEdit.Name = "dataDevolucaoEdit";
            this.dataDevolucaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDevolucaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDevolucaoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDevolucaoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDevolucaoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDevolucaoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDevolucaoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDevolucaoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDevolucaoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDevolucaoEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDevolucaoEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDevolucaoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDevolucaoEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDevolucaoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDevolucaoEdit.Size = new System.Drawing.Size(125, 20);
            this.dataDevolucaoEdit.TabIndex = 13;
            // 
            // parceiroNomeEdit
            // 
            this.parceiroNomeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parceiroNomeEdit.DataSourceInformation = null;
            this.parceiroNomeEdit.EditValue = "";
            this.parceiroNomeEdit.Location = new System.Drawing.Point(237, 37);
            this.parceiroNomeEdit.Name = "parceiroNomeEdit";
            this.parceiroNomeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.parceiroNomeEdit.Properties.Appearance.Options.UseFont = true;
            this.parceiroNomeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.parceiroNomeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroNomeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.parceiroNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.parceiroNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.parceiroNomeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.parceiroNomeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroNomeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.parceiroNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.parceiroNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.parceiroNomeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.parceiroNomeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroNomeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.parceiroNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.parceiroNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.parceiroNomeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.parceiroNomeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.parceiroNomeEdit.Properties.AutoHeight = false;
            this.parceiroNomeEdit.Properties.DisplayFormat.FormatString = "f0";
            this.parceiroNomeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.parceiroNomeEdit.Properties.EditFormat.FormatString = "f0";
            this.parceiroNomeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.parceiroNomeEdit.Size = new System.Drawing.Size(425, 17);
            this.parceiroNomeEdit.TabIndex = 3;
            // 
            // projetoEdit
            // 
            this.projetoEdit.DataSourceInformation = null;
            this.projetoEdit.EditValue = "";
            this.projetoEdit.Location = new System.Drawing.Point(135, 58);
            this.projetoEdit.Name = "projetoEdit";
            this.projetoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.projetoEdit.Properties.Appearance.Options.UseFont = true;
            this.projetoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projetoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projetoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.projetoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projetoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projetoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.projetoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projetoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projetoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.projetoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoEdit.Properties.AutoHeight = false;
            this.projetoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.projetoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoEdit.Properties.EditFormat.FormatString = "f0";
            this.projetoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoEdit.Properties.ValidateOnEnterKey = true;
            this.projetoEdit.Size = new System.Drawing.Size(96, 17);
            this.projetoEdit.TabIndex = 8;
            // 
            // projetoNomeEdit
            // 
            this.projetoNomeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.projetoNomeEdit.DataSourceInformation = null;
            this.projetoNomeEdit.EditValue = "";
            this.projetoNomeEdit.Location = new System.Drawing.Point(237, 58);
            this.projetoNomeEdit.Name = "projetoNomeEdit";
            this.projetoNomeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.projetoNomeEdit.Properties.Appearance.Options.UseFont = true;
            this.projetoNomeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoNomeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoNomeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.projetoNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.projetoNomeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.projetoNomeEdit.Properties.AutoHeight = false;
            this.projetoNomeEdit.Properties.DisplayFormat.FormatString = "f0";
            this.projetoNomeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoNomeEdit.Properties.EditFormat.FormatString = "f0";
            this.projetoNomeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.projetoNomeEdit.Size = new System.Drawing.Size(425, 17);
            this.projetoNomeEdit.TabIndex = 9;
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.projetoEdit;
            this.staticText2.Location = new System.Drawing.Point(9, 58);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(126, 17);
            this.staticText2.TabIndex = 6;
            this.staticText2.Text = "Projeto";
            // 
            // staticText3
            // 
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.equipamentoEdit;
            this.staticText3.Location = new System.Drawing.Point(9, 17);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(126, 17);
            this.staticText3.TabIndex = 0;
            this.staticText3.Text = "Nº de Série";
            // 
            // equipamentoEdit
            // 
            this.equipamentoEdit.DataSourceInformation = null;
            this.equipamentoEdit.EditValue = "";
            this.equipamentoEdit.Location = new System.Drawing.Point(135, 17);
            this.equipamentoEdit.Name = "equipamentoEdit";
            this.equipamentoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.equipamentoEdit.Properties.Appearance.Options.UseFont = true;
            this.equipamentoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.equipamentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.equipamentoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.equipamentoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.equipamentoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.equipamentoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.equipamentoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.equipamentoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.equipamentoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.equipamentoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.equipamentoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.equipamentoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.equipamentoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.equipamentoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.equipamentoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.equipamentoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.equipamentoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.equipamentoEdit.Properties.AutoHeight = false;
            this.equipamentoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.equipamentoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.equipamentoEdit.Properties.EditFormat.FormatString = "f0";
            this.equipamentoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.equipamentoEdit.Properties.ReadOnly = true;
            this.equipamentoEdit.Properties.ValidateOnEnterKey = true;
            this.equipamentoEdit.Size = new System.Drawing.Size(202, 17);
            this.equipamentoEdit.TabIndex = 2;
            // 
            // observacaoEdit
            // 
            this.observacaoEdit.DataSourceInformation = null;
            this.observacaoEdit.Location = new System.Drawing.Point(265, 78);
            this.observacaoEdit.Name = "observacaoEdit";
            this.observacaoEdit.Size = new System.Drawing.Size(396, 90);
            this.observacaoEdit.TabIndex = 23;
            this.observacaoEdit.UseOptimizedRendering = true;
            // 
            // EquipamentoDeCartaoRetiradaForm
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 209);
            this.Controls.Add(this.observacaoEdit);
            this.Controls.Add(this.projetoEdit);
            this.Controls.Add(this.projetoNomeEdit);
            this.Controls.Add(this.equipamentoEdit);
            this.Controls.Add(this.parceiroEdit);
            this.Controls.Add(this.parceiroNomeEdit);
            this.Controls.Add(this.dataTransferenciaStatic);
            this.Controls.Add(this.dataDevolucaoEdit);
            this.Controls.Add(this.dataRetiradaEdit);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.staticText2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EquipamentoDeCartaoRetiradaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Retirada / Devolução de Equipamento";
            ((System.ComponentModel.ISupportInitialize)(this.parceiroEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRetiradaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRetiradaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDevolucaoEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDevolucaoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parceiroNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projetoNomeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipamentoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.observacaoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
