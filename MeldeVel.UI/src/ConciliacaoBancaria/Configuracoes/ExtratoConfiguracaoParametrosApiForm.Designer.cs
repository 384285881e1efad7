using Obberel.UI;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    partial class ExtratoConfiguracaoParametrosApiForm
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
            this.dataGridParametroAPI = new Obberel.UI.DataGrid();
            this.viewParametroAPI = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridParametroAPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParametroAPI)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridParametroAPI
            // 
            this.dataGridParametroAPI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridParametroAPI.DontSavePosition = false;
            this.dataGridParametroAPI.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.dataGridParametroAPI.Location = new System.Drawing.Point(0, 12);
            this.dataGridParametroAPI.MainView = this.viewParametroAPI;
            this.dataGridParametroAPI.Name = "dataGridParametroAPI";
            this.dataGridParametroAPI.Size = new System.Drawing.Size(568, 325);
            this.dataGridParametroAPI.TabIndex = 99;
            this.dataGridParametroAPI.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewParametroAPI});
            // 
            // viewParametroAPI
            // 
            this.viewParametroAPI.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParametroAPI.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewParametroAPI.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParametroAPI.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParametroAPI.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParametroAPI.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewParametroAPI.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParametroAPI.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParametroAPI.DetailHeight = 298;
            this.viewParametroAPI.GridControl = this.dataGridParametroAPI;
            this.viewParametroAPI.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewParametroAPI.Name = "viewParametroAPI";
            this.viewParametroAPI.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewParametroAPI.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.viewParametroAPI.OptionsView.ColumnAutoWidth = false;
            this.viewParametroAPI.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewParametroAPI.OptionsView.ShowGroupPanel = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(125, 343);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(107, 19);
            this.cmdCancel.TabIndex = 98;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(12, 343);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(107, 19);
            this.cmdOk.TabIndex = 97;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // ExtratoConfiguracaoParametrosApiForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 374);
            this.Controls.Add(this.dataGridParametroAPI);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "ExtratoConfiguracaoParametrosApiForm";
            this.Text = "ExtratoConfiguracaoParametrosApiForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridParametroAPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParametroAPI)).EndInit();
            this.ResumeLayout(false);

        }

        private DataGrid dataGridParametroAPI;
        private DevExpress.XtraGrid.Views.Grid.GridView viewParametroAPI;
        private Button cmdCancel;
        private Button cmdOk;
    }
}
