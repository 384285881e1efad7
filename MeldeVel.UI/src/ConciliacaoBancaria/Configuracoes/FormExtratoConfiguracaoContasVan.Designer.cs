namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    partial class FormExtratoConfiguracaoContasVan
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
            this.dataGridExtratoConfiguracaoContas = new Obberel.UI.DataGrid();
            this.viewExtratoConfiguracaoContas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridExtratoConfiguracaoContas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewExtratoConfiguracaoContas)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridExtratoConfiguracaoContas
            // 
            this.dataGridExtratoConfiguracaoContas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridExtratoConfiguracaoContas.DontSavePosition = false;
            this.dataGridExtratoConfiguracaoContas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.dataGridExtratoConfiguracaoContas.Location = new System.Drawing.Point(0, 1);
            this.dataGridExtratoConfiguracaoContas.MainView = this.viewExtratoConfiguracaoContas;
            this.dataGridExtratoConfiguracaoContas.Name = "dataGridExtratoConfiguracaoContas";
            this.dataGridExtratoConfiguracaoContas.Size = new System.Drawing.Size(518, 304);
            this.dataGridExtratoConfiguracaoContas.TabIndex = 94;
            this.dataGridExtratoConfiguracaoContas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewExtratoConfiguracaoContas});
            // 
            // viewExtratoConfiguracaoContas
            // 
            this.viewExtratoConfiguracaoContas.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewExtratoConfiguracaoContas.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewExtratoConfiguracaoContas.Appearance.FocusedCell.Options.UseBackColor = true;
            this.viewExtratoConfiguracaoContas.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewExtratoConfiguracaoContas.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewExtratoConfiguracaoContas.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewExtratoConfiguracaoContas.Appearance.FocusedRow.Options.UseBackColor = true;
            this.viewExtratoConfiguracaoContas.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewExtratoConfiguracaoContas.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewExtratoConfiguracaoContas.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewExtratoConfiguracaoContas.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewExtratoConfiguracaoContas.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.viewExtratoConfiguracaoContas.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewExtratoConfiguracaoContas.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewExtratoConfiguracaoContas.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewExtratoConfiguracaoContas.Appearance.SelectedRow.Options.UseForeColor = true;
            this.viewExtratoConfiguracaoContas.GridControl = this.dataGridExtratoConfiguracaoContas;
            this.viewExtratoConfiguracaoContas.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewExtratoConfiguracaoContas.Name = "viewExtratoConfiguracaoContas";
            this.viewExtratoConfiguracaoContas.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewExtratoConfiguracaoContas.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.viewExtratoConfiguracaoContas.OptionsView.ColumnAutoWidth = false;
            this.viewExtratoConfiguracaoContas.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.viewExtratoConfiguracaoContas.OptionsView.ShowGroupPanel = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.Location = new System.Drawing.Point(82, 308);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 96;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.Location = new System.Drawing.Point(1, 308);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 95;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // FormExtratoConfiguracaoContasVan
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 343);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.dataGridExtratoConfiguracaoContas);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormExtratoConfiguracaoContasVan";
            this.Text = "Contas Bancárias";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridExtratoConfiguracaoContas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewExtratoConfiguracaoContas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.DataGrid dataGridExtratoConfiguracaoContas;
    }
}
