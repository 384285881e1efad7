namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo
{
    partial class FormVisaoDeFluxoLista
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVisaoDeFluxoLista));
            this.grdVisaoFluxo = new Obberel.UI.DataGrid();
            this.viewVisaoFluxo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.cmdUpdate = new Obberel.UI.Button();
            this.cmdRemove = new Obberel.UI.Button();
            this.cmdDuplicar = new Obberel.UI.Button();
            this.cmdExecutar = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdVisaoFluxo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVisaoFluxo)).BeginInit();
            this.SuspendLayout();
            // 
            // grdVisaoFluxo
            // 
            resources.ApplyResources(this.grdVisaoFluxo, "grdVisaoFluxo");
            this.grdVisaoFluxo.DontSavePosition = false;
            this.grdVisaoFluxo.MainView = this.viewVisaoFluxo;
            this.grdVisaoFluxo.Name = "grdVisaoFluxo";
            this.grdVisaoFluxo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewVisaoFluxo});
            // 
            // viewVisaoFluxo
            // 
            this.viewVisaoFluxo.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("viewVisaoFluxo.Appearance.FocusedCell.BackColor")));
            this.viewVisaoFluxo.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("viewVisaoFluxo.Appearance.FocusedCell.ForeColor")));
            this.viewVisaoFluxo.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("viewVisaoFluxo.Appearance.FocusedRow.BackColor")));
            this.viewVisaoFluxo.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("viewVisaoFluxo.Appearance.FocusedRow.ForeColor")));
            this.viewVisaoFluxo.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("viewVisaoFluxo.Appearance.HideSelectionRow.BackColor")));
            this.viewVisaoFluxo.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("viewVisaoFluxo.Appearance.HideSelectionRow.ForeColor")));
            this.viewVisaoFluxo.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("viewVisaoFluxo.Appearance.SelectedRow.BackColor")));
            this.viewVisaoFluxo.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("viewVisaoFluxo.Appearance.SelectedRow.ForeColor")));
            this.viewVisaoFluxo.GridControl = this.grdVisaoFluxo;
            resources.ApplyResources(this.viewVisaoFluxo, "viewVisaoFluxo");
            this.viewVisaoFluxo.Name = "viewVisaoFluxo";
            this.viewVisaoFluxo.OptionsDetail.EnableMasterViewMode = false;
            this.viewVisaoFluxo.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewVisaoFluxo.OptionsView.ColumnAutoWidth = false;
            this.viewVisaoFluxo.DoubleClick += new System.EventHandler(this.viewContrato_DoubleClick);
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdAdd
            // 
            resources.ApplyResources(this.cmdAdd, "cmdAdd");
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdUpdate
            // 
            resources.ApplyResources(this.cmdUpdate, "cmdUpdate");
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdRemove
            // 
            resources.ApplyResources(this.cmdRemove, "cmdRemove");
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdDuplicar
            // 
            resources.ApplyResources(this.cmdDuplicar, "cmdDuplicar");
            this.cmdDuplicar.Name = "cmdDuplicar";
            this.cmdDuplicar.Click += new System.EventHandler(this.cmdDuplicar_Click);
            // 
            // cmdExecutar
            // 
            resources.ApplyResources(this.cmdExecutar, "cmdExecutar");
            this.cmdExecutar.Name = "cmdExecutar";
            this.cmdExecutar.Click += new System.EventHandler(this.cmdExecutar_Click);
            // 
            // FormVisaoDeFluxoLista
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdExecutar);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdDuplicar);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.grdVisaoFluxo);
            this.Name = "FormVisaoDeFluxoLista";
            ((System.ComponentModel.ISupportInitialize)(this.grdVisaoFluxo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewVisaoFluxo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.Button cmdOK;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.Button cmdUpdate;
        private Obberel.UI.Button cmdRemove;
        private DevExpress.XtraGrid.Views.Grid.GridView viewVisaoFluxo;
        private Obberel.UI.DataGrid grdVisaoFluxo;
        private Obberel.UI.Button cmdDuplicar;
        private Obberel.UI.Button cmdExecutar;
    }
}
