namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    partial class FormEmpresaLocalImportacaoFilial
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.grdFilial = new Obberel.UI.DataGrid();
            this.viewFilial = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdFilial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilial)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(13, 299);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(80, 23);
            this.cmdOk.TabIndex = 12;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // grdFilial
            // 
            this.grdFilial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdFilial.DontSavePosition = false;
            this.grdFilial.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdFilial.Location = new System.Drawing.Point(8, 12);
            this.grdFilial.MainView = this.viewFilial;
            this.grdFilial.Name = "grdFilial";
            this.grdFilial.Size = new System.Drawing.Size(779, 269);
            this.grdFilial.TabIndex = 91;
            this.grdFilial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewFilial});
            // 
            // viewFilial
            // 
            this.viewFilial.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewFilial.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewFilial.GridControl = this.grdFilial;
            this.viewFilial.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewFilial.Name = "viewFilial";
            this.viewFilial.OptionsView.ColumnAutoWidth = false;
            this.viewFilial.OptionsView.ShowDetailButtons = false;
            this.viewFilial.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewFilial.OptionsView.ShowGroupPanel = false;
            // 
            // FormEmpresaLocalImportacaoFilial
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 334);
            this.Controls.Add(this.grdFilial);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEmpresaLocalImportacaoFilial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filiais";
            ((System.ComponentModel.ISupportInitialize)(this.grdFilial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilial)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.Button cmdOk;
        private DevExpress.XtraGrid.Views.Grid.GridView viewFilial;
        private Obberel.UI.DataGrid grdFilial;
    }
}
