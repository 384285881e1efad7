namespace MeldeVel.UI.Pagamentos.LogsErrosProcessoPagamentos
{
    partial class LogErroProcessoPagamentoForm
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
            this.buttonOK = new Obberel.UI.Button();
            this.gridLogErroProcesso = new DevExpress.XtraGrid.GridControl();
            this.gridViewLogErroProcesso = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridLogErroProcesso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLogErroProcesso)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(12, 258);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(69, 23);
            this.buttonOK.TabIndex = 122;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // gridLogErroProcesso
            // 
            this.gridLogErroProcesso.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLogErroProcesso.Location = new System.Drawing.Point(12, 12);
            this.gridLogErroProcesso.MainView = this.gridViewLogErroProcesso;
            this.gridLogErroProcesso.Name = "gridLogErroProcesso";
            this.gridLogErroProcesso.Size = new System.Drawing.Size(501, 240);
            this.gridLogErroProcesso.TabIndex = 121;
            this.gridLogErroProcesso.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLogErroProcesso});
            // 
            // gridViewLogErroProcesso
            // 
            this.gridViewLogErroProcesso.GridControl = this.gridLogErroProcesso;
            this.gridViewLogErroProcesso.Name = "gridViewLogErroProcesso";
            this.gridViewLogErroProcesso.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewLogErroProcesso.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewLogErroProcesso.OptionsSelection.MultiSelect = true;
            this.gridViewLogErroProcesso.OptionsView.ShowGroupPanel = false;
            // 
            // LogErroProcessoPagamentoForm
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 293);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.gridLogErroProcesso);
            this.Name = "LogErroProcessoPagamentoForm";
            this.Text = "Erros Processo de Pagamentos";
            ((System.ComponentModel.ISupportInitialize)(this.gridLogErroProcesso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLogErroProcesso)).EndInit();
            this.ResumeLayout(false);
        }

        private Obberel.UI.Button buttonOK;
        private DevExpress.XtraGrid.GridControl gridLogErroProcesso;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLogErroProcesso;
    }
}
