namespace MeldeVel.UI.AdministracoesDeCredito.HistoricosDeAdminCredito
{
    partial class FormHistoricoArquivosAdminCredito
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
            this.cmdOk = new Obberel.UI.Button();
            this.txtParceiroCodigo = new Obberel.UI.EditText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.txtParceiroNome = new Obberel.UI.EditText();
            this.staticText2 = new Obberel.UI.StaticText();
            this.txtDocumento = new Obberel.UI.EditText();
            this.DocumentoLinkedButton = new Obberel.UI.LinkedButton();
            this.staticText3 = new Obberel.UI.StaticText();
            this.txtConvenio = new Obberel.UI.EditText();
            this.ConvenioLinkedButton = new Obberel.UI.LinkedButton();
            this.grdHistoricoAdmin = new Obberel.UI.DataGrid();
            this.viewHistoricoAdmin = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtParceiroCodigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParceiroNome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvenio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistoricoAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewHistoricoAdmin)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdOk.Location = new System.Drawing.Point(6, 338);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // txtParceiroCodigo
            // 
            this.txtParceiroCodigo.DataSourceInformation = null;
            this.txtParceiroCodigo.Enabled = false;
            this.txtParceiroCodigo.Location = new System.Drawing.Point(110, 12);
            this.txtParceiroCodigo.Name = "txtParceiroCodigo";
            this.txtParceiroCodigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtParceiroCodigo.Properties.Appearance.Options.UseFont = true;
            this.txtParceiroCodigo.Properties.Appearance.Options.UseTextOptions = true;
            this.txtParceiroCodigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtParceiroCodigo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtParceiroCodigo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtParceiroCodigo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtParceiroCodigo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtParceiroCodigo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtParceiroCodigo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtParceiroCodigo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtParceiroCodigo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtParceiroCodigo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtParceiroCodigo.Properties.AutoHeight = false;
            this.txtParceiroCodigo.Properties.DisplayFormat.FormatString = "n0";
            this.txtParceiroCodigo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtParceiroCodigo.Properties.EditFormat.FormatString = "n0";
            this.txtParceiroCodigo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtParceiroCodigo.Size = new System.Drawing.Size(81, 17);
            this.txtParceiroCodigo.TabIndex = 11;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.staticText1.LinkedTo = this.txtParceiroCodigo;
            this.staticText1.Location = new System.Drawing.Point(3, 12);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(107, 17);
            this.staticText1.TabIndex = 10;
            this.staticText1.Text = "Cliente";
            // 
            // txtParceiroNome
            // 
            this.txtParceiroNome.DataSourceInformation = null;
            this.txtParceiroNome.Enabled = false;
            this.txtParceiroNome.Location = new System.Drawing.Point(193, 12);
            this.txtParceiroNome.Name = "txtParceiroNome";
            this.txtParceiroNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtParceiroNome.Properties.Appearance.Options.UseFont = true;
            this.txtParceiroNome.Properties.Appearance.Options.UseTextOptions = true;
            this.txtParceiroNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtParceiroNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtParceiroNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtParceiroNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtParceiroNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtParceiroNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtParceiroNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtParceiroNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtParceiroNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtParceiroNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtParceiroNome.Properties.AutoHeight = false;
            this.txtParceiroNome.Properties.DisplayFormat.FormatString = "n0";
            this.txtParceiroNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtParceiroNome.Properties.EditFormat.FormatString = "n0";
            this.txtParceiroNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtParceiroNome.Size = new System.Drawing.Size(294, 17);
            this.txtParceiroNome.TabIndex = 12;
            // 
            // staticText2
            // 
            this.staticText2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText2.LinkedTo = this.txtDocumento;
            this.staticText2.Location = new System.Drawing.Point(512, 12);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(75, 17);
            this.staticText2.TabIndex = 13;
            this.staticText2.Text = "Documento";
            // 
            // txtDocumento
            // 
            this.txtDocumento.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtDocumento.DataSourceInformation = null;
            this.txtDocumento.Enabled = false;
            this.txtDocumento.Location = new System.Drawing.Point(587, 12);
            this.txtDocumento.Name = "txtDocumento";
            this.txtDocumento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtDocumento.Properties.Appearance.Options.UseFont = true;
            this.txtDocumento.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDocumento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDocumento.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtDocumento.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtDocumento.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDocumento.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtDocumento.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDocumento.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtDocumento.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtDocumento.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtDocumento.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDocumento.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDocumento.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtDocumento.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDocumento.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtDocumento.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDocumento.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtDocumento.Properties.AutoHeight = false;
            this.txtDocumento.Properties.DisplayFormat.FormatString = "f0";
            this.txtDocumento.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDocumento.Properties.EditFormat.FormatString = "f0";
            this.txtDocumento.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDocumento.Size = new System.Drawing.Size(100, 17);
            this.txtDocumento.TabIndex = 14;
            // 
            // DocumentoLinkedButton
            // 
            this.DocumentoLinkedButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.DocumentoLinkedButton.LinkedTo = null;
            this.DocumentoLinkedButton.Location = new System.Drawing.Point(571, 12);
            this.DocumentoLinkedButton.Name = "DocumentoLinkedButton";
            this.DocumentoLinkedButton.Size = new System.Drawing.Size(16, 16);
            this.DocumentoLinkedButton.TabIndex = 15;
            this.DocumentoLinkedButton.Text = "linkedButton1";
            this.DocumentoLinkedButton.Click += new System.EventHandler(this.DocumentoLinkedButton_Click);
            // 
            // staticText3
            // 
            this.staticText3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText3.LinkedTo = this.txtConvenio;
            this.staticText3.Location = new System.Drawing.Point(693, 12);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(75, 17);
            this.staticText3.TabIndex = 13;
            this.staticText3.Text = "Convênio";
            // 
            // txtConvenio
            // 
            this.txtConvenio.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtConvenio.DataSourceInformation = null;
            this.txtConvenio.Enabled = false;
            this.txtConvenio.Location = new System.Drawing.Point(768, 12);
            this.txtConvenio.Name = "txtConvenio";
            this.txtConvenio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.txtConvenio.Properties.Appearance.Options.UseFont = true;
            this.txtConvenio.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConvenio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtConvenio.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtConvenio.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtConvenio.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtConvenio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtConvenio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtConvenio.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            this.txtConvenio.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtConvenio.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.txtConvenio.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtConvenio.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtConvenio.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            this.txtConvenio.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtConvenio.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtConvenio.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtConvenio.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtConvenio.Properties.AutoHeight = false;
            this.txtConvenio.Properties.DisplayFormat.FormatString = "f0";
            this.txtConvenio.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtConvenio.Properties.EditFormat.FormatString = "f0";
            this.txtConvenio.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtConvenio.Size = new System.Drawing.Size(100, 17);
            this.txtConvenio.TabIndex = 14;
            // 
            // ConvenioLinkedButton
            // 
            this.ConvenioLinkedButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ConvenioLinkedButton.LinkedTo = null;
            this.ConvenioLinkedButton.Location = new System.Drawing.Point(752, 12);
            this.ConvenioLinkedButton.Name = "ConvenioLinkedButton";
            this.ConvenioLinkedButton.Size = new System.Drawing.Size(16, 16);
            this.ConvenioLinkedButton.TabIndex = 15;
            this.ConvenioLinkedButton.Text = "linkedButton1";
            this.ConvenioLinkedButton.Click += new System.EventHandler(this.ConvenioLinkedButton_Click);
            // 
            // grdHistoricoAdmin
            // 
            this.grdHistoricoAdmin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdHistoricoAdmin.DontSavePosition = false;
            this.grdHistoricoAdmin.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdHistoricoAdmin.Location = new System.Drawing.Point(6, 35);
            this.grdHistoricoAdmin.MainView = this.viewHistoricoAdmin;
            this.grdHistoricoAdmin.Name = "grdHistoricoAdmin";
            this.grdHistoricoAdmin.Size = new System.Drawing.Size(862, 297);
            this.grdHistoricoAdmin.TabIndex = 130;
            this.grdHistoricoAdmin.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewHistoricoAdmin});
            // 
            // viewHistoricoAdmin
            // 
            this.viewHistoricoAdmin.GridControl = this.grdHistoricoAdmin;
            this.viewHistoricoAdmin.Name = "viewHistoricoAdmin";
            this.viewHistoricoAdmin.OptionsBehavior.AutoPopulateColumns = false;
            this.viewHistoricoAdmin.OptionsDetail.EnableMasterViewMode = false;
            this.viewHistoricoAdmin.OptionsDetail.SmartDetailExpand = false;
            this.viewHistoricoAdmin.OptionsView.ColumnAutoWidth = false;
            this.viewHistoricoAdmin.OptionsView.ShowGroupPanel = false;
            // 
            // FormHistoricoArquivosAdminCredito
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 366);
            this.Controls.Add(this.grdHistoricoAdmin);
            this.Controls.Add(this.ConvenioLinkedButton);
            this.Controls.Add(this.DocumentoLinkedButton);
            this.Controls.Add(this.txtConvenio);
            this.Controls.Add(this.txtDocumento);
            this.Controls.Add(this.staticText3);
            this.Controls.Add(this.staticText2);
            this.Controls.Add(this.txtParceiroNome);
            this.Controls.Add(this.txtParceiroCodigo);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormHistoricoAdminCredito";
            this.Text = "Histórico de Arquivos de Administração de Crédito";
            ((System.ComponentModel.ISupportInitialize)(this.txtParceiroCodigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParceiroNome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvenio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistoricoAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewHistoricoAdmin)).EndInit();
            this.ResumeLayout(false);

        }

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.EditText txtParceiroCodigo;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.EditText txtParceiroNome;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditText txtDocumento;
        private Obberel.UI.LinkedButton DocumentoLinkedButton;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.EditText txtConvenio;
        private Obberel.UI.LinkedButton ConvenioLinkedButton;
        private Obberel.UI.DataGrid grdHistoricoAdmin;
        private DevExpress.XtraGrid.Views.Grid.GridView viewHistoricoAdmin;
    }
}
