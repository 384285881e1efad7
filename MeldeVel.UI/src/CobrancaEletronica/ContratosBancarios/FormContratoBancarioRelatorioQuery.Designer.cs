namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
	partial class FormContratoBancarioRelatorioQuery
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
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			this.cmdCancel = new Obberel.UI.Button();
			this.cmdOK = new Obberel.UI.Button();
			this.groupBox3 = new Obberel.UI.GroupBox();
			this.nomeRelatorioEdit = new Obberel.UI.EditText();
			this.edtNomeLayout = new Obberel.UI.EditText();
			this.staticText2 = new Obberel.UI.StaticText();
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
			this.cmdCustomizar = new Obberel.UI.Button();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nomeRelatorioEdit.Properties)).BeginInit();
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
			this.cmdCancel.Location = new System.Drawing.Point(92, 548);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 25);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "Cancelar";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdOK.Location = new System.Drawing.Point(12, 548);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 25);
			this.cmdOK.TabIndex = 7;
			this.cmdOK.Text = "OK";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.nomeRelatorioEdit);
			this.groupBox3.Controls.Add(this.edtNomeLayout);
			this.groupBox3.Controls.Add(this.staticText2);
			this.groupBox3.Controls.Add(this.staticText1);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(834, 92);
			this.groupBox3.TabIndex = 9;
			this.groupBox3.TabStop = false;
			// 
			// nomeRelatorioEdit
			// 
			this.nomeRelatorioEdit.DataSourceInformation = null;
			this.nomeRelatorioEdit.DecimalPlaces = 0;
			this.nomeRelatorioEdit.Location = new System.Drawing.Point(228, 46);
			this.nomeRelatorioEdit.Name = "nomeRelatorioEdit";
			this.nomeRelatorioEdit.Properties.AllowMouseWheel = false;
			this.nomeRelatorioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.nomeRelatorioEdit.Properties.Appearance.Options.UseFont = true;
			this.nomeRelatorioEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.nomeRelatorioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.nomeRelatorioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.nomeRelatorioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.nomeRelatorioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.nomeRelatorioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			this.nomeRelatorioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.nomeRelatorioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.nomeRelatorioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.nomeRelatorioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.nomeRelatorioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.nomeRelatorioEdit.Properties.AutoHeight = false;
			this.nomeRelatorioEdit.Properties.DisplayFormat.FormatString = "n0";
			this.nomeRelatorioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.nomeRelatorioEdit.Properties.EditFormat.FormatString = "n0";
			this.nomeRelatorioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.nomeRelatorioEdit.Properties.MaskSettings.Set("showPlaceholders", false);
			this.nomeRelatorioEdit.Size = new System.Drawing.Size(592, 17);
			this.nomeRelatorioEdit.TabIndex = 1;
			// 
			// edtNomeLayout
			// 
			this.edtNomeLayout.DataSourceInformation = null;
			this.edtNomeLayout.Location = new System.Drawing.Point(228, 18);
			this.edtNomeLayout.Name = "edtNomeLayout";
			this.edtNomeLayout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.edtNomeLayout.Properties.Appearance.Options.UseFont = true;
			this.edtNomeLayout.Properties.Appearance.Options.UseTextOptions = true;
			this.edtNomeLayout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.edtNomeLayout.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.edtNomeLayout.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.edtNomeLayout.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.edtNomeLayout.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
			this.edtNomeLayout.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.edtNomeLayout.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.edtNomeLayout.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
			this.edtNomeLayout.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.edtNomeLayout.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.edtNomeLayout.Properties.AutoHeight = false;
			this.edtNomeLayout.Properties.DisplayFormat.FormatString = "f0";
			this.edtNomeLayout.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.edtNomeLayout.Properties.EditFormat.FormatString = "f0";
			this.edtNomeLayout.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.edtNomeLayout.Properties.ReadOnly = true;
			this.edtNomeLayout.Size = new System.Drawing.Size(592, 17);
			this.edtNomeLayout.TabIndex = 1;
			// 
			// staticText2
			// 
			this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.staticText2.LinkedTo = this.nomeRelatorioEdit;
			this.staticText2.Location = new System.Drawing.Point(9, 46);
			this.staticText2.Name = "staticText2";
			this.staticText2.Size = new System.Drawing.Size(219, 17);
			this.staticText2.TabIndex = 0;
			this.staticText2.Text = "Prefixo para o Nome do  PDF do Relatório";
			// 
			// staticText1
			// 
			this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.staticText1.LinkedTo = this.edtNomeLayout;
			this.staticText1.Location = new System.Drawing.Point(9, 18);
			this.staticText1.Name = "staticText1";
			this.staticText1.Size = new System.Drawing.Size(219, 17);
			this.staticText1.TabIndex = 0;
			this.staticText1.Text = "Contrato";
			// 
			// gbQuery
			// 
			this.gbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gbQuery.Controls.Add(this.editMemoQuery);
			this.gbQuery.Controls.Add(this.gbParamDisp);
			this.gbQuery.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.gbQuery.Location = new System.Drawing.Point(0, 76);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(834, 220);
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
			this.editMemoQuery.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
			this.editMemoQuery.Location = new System.Drawing.Point(6, 21);
			this.editMemoQuery.Name = "editMemoQuery";
			this.editMemoQuery.Size = new System.Drawing.Size(609, 190);
			this.editMemoQuery.TabIndex = 17;
			// 
			// gbParamDisp
			// 
			this.gbParamDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gbParamDisp.Controls.Add(this.lbParamDisp);
			this.gbParamDisp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.gbParamDisp.Location = new System.Drawing.Point(621, 12);
			this.gbParamDisp.Name = "gbParamDisp";
			this.gbParamDisp.Size = new System.Drawing.Size(207, 198);
			this.gbParamDisp.TabIndex = 14;
			this.gbParamDisp.TabStop = false;
			this.gbParamDisp.Text = "Parâmetros possíveis para a Query";
			// 
			// lbParamDisp
			// 
			this.lbParamDisp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbParamDisp.FormattingEnabled = true;
			this.lbParamDisp.Location = new System.Drawing.Point(3, 17);
			this.lbParamDisp.Name = "lbParamDisp";
			this.lbParamDisp.Size = new System.Drawing.Size(201, 178);
			this.lbParamDisp.TabIndex = 0;
			// 
			// gbGrid
			// 
			this.gbGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gbGrid.Controls.Add(this.grdQuery);
			this.gbGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.gbGrid.Location = new System.Drawing.Point(0, 296);
			this.gbGrid.Name = "gbGrid";
			this.gbGrid.Size = new System.Drawing.Size(612, 249);
			this.gbGrid.TabIndex = 11;
			this.gbGrid.TabStop = false;
			this.gbGrid.Text = "Resultado da Query";
			// 
			// grdQuery
			// 
			this.grdQuery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdQuery.DontSavePosition = false;
			this.grdQuery.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			gridLevelNode1.RelationName = "Level1";
			this.grdQuery.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
			gridLevelNode1});
			this.grdQuery.Location = new System.Drawing.Point(3, 17);
			this.grdQuery.MainView = this.ViewQuery;
			this.grdQuery.Name = "grdQuery";
			this.grdQuery.Size = new System.Drawing.Size(606, 229);
			this.grdQuery.TabIndex = 90;
			this.grdQuery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.ViewQuery});
			// 
			// ViewQuery
			// 
			this.ViewQuery.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
			this.ViewQuery.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.ViewQuery.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
			this.ViewQuery.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.ViewQuery.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
			this.ViewQuery.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.ViewQuery.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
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
			this.gbParam.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.gbParam.Location = new System.Drawing.Point(618, 302);
			this.gbParam.Name = "gbParam";
			this.gbParam.Size = new System.Drawing.Size(216, 208);
			this.gbParam.TabIndex = 13;
			this.gbParam.TabStop = false;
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
			this.grdParam.Size = new System.Drawing.Size(210, 188);
			this.grdParam.TabIndex = 91;
			this.grdParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.viewParam});
			// 
			// viewParam
			// 
			this.viewParam.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
			this.viewParam.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.viewParam.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
			this.viewParam.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.viewParam.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
			this.viewParam.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.viewParam.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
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
			this.cmdValidar.Location = new System.Drawing.Point(677, 517);
			this.cmdValidar.Name = "cmdValidar";
			this.cmdValidar.Size = new System.Drawing.Size(116, 25);
			this.cmdValidar.TabIndex = 12;
			this.cmdValidar.Text = "Validar a query";
			this.cmdValidar.ToolTip = "Validar a query";
			// 
			// cmdCustomizar
			// 
			this.cmdCustomizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdCustomizar.Location = new System.Drawing.Point(173, 548);
			this.cmdCustomizar.Name = "cmdCustomizar";
			this.cmdCustomizar.Size = new System.Drawing.Size(116, 25);
			this.cmdCustomizar.TabIndex = 7;
			this.cmdCustomizar.Text = "Editar Layout";
			this.cmdCustomizar.Click += new System.EventHandler(this.cmdCustomizar_Click);
			// 
			// FormContratoBancarioRelatorioQuery
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(834, 586);
			this.Controls.Add(this.gbParam);
			this.Controls.Add(this.cmdValidar);
			this.Controls.Add(this.gbGrid);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdCustomizar);
			this.Controls.Add(this.cmdOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.IconOptions.ShowIcon = false;
			this.Name = "FormContratoBancarioRelatorioQuery";
			this.Text = "Edição da Query do Relatório Modelo de Fatura";
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nomeRelatorioEdit.Properties)).EndInit();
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
		private Obberel.UI.Button cmdCustomizar;
		private Obberel.UI.EditText nomeRelatorioEdit;
		private Obberel.UI.StaticText staticText2;
	}
}
