namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancarioLayoutQuery
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.groupBox3 = new Obberel.UI.GroupBox();
            this.edtNomeLayout = new Obberel.UI.EditText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.gbQuery = new Obberel.UI.GroupBox();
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
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNomeLayout.Properties)).BeginInit();
            this.gbQuery.SuspendLayout();
            this.gbParamDisp.SuspendLayout();
            this.gbGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewQuery)).BeginInit();
            this.gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParam)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(92, 506);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancelar";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(12, 506);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "OK";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.edtNomeLayout);
            this.groupBox3.Controls.Add(this.staticText1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(834, 43);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            // 
            // edtNomeLayout
            // 
            this.edtNomeLayout.DataSourceInformation = null;
            this.edtNomeLayout.Location = new System.Drawing.Point(57, 17);
            this.edtNomeLayout.Name = "edtNomeLayout";
            this.edtNomeLayout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edtNomeLayout.Properties.Appearance.Options.UseFont = true;
            this.edtNomeLayout.Properties.Appearance.Options.UseTextOptions = true;
            this.edtNomeLayout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edtNomeLayout.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edtNomeLayout.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.edtNomeLayout.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.edtNomeLayout.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edtNomeLayout.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.edtNomeLayout.Properties.AutoHeight = false;
            this.edtNomeLayout.Properties.DisplayFormat.FormatString = "f0";
            this.edtNomeLayout.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtNomeLayout.Properties.EditFormat.FormatString = "f0";
            this.edtNomeLayout.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edtNomeLayout.Properties.ReadOnly = true;
            this.edtNomeLayout.Size = new System.Drawing.Size(256, 17);
            this.edtNomeLayout.TabIndex = 1;
            // 
            // staticText1
            // 
            staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(9, 16);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(40, 13);
            this.staticText1.TabIndex = 0;
            this.staticText1.Text = "Layout";
            // 
            // gbQuery
            // 
            this.gbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQuery.Controls.Add(this.editMemoQuery);
            this.gbQuery.Controls.Add(this.gbParamDisp);
            this.gbQuery.Location = new System.Drawing.Point(0, 43);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(834, 230);
            this.gbQuery.TabIndex = 10;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "Query Sql";
            // 
            // editMemoQuery
            // 
            this.editMemoQuery.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.editMemoQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editMemoQuery.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.editMemoQuery.Location = new System.Drawing.Point(6, 19);
            this.editMemoQuery.Name = "editMemoQuery";
            this.editMemoQuery.Options.Fields.UseCurrentCultureDateTimeFormat = false;
            this.editMemoQuery.Options.MailMerge.KeepLastParagraph = false;
            this.editMemoQuery.Size = new System.Drawing.Size(609, 202);
            this.editMemoQuery.TabIndex = 17;
            // 
            // gbParamDisp
            // 
            this.gbParamDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbParamDisp.Controls.Add(this.lbParamDisp);
            this.gbParamDisp.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbParamDisp.Location = new System.Drawing.Point(621, 11);
            this.gbParamDisp.Name = "gbParamDisp";
            this.gbParamDisp.Size = new System.Drawing.Size(207, 210);
            this.gbParamDisp.TabIndex = 14;
            this.gbParamDisp.TabStop = false;
            this.gbParamDisp.Text = "Parâmetros possíveis para a Query";
            // 
            // lbParamDisp
            // 
            this.lbParamDisp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbParamDisp.FormattingEnabled = true;
            this.lbParamDisp.ItemHeight = 12;
            this.lbParamDisp.Location = new System.Drawing.Point(3, 16);
            this.lbParamDisp.Name = "lbParamDisp";
            this.lbParamDisp.Size = new System.Drawing.Size(201, 191);
            this.lbParamDisp.TabIndex = 0;
            // 
            // gbGrid
            // 
            this.gbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGrid.Controls.Add(this.grdQuery);
            this.gbGrid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbGrid.Location = new System.Drawing.Point(0, 273);
            this.gbGrid.Name = "gbGrid";
            this.gbGrid.Size = new System.Drawing.Size(612, 230);
            this.gbGrid.TabIndex = 11;
            this.gbGrid.TabStop = false;
            this.gbGrid.Text = "Resultado da Query";
            // 
            // grdQuery
            // 
            this.grdQuery.DontSavePosition = false;
            this.grdQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdQuery.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridLevelNode1.RelationName = "Level1";
            this.grdQuery.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdQuery.Location = new System.Drawing.Point(3, 16);
            this.grdQuery.MainView = this.ViewQuery;
            this.grdQuery.Name = "grdQuery";
            this.grdQuery.Size = new System.Drawing.Size(606, 211);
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
            this.gbParam.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbParam.Location = new System.Drawing.Point(618, 279);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(216, 192);
            this.gbParam.TabIndex = 13;
            this.gbParam.TabStop = false;
            this.gbParam.Text = "Parâmetros para Validação da Query";
            // 
            // grdParam
            // 
            this.grdParam.DontSavePosition = false;
            this.grdParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdParam.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdParam.Location = new System.Drawing.Point(3, 16);
            this.grdParam.MainView = this.viewParam;
            this.grdParam.Name = "grdParam";
            this.grdParam.Size = new System.Drawing.Size(210, 173);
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
            this.cmdValidar.Location = new System.Drawing.Point(677, 477);
            this.cmdValidar.Name = "cmdValidar";
            this.cmdValidar.Size = new System.Drawing.Size(116, 23);
            this.cmdValidar.TabIndex = 12;
            this.cmdValidar.Text = "Validar a query";
            this.cmdValidar.ToolTip = "Validar a query";
            // 
            // FormContratoBancarioLayoutQuery
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 541);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.cmdValidar);
            this.Controls.Add(this.gbGrid);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Name = "FormContratoBancarioLayoutQuery";
            this.Text = "Edição da Query do Layout";
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtNomeLayout.Properties)).EndInit();
            this.gbQuery.ResumeLayout(false);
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
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.GroupBox groupBox3;
        private Obberel.UI.EditText edtNomeLayout;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.GroupBox gbQuery;
        private Obberel.UI.GroupBox gbGrid;
        private Obberel.UI.DataGrid grdQuery;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewQuery;
        private System.Windows.Forms.GroupBox gbParamDisp;
        private System.Windows.Forms.GroupBox gbParam;
        private Obberel.UI.DataGrid grdParam;
        private DevExpress.XtraGrid.Views.Grid.GridView viewParam;
        private Obberel.UI.Button cmdValidar;
        private System.Windows.Forms.ListBox lbParamDisp;
        private DevExpress.XtraRichEdit.RichEditControl editMemoQuery;
    }
}
