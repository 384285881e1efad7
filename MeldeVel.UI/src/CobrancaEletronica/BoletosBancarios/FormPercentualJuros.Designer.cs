namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    partial class FormPercentualJuros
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
            this.okButton = new Obberel.UI.Button();
            this.cancelButton = new Obberel.UI.Button();
            this.warningInformationStatic = new Obberel.UI.StaticText();
            this.finePercentStaticText = new Obberel.UI.StaticText();
            this.finePercentEdit = new Obberel.UI.EditText();
            this.interestPercentEdit = new Obberel.UI.EditText();
            this.interestPercentStaticText = new Obberel.UI.StaticText();
            this.dueDateStaticText = new Obberel.UI.StaticText();
            this.dueDate = new Obberel.UI.EditDateTime();
            ((System.ComponentModel.ISupportInitialize)(this.finePercentEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interestPercentEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(12, 155);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Ok";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(93, 155);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // warningInformationStatic
            // 
            this.warningInformationStatic.ForeColor = System.Drawing.Color.Red;
            this.warningInformationStatic.LinkedTo = null;
            this.warningInformationStatic.Location = new System.Drawing.Point(12, 107);
            this.warningInformationStatic.Name = "warningInformationStatic";
            this.warningInformationStatic.Size = new System.Drawing.Size(488, 33);
            this.warningInformationStatic.TabIndex = 1;
            this.warningInformationStatic.Text = "Importante informar que se o documento pertencer a um contrato que não tenha juros" +
    " manual esse percentual não será aplicado";
            // 
            // finePercentStaticText
            // 
            this.finePercentStaticText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.finePercentStaticText.LinkedTo = this.finePercentEdit;
            this.finePercentStaticText.Location = new System.Drawing.Point(12, 36);
            this.finePercentStaticText.Name = "finePercentStaticText";
            this.finePercentStaticText.Size = new System.Drawing.Size(180, 17);
            this.finePercentStaticText.TabIndex = 2;
            this.finePercentStaticText.Text = "Percentual de Multa:";
            // 
            // finePercentEdit
            // 
            this.finePercentEdit.DataSourceInformation = null;
            this.finePercentEdit.DataType = Obberel.UI.BoDataType.dt_PERCENT;
            this.finePercentEdit.DecimalPlaces = 6;
            this.finePercentEdit.Location = new System.Drawing.Point(192, 36);
            this.finePercentEdit.Name = "finePercentEdit";
            this.finePercentEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.finePercentEdit.Properties.Appearance.Options.UseFont = true;
            this.finePercentEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.finePercentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.finePercentEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.finePercentEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.finePercentEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.finePercentEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.finePercentEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.finePercentEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.finePercentEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.finePercentEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.finePercentEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.finePercentEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.finePercentEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.finePercentEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.finePercentEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.finePercentEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.finePercentEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.finePercentEdit.Properties.AutoHeight = false;
            this.finePercentEdit.Properties.DisplayFormat.FormatString = "n6";
            this.finePercentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.finePercentEdit.Properties.EditFormat.FormatString = "n6";
            this.finePercentEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.finePercentEdit.Properties.Mask.EditMask = "n6";
            this.finePercentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.finePercentEdit.Size = new System.Drawing.Size(116, 17);
            this.finePercentEdit.TabIndex = 3;
            // 
            // interestPercentEdit
            // 
            this.interestPercentEdit.DataSourceInformation = null;
            this.interestPercentEdit.DataType = Obberel.UI.BoDataType.dt_PERCENT;
            this.interestPercentEdit.DecimalPlaces = 6;
            this.interestPercentEdit.Location = new System.Drawing.Point(192, 56);
            this.interestPercentEdit.Name = "interestPercentEdit";
            this.interestPercentEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.interestPercentEdit.Properties.Appearance.Options.UseFont = true;
            this.interestPercentEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.interestPercentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.interestPercentEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.interestPercentEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.interestPercentEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.interestPercentEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.interestPercentEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.interestPercentEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.interestPercentEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.interestPercentEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.interestPercentEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.interestPercentEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.interestPercentEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.interestPercentEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.interestPercentEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.interestPercentEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.interestPercentEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.interestPercentEdit.Properties.AutoHeight = false;
            this.interestPercentEdit.Properties.DisplayFormat.FormatString = "n6";
            this.interestPercentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.interestPercentEdit.Properties.EditFormat.FormatString = "n6";
            this.interestPercentEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.interestPercentEdit.Properties.Mask.EditMask = "n6";
            this.interestPercentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.interestPercentEdit.Size = new System.Drawing.Size(116, 17);
            this.interestPercentEdit.TabIndex = 5;
            // 
            // interestPercentStaticText
            // 
            this.interestPercentStaticText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.interestPercentStaticText.LinkedTo = this.interestPercentEdit;
            this.interestPercentStaticText.Location = new System.Drawing.Point(12, 56);
            this.interestPercentStaticText.Name = "interestPercentStaticText";
            this.interestPercentStaticText.Size = new System.Drawing.Size(180, 17);
            this.interestPercentStaticText.TabIndex = 4;
            this.interestPercentStaticText.Text = "Percentual de Mora:";
            // 
            // dueDateStaticText
            // 
            this.dueDateStaticText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dueDateStaticText.LinkedTo = this.dueDate;
            this.dueDateStaticText.Location = new System.Drawing.Point(12, 13);
            this.dueDateStaticText.Name = "dueDateStaticText";
            this.dueDateStaticText.Size = new System.Drawing.Size(180, 20);
            this.dueDateStaticText.TabIndex = 6;
            this.dueDateStaticText.Text = "Data de Vencimento:";
            // 
            // dueDate
            // 
            this.dueDate.DataSourceInformation = null;
            this.dueDate.EditValue = null;
            this.dueDate.Location = new System.Drawing.Point(192, 13);
            this.dueDate.Name = "dueDate";
            this.dueDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dueDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dueDate.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dueDate.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dueDate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dueDate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dueDate.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dueDate.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dueDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dueDate.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dueDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dueDate.Properties.Mask.ShowPlaceHolders = false;
            this.dueDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dueDate.Size = new System.Drawing.Size(116, 20);
            this.dueDate.TabIndex = 812;
            // 
            // FormPercentualJuros
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 185);
            this.Controls.Add(this.dueDate);
            this.Controls.Add(this.dueDateStaticText);
            this.Controls.Add(this.interestPercentEdit);
            this.Controls.Add(this.interestPercentStaticText);
            this.Controls.Add(this.finePercentEdit);
            this.Controls.Add(this.finePercentStaticText);
            this.Controls.Add(this.warningInformationStatic);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPercentualJuros";
            this.Text = "Informar configurações";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.finePercentEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interestPercentEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.StaticText warningInformationStatic;
        private Obberel.UI.Button cancelButton;
        private Obberel.UI.Button okButton;
        private Obberel.UI.EditText finePercentEdit;
        private Obberel.UI.StaticText finePercentStaticText;
        private Obberel.UI.EditText interestPercentEdit;
        private Obberel.UI.StaticText interestPercentStaticText;
        private Obberel.UI.StaticText dueDateStaticText;
        private Obberel.UI.EditDateTime dueDate;
    }
}
