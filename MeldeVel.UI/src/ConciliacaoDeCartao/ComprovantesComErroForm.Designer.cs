namespace MeldeVel.UI.ConciliacaoDeCartao
{
    partial class ComprovantesComErroForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbMensagens = new Obberel.UI.GroupBox();
            this.grdMovimentosErro = new Obberel.UI.DataGrid();
            this.viewMovimentosErro = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOk = new Obberel.UI.Button();
            this.gbMensagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMovimentosErro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMovimentosErro)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMensagens
            // 
            this.gbMensagens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMensagens.Controls.Add(this.grdMovimentosErro);
            this.gbMensagens.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMensagens.Location = new System.Drawing.Point(12, 11);
            this.gbMensagens.Name = "gbMensagens";
            this.gbMensagens.Size = new System.Drawing.Size(724, 309);
            this.gbMensagens.TabIndex = 4;
            this.gbMensagens.TabStop = false;
            this.gbMensagens.Text = "Erros ocorridos na conciliação de cartão";
            // 
            // grdMovimentosErro
            // 
            this.grdMovimentosErro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMovimentosErro.DontSavePosition = false;
            this.grdMovimentosErro.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdMovimentosErro.Location = new System.Drawing.Point(3, 18);
            this.grdMovimentosErro.MainView = this.viewMovimentosErro;
            this.grdMovimentosErro.Name = "grdMovimentosErro";
            this.grdMovimentosErro.Size = new System.Drawing.Size(718, 288);
            this.grdMovimentosErro.TabIndex = 2;
            this.grdMovimentosErro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMovimentosErro});
            // 
            // viewMovimentosErro
            // 
            this.viewMovimentosErro.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewMovimentosErro.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewMovimentosErro.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewMovimentosErro.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewMovimentosErro.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewMovimentosErro.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewMovimentosErro.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewMovimentosErro.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewMovimentosErro.GridControl = this.grdMovimentosErro;
            this.viewMovimentosErro.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewMovimentosErro.Name = "viewMovimentosErro";
            this.viewMovimentosErro.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMovimentosErro.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.viewMovimentosErro.OptionsSelection.MultiSelect = true;
            this.viewMovimentosErro.OptionsView.ColumnAutoWidth = false;
            this.viewMovimentosErro.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(12, 326);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 21);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "Ok";
            this.cmdOk.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // ComprovantesComErroForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 358);
            this.Controls.Add(this.gbMensagens);
            this.Controls.Add(this.cmdOk);
            this.Name = "MovimentosComErroForm";
            this.Text = "Erros ocorridos na conciliação de cartão";
            this.gbMensagens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMovimentosErro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMovimentosErro)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Obberel.UI.GroupBox gbMensagens;
        private Obberel.UI.DataGrid grdMovimentosErro;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMovimentosErro;
        private Obberel.UI.Button cmdOk;
    }
}
