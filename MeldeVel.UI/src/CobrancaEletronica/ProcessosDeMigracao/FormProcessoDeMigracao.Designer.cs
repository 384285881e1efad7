namespace MeldeVel.UI.CobrancaEletronica.ProcessosDeMigracao
{
    partial class FormProcessoDeMigracao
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
            this.cmdExecutar = new Obberel.UI.Button();
            this.cmdCancelar = new Obberel.UI.Button();
            this.grdProcesso = new Obberel.UI.DataGrid();
            this.viewProcesso = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdEditar = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcesso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProcesso)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdExecutar
            // 
            this.cmdExecutar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdExecutar.Location = new System.Drawing.Point(8, 398);
            this.cmdExecutar.Name = "cmdExecutar";
            this.cmdExecutar.Size = new System.Drawing.Size(75, 23);
            this.cmdExecutar.TabIndex = 0;
            this.cmdExecutar.Text = "Executar";
            this.cmdExecutar.Click += new System.EventHandler(this.cmdExecutar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancelar.Location = new System.Drawing.Point(170, 398);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 0;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // grdProcesso
            // 
            this.grdProcesso.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdProcesso.DontSavePosition = false;
            this.grdProcesso.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdProcesso.Location = new System.Drawing.Point(8, 6);
            this.grdProcesso.MainView = this.viewProcesso;
            this.grdProcesso.Name = "grdProcesso";
            this.grdProcesso.Size = new System.Drawing.Size(810, 386);
            this.grdProcesso.TabIndex = 1;
            this.grdProcesso.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewProcesso});
            // 
            // viewProcesso
            // 
            this.viewProcesso.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewProcesso.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewProcesso.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewProcesso.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewProcesso.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewProcesso.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewProcesso.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewProcesso.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewProcesso.GridControl = this.grdProcesso;
            this.viewProcesso.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewProcesso.Name = "viewProcesso";
            this.viewProcesso.OptionsSelection.MultiSelect = true;
            this.viewProcesso.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.viewProcesso.OptionsView.ColumnAutoWidth = false;
            this.viewProcesso.OptionsView.ShowDetailButtons = false;
            this.viewProcesso.OptionsView.ShowGroupPanel = false;
            // 
            // cmdEditar
            // 
            this.cmdEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdEditar.Location = new System.Drawing.Point(89, 398);
            this.cmdEditar.Name = "cmdEditar";
            this.cmdEditar.Size = new System.Drawing.Size(75, 23);
            this.cmdEditar.TabIndex = 0;
            this.cmdEditar.Text = "Editar";
            this.cmdEditar.Click += new System.EventHandler(this.cmdEditar_Click);
            // 
            // FormProcessoDeMigracao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 433);
            this.Controls.Add(this.grdProcesso);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdEditar);
            this.Controls.Add(this.cmdExecutar);
            this.Name = "FormProcessoDeMigracao";
            this.Text = "Assistente de Migração de Dados";
            ((System.ComponentModel.ISupportInitialize)(this.grdProcesso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewProcesso)).EndInit();
            this.ResumeLayout(false);
        }

        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.Button cmdExecutar;
        private Obberel.UI.DataGrid grdProcesso;
        private DevExpress.XtraGrid.Views.Grid.GridView viewProcesso;
        private Obberel.UI.Button cmdEditar;
    }
}
