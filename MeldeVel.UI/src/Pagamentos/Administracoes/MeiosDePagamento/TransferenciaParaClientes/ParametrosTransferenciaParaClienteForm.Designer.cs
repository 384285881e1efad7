namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaParaClientes;

partial class ParametrosTransferenciaParaClienteForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components is not null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            itemDeFormularioCombo = new Obberel.UI.ComboBoxSimple();
            itemDeFormulariotxt = new Obberel.UI.StaticText();
            codigoDoContratoEdit = new Obberel.UI.EditTextButton();
            nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            chkPagarNaDataVencimentoParcela = new Obberel.UI.CheckBox();
            chkAgrupaParcelas = new Obberel.UI.CheckBox();
            dataTransferenciaStatic = new Obberel.UI.StaticText();
            dataTransferenciaEdit = new Obberel.UI.EditDateTime();
            cboFinalidade = new Obberel.UI.ComboBoxSimple();
            finalidadeDocTedStatic = new Obberel.UI.StaticText();
            fornecedorStatic = new Obberel.UI.StaticText();
            cancelarButton = new Obberel.UI.Button();
            cmdOk = new Obberel.UI.Button();
            chkGerarTodosComoPix = new Obberel.UI.CheckBox();
            chkPagarNoContratoPadraoDaFilial = new Obberel.UI.CheckBox();
            ((System.ComponentModel.ISupportInitialize)itemDeFormularioCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoContratoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoContratoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataTransferenciaEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataTransferenciaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboFinalidade.Properties).BeginInit();
            SuspendLayout();
            // 
            // itemDeFormularioCombo
            // 
            itemDeFormularioCombo.DataSourceInformation = null;
            itemDeFormularioCombo.Location = new System.Drawing.Point(131, 144);
            itemDeFormularioCombo.Name = "itemDeFormularioCombo";
            itemDeFormularioCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            itemDeFormularioCombo.Properties.Appearance.Options.UseFont = true;
            itemDeFormularioCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            itemDeFormularioCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            itemDeFormularioCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            itemDeFormularioCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            itemDeFormularioCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            itemDeFormularioCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            itemDeFormularioCombo.Properties.AutoHeight = false;
            itemDeFormularioCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itemDeFormularioCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            itemDeFormularioCombo.Size = new System.Drawing.Size(384, 19);
            itemDeFormularioCombo.TabIndex = 6;
            // 
            // itemDeFormulariotxt
            // 
            itemDeFormulariotxt.LinkedTo = itemDeFormularioCombo;
            itemDeFormulariotxt.Location = new System.Drawing.Point(6, 144);
            itemDeFormulariotxt.Name = "itemDeFormulariotxt";
            itemDeFormulariotxt.Size = new System.Drawing.Size(125, 19);
            itemDeFormulariotxt.TabIndex = 137;
            itemDeFormulariotxt.Text = "Item de Formulário";
            // 
            // codigoDoContratoEdit
            // 
            codigoDoContratoEdit.DataSourceInformation = null;
            codigoDoContratoEdit.EditValue = "";
            codigoDoContratoEdit.Location = new System.Drawing.Point(132, 5);
            codigoDoContratoEdit.Name = "codigoDoContratoEdit";
            codigoDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            codigoDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            codigoDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            codigoDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            codigoDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            codigoDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            codigoDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            codigoDoContratoEdit.Properties.AutoHeight = false;
            codigoDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            codigoDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            codigoDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            codigoDoContratoEdit.Properties.ValidateOnEnterKey = true;
            codigoDoContratoEdit.Size = new System.Drawing.Size(96, 17);
            codigoDoContratoEdit.TabIndex = 0;
            // 
            // nomeDoContratoEdit
            // 
            nomeDoContratoEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            nomeDoContratoEdit.DataSourceInformation = null;
            nomeDoContratoEdit.EditValue = "";
            nomeDoContratoEdit.Location = new System.Drawing.Point(229, 5);
            nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            nomeDoContratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            nomeDoContratoEdit.Properties.AutoHeight = false;
            nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            nomeDoContratoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            nomeDoContratoEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            nomeDoContratoEdit.Size = new System.Drawing.Size(287, 17);
            nomeDoContratoEdit.TabIndex = 1;
            // 
            // chkPagarNaDataVencimentoParcela
            // 
            chkPagarNaDataVencimentoParcela.AutoSize = true;
            chkPagarNaDataVencimentoParcela.DataSourceInformation = null;
            chkPagarNaDataVencimentoParcela.Location = new System.Drawing.Point(241, 50);
            chkPagarNaDataVencimentoParcela.Name = "chkPagarNaDataVencimentoParcela";
            chkPagarNaDataVencimentoParcela.Size = new System.Drawing.Size(220, 17);
            chkPagarNaDataVencimentoParcela.TabIndex = 3;
            chkPagarNaDataVencimentoParcela.Text = "Pagar na data de vencimento da parcela\r\n";
            chkPagarNaDataVencimentoParcela.UseVisualStyleBackColor = true;
            // 
            // chkAgrupaParcelas
            // 
            chkAgrupaParcelas.AutoSize = true;
            chkAgrupaParcelas.DataSourceInformation = null;
            chkAgrupaParcelas.Location = new System.Drawing.Point(131, 76);
            chkAgrupaParcelas.Name = "chkAgrupaParcelas";
            chkAgrupaParcelas.Size = new System.Drawing.Size(262, 17);
            chkAgrupaParcelas.TabIndex = 4;
            chkAgrupaParcelas.Text = "Agrupar parcelas do mesmo Parceiro de Negócio?";
            chkAgrupaParcelas.UseVisualStyleBackColor = true;
            // 
            // dataTransferenciaStatic
            // 
            dataTransferenciaStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataTransferenciaStatic.LinkedTo = dataTransferenciaEdit;
            dataTransferenciaStatic.Location = new System.Drawing.Point(7, 50);
            dataTransferenciaStatic.Name = "dataTransferenciaStatic";
            dataTransferenciaStatic.Size = new System.Drawing.Size(124, 20);
            dataTransferenciaStatic.TabIndex = 136;
            dataTransferenciaStatic.Text = "Data da Transferência";
            // 
            // dataTransferenciaEdit
            // 
            dataTransferenciaEdit.DataSourceInformation = null;
            dataTransferenciaEdit.EditValue = null;
            dataTransferenciaEdit.Location = new System.Drawing.Point(131, 50);
            dataTransferenciaEdit.Name = "dataTransferenciaEdit";
            dataTransferenciaEdit.Properties.Appearance.Options.UseTextOptions = true;
            dataTransferenciaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataTransferenciaEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            dataTransferenciaEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataTransferenciaEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            dataTransferenciaEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataTransferenciaEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            dataTransferenciaEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dataTransferenciaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataTransferenciaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dataTransferenciaEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            dataTransferenciaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            dataTransferenciaEdit.Properties.Mask.ShowPlaceHolders = false;
            dataTransferenciaEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            dataTransferenciaEdit.Size = new System.Drawing.Size(104, 20);
            dataTransferenciaEdit.TabIndex = 2;
            // 
            // cboFinalidade
            // 
            cboFinalidade.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboFinalidade.DataSourceInformation = null;
            cboFinalidade.Location = new System.Drawing.Point(131, 123);
            cboFinalidade.Name = "cboFinalidade";
            cboFinalidade.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboFinalidade.Properties.Appearance.Options.UseFont = true;
            cboFinalidade.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboFinalidade.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboFinalidade.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboFinalidade.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cboFinalidade.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboFinalidade.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboFinalidade.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboFinalidade.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboFinalidade.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboFinalidade.Properties.AutoHeight = false;
            cboFinalidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboFinalidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboFinalidade.Size = new System.Drawing.Size(383, 18);
            cboFinalidade.TabIndex = 5;
            // 
            // finalidadeDocTedStatic
            // 
            finalidadeDocTedStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            finalidadeDocTedStatic.LinkedTo = cboFinalidade;
            finalidadeDocTedStatic.Location = new System.Drawing.Point(7, 123);
            finalidadeDocTedStatic.Name = "finalidadeDocTedStatic";
            finalidadeDocTedStatic.Size = new System.Drawing.Size(124, 18);
            finalidadeDocTedStatic.TabIndex = 134;
            finalidadeDocTedStatic.Text = "Finalidade";
            // 
            // fornecedorStatic
            // 
            fornecedorStatic.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            fornecedorStatic.LinkedTo = null;
            fornecedorStatic.Location = new System.Drawing.Point(6, 8);
            fornecedorStatic.Name = "fornecedorStatic";
            fornecedorStatic.Size = new System.Drawing.Size(120, 17);
            fornecedorStatic.TabIndex = 135;
            fornecedorStatic.Text = "Contrato Bancário";
            // 
            // cancelarButton
            // 
            cancelarButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cancelarButton.Location = new System.Drawing.Point(84, 178);
            cancelarButton.Name = "cancelarButton";
            cancelarButton.Size = new System.Drawing.Size(75, 23);
            cancelarButton.TabIndex = 8;
            cancelarButton.Text = "Cancelar";
            cancelarButton.Click += this.cancelarButton_Click;
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(3, 178);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 7;
            cmdOk.Text = "OK";
            cmdOk.Click += this.cmdOk_Click;
            // 
            // chkGerarTodosComoPix
            // 
            chkGerarTodosComoPix.AutoSize = true;
            chkGerarTodosComoPix.DataSourceInformation = null;
            chkGerarTodosComoPix.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkGerarTodosComoPix.Location = new System.Drawing.Point(131, 99);
            chkGerarTodosComoPix.Name = "chkGerarTodosComoPix";
            chkGerarTodosComoPix.Size = new System.Drawing.Size(47, 18);
            chkGerarTodosComoPix.TabIndex = 138;
            chkGerarTodosComoPix.Text = "PIX";
            chkGerarTodosComoPix.UseVisualStyleBackColor = true;
            // 
            // chkPagarNoContratoPadraoDaFilial
            // 
            chkPagarNoContratoPadraoDaFilial.AutoSize = true;
            chkPagarNoContratoPadraoDaFilial.DataSourceInformation = null;
            chkPagarNoContratoPadraoDaFilial.Location = new System.Drawing.Point(131, 28);
            chkPagarNoContratoPadraoDaFilial.Name = "chkPagarNoContratoPadraoDaFilial";
            chkPagarNoContratoPadraoDaFilial.Size = new System.Drawing.Size(188, 17);
            chkPagarNoContratoPadraoDaFilial.TabIndex = 139;
            chkPagarNoContratoPadraoDaFilial.Text = "Pagar no contrato padrão da Filial";
            chkPagarNoContratoPadraoDaFilial.UseVisualStyleBackColor = true;
            // 
            // ParametrosTransferenciaParaClienteForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(527, 213);
            Controls.Add(chkPagarNoContratoPadraoDaFilial);
            Controls.Add(chkGerarTodosComoPix);
            Controls.Add(itemDeFormularioCombo);
            Controls.Add(itemDeFormulariotxt);
            Controls.Add(codigoDoContratoEdit);
            Controls.Add(nomeDoContratoEdit);
            Controls.Add(chkPagarNaDataVencimentoParcela);
            Controls.Add(chkAgrupaParcelas);
            Controls.Add(dataTransferenciaStatic);
            Controls.Add(dataTransferenciaEdit);
            Controls.Add(cboFinalidade);
            Controls.Add(finalidadeDocTedStatic);
            Controls.Add(fornecedorStatic);
            Controls.Add(cancelarButton);
            Controls.Add(cmdOk);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            Name = "ParametrosTransferenciaParaClienteForm";
            Text = "Parâmetros Transferência Para Cliente";
            ((System.ComponentModel.ISupportInitialize)itemDeFormularioCombo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoContratoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoContratoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataTransferenciaEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataTransferenciaEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboFinalidade.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    #endregion
    private Obberel.UI.ComboBoxSimple itemDeFormularioCombo;
    private Obberel.UI.StaticText itemDeFormulariotxt;
    private Obberel.UI.EditTextButton codigoDoContratoEdit;
    private Obberel.UI.EditTextButton nomeDoContratoEdit;
    private Obberel.UI.CheckBox chkPagarNaDataVencimentoParcela;
    private Obberel.UI.CheckBox chkAgrupaParcelas;
    private Obberel.UI.StaticText dataTransferenciaStatic;
    private Obberel.UI.EditDateTime dataTransferenciaEdit;
    private Obberel.UI.ComboBoxSimple cboFinalidade;
    private Obberel.UI.StaticText finalidadeDocTedStatic;
    private Obberel.UI.StaticText fornecedorStatic;
    private Obberel.UI.Button cancelarButton;
    private Obberel.UI.Button cmdOk;
    private Obberel.UI.CheckBox chkGerarTodosComoPix;
    private Obberel.UI.CheckBox chkPagarNoContratoPadraoDaFilial;
}
