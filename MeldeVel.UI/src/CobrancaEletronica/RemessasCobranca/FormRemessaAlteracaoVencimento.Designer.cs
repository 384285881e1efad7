namespace MeldeVel.UI.CobrancaEletronica.RemessasCobranca
{
    partial class FormRemessaAlteracaoVencimento
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            lblDueDate = new Obberel.UI.StaticText();
            txtDueDate = new Obberel.UI.EditDateTime();
            cmdOk = new Obberel.UI.Button();
            cmdCancel = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(txtDueDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtDueDate.Properties)).BeginInit();
            SuspendLayout();
            // 
            // lblDueDate
            // 
            lblDueDate.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblDueDate.LinkedTo = txtDueDate;
            lblDueDate.Location = new System.Drawing.Point(7, 16);
            lblDueDate.Name = "lblDueDate";
            lblDueDate.Size = new System.Drawing.Size(176, 20);
            lblDueDate.TabIndex = 0;
            lblDueDate.Text = "Data de Vencimento";
            // 
            // txtDueDate
            // 
            txtDueDate.EditValue = "";
            txtDueDate.Location = new System.Drawing.Point(183, 16);
            txtDueDate.Name = "txtDueDate";
            txtDueDate.Properties.Appearance.Options.UseTextOptions = true;
            txtDueDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtDueDate.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDueDate.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtDueDate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDueDate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtDueDate.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDueDate.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtDueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtDueDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            txtDueDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            txtDueDate.Properties.Mask.ShowPlaceHolders = false;
            txtDueDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDueDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtDueDate.Size = new System.Drawing.Size(138, 20);
            txtDueDate.TabIndex = 1;
            // 
            // cmdOk
            // 
            cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            cmdOk.Location = new System.Drawing.Point(10, 82);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 2;
            cmdOk.Text = "Ok";
            cmdOk.Click += cmdOk_Click;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            cmdCancel.Location = new System.Drawing.Point(91, 82);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 3;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += cmdCancel_Click;
            // 
            // FormRemessaAlteracaoVencimento
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(433, 116);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOk);
            Controls.Add(txtDueDate);
            Controls.Add(lblDueDate);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormRemessaAlteracaoVencimento";
            Text = "Alteração do Vencimento";
            ((System.ComponentModel.ISupportInitialize)(txtDueDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtDueDate.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Obberel.UI.StaticText lblDueDate;
        private Obberel.UI.EditDateTime txtDueDate;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOk;
    }
}
