namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios {
  partial class FormBoletoCobrancaHistorico {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.cmdOk = new Obberel.UI.Button();
      this.txtCardCode = new Obberel.UI.EditText();
      this.staticText1 = new Obberel.UI.StaticText();
      this.txtCardName = new Obberel.UI.EditText();
      this.staticText2 = new Obberel.UI.StaticText();
      this.txtDocEntry = new Obberel.UI.EditText();
      this.lnkBtnDocEntry = new Obberel.UI.LinkedButton();
      this.staticText3 = new Obberel.UI.StaticText();
      this.txtContract = new Obberel.UI.EditText();
      this.lnkBtnContract = new Obberel.UI.LinkedButton();
      this.grdBoeHist = new Obberel.UI.DataGrid();
      this.viewBoeHist = new DevExpress.XtraGrid.Views.Grid.GridView();
      ((System.ComponentModel.ISupportInitialize)(this.txtCardCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCardName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDocEntry.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtContract.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdBoeHist)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewBoeHist)).BeginInit();
      this.SuspendLayout();
      // 
      // cmdOk
      // 
      this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmdOk.Location = new System.Drawing.Point(6, 338);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(75, 23);
      this.cmdOk.TabIndex = 0;
      this.cmdOk.Text = "Ok";
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // txtCardCode
      // 
      this.txtCardCode.DataSourceInformation = null;
      this.txtCardCode.Enabled = false;
      this.txtCardCode.Location = new System.Drawing.Point(110, 12);
      this.txtCardCode.Name = "txtCardCode";
      this.txtCardCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      this.txtCardCode.Properties.Appearance.Options.UseFont = true;
      this.txtCardCode.Properties.Appearance.Options.UseTextOptions = true;
      this.txtCardCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtCardCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
      this.txtCardCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
      this.txtCardCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.txtCardCode.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
      this.txtCardCode.Properties.AppearanceFocused.Options.UseBackColor = true;
      this.txtCardCode.Properties.AppearanceFocused.Options.UseForeColor = true;
      this.txtCardCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
      this.txtCardCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      this.txtCardCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      this.txtCardCode.Properties.AutoHeight = false;
      this.txtCardCode.Properties.DisplayFormat.FormatString = "n0";
      this.txtCardCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtCardCode.Properties.EditFormat.FormatString = "n0";
      this.txtCardCode.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtCardCode.Size = new System.Drawing.Size(81, 17);
      this.txtCardCode.TabIndex = 11;
      // 
      // staticText1
      // 
      this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.staticText1.LinkedTo = this.txtCardCode;
      this.staticText1.Location = new System.Drawing.Point(3, 12);
      this.staticText1.Name = "staticText1";
      this.staticText1.Size = new System.Drawing.Size(107, 17);
      this.staticText1.TabIndex = 10;
      this.staticText1.Text = "Cliente";
      // 
      // txtCardName
      // 
      this.txtCardName.DataSourceInformation = null;
      this.txtCardName.Enabled = false;
      this.txtCardName.Location = new System.Drawing.Point(193, 12);
      this.txtCardName.Name = "txtCardName";
      this.txtCardName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      this.txtCardName.Properties.Appearance.Options.UseFont = true;
      this.txtCardName.Properties.Appearance.Options.UseTextOptions = true;
      this.txtCardName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtCardName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
      this.txtCardName.Properties.AppearanceDisabled.Options.UseBackColor = true;
      this.txtCardName.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.txtCardName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
      this.txtCardName.Properties.AppearanceFocused.Options.UseBackColor = true;
      this.txtCardName.Properties.AppearanceFocused.Options.UseForeColor = true;
      this.txtCardName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
      this.txtCardName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      this.txtCardName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      this.txtCardName.Properties.AutoHeight = false;
      this.txtCardName.Properties.DisplayFormat.FormatString = "n0";
      this.txtCardName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtCardName.Properties.EditFormat.FormatString = "n0";
      this.txtCardName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtCardName.Size = new System.Drawing.Size(294, 17);
      this.txtCardName.TabIndex = 12;
      // 
      // staticText2
      // 
      this.staticText2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.staticText2.LinkedTo = this.txtDocEntry;
      this.staticText2.Location = new System.Drawing.Point(512, 12);
      this.staticText2.Name = "staticText2";
      this.staticText2.Size = new System.Drawing.Size(75, 17);
      this.staticText2.TabIndex = 13;
      this.staticText2.Text = "Documento";
      // 
      // txtDocEntry
      // 
      this.txtDocEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDocEntry.DataSourceInformation = null;
      this.txtDocEntry.Enabled = false;
      this.txtDocEntry.Location = new System.Drawing.Point(587, 12);
      this.txtDocEntry.Name = "txtDocEntry";
      this.txtDocEntry.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      this.txtDocEntry.Properties.Appearance.Options.UseFont = true;
      this.txtDocEntry.Properties.Appearance.Options.UseTextOptions = true;
      this.txtDocEntry.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtDocEntry.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
      this.txtDocEntry.Properties.AppearanceDisabled.Options.UseBackColor = true;
      this.txtDocEntry.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.txtDocEntry.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.txtDocEntry.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtDocEntry.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
      this.txtDocEntry.Properties.AppearanceFocused.Options.UseBackColor = true;
      this.txtDocEntry.Properties.AppearanceFocused.Options.UseForeColor = true;
      this.txtDocEntry.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.txtDocEntry.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtDocEntry.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
      this.txtDocEntry.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      this.txtDocEntry.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      this.txtDocEntry.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.txtDocEntry.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtDocEntry.Properties.AutoHeight = false;
      this.txtDocEntry.Properties.DisplayFormat.FormatString = "f0";
      this.txtDocEntry.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtDocEntry.Properties.EditFormat.FormatString = "f0";
      this.txtDocEntry.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtDocEntry.Size = new System.Drawing.Size(100, 17);
      this.txtDocEntry.TabIndex = 14;
      // 
      // lnkBtnDocEntry
      // 
      this.lnkBtnDocEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lnkBtnDocEntry.LinkedTo = null;
      this.lnkBtnDocEntry.Location = new System.Drawing.Point(571, 12);
      this.lnkBtnDocEntry.Name = "lnkBtnDocEntry";
      this.lnkBtnDocEntry.Size = new System.Drawing.Size(16, 16);
      this.lnkBtnDocEntry.TabIndex = 15;
      this.lnkBtnDocEntry.Text = "linkedButton1";
      this.lnkBtnDocEntry.Click += new System.EventHandler(this.lnkBtnDocEntry_Click);
      // 
      // staticText3
      // 
      this.staticText3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.staticText3.LinkedTo = this.txtContract;
      this.staticText3.Location = new System.Drawing.Point(693, 12);
      this.staticText3.Name = "staticText3";
      this.staticText3.Size = new System.Drawing.Size(75, 17);
      this.staticText3.TabIndex = 13;
      this.staticText3.Text = "Contrato";
      // 
      // txtContract
      // 
      this.txtContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtContract.DataSourceInformation = null;
      this.txtContract.Enabled = false;
      this.txtContract.Location = new System.Drawing.Point(768, 12);
      this.txtContract.Name = "txtContract";
      this.txtContract.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
      this.txtContract.Properties.Appearance.Options.UseFont = true;
      this.txtContract.Properties.Appearance.Options.UseTextOptions = true;
      this.txtContract.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtContract.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
      this.txtContract.Properties.AppearanceDisabled.Options.UseBackColor = true;
      this.txtContract.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.txtContract.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.txtContract.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtContract.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
      this.txtContract.Properties.AppearanceFocused.Options.UseBackColor = true;
      this.txtContract.Properties.AppearanceFocused.Options.UseForeColor = true;
      this.txtContract.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.txtContract.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtContract.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
      this.txtContract.Properties.AppearanceReadOnly.Options.UseBackColor = true;
      this.txtContract.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      this.txtContract.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.txtContract.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtContract.Properties.AutoHeight = false;
      this.txtContract.Properties.DisplayFormat.FormatString = "f0";
      this.txtContract.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtContract.Properties.EditFormat.FormatString = "f0";
      this.txtContract.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtContract.Size = new System.Drawing.Size(100, 17);
      this.txtContract.TabIndex = 14;
      // 
      // lnkBtnContract
      // 
      this.lnkBtnContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lnkBtnContract.LinkedTo = null;
      this.lnkBtnContract.Location = new System.Drawing.Point(752, 12);
      this.lnkBtnContract.Name = "lnkBtnContract";
      this.lnkBtnContract.Size = new System.Drawing.Size(16, 16);
      this.lnkBtnContract.TabIndex = 15;
      this.lnkBtnContract.Text = "linkedButton1";
      this.lnkBtnContract.Click += new System.EventHandler(this.lnkBtnContract_Click);
      // 
      // grdBoeHist
      // 
      this.grdBoeHist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grdBoeHist.DontSavePosition = false;
      this.grdBoeHist.Font = new System.Drawing.Font("Tahoma", 7.25F);
      this.grdBoeHist.Location = new System.Drawing.Point(6, 35);
      this.grdBoeHist.MainView = this.viewBoeHist;
      this.grdBoeHist.Name = "grdBoeHist";
      this.grdBoeHist.Size = new System.Drawing.Size(862, 297);
      this.grdBoeHist.TabIndex = 130;
      this.grdBoeHist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewBoeHist});
      // 
      // viewBoeHist
      // 
      this.viewBoeHist.GridControl = this.grdBoeHist;
      this.viewBoeHist.Name = "viewBoeHist";
      this.viewBoeHist.OptionsBehavior.AutoPopulateColumns = false;
      this.viewBoeHist.OptionsDetail.EnableMasterViewMode = false;
      this.viewBoeHist.OptionsDetail.SmartDetailExpand = false;
      this.viewBoeHist.OptionsView.ColumnAutoWidth = false;
      this.viewBoeHist.OptionsView.ShowGroupPanel = false;
      // 
      // FormBoletoCobrancaHistorico
      // 
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(874, 366);
      this.Controls.Add(this.grdBoeHist);
      this.Controls.Add(this.lnkBtnContract);
      this.Controls.Add(this.lnkBtnDocEntry);
      this.Controls.Add(this.txtContract);
      this.Controls.Add(this.txtDocEntry);
      this.Controls.Add(this.staticText3);
      this.Controls.Add(this.staticText2);
      this.Controls.Add(this.txtCardName);
      this.Controls.Add(this.txtCardCode);
      this.Controls.Add(this.staticText1);
      this.Controls.Add(this.cmdOk);
      this.Name = "FormBoletoCobrancaHistorico";
      this.Text = "Histórico do boleto";
      ((System.ComponentModel.ISupportInitialize)(this.txtCardCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCardName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDocEntry.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtContract.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdBoeHist)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewBoeHist)).EndInit();
      this.ResumeLayout(false);
    }

    private Obberel.UI.Button cmdOk;
    private Obberel.UI.EditText txtCardCode;
    private Obberel.UI.StaticText staticText1;
    private Obberel.UI.EditText txtCardName;
    private Obberel.UI.StaticText staticText2;
    private Obberel.UI.EditText txtDocEntry;
    private Obberel.UI.LinkedButton lnkBtnDocEntry;
    private Obberel.UI.StaticText staticText3;
    private Obberel.UI.EditText txtContract;
    private Obberel.UI.LinkedButton lnkBtnContract;
    private Obberel.UI.DataGrid grdBoeHist;
    private DevExpress.XtraGrid.Views.Grid.GridView viewBoeHist;
  }
}
