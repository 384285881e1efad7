namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancarioLista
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContratoBancarioLista));
            this.grdContrato = new Obberel.UI.DataGrid();
            this.viewContrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.cmdUpdate = new Obberel.UI.Button();
            this.cmdRemove = new Obberel.UI.Button();
            this.cmdDuplicate = new Obberel.UI.Button();
            this.cmdLog = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContrato)).BeginInit();
            this.SuspendLayout();
            // 
            // grdContrato
            // 
            resources.ApplyResources(this.grdContrato, "grdContrato");
            this.grdContrato.DontSavePosition = false;
            this.grdContrato.MainView = this.viewContrato;
            this.grdContrato.Name = "grdContrato";
            this.grdContrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewContrato});
            // 
            // viewContrato
            // 
            this.viewContrato.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewContrato.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewContrato.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewContrato.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewContrato.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewContrato.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewContrato.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewContrato.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewContrato.GridControl = this.grdContrato;
            resources.ApplyResources(this.viewContrato, "viewContrato");
            this.viewContrato.Name = "viewContrato";
            this.viewContrato.OptionsDetail.EnableMasterViewMode = false;
            this.viewContrato.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewContrato.OptionsView.ColumnAutoWidth = false;
            this.viewContrato.DoubleClick += new System.EventHandler(this.viewContrato_DoubleClick);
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
            // cmdDuplicate
            // 
            resources.ApplyResources(this.cmdDuplicate, "cmdDuplicate");
            this.cmdDuplicate.Name = "cmdDuplicate";
            this.cmdDuplicate.Click += new System.EventHandler(this.cmdDuplicate_Click);
            // 
            // cmdLog
            // 
            resources.ApplyResources(this.cmdLog, "cmdLog");
            this.cmdLog.Name = "cmdLog";
            // 
            // FormContratoBancarioLista
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdLog);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdDuplicate);
            this.Controls.Add(this.grdContrato);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormContratoBancarioLista";
            ((System.ComponentModel.ISupportInitialize)(this.grdContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContrato)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.Button cmdOK;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.Button cmdUpdate;
        private Obberel.UI.Button cmdRemove;
        private Obberel.UI.Button cmdDuplicate;
        private Obberel.UI.DataGrid grdContrato;
        private DevExpress.XtraGrid.Views.Grid.GridView viewContrato;
        private Obberel.UI.Button cmdLog;
    }
}
