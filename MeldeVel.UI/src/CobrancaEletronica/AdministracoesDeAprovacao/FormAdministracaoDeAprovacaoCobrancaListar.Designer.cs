namespace MeldeVel.UI.CobrancaEletronica.AdministracoesDeAprovacao;

partial class FormAdministracaoDeAprovacaoCobrancaListar
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.cmdOK = new Obberel.UI.Button();
        this.cmdAdd = new Obberel.UI.Button();
        this.cmdUpdate = new Obberel.UI.Button();
        this.cmdRemove = new Obberel.UI.Button();
        this.cmdDuplicate = new Obberel.UI.Button();
        this.grdAdmAprovacao = new Obberel.UI.DataGrid();
        this.viewAdmAprovacao = new DevExpress.XtraGrid.Views.Grid.GridView();
        ((System.ComponentModel.ISupportInitialize)(this.grdAdmAprovacao)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewAdmAprovacao)).BeginInit();
        this.SuspendLayout();
        // 
        // cmdOK
        // 
        this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdOK.Location = new System.Drawing.Point(7, 303);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new System.Drawing.Size(75, 23);
        this.cmdOK.TabIndex = 70;
        this.cmdOK.Text = "OK";
        this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
        // 
        // cmdAdd
        // 
        this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdAdd.Location = new System.Drawing.Point(280, 303);
        this.cmdAdd.Name = "cmdAdd";
        this.cmdAdd.Size = new System.Drawing.Size(75, 23);
        this.cmdAdd.TabIndex = 69;
        this.cmdAdd.Text = "Novo";
        this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
        // 
        // cmdUpdate
        // 
        this.cmdUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdUpdate.Location = new System.Drawing.Point(361, 303);
        this.cmdUpdate.Name = "cmdUpdate";
        this.cmdUpdate.Size = new System.Drawing.Size(75, 23);
        this.cmdUpdate.TabIndex = 68;
        this.cmdUpdate.Text = "Editar";
        this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
        // 
        // cmdRemove
        // 
        this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdRemove.Location = new System.Drawing.Point(442, 303);
        this.cmdRemove.Name = "cmdRemove";
        this.cmdRemove.Size = new System.Drawing.Size(75, 23);
        this.cmdRemove.TabIndex = 67;
        this.cmdRemove.Text = "Remover";
        this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
        // 
        // cmdDuplicate
        // 
        this.cmdDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdDuplicate.Location = new System.Drawing.Point(523, 303);
        this.cmdDuplicate.Name = "cmdDuplicate";
        this.cmdDuplicate.Size = new System.Drawing.Size(75, 23);
        this.cmdDuplicate.TabIndex = 66;
        this.cmdDuplicate.Text = "Duplicar";
        this.cmdDuplicate.Click += new System.EventHandler(this.cmdDuplicate_Click);
        // 
        // grdAdmAprovacao
        // 
        this.grdAdmAprovacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.grdAdmAprovacao.DontSavePosition = false;
        this.grdAdmAprovacao.Font = new System.Drawing.Font("Tahoma", 7.25F);
        this.grdAdmAprovacao.Location = new System.Drawing.Point(12, 12);
        this.grdAdmAprovacao.MainView = this.viewAdmAprovacao;
        this.grdAdmAprovacao.Name = "grdAdmAprovacao";
        this.grdAdmAprovacao.Size = new System.Drawing.Size(581, 285);
        this.grdAdmAprovacao.TabIndex = 65;
        this.grdAdmAprovacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.viewAdmAprovacao});
        // 
        // viewAdmAprovacao
        // 
        this.viewAdmAprovacao.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewAdmAprovacao.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        this.viewAdmAprovacao.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewAdmAprovacao.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        this.viewAdmAprovacao.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewAdmAprovacao.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        this.viewAdmAprovacao.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewAdmAprovacao.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        this.viewAdmAprovacao.GridControl = this.grdAdmAprovacao;
        this.viewAdmAprovacao.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        this.viewAdmAprovacao.Name = "viewAdmAprovacao";
        this.viewAdmAprovacao.OptionsDetail.EnableMasterViewMode = false;
        this.viewAdmAprovacao.OptionsDetail.SmartDetailExpand = false;
        this.viewAdmAprovacao.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.viewAdmAprovacao.OptionsView.ShowGroupPanel = false;
        // 
        // FormAdministracaoDeAprovacaoCobrancaListar
        // 
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(605, 338);
        this.Controls.Add(this.cmdOK);
        this.Controls.Add(this.cmdAdd);
        this.Controls.Add(this.cmdUpdate);
        this.Controls.Add(this.cmdRemove);
        this.Controls.Add(this.cmdDuplicate);
        this.Controls.Add(this.grdAdmAprovacao);
        this.Name = "FormAdministracaoDeAprovacaoCobrancaListar";
        this.Text = "Administração de Aprovação de Renegociação";
        ((System.ComponentModel.ISupportInitialize)(this.grdAdmAprovacao)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewAdmAprovacao)).EndInit();
        this.ResumeLayout(false);
    }

    private Obberel.UI.Button cmdOK;
    private Obberel.UI.Button cmdAdd;
    private Obberel.UI.Button cmdUpdate;
    private Obberel.UI.Button cmdRemove;
    private Obberel.UI.Button cmdDuplicate;
    private Obberel.UI.DataGrid grdAdmAprovacao;
    private DevExpress.XtraGrid.Views.Grid.GridView viewAdmAprovacao;
}
