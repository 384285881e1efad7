namespace MeldeVel.UI.CobrancaEletronica.Renegociacoes
{
    partial class FormRenegociacaoParcelasRatiadas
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
            this.gridParcelas = new Obberel.UI.DataGrid();
            this.viewParcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOk = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // gridParcelas
            // 
            this.gridParcelas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridParcelas.ColumnFilterOptionsName = null;
            this.gridParcelas.DontSavePosition = true;
            this.gridParcelas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridParcelas.Location = new System.Drawing.Point(12, 11);
            this.gridParcelas.MainView = this.viewParcelas;
            this.gridParcelas.Name = "gridParcelas";
            this.gridParcelas.Size = new System.Drawing.Size(580, 245);
            this.gridParcelas.TabIndex = 2;
            this.gridParcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewParcelas,
            this.gridView3});
            // 
            // viewParcelas
            // 
            this.viewParcelas.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.viewParcelas.Appearance.Empty.Options.UseBackColor = true;
            this.viewParcelas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(232)))), ((int)(((byte)(190)))));
            this.viewParcelas.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewParcelas.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.viewParcelas.Appearance.VertLine.Options.UseBackColor = true;
            this.viewParcelas.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.viewParcelas.Appearance.ViewCaption.Options.UseBackColor = true;
            this.viewParcelas.DetailHeight = 321;
            this.viewParcelas.GridControl = this.gridParcelas;
            this.viewParcelas.Name = "viewParcelas";
            this.viewParcelas.OptionsBehavior.AutoPopulateColumns = false;
            this.viewParcelas.OptionsDetail.EnableMasterViewMode = false;
            this.viewParcelas.OptionsView.ColumnAutoWidth = false;
            this.viewParcelas.OptionsView.EnableAppearanceEvenRow = true;
            this.viewParcelas.OptionsView.EnableAppearanceOddRow = true;
            this.viewParcelas.OptionsView.ShowGroupPanel = false;
            // 
            // gridView3
            // 
            this.gridView3.DetailHeight = 321;
            this.gridView3.GridControl = this.gridParcelas;
            this.gridView3.Name = "gridView3";
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmdOk.Location = new System.Drawing.Point(530, 278);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 21);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // FormRenegociacaoParcelasRatiadas
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 310);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.gridParcelas);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRenegociacaoParcelasRatiadas";
            this.Text = "Rateio Parcelas";
            ((System.ComponentModel.ISupportInitialize)(this.gridParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Obberel.UI.DataGrid gridParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private Obberel.UI.Button cmdOk;
    }
}
