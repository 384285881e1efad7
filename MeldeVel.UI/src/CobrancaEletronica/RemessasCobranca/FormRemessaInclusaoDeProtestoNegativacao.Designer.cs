namespace MeldeVel.UI.CobrancaEletronica.RemessasCobranca;

partial class FormRemessaInclusaoDeProtestoNegativacao
  : Obberel.UI.Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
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
            this.lblContract = new Obberel.UI.StaticText();
            this.cboTipoProtestoNegativacao = new Obberel.UI.ComboBox();
            this.lbProtestoNegativacao = new Obberel.UI.StaticText();
            this.editTextProtestoNegativacao = new Obberel.UI.EditText();
            this.buttonCancelar = new Obberel.UI.Button();
            this.buttonOk = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoProtestoNegativacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTextProtestoNegativacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblContract
            // 
            this.lblContract.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContract.LinkedTo = this.cboTipoProtestoNegativacao;
            this.lblContract.Location = new System.Drawing.Point(4, 8);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(200, 16);
            this.lblContract.TabIndex = 14;
            this.lblContract.Text = "Tipo de Protesto / Negativação";
            // 
            // cboTipoProtestoNegativacao
            // 
            this.cboTipoProtestoNegativacao.DataSourceInformation = null;
            this.cboTipoProtestoNegativacao.Location = new System.Drawing.Point(204, 8);
            this.cboTipoProtestoNegativacao.Name = "cboTipoProtestoNegativacao";
            this.cboTipoProtestoNegativacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboTipoProtestoNegativacao.Properties.Appearance.Options.UseFont = true;
            this.cboTipoProtestoNegativacao.Properties.AutoHeight = false;
            this.cboTipoProtestoNegativacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoProtestoNegativacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cboTipoProtestoNegativacao.ShowTextCombo = Obberel.UI.eShowTextCombo.DescriptionOnly;
            this.cboTipoProtestoNegativacao.Size = new System.Drawing.Size(166, 16);
            this.cboTipoProtestoNegativacao.TabIndex = 15;
            this.cboTipoProtestoNegativacao.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // lbProtestoNegativacao
            // 
            this.lbProtestoNegativacao.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProtestoNegativacao.LinkedTo = this.editTextProtestoNegativacao;
            this.lbProtestoNegativacao.Location = new System.Drawing.Point(5, 30);
            this.lbProtestoNegativacao.Name = "lbProtestoNegativacao";
            this.lbProtestoNegativacao.Size = new System.Drawing.Size(199, 17);
            this.lbProtestoNegativacao.TabIndex = 13;
            this.lbProtestoNegativacao.Text = "Dias para Protesto / Negativação";
            // 
            // editTextProtestoNegativacao
            // 
            this.editTextProtestoNegativacao.DataSourceInformation = null;
            this.editTextProtestoNegativacao.DataType = Obberel.UI.BoDataType.Integer;
            this.editTextProtestoNegativacao.DecimalPlaces = 0;
            this.editTextProtestoNegativacao.Location = new System.Drawing.Point(204, 30);
            this.editTextProtestoNegativacao.Name = "editTextProtestoNegativacao";
            this.editTextProtestoNegativacao.Properties.AllowMouseWheel = false;
            this.editTextProtestoNegativacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.editTextProtestoNegativacao.Properties.Appearance.Options.UseFont = true;
            this.editTextProtestoNegativacao.Properties.Appearance.Options.UseTextOptions = true;
            this.editTextProtestoNegativacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.editTextProtestoNegativacao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.editTextProtestoNegativacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.editTextProtestoNegativacao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.editTextProtestoNegativacao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.editTextProtestoNegativacao.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.editTextProtestoNegativacao.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.editTextProtestoNegativacao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.editTextProtestoNegativacao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.editTextProtestoNegativacao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.editTextProtestoNegativacao.Properties.AutoHeight = false;
            this.editTextProtestoNegativacao.Properties.DisplayFormat.FormatString = "n0";
            this.editTextProtestoNegativacao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editTextProtestoNegativacao.Properties.EditFormat.FormatString = "n0";
            this.editTextProtestoNegativacao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editTextProtestoNegativacao.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.editTextProtestoNegativacao.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.editTextProtestoNegativacao.Properties.MaskSettings.Set("mask", "n0");
            this.editTextProtestoNegativacao.Properties.MaskSettings.Set("showPlaceholders", false);
            this.editTextProtestoNegativacao.Size = new System.Drawing.Size(166, 17);
            this.editTextProtestoNegativacao.TabIndex = 12;
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancelar.Location = new System.Drawing.Point(89, 72);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(75, 21);
            this.buttonCancelar.TabIndex = 11;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOk.Location = new System.Drawing.Point(6, 72);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 21);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormRemessaInclusaoDeProtestoNegativacao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 101);
            this.Controls.Add(this.cboTipoProtestoNegativacao);
            this.Controls.Add(this.lblContract);
            this.Controls.Add(this.lbProtestoNegativacao);
            this.Controls.Add(this.editTextProtestoNegativacao);
            this.Controls.Add(this.buttonCancelar);
            this.Controls.Add(this.buttonOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRemessaInclusaoDeProtestoNegativacao";
            this.Text = "Inclusão de Protesto / Negativação";
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoProtestoNegativacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTextProtestoNegativacao.Properties)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
    private Obberel.UI.ComboBox cboTipoProtestoNegativacao;
    private Obberel.UI.StaticText lblContract;
    private Obberel.UI.StaticText lbProtestoNegativacao;
    private Obberel.UI.EditText editTextProtestoNegativacao;
    private Obberel.UI.Button buttonCancelar;
    private Obberel.UI.Button buttonOk;
}
