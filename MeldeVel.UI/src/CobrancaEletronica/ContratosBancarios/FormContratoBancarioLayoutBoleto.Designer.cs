namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    partial class FormContratoBancarioLayoutBoleto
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.gbLayout = new Obberel.UI.GroupBox();
            this.descricaoEd = new Obberel.UI.EditText();
            this.nomeFormatoEd = new Obberel.UI.EditText();
            this.contratoEd = new Obberel.UI.EditText();
            this.cmdEditar = new Obberel.UI.Button();
            this.cmdApagar = new Obberel.UI.Button();
            this.cmdDuplicar = new Obberel.UI.Button();
            this.staticText1 = new Obberel.UI.StaticText();
            this.nomeRelatorioLb = new Obberel.UI.StaticText();
            this.contratoLb = new Obberel.UI.StaticText();
            this.gbQuery = new Obberel.UI.GroupBox();
            this.grdQuery = new Obberel.UI.DataGrid();
            this.viewQuery = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdApagarQuery = new Obberel.UI.Button();
            this.cmdEditarQuery = new Obberel.UI.Button();
            this.cmdInserirQuery = new Obberel.UI.Button();
            this.gbLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeFormatoEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoEd.Properties)).BeginInit();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewQuery)).BeginInit();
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
            // gbLayout
            // 
            this.gbLayout.Controls.Add(this.descricaoEd);
            this.gbLayout.Controls.Add(this.nomeFormatoEd);
            this.gbLayout.Controls.Add(this.contratoEd);
            this.gbLayout.Controls.Add(this.cmdEditar);
            this.gbLayout.Controls.Add(this.cmdApagar);
            this.gbLayout.Controls.Add(this.cmdDuplicar);
            this.gbLayout.Controls.Add(this.staticText1);
            this.gbLayout.Controls.Add(this.nomeRelatorioLb);
            this.gbLayout.Controls.Add(this.contratoLb);
            this.gbLayout.Location = new System.Drawing.Point(0, 0);
            this.gbLayout.Name = "gbLayout";
            this.gbLayout.Size = new System.Drawing.Size(833, 104);
            this.gbLayout.TabIndex = 9;
            this.gbLayout.TabStop = false;
            this.gbLayout.Text = "Layout do Boleto";
            // 
            // descricaoEd
            // 
            this.descricaoEd.DataSourceInformation = null;
            this.descricaoEd.DecimalPlaces = 0;
            this.descricaoEd.Location = new System.Drawing.Point(218, 70);
            this.descricaoEd.Name = "descricaoEd";
            this.descricaoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.descricaoEd.Properties.Appearance.Options.UseFont = true;
            this.descricaoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.descricaoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.descricaoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.descricaoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.descricaoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.descricaoEd.Properties.AutoHeight = false;
            this.descricaoEd.Properties.DisplayFormat.FormatString = "n0";
            this.descricaoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.descricaoEd.Properties.EditFormat.FormatString = "n0";
            this.descricaoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.descricaoEd.Properties.Mask.ShowPlaceHolders = false;
            this.descricaoEd.Size = new System.Drawing.Size(497, 17);
            this.descricaoEd.TabIndex = 1;
            // 
            // nomeFormatoEd
            // 
            this.nomeFormatoEd.DataSourceInformation = null;
            this.nomeFormatoEd.DecimalPlaces = 0;
            this.nomeFormatoEd.Location = new System.Drawing.Point(218, 45);
            this.nomeFormatoEd.Name = "nomeFormatoEd";
            this.nomeFormatoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.nomeFormatoEd.Properties.Appearance.Options.UseFont = true;
            this.nomeFormatoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeFormatoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeFormatoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeFormatoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeFormatoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeFormatoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.nomeFormatoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeFormatoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeFormatoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.nomeFormatoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeFormatoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeFormatoEd.Properties.AutoHeight = false;
            this.nomeFormatoEd.Properties.DisplayFormat.FormatString = "n0";
            this.nomeFormatoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeFormatoEd.Properties.EditFormat.FormatString = "n0";
            this.nomeFormatoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeFormatoEd.Properties.Mask.ShowPlaceHolders = false;
            this.nomeFormatoEd.Size = new System.Drawing.Size(497, 17);
            this.nomeFormatoEd.TabIndex = 1;
            // 
            // contratoEd
            // 
            this.contratoEd.DataSourceInformation = null;
            this.contratoEd.Location = new System.Drawing.Point(218, 20);
            this.contratoEd.Name = "contratoEd";
            this.contratoEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.contratoEd.Properties.Appearance.Options.UseFont = true;
            this.contratoEd.Properties.Appearance.Options.UseTextOptions = true;
            this.contratoEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.contratoEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contratoEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.contratoEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.contratoEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.contratoEd.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.contratoEd.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.contratoEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.contratoEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.contratoEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.contratoEd.Properties.AutoHeight = false;
            this.contratoEd.Properties.DisplayFormat.FormatString = "f0";
            this.contratoEd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contratoEd.Properties.EditFormat.FormatString = "f0";
            this.contratoEd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.contratoEd.Properties.ReadOnly = true;
            this.contratoEd.Size = new System.Drawing.Size(497, 17);
            this.contratoEd.TabIndex = 1;
            // 
            // cmdEditar
            // 
            this.cmdEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdEditar.Location = new System.Drawing.Point(721, 20);
            this.cmdEditar.Name = "cmdEditar";
            this.cmdEditar.Size = new System.Drawing.Size(97, 23);
            this.cmdEditar.TabIndex = 7;
            this.cmdEditar.Text = "Editar";
            this.cmdEditar.Click += new System.EventHandler(this.cmdEditar_Click);
            // 
            // cmdApagar
            // 
            this.cmdApagar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdApagar.Location = new System.Drawing.Point(721, 70);
            this.cmdApagar.Name = "cmdApagar";
            this.cmdApagar.Size = new System.Drawing.Size(97, 23);
            this.cmdApagar.TabIndex = 7;
            this.cmdApagar.Text = "Apagar";
            this.cmdApagar.Click += new System.EventHandler(this.cmdApagar_Click);
            // 
            // cmdDuplicar
            // 
            this.cmdDuplicar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDuplicar.Location = new System.Drawing.Point(721, 45);
            this.cmdDuplicar.Name = "cmdDuplicar";
            this.cmdDuplicar.Size = new System.Drawing.Size(97, 23);
            this.cmdDuplicar.TabIndex = 7;
            this.cmdDuplicar.Text = "Duplicar";
            this.cmdDuplicar.Click += new System.EventHandler(this.cmdDuplicar_Click);
            // 
            // staticText1
            // 
            this.staticText1.LinkedTo = this.descricaoEd;
            this.staticText1.Location = new System.Drawing.Point(6, 70);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(212, 17);
            this.staticText1.TabIndex = 0;
            this.staticText1.Text = "Descrição do Layout";
            // 
            // nomeRelatorioLb
            // 
            this.nomeRelatorioLb.LinkedTo = this.nomeFormatoEd;
            this.nomeRelatorioLb.Location = new System.Drawing.Point(6, 45);
            this.nomeRelatorioLb.Name = "nomeRelatorioLb";
            this.nomeRelatorioLb.Size = new System.Drawing.Size(212, 17);
            this.nomeRelatorioLb.TabIndex = 0;
            this.nomeRelatorioLb.Text = "Nome do Layout";
            // 
            // contratoLb
            // 
            this.contratoLb.LinkedTo = this.contratoEd;
            this.contratoLb.Location = new System.Drawing.Point(6, 20);
            this.contratoLb.Name = "contratoLb";
            this.contratoLb.Size = new System.Drawing.Size(212, 17);
            this.contratoLb.TabIndex = 0;
            this.contratoLb.Text = "Contrato";
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.grdQuery);
            this.gbQuery.Controls.Add(this.cmdApagarQuery);
            this.gbQuery.Controls.Add(this.cmdEditarQuery);
            this.gbQuery.Controls.Add(this.cmdInserirQuery);
            this.gbQuery.Location = new System.Drawing.Point(0, 110);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(834, 390);
            this.gbQuery.TabIndex = 10;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "Querys";
            // 
            // grdQuery
            // 
            this.grdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdQuery.DontSavePosition = true;
            this.grdQuery.Font = new System.Drawing.Font("Tahoma", 7.25F);
            gridLevelNode1.RelationName = "Level1";
            this.grdQuery.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdQuery.Location = new System.Drawing.Point(6, 19);
            this.grdQuery.MainView = this.viewQuery;
            this.grdQuery.Name = "grdQuery";
            this.grdQuery.Size = new System.Drawing.Size(709, 365);
            this.grdQuery.TabIndex = 90;
            this.grdQuery.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewQuery});
            // 
            // viewQuery
            // 
            this.viewQuery.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewQuery.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewQuery.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewQuery.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewQuery.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewQuery.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewQuery.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewQuery.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewQuery.GridControl = this.grdQuery;
            this.viewQuery.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewQuery.Name = "viewQuery";
            this.viewQuery.OptionsView.ShowDetailButtons = false;
            this.viewQuery.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewQuery.OptionsView.ShowGroupPanel = false;
            // 
            // cmdApagarQuery
            // 
            this.cmdApagarQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdApagarQuery.Location = new System.Drawing.Point(723, 90);
            this.cmdApagarQuery.Name = "cmdApagarQuery";
            this.cmdApagarQuery.Size = new System.Drawing.Size(99, 23);
            this.cmdApagarQuery.TabIndex = 7;
            this.cmdApagarQuery.Text = "Apagar";
            this.cmdApagarQuery.Click += new System.EventHandler(this.cmdApagarQuery_Click);
            // 
            // cmdEditarQuery
            // 
            this.cmdEditarQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdEditarQuery.Location = new System.Drawing.Point(723, 64);
            this.cmdEditarQuery.Name = "cmdEditarQuery";
            this.cmdEditarQuery.Size = new System.Drawing.Size(99, 23);
            this.cmdEditarQuery.TabIndex = 7;
            this.cmdEditarQuery.Text = "Editar";
            this.cmdEditarQuery.Click += new System.EventHandler(this.cmdEditarQuery_Click);
            // 
            // cmdInserirQuery
            // 
            this.cmdInserirQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdInserirQuery.Location = new System.Drawing.Point(723, 39);
            this.cmdInserirQuery.Name = "cmdInserirQuery";
            this.cmdInserirQuery.Size = new System.Drawing.Size(99, 23);
            this.cmdInserirQuery.TabIndex = 7;
            this.cmdInserirQuery.Text = "Inserir";
            this.cmdInserirQuery.Click += new System.EventHandler(this.cmdInserirQuery_Click);
            // 
            // FormContratoBancarioLayoutBoleto
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 541);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.gbLayout);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContratoBancarioLayoutBoleto";
            this.Text = "Edição de Layout de Boleto";
            this.gbLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.descricaoEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeFormatoEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contratoEd.Properties)).EndInit();
            this.gbQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewQuery)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.GroupBox gbLayout;
        private Obberel.UI.EditText contratoEd;
        private Obberel.UI.StaticText contratoLb;
        private Obberel.UI.EditText nomeFormatoEd;
        private Obberel.UI.StaticText nomeRelatorioLb;
        private Obberel.UI.GroupBox gbQuery;
        private Obberel.UI.Button cmdEditar;
        private Obberel.UI.Button cmdApagar;
        private Obberel.UI.Button cmdDuplicar;
        private Obberel.UI.DataGrid grdQuery;
        private DevExpress.XtraGrid.Views.Grid.GridView viewQuery;
        private Obberel.UI.Button cmdApagarQuery;
        private Obberel.UI.Button cmdEditarQuery;
        private Obberel.UI.Button cmdInserirQuery;
        private Obberel.UI.EditText descricaoEd;
        private Obberel.UI.StaticText staticText1;
    }
}
