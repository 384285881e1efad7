namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
  partial class FormSelecaoDeContratoBancario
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
      this.grdContractBank = new Obberel.UI.DataGrid();
      this.ViewContractBank = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.cmdOK = new Obberel.UI.Button();
      ((System.ComponentModel.ISupportInitialize)(this.grdContractBank)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ViewContractBank)).BeginInit();
      this.SuspendLayout();
      // 
      // grdContractBank
      // 
      this.grdContractBank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grdContractBank.DontSavePosition = false;
      this.grdContractBank.Font = new System.Drawing.Font("Tahoma", 7.25F);
      this.grdContractBank.Location = new System.Drawing.Point(10, 10);
      this.grdContractBank.MainView = this.ViewContractBank;
      this.grdContractBank.Name = "grdContractBank";
      this.grdContractBank.Size = new System.Drawing.Size(648, 343);
      this.grdContractBank.TabIndex = 0;
      this.grdContractBank.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewContractBank});
      this.grdContractBank.DoubleClick += new System.EventHandler(this.grdContractBank_DoubleClick);
      // 
      // ViewContractBank
      // 
      this.ViewContractBank.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
      this.ViewContractBank.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
      this.ViewContractBank.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
      this.ViewContractBank.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
      this.ViewContractBank.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
      this.ViewContractBank.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
      this.ViewContractBank.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
      this.ViewContractBank.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
      this.ViewContractBank.GridControl = this.grdContractBank;
      this.ViewContractBank.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
      this.ViewContractBank.Name = "ViewContractBank";
      this.ViewContractBank.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.ViewContractBank.OptionsView.ColumnAutoWidth = false;
      this.ViewContractBank.OptionsView.ShowDetailButtons = false;
      this.ViewContractBank.OptionsView.ShowGroupPanel = false;
      // 
      // cmdOK
      // 
      this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdOK.Location = new System.Drawing.Point(10, 359);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.Size = new System.Drawing.Size(75, 23);
      this.cmdOK.TabIndex = 34;
      this.cmdOK.Text = "Selecionar";
      this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
      // 
      // FormSelecaoDeContratoBancario
      // 
      this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(670, 394);
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.grdContractBank);
      this.Name = "FormSelecaoDeContratoBancario";
      this.Text = "Contrato Bancário";
      ((System.ComponentModel.ISupportInitialize)(this.grdContractBank)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ViewContractBank)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Obberel.UI.Button cmdOK;
    private Obberel.UI.DataGrid grdContractBank;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewContractBank;
  }
}
