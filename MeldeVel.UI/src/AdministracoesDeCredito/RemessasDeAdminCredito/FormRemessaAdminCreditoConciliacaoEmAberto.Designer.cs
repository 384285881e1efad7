namespace MeldeVel.UI.AdministracoesDeCredito.RemessasDeAdminCredito
{
    partial class FormRemessaAdminCreditoConciliacaoEmAberto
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
            this.cmdCancel = new Obberel.UI.Button();
            this.cmdOK = new Obberel.UI.Button();
            this.convenioLinkedButton = new Obberel.UI.LinkedButton();
            this.lblConvenio = new Obberel.UI.StaticText();
            this.spliContainer2 = new Obberel.UI.SpliContainer();
            this.grdRetorno = new Obberel.UI.DataGrid();
            this.viewRetorno = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdLinhaEmAberto = new Obberel.UI.DataGrid();
            this.viewLinhaEmAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtConvenio = new Obberel.UI.EditText();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).BeginInit();
            this.spliContainer2.Panel1.SuspendLayout();
            this.spliContainer2.Panel2.SuspendLayout();
            this.spliContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRetorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRetorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhaEmAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLinhaEmAberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvenio.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(88, 388);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 21);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(8, 388);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 21);
            this.cmdOK.TabIndex = 12;
            this.cmdOK.Text = "Selecionar";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // convenioLinkedButton
            // 
            this.convenioLinkedButton.LinkedTo = null;
            this.convenioLinkedButton.Location = new System.Drawing.Point(67, 7);
            this.convenioLinkedButton.Name = "convenioLinkedButton";
            this.convenioLinkedButton.Size = new System.Drawing.Size(16, 11);
            this.convenioLinkedButton.TabIndex = 140;
            this.convenioLinkedButton.Text = "linkedButton1";
            this.convenioLinkedButton.Click += new System.EventHandler(this.convenioLinkedButton_Click);
            // 
            // lblConvenio
            // 
            this.lblConvenio.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.lblConvenio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblConvenio.LinkedTo = this.txtConvenio;
            this.lblConvenio.Location = new System.Drawing.Point(12, 6);
            this.lblConvenio.Name = "lblConvenio";
            this.lblConvenio.Size = new System.Drawing.Size(77, 17);
            this.lblConvenio.TabIndex = 137;
            this.lblConvenio.Text = "Convênio";
            // 
            // spliContainer2
            // 
            this.spliContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainer2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.spliContainer2.Horizontal = false;
            this.spliContainer2.Location = new System.Drawing.Point(8, 31);
            this.spliContainer2.Name = "spliContainer2";
            // 
            // spliContainer2.Panel1
            // 
            this.spliContainer2.Panel1.Controls.Add(this.grdRetorno);
            this.spliContainer2.Panel1.Text = "Panel1";
            // 
            // spliContainer2.Panel2
            // 
            this.spliContainer2.Panel2.Controls.Add(this.grdLinhaEmAberto);
            this.spliContainer2.Panel2.Text = "Panel2";
            this.spliContainer2.Size = new System.Drawing.Size(607, 351);
            this.spliContainer2.SplitterPosition = 184;
            this.spliContainer2.TabIndex = 145;
            this.spliContainer2.Text = "spliContainer2";
            // 
            // grdRetorno
            // 
            this.grdRetorno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRetorno.DontSavePosition = false;
            this.grdRetorno.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdRetorno.Location = new System.Drawing.Point(0, 0);
            this.grdRetorno.MainView = this.viewRetorno;
            this.grdRetorno.Name = "grdRetorno";
            this.grdRetorno.Size = new System.Drawing.Size(607, 184);
            this.grdRetorno.TabIndex = 1;
            this.grdRetorno.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewRetorno});
            // 
            // viewRetorno
            // 
            this.viewRetorno.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewRetorno.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewRetorno.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewRetorno.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewRetorno.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewRetorno.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewRetorno.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.viewRetorno.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewRetorno.DetailHeight = 323;
            this.viewRetorno.GridControl = this.grdRetorno;
            this.viewRetorno.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewRetorno.Name = "viewRetorno";
            this.viewRetorno.OptionsDetail.EnableMasterViewMode = false;
            this.viewRetorno.OptionsDetail.SmartDetailExpand = false;
            this.viewRetorno.OptionsView.ColumnAutoWidth = false;
            this.viewRetorno.OptionsView.ShowGroupPanel = false;
            // 
            // grdLinhaEmAberto
            // 
            this.grdLinhaEmAberto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinhaEmAberto.DontSavePosition = false;
            this.grdLinhaEmAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLinhaEmAberto.Location = new System.Drawing.Point(0, 0);
            this.grdLinhaEmAberto.MainView = this.viewLinhaEmAberto;
            this.grdLinhaEmAberto.Name = "grdLinhaEmAberto";
            this.grdLinhaEmAberto.Size = new System.Drawing.Size(607, 161);
            this.grdLinhaEmAberto.TabIndex = 1;
            this.grdLinhaEmAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLinhaEmAberto,
            this.gridView2});
            // 
            // viewLinhaEmAberto
            // 
            this.viewLinhaEmAberto.DetailHeight = 323;
            this.viewLinhaEmAberto.GridControl = this.grdLinhaEmAberto;
            this.viewLinhaEmAberto.Name = "viewLinhaEmAberto";
            this.viewLinhaEmAberto.OptionsDetail.AllowZoomDetail = false;
            this.viewLinhaEmAberto.OptionsDetail.EnableMasterViewMode = false;
            this.viewLinhaEmAberto.OptionsDetail.ShowDetailTabs = false;
            this.viewLinhaEmAberto.OptionsDetail.SmartDetailExpand = false;
            this.viewLinhaEmAberto.OptionsSelection.MultiSelect = true;
            this.viewLinhaEmAberto.OptionsView.ColumnAutoWidth = false;
            this.viewLinhaEmAberto.OptionsView.ShowGroupPanel = false;
            this.viewLinhaEmAberto.OptionsView.ShowIndicator = false;
            // 
            // gridView2
            // 
            this.gridView2.DetailHeight = 323;
            this.gridView2.GridControl = this.grdLinhaEmAberto;
            this.gridView2.Name = "gridView2";
            // 
            // txtConvenio
            // 
            this.txtConvenio.DataSourceInformation = null;
            this.txtConvenio.Enabled = false;
            this.txtConvenio.Location = new System.Drawing.Point(89, 6);
            this.txtConvenio.Name = "txtConvenio";
            this.txtConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtConvenio.Properties.Appearance.Options.UseFont = true;
            this.txtConvenio.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConvenio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtConvenio.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtConvenio.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtConvenio.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtConvenio.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
            this.txtConvenio.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtConvenio.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtConvenio.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
            this.txtConvenio.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtConvenio.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtConvenio.Properties.AutoHeight = false;
            this.txtConvenio.Properties.DisplayFormat.FormatString = "n0";
            this.txtConvenio.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtConvenio.Properties.EditFormat.FormatString = "n0";
            this.txtConvenio.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtConvenio.Size = new System.Drawing.Size(477, 17);
            this.txtConvenio.TabIndex = 146;
            // 
            // FormRemessaAdminCreditoConciliacaoEmAberto
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 420);
            this.Controls.Add(this.txtConvenio);
            this.Controls.Add(this.spliContainer2);
            this.Controls.Add(this.convenioLinkedButton);
            this.Controls.Add(this.lblConvenio);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRemessaAdminCreditoConciliacaoEmAberto";
            this.Text = "Seleção de Boletos";
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).EndInit();
            this.spliContainer2.Panel1.ResumeLayout(false);
            this.spliContainer2.Panel2.ResumeLayout(false);
            this.spliContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRetorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRetorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinhaEmAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLinhaEmAberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvenio.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.LinkedButton convenioLinkedButton;
        private Obberel.UI.StaticText lblConvenio;
        private Obberel.UI.SpliContainer spliContainer2;
        private Obberel.UI.DataGrid grdRetorno;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRetorno;
        private Obberel.UI.DataGrid grdLinhaEmAberto;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLinhaEmAberto;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private Obberel.UI.EditText txtConvenio;
    }
}
