namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.OrdensDePagamentoADisposicao
{
    partial class ParametrosParaOpADisposicaoEmLoteForm
    {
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
            this.cmdOk = new Obberel.UI.Button();
            this.cancelarButton = new Obberel.UI.Button();
            this.contratoLinkedButton = new Obberel.UI.LinkedButton();
            this.fornecedorStatic = new Obberel.UI.StaticText();
            this.dataTransferenciaStatic = new Obberel.UI.StaticText();
            this.dataDePagamentoEdit = new Obberel.UI.EditDateTime();
            this.chkAgrupaParcelas = new Obberel.UI.CheckBox();
            this.totalDasTrasferenciaText = new Obberel.UI.EditTextCalc();
            this.staticText1 = new Obberel.UI.StaticText();
            this.codigoDoContratoEdit = new Obberel.UI.EditTextButton();
            this.nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            this.itemDeFormulariotxt = new Obberel.UI.StaticText();
            this.itemDeFormularioCombo = new Obberel.UI.ComboBox();
            this.chkPagarNoContratoPadraoDaFilial = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataDePagamentoEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDePagamentoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDasTrasferenciaText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(7, 137);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "OK";
            // 
            // cancelarButton
            // 
            this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelarButton.Location = new System.Drawing.Point(88, 137);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(75, 23);
            this.cancelarButton.TabIndex = 7;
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
            this.dataTransferenciaStatic.LinkedTo = this.dataDePagamentoEdit;
            this.dataTransferenciaStatic.Location = new System.Drawing.Point(8, 59);
            this.dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            this.dataTransferenciaStatic.Size = new System.Drawing.Size(126, 20);
            this.dataTransferenciaStatic.TabIndex = 115;
            this.dataTransferenciaStatic.Text = "Data de Pagamento";
            // 
            // dataDePagamentoEdit
            // 
            this.dataDePagamentoEdit.DataSourceInformation = null;
            this.dataDePagamentoEdit.EditValue = null;
            this.dataDePagamentoEdit.Location = new System.Drawing.Point(134, 59);
            this.dataDePagamentoEdit.Name = "dataDePagamentoEdit";
            this.dataDePagamentoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDePagamentoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDePagamentoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDePagamentoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDePagamentoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDePagamentoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDePagamentoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDePagamentoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDePagamentoEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDePagamentoEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDePagamentoEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDePagamentoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDePagamentoEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDePagamentoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDePagamentoEdit.Size = new System.Drawing.Size(104, 20);
            this.dataDePagamentoEdit.TabIndex = 2;
            // 
            // chkAgrupaParcelas
            // 
            this.chkAgrupaParcelas.AutoSize = true;
            this.chkAgrupaParcelas.DataSourceInformation = null;
            this.chkAgrupaParcelas.Location = new System.Drawing.Point(134, 85);
            this.chkAgrupaParcelas.Name = "chkAgrupaParcelas";
            this.chkAgrupaParcelas.Size = new System.Drawing.Size(262, 17);
            this.chkAgrupaParcelas.TabIndex = 3;
            this.chkAgrupaParcelas.Text = "Agrupar parcelas do mesmo Parceiro de Negócio?";
            this.chkAgrupaParcelas.UseVisualStyleBackColor = true;
            // 
            // totalDasTrasferenciaText
            // 
            this.totalDasTrasferenciaText.DataSourceInformation = null;
            this.totalDasTrasferenciaText.DataType = Obberel.UI.BoDataType.Number;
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
            this.totalDasTrasferenciaText.Size = new System.Drawing.Size(175, 17);
            this.totalDasTrasferenciaText.TabIndex = 8;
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
            this.staticText1.Text = "Total das Ordens:";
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
            this.codigoDoContratoEdit.Size = new System.Drawing.Size(96, 17);
            this.codigoDoContratoEdit.TabIndex = 0;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new System.Drawing.Point(231, 9);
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
            this.nomeDoContratoEdit.Size = new System.Drawing.Size(288, 17);
            this.nomeDoContratoEdit.TabIndex = 1;
            // 
            // itemDeFormulariotxt
            // 
            this.itemDeFormulariotxt.LinkedTo = this.itemDeFormularioCombo;
            this.itemDeFormulariotxt.Location = new System.Drawing.Point(10, 108);
            this.itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            this.itemDeFormulariotxt.Size = new System.Drawing.Size(124, 19);
            this.itemDeFormulariotxt.TabIndex = 124;
            this.itemDeFormulariotxt.Text = "Item de Formulário";
            // 
            // itemDeFormularioCombo
            // 
            this.itemDeFormularioCombo.DataSourceInformation = null;
            this.itemDeFormularioCombo.Location = new System.Drawing.Point(134, 108);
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
            this.itemDeFormularioCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.itemDeFormularioCombo.ShowTextCombo = Obberel.UI.eShowTextCombo.False;
            this.itemDeFormularioCombo.Size = new System.Drawing.Size(384, 19);
            this.itemDeFormularioCombo.TabIndex = 5;
            this.itemDeFormularioCombo.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // chkPagarNoContratoPadraoDaFilial
            // 
            this.chkPagarNoContratoPadraoDaFilial.AutoSize = true;
            this.chkPagarNoContratoPadraoDaFilial.DataSourceInformation = null;
            this.chkPagarNoContratoPadraoDaFilial.Location = new System.Drawing.Point(134, 32);
            this.chkPagarNoContratoPadraoDaFilial.Name = "chkPagarNoContratoPadraoDaFilial";
            this.chkPagarNoContratoPadraoDaFilial.Size = new System.Drawing.Size(188, 17);
            this.chkPagarNoContratoPadraoDaFilial.TabIndex = 125;
            this.chkPagarNoContratoPadraoDaFilial.Text = "Pagar no contrato padrão da Filial";
            this.chkPagarNoContratoPadraoDaFilial.UseVisualStyleBackColor = true;
            // 
            // ParametrosParaOpADisposicaoEmLoteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 172);
            this.Controls.Add(this.chkPagarNoContratoPadraoDaFilial);
            this.Controls.Add(this.itemDeFormularioCombo);
            this.Controls.Add(this.itemDeFormulariotxt);
            this.Controls.Add(this.codigoDoContratoEdit);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.totalDasTrasferenciaText);
            this.Controls.Add(this.chkAgrupaParcelas);
            this.Controls.Add(this.dataTransferenciaStatic);
            this.Controls.Add(this.dataDePagamentoEdit);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.contratoLinkedButton);
            this.Controls.Add(this.fornecedorStatic);
            this.Controls.Add(this.cancelarButton);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParametrosParaOpADisposicaoEmLoteForm";
            this.Text = "Parâmetros para Ordem de Pagamento à Disposição";
            ((System.ComponentModel.ISupportInitialize)(this.dataDePagamentoEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDePagamentoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDasTrasferenciaText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDeFormularioCombo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cancelarButton;
        private Obberel.UI.LinkedButton contratoLinkedButton;
        private Obberel.UI.StaticText fornecedorStatic;
        private Obberel.UI.StaticText dataTransferenciaStatic;
        private Obberel.UI.EditDateTime dataDePagamentoEdit;
        private Obberel.UI.CheckBox chkAgrupaParcelas;
        private Obberel.UI.EditTextCalc totalDasTrasferenciaText;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditTextButton codigoDoContratoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        private Obberel.UI.StaticText itemDeFormulariotxt;
        private Obberel.UI.ComboBox itemDeFormularioCombo;
        private Obberel.UI.CheckBox chkPagarNoContratoPadraoDaFilial;
    }
}
