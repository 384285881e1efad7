namespace MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca
{
  partial class FormRetornoDeCobrancaGerarCredito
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
            this.cmdOK = new Obberel.UI.Button();
            this.cancelButton = new Obberel.UI.Button();
            this.grdCreditoCliente = new Obberel.UI.DataGrid();
            this.ViewCreditoCliente = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.statusMessage = new Obberel.UI.StaticText();
            this.dontGenerateCreditForCustomerButton = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdCreditoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewCreditoCliente)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(8, 371);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(187, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "Gerar crédito para esses clientes";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.Location = new System.Drawing.Point(420, 371);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(81, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // grdCreditoCliente
            // 
            this.grdCreditoCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCreditoCliente.DontSavePosition = false;
            this.grdCreditoCliente.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdCreditoCliente.Location = new System.Drawing.Point(8, 42);
            this.grdCreditoCliente.MainView = this.ViewCreditoCliente;
            this.grdCreditoCliente.Name = "grdCreditoCliente";
            this.grdCreditoCliente.Size = new System.Drawing.Size(736, 323);
            this.grdCreditoCliente.TabIndex = 13;
            this.grdCreditoCliente.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewCreditoCliente});
            // 
            // ViewCreditoCliente
            // 
            this.ViewCreditoCliente.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewCreditoCliente.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewCreditoCliente.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewCreditoCliente.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewCreditoCliente.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewCreditoCliente.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewCreditoCliente.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewCreditoCliente.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewCreditoCliente.GridControl = this.grdCreditoCliente;
            this.ViewCreditoCliente.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewCreditoCliente.Name = "ViewCreditoCliente";
            this.ViewCreditoCliente.OptionsDetail.AllowZoomDetail = false;
            this.ViewCreditoCliente.OptionsDetail.EnableMasterViewMode = false;
            this.ViewCreditoCliente.OptionsDetail.ShowDetailTabs = false;
            this.ViewCreditoCliente.OptionsDetail.SmartDetailExpand = false;
            this.ViewCreditoCliente.OptionsView.ColumnAutoWidth = false;
            this.ViewCreditoCliente.OptionsView.ShowDetailButtons = false;
            this.ViewCreditoCliente.OptionsView.ShowGroupPanel = false;
            // 
            // statusMessage
            // 
            this.statusMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.statusMessage.LinkedTo = null;
            this.statusMessage.Location = new System.Drawing.Point(8, 12);
            this.statusMessage.Name = "statusMessage";
            this.statusMessage.Size = new System.Drawing.Size(748, 27);
            this.statusMessage.TabIndex = 14;
            this.statusMessage.Text = "Essas ocorrências estão com parcelas fechadas, isso acontece quando a parcela est" +
    "á cancelada ou foi baixada, deseja gerar crédito para os clientes ?";
            // 
            // dontGenerateCreditForCustomerButton
            // 
            this.dontGenerateCreditForCustomerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dontGenerateCreditForCustomerButton.Location = new System.Drawing.Point(201, 371);
            this.dontGenerateCreditForCustomerButton.Name = "dontGenerateCreditForCustomerButton";
            this.dontGenerateCreditForCustomerButton.Size = new System.Drawing.Size(213, 23);
            this.dontGenerateCreditForCustomerButton.TabIndex = 15;
            this.dontGenerateCreditForCustomerButton.Text = "Não gerar crédito para esses clientes";
            this.dontGenerateCreditForCustomerButton.Click += new System.EventHandler(this.dontGenerateCreditForCustomerButton_Click);
            // 
            // frmReturnCreditCustomerQuestion
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 406);
            this.Controls.Add(this.dontGenerateCreditForCustomerButton);
            this.Controls.Add(this.statusMessage);
            this.Controls.Add(this.grdCreditoCliente);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.cmdOK);
            this.Name = "frmReturnCreditCustomerQuestion";
            this.Text = "Parcelas fechadas";
            ((System.ComponentModel.ISupportInitialize)(this.grdCreditoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewCreditoCliente)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private Obberel.UI.Button cancelButton;
    private Obberel.UI.Button cmdOK;
    private Obberel.UI.DataGrid grdCreditoCliente;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewCreditoCliente;
    private Obberel.UI.StaticText statusMessage;
    private Obberel.UI.Button dontGenerateCreditForCustomerButton;
  }
}
