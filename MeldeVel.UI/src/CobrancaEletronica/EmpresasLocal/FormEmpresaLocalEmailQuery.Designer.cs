namespace MeldeVel.UI.CobrancaEletronica.EmpresasLocal
{
    partial class FormEmpresaLocalEmailQuery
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
            this.editMemoQuery = new DevExpress.XtraRichEdit.RichEditControl();
            this.gbParamDisp = new System.Windows.Forms.GroupBox();
            this.lbParamDisp = new System.Windows.Forms.ListBox();
            this.gbGrid = new Obberel.UI.GroupBox();
            this.grdQuery = new Obberel.UI.DataGrid();
            this.ViewQuery = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.grdParam = new Obberel.UI.DataGrid();
            this.viewParam = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdValidar = new Obberel.UI.Button();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.gbParamDisp.SuspendLayout();
            this.gbGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewQuery)).BeginInit();
            this.gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParam)).BeginInit();
            this.SuspendLayout();
            // 
            // editMemoQuery
            // 
            this.editMemoQuery.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.editMemoQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editMemoQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.editMemoQuery.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.editMemoQuery.Location = new System.Drawing.Point(12, 13);
            this.editMemoQuery.Name = "editMemoQuery";
            this.editMemoQuery.Size = new System.Drawing.Size(679, 223);
            this.editMemoQuery.TabIndex = 18;
            // 
            // gbParamDisp
            // 
            this.gbParamDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gbParamDisp.Controls.Add(this.lbParamDisp);
            this.gbParamDisp.Location = new System.Drawing.Point(702, 14);
            this.gbParamDisp.Name = "gbParamDisp";
            this.gbParamDisp.Size = new System.Drawing.Size(207, 222);
            this.gbParamDisp.TabIndex = 19;
            this.gbParamDisp.TabStop = false;
            this.gbParamDisp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gbParamDisp.Text = "Parâmetros possíveis para a Query";
            // 
            // lbParamDisp
            // 
            this.lbParamDisp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbParamDisp.FormattingEnabled = true;
            this.lbParamDisp.Location = new System.Drawing.Point(3, 17);
            this.lbParamDisp.Name = "lbParamDisp";
            this.lbParamDisp.Size = new System.Drawing.Size(201, 202);
            this.lbParamDisp.TabIndex = 0;
            // 
            // gbGrid
            // 
            this.gbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGrid.Controls.Add(this.grdQuery);
            this.gbGrid.Location = new System.Drawing.Point(12, 243);
            this.gbGrid.Name = "gbGrid";
            this.gbGrid.Size = new System.Drawing.Size(679, 238);
            this.gbGrid.TabIndex = 20;
            this.gbGrid.TabStop = false;
            this.gbGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gbGrid.Text = "Resultado da Query";
            // 
            // grdQuery
            // 
            this.grdQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdQuery.DontSavePosition = false;
            this.grdQuery.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.grdQuery.Location = new System.Drawing.Point(3, 17);
            this.grdQuery.MainView = this.ViewQuery;
            this.grdQuery.Name = "grdQuery";
            this.grdQuery.Size = new System.Drawing.Size(673, 218);
            this.grdQuery.TabIndex = 90;
            this.grdQuery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewQuery});
            // 
            // ViewQuery
            // 
            this.ViewQuery.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewQuery.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewQuery.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewQuery.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewQuery.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewQuery.DetailHeight = 379;
            this.ViewQuery.GridControl = this.grdQuery;
            this.ViewQuery.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewQuery.Name = "ViewQuery";
            this.ViewQuery.OptionsView.ShowDetailButtons = false;
            this.ViewQuery.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewQuery.OptionsView.ShowGroupPanel = false;
            // 
            // gbParam
            // 
            this.gbParam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbParam.Controls.Add(this.grdParam);
            this.gbParam.Location = new System.Drawing.Point(702, 243);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(204, 238);
            this.gbParam.TabIndex = 21;
            this.gbParam.TabStop = false;
            this.gbParam.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gbParam.Text = "Parâmetros para Validação da Query";
            // 
            // grdParam
            // 
            this.grdParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdParam.DontSavePosition = false;
            this.grdParam.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.grdParam.Location = new System.Drawing.Point(3, 17);
            this.grdParam.MainView = this.viewParam;
            this.grdParam.Name = "grdParam";
            this.grdParam.Size = new System.Drawing.Size(198, 218);
            this.grdParam.TabIndex = 91;
            this.grdParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewParam});
            // 
            // viewParam
            // 
            this.viewParam.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParam.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParam.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParam.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewParam.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewParam.DetailHeight = 379;
            this.viewParam.GridControl = this.grdParam;
            this.viewParam.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewParam.Name = "viewParam";
            this.viewParam.OptionsView.ShowDetailButtons = false;
            this.viewParam.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewParam.OptionsView.ShowGroupPanel = false;
            // 
            // cmdValidar
            // 
            this.cmdValidar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdValidar.Location = new System.Drawing.Point(793, 488);
            this.cmdValidar.Name = "cmdValidar";
            this.cmdValidar.Size = new System.Drawing.Size(116, 25);
            this.cmdValidar.TabIndex = 22;
            this.cmdValidar.Text = "Validar a query";
            this.cmdValidar.ToolTip = "Validar a query";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(92, 488);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 24;
            this.cmdCancel.Text = "Cancelar";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(12, 488);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 25);
            this.cmdOK.TabIndex = 23;
            this.cmdOK.Text = "OK";
            // 
            // FormEmpresaLocalEmailQuery
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 525);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdValidar);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbGrid);
            this.Controls.Add(this.gbParamDisp);
            this.Controls.Add(this.editMemoQuery);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormEmpresaLocalEmailQuery";
            this.Text = "Edição da Query de Customização da Lista de E-mails";
            this.gbParamDisp.ResumeLayout(false);
            this.gbGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewQuery)).EndInit();
            this.gbParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraRichEdit.RichEditControl   editMemoQuery;
        private System.Windows.Forms.GroupBox             gbParamDisp;
        private System.Windows.Forms.ListBox              lbParamDisp;
        private Obberel.UI.GroupBox                       gbGrid;
        private Obberel.UI.DataGrid                       grdQuery;
        private DevExpress.XtraGrid.Views.Grid.GridView   ViewQuery;
        private System.Windows.Forms.GroupBox             gbParam;
        private Obberel.UI.DataGrid                       grdParam;
        private DevExpress.XtraGrid.Views.Grid.GridView   viewParam;
        private Obberel.UI.Button                         cmdValidar;
        private Obberel.UI.Button                         cmdCancel;
        private Obberel.UI.Button                         cmdOK;
    }
}
