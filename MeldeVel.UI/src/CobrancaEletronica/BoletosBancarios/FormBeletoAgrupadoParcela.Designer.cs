namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    partial class FormBeletoAgrupadoParcela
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
            this.cancelButton = new Obberel.UI.Button();
            this.installView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.installGrid = new Obberel.UI.DataGrid();
            this.staticText2 = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(this.installView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.installGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.Location = new System.Drawing.Point(12, 276);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(95, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Fechar";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // installView
            // 
            this.installView.GridControl = this.installGrid;
            this.installView.Name = "installView";
            this.installView.OptionsDetail.AllowZoomDetail = false;
            this.installView.OptionsDetail.EnableMasterViewMode = false;
            this.installView.OptionsDetail.ShowDetailTabs = false;
            this.installView.OptionsDetail.SmartDetailExpand = false;
            this.installView.OptionsView.ColumnAutoWidth = false;
            this.installView.OptionsView.ShowGroupPanel = false;
            // 
            // installGrid
            // 
            this.installGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.installGrid.DontSavePosition = false;
            this.installGrid.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.installGrid.Location = new System.Drawing.Point(12, 25);
            this.installGrid.MainView = this.installView;
            this.installGrid.Name = "installGrid";
            this.installGrid.Size = new System.Drawing.Size(633, 245);
            this.installGrid.TabIndex = 2;
            this.installGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.installView});
            // 
            // staticText2
            // 
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(12, 9);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(154, 13);
            this.staticText2.TabIndex = 5;
            this.staticText2.Text = "Parcelas do boleto selecionado";
            // 
            // FormBeletoAgrupadoParcela
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 311);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.installGrid);
            this.Controls.Add(this.cancelButton);
            this.Name = "FormBeletoAgrupadoParcela";
            this.Text = "Parcelas";
            ((System.ComponentModel.ISupportInitialize)(this.installView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.installGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.Button cancelButton;
        private DevExpress.XtraGrid.Views.Grid.GridView installView;
        private Obberel.UI.DataGrid installGrid;
        private Obberel.UI.StaticText staticText2;
    }
}
