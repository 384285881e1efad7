namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    partial class FormBoletoAvulsoCadastro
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
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.cmdDefinir = new Obberel.UI.Button();
            this.gridBoletoAvulso = new Obberel.UI.DataGrid();
            this.viewBoletoAvulso = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletoAvulso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoletoAvulso)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdCancel.Location = new System.Drawing.Point(77, 329);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(70, 22);
            this.cmdCancel.TabIndex = 19;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdOk.Location = new System.Drawing.Point(3, 329);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(68, 22);
            this.cmdOk.TabIndex = 18;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdDefinir
            // 
            this.cmdDefinir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDefinir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdDefinir.Location = new System.Drawing.Point(498, 307);
            this.cmdDefinir.Name = "cmdDefinir";
            this.cmdDefinir.Size = new System.Drawing.Size(68, 22);
            this.cmdDefinir.TabIndex = 18;
            this.cmdDefinir.Text = "Definir";
            // 
            // gridBoletoAvulso
            // 
            this.gridBoletoAvulso.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBoletoAvulso.DontSavePosition = false;
            this.gridBoletoAvulso.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridBoletoAvulso.Location = new System.Drawing.Point(3, 4);
            this.gridBoletoAvulso.MainView = this.viewBoletoAvulso;
            this.gridBoletoAvulso.Name = "gridBoletoAvulso";
            this.gridBoletoAvulso.Size = new System.Drawing.Size(563, 297);
            this.gridBoletoAvulso.TabIndex = 96;
            this.gridBoletoAvulso.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBoletoAvulso});
            // 
            // viewBoletoAvulso
            // 
            this.viewBoletoAvulso.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletoAvulso.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewBoletoAvulso.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewBoletoAvulso.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewBoletoAvulso.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletoAvulso.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletoAvulso.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewBoletoAvulso.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewBoletoAvulso.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletoAvulso.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletoAvulso.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewBoletoAvulso.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewBoletoAvulso.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewBoletoAvulso.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewBoletoAvulso.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewBoletoAvulso.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewBoletoAvulso.GridControl = this.gridBoletoAvulso;
            this.viewBoletoAvulso.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewBoletoAvulso.Name = "viewBoletoAvulso";
            this.viewBoletoAvulso.OptionsView.ColumnAutoWidth = false;
            this.viewBoletoAvulso.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewBoletoAvulso.OptionsView.ShowDetailButtons = false;
            this.viewBoletoAvulso.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewBoletoAvulso.OptionsView.ShowGroupPanel = false;
            // 
            // FormBoletoAvulsoCadastro
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 363);
            this.Controls.Add(this.gridBoletoAvulso);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdDefinir);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormBoletoAvulsoCadastro";
            this.Text = "Cobrança Avulsa Cadastro";
            ((System.ComponentModel.ISupportInitialize)(this.gridBoletoAvulso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewBoletoAvulso)).EndInit();
            this.ResumeLayout(false);

        }

        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.Button cmdDefinir;
        private Obberel.UI.DataGrid gridBoletoAvulso;
        private DevExpress.XtraGrid.Views.Grid.GridView viewBoletoAvulso;
    }
}
