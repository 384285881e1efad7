namespace MeldeVel.Service
{
    partial class TelaSelecaoUsuarioWindows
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
            this.senhaEdit = new Obberel.UI.EditText();
            this.atribuirBtn = new Obberel.UI.Button();
            this.staticText2 = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.cancelarBtn = new Obberel.UI.Button();
            this.usuarioEdit = new Obberel.UI.EditText();
            ((System.ComponentModel.ISupportInitialize)(this.senhaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // senhaEdit
            // 
            this.senhaEdit.DataSourceInformation = null;
            this.senhaEdit.Location = new System.Drawing.Point(77, 32);
            this.senhaEdit.Name = "senhaEdit";
            this.senhaEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.senhaEdit.Properties.Appearance.Options.UseFont = true;
            this.senhaEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.senhaEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.senhaEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.senhaEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.senhaEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.senhaEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.senhaEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.senhaEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.senhaEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.senhaEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.senhaEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.senhaEdit.Properties.AutoHeight = false;
            this.senhaEdit.Properties.PasswordChar = '*';
            this.senhaEdit.Size = new System.Drawing.Size(221, 17);
            this.senhaEdit.TabIndex = 3;
            // 
            // atribuirBtn
            // 
            this.atribuirBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.atribuirBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.atribuirBtn.Location = new System.Drawing.Point(12, 87);
            this.atribuirBtn.Name = "atribuirBtn";
            this.atribuirBtn.Size = new System.Drawing.Size(84, 23);
            this.atribuirBtn.TabIndex = 10032;
            this.atribuirBtn.Text = "Atribuir";
            this.atribuirBtn.Click += new System.EventHandler(this.atribuirBtn_Click);
            // 
            // staticText2
            // 
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(12, 9);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(65, 17);
            this.staticText2.TabIndex = 10033;
            this.staticText2.Text = "Usuário";
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = this.senhaEdit;
            this.staticText1.Location = new System.Drawing.Point(12, 32);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(65, 17);
            this.staticText1.TabIndex = 10034;
            this.staticText1.Text = "Senha";
            // 
            // cancelarBtn
            // 
            this.cancelarBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelarBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarBtn.Location = new System.Drawing.Point(102, 87);
            this.cancelarBtn.Name = "cancelarBtn";
            this.cancelarBtn.Size = new System.Drawing.Size(84, 23);
            this.cancelarBtn.TabIndex = 10035;
            this.cancelarBtn.Text = "Cancelar";
            this.cancelarBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // usuarioEdit
            // 
            this.usuarioEdit.DataSourceInformation = null;
            this.usuarioEdit.Location = new System.Drawing.Point(77, 6);
            this.usuarioEdit.Name = "usuarioEdit";
            this.usuarioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.usuarioEdit.Properties.Appearance.Options.UseFont = true;
            this.usuarioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.usuarioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.usuarioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.usuarioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.usuarioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.usuarioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.usuarioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.usuarioEdit.Properties.AutoHeight = false;
            this.usuarioEdit.Size = new System.Drawing.Size(221, 17);
            this.usuarioEdit.TabIndex = 10036;
            // 
            // TelaSelecaoUsuarioWindows
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 122);
            this.Controls.Add(this.usuarioEdit);
            this.Controls.Add(this.cancelarBtn);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.atribuirBtn);
            this.Controls.Add(this.senhaEdit);
            this.Name = "TelaSelecaoUsuarioWindows";
            this.Text = "Selecionar Usuario Windows";
            ((System.ComponentModel.ISupportInitialize)(this.senhaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private Obberel.UI.EditText senhaEdit;
        private Obberel.UI.Button atribuirBtn;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.Button cancelarBtn;
        private Obberel.UI.EditText usuarioEdit;
    }
}
