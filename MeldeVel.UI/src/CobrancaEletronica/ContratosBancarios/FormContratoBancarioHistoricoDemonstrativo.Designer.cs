namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancarioHistoricoDemonstrativo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContratoBancarioHistoricoDemonstrativo));
            this.templateLabel = new Obberel.UI.StaticText();
            this.sampleLabel = new Obberel.UI.StaticText();
            this.okButton = new Obberel.UI.Button();
            this.cancelButton = new Obberel.UI.Button();
            this.testButton = new Obberel.UI.Button();
            this.helpStatic = new Obberel.UI.StaticText();
            this.gbParamDisp = new System.Windows.Forms.GroupBox();
            this.lbParamDisp = new System.Windows.Forms.ListBox();
            this.templateEdit = new DevExpress.XtraRichEdit.RichEditControl();
            this.sampleEdit = new DevExpress.XtraEditors.MemoEdit();
            this.gbParamDisp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sampleEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // templateLabel
            // 
            this.templateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.templateLabel.LinkedTo = null;
            this.templateLabel.Location = new System.Drawing.Point(6, 62);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Size = new System.Drawing.Size(117, 17);
            this.templateLabel.TabIndex = 0;
            this.templateLabel.Text = "Template do Histórico";
            // 
            // sampleLabel
            // 
            this.sampleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.sampleLabel.LinkedTo = null;
            this.sampleLabel.Location = new System.Drawing.Point(9, 144);
            this.sampleLabel.Name = "sampleLabel";
            this.sampleLabel.Size = new System.Drawing.Size(109, 17);
            this.sampleLabel.TabIndex = 0;
            this.sampleLabel.Text = "Exemplo";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.Location = new System.Drawing.Point(8, 217);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Ok";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.Location = new System.Drawing.Point(89, 217);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // testButton
            // 
            this.testButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.testButton.Location = new System.Drawing.Point(592, 214);
            this.testButton.Name = "testButton";
            this.testButton.Size = new System.Drawing.Size(75, 23);
            this.testButton.TabIndex = 2;
            this.testButton.Text = "Testar";
            this.testButton.Click += new System.EventHandler(this.testButton_Click);
            // 
            // helpStatic
            // 
            this.helpStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.helpStatic.LinkedTo = null;
            this.helpStatic.Location = new System.Drawing.Point(9, 7);
            this.helpStatic.Name = "helpStatic";
            this.helpStatic.Size = new System.Drawing.Size(655, 47);
            this.helpStatic.TabIndex = 3;
            this.helpStatic.Text = resources.GetString("helpStatic.Text");
            // 
            // gbParamDisp
            // 
            this.gbParamDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbParamDisp.Controls.Add(this.lbParamDisp);
            this.gbParamDisp.Location = new System.Drawing.Point(673, 7);
            this.gbParamDisp.Name = "gbParamDisp";
            this.gbParamDisp.Size = new System.Drawing.Size(217, 230);
            this.gbParamDisp.TabIndex = 15;
            this.gbParamDisp.TabStop = false;
            this.gbParamDisp.Text = "Parametros possiveis";
            // 
            // lbParamDisp
            // 
            this.lbParamDisp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbParamDisp.FormattingEnabled = true;
            this.lbParamDisp.ItemHeight = 12;
            this.lbParamDisp.Location = new System.Drawing.Point(3, 16);
            this.lbParamDisp.Name = "lbParamDisp";
            this.lbParamDisp.Size = new System.Drawing.Size(211, 211);
            this.lbParamDisp.TabIndex = 0;
            // 
            // templateEdit
            // 
            this.templateEdit.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.templateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.templateEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.templateEdit.Location = new System.Drawing.Point(121, 57);
            this.templateEdit.Margin = new System.Windows.Forms.Padding(0);
            this.templateEdit.Name = "templateEdit";
            this.templateEdit.Size = new System.Drawing.Size(543, 83);
            this.templateEdit.TabIndex = 18;
            // 
            // sampleEdit
            // 
            this.sampleEdit.Location = new System.Drawing.Point(119, 144);
            this.sampleEdit.Name = "sampleEdit";
            this.sampleEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.sampleEdit.Properties.Appearance.Options.UseFont = true;
            this.sampleEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.sampleEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.sampleEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.sampleEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.sampleEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sampleEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.sampleEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.sampleEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.sampleEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.sampleEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.sampleEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.sampleEdit.Properties.DisplayFormat.FormatString = "f0";
            this.sampleEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sampleEdit.Properties.EditFormat.FormatString = "f0";
            this.sampleEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sampleEdit.Properties.ReadOnly = true;
            this.sampleEdit.Size = new System.Drawing.Size(545, 67);
            this.sampleEdit.TabIndex = 1;
            // 
            // FormContratoBancarioHistoricoDemonstrativo
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 249);
            this.Controls.Add(this.templateEdit);
            this.Controls.Add(this.gbParamDisp);
            this.Controls.Add(this.helpStatic);
            this.Controls.Add(this.testButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.sampleLabel);
            this.Controls.Add(this.templateLabel);
            this.Controls.Add(this.sampleEdit);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContratoBancarioHistoricoDemonstrativo";
            this.Text = "Histórico do Demonstrativo / Instruçoes do Boleto";
            this.gbParamDisp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sampleEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private Obberel.UI.StaticText templateLabel;
        private Obberel.UI.StaticText sampleLabel;
        private Obberel.UI.Button testButton;
        private Obberel.UI.Button cancelButton;
        private Obberel.UI.Button okButton;
        private Obberel.UI.StaticText helpStatic;
        private System.Windows.Forms.GroupBox gbParamDisp;
        private System.Windows.Forms.ListBox lbParamDisp;
        private DevExpress.XtraRichEdit.RichEditControl templateEdit;
        private DevExpress.XtraEditors.MemoEdit sampleEdit;
    }
}
