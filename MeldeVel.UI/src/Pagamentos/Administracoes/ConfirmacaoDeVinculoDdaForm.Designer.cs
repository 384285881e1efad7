namespace MeldeVel.UI.Pagamentos.Administracoes
{
    partial class ConfirmacaoDeVinculoDdaForm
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
            this.gbDdasEParcelas = new Obberel.UI.GroupBox();
            this.gridControlBoletoDDA = new DevExpress.XtraGrid.GridControl();
            this.gridViewBoletoDDA = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonCancel = new Obberel.UI.Button();
            this.buttonOK = new Obberel.UI.Button();
            this.cmdAlterar = new Obberel.UI.Button();
            this.contratoVinculoLbl = new Obberel.UI.StaticText();
            this.contratoEdit = new Obberel.UI.EditTextButton();
            this.contratoNomeEdit = new Obberel.UI.EditTextButton();
            this.gbDdasEParcelas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBoletoDDA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBoletoDDA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoNomeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDdasEParcelas
            // 
            this.gbDdasEParcelas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbDdasEParcelas.Controls.Add(this.gridControlBoletoDDA);
            this.gbDdasEParcelas.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.gbDdasEParcelas.Location = new System.Drawing.Point(6, 6);
            this.gbDdasEParcelas.Name = "gbDdasEParcelas";
            this.gbDdasEParcelas.Size = new System.Drawing.Size(781, 414);
            this.gbDdasEParcelas.TabIndex = 56;
            this.gbDdasEParcelas.TabStop = false;
            this.gbDdasEParcelas.Text = "DDAs / Parcela de Titulos";
            this.gbDdasEParcelas.UseCompatibleTextRendering = true;
            // 
            // gridControlBoletoDDA
            // 
            this.gridControlBoletoDDA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBoletoDDA.Location = new System.Drawing.Point(3, 18);
            this.gridControlBoletoDDA.MainView = this.gridViewBoletoDDA;
            this.gridControlBoletoDDA.Name = "gridControlBoletoDDA";
            this.gridControlBoletoDDA.Size = new System.Drawing.Size(775, 393);
            this.gridControlBoletoDDA.TabIndex = 56;
            this.gridControlBoletoDDA.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBoletoDDA});
            // 
            // gridViewBoletoDDA
            // 
            this.gridViewBoletoDDA.GridControl = this.gridControlBoletoDDA;
            this.gridViewBoletoDDA.Name = "gridViewBoletoDDA";
            this.gridViewBoletoDDA.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewBoletoDDA.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewBoletoDDA.OptionsSelection.MultiSelect = true;
            this.gridViewBoletoDDA.OptionsView.ColumnAutoWidth = false;
            this.gridViewBoletoDDA.OptionsView.ShowGroupPanel = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonCancel.Location = new System.Drawing.Point(91, 438);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 23);
            this.buttonCancel.TabIndex = 117;
            this.buttonCancel.Text = "Cancelar";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonOK.Location = new System.Drawing.Point(6, 438);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(69, 23);
            this.buttonOK.TabIndex = 116;
            this.buttonOK.Text = "OK";
            // 
            // cmdAlterar
            // 
            this.cmdAlterar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAlterar.Location = new System.Drawing.Point(699, 438);
            this.cmdAlterar.Name = "cmdAlterar";
            this.cmdAlterar.Size = new System.Drawing.Size(88, 23);
            this.cmdAlterar.TabIndex = 118;
            this.cmdAlterar.Text = "Alterar";
            // 
            // contratoVinculoLbl
            // 
            this.contratoVinculoLbl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.contratoVinculoLbl.LinkedTo = this.contratoEdit;
            this.contratoVinculoLbl.Location = new System.Drawing.Point(179, 440);
            this.contratoVinculoLbl.Name = "contratoVinculoLbl";
            this.contratoVinculoLbl.Size = new System.Drawing.Size(117, 17);
            this.contratoVinculoLbl.TabIndex = 119;
            this.contratoVinculoLbl.Text = "Contrato p/ Vínculo";
            // 
            // contratoEdit
            // 
            this.contratoEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.contratoEdit.DataSourceInformation = null;
            this.contratoEdit.Location = new System.Drawing.Point(296, 440);
            this.contratoEdit.Name = "contratoEdit";
            this.contratoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.contratoEdit.Properties.Appearance.Options.UseFont = true;
            this.contratoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contratoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contratoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contratoEdit.Properties.AutoHeight = false;
            this.contratoEdit.Size = new System.Drawing.Size(85, 17);
            this.contratoEdit.TabIndex = 120;
            // 
            // contratoNomeEdit
            // 
            this.contratoNomeEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.contratoNomeEdit.DataSourceInformation = null;
            this.contratoNomeEdit.Location = new System.Drawing.Point(387, 440);
            this.contratoNomeEdit.Name = "contratoNomeEdit";
            this.contratoNomeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.contratoNomeEdit.Properties.Appearance.Options.UseFont = true;
            this.contratoNomeEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratoNomeEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contratoNomeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contratoNomeEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.contratoNomeEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contratoNomeEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contratoNomeEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.contratoNomeEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contratoNomeEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contratoNomeEdit.Properties.AutoHeight = false;
            this.contratoNomeEdit.Size = new System.Drawing.Size(295, 17);
            this.contratoNomeEdit.TabIndex = 120;
            // 
            // ConfirmacaoDeVinculoDdaForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 482);
            this.Controls.Add(this.contratoNomeEdit);
            this.Controls.Add(this.contratoEdit);
            this.Controls.Add(this.contratoVinculoLbl);
            this.Controls.Add(this.cmdAlterar);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.gbDdasEParcelas);
            this.Name = "ConfirmacaoDeVinculoDdaForm";
            this.Text = "Confirmar vínculo de DDAs com Parcela de Titulos";
            this.gbDdasEParcelas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBoletoDDA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBoletoDDA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoNomeEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private Obberel.UI.GroupBox gbDdasEParcelas;
        private DevExpress.XtraGrid.GridControl gridControlBoletoDDA;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBoletoDDA;
        private Obberel.UI.Button buttonCancel;
        private Obberel.UI.Button buttonOK;
        private Obberel.UI.Button cmdAlterar;
        private Obberel.UI.StaticText contratoVinculoLbl;
        private Obberel.UI.EditTextButton contratoNomeEdit;
        private Obberel.UI.EditTextButton contratoEdit;
    }
}
