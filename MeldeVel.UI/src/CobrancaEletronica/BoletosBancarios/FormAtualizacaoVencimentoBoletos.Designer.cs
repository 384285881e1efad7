namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    partial class FormAtualizacaoVencimentoBoletos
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
            this.gbMensagens = new Obberel.UI.GroupBox();
            this.grdBoletos = new Obberel.UI.DataGrid();
            this.ViewBoletos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btCancelar = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.gbMensagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoletos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoletos)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMensagens
            // 
            this.gbMensagens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMensagens.Controls.Add(this.grdBoletos);
            this.gbMensagens.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMensagens.Location = new System.Drawing.Point(12, 12);
            this.gbMensagens.Name = "gbMensagens";
            this.gbMensagens.Size = new System.Drawing.Size(694, 372);
            this.gbMensagens.TabIndex = 7;
            this.gbMensagens.TabStop = false;
            this.gbMensagens.Text = "Títulos para alteração de vencimento";
            // 
            // grdBoletos
            // 
            this.grdBoletos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBoletos.DontSavePosition = false;
            this.grdBoletos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdBoletos.Location = new System.Drawing.Point(3, 18);
            this.grdBoletos.MainView = this.ViewBoletos;
            this.grdBoletos.Name = "grdBoletos";
            this.grdBoletos.Size = new System.Drawing.Size(688, 351);
            this.grdBoletos.TabIndex = 2;
            this.grdBoletos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewBoletos});
            // 
            // ViewBoletos
            // 
            this.ViewBoletos.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletos.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletos.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletos.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletos.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletos.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletos.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewBoletos.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewBoletos.GridControl = this.grdBoletos;
            this.ViewBoletos.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewBoletos.Name = "ViewBoletos";
            this.ViewBoletos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewBoletos.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ViewBoletos.OptionsSelection.MultiSelect = true;
            this.ViewBoletos.OptionsView.ColumnAutoWidth = false;
            this.ViewBoletos.OptionsView.ShowDetailButtons = false;
            this.ViewBoletos.OptionsView.ShowGroupPanel = false;
            // 
            // btCancelar
            // 
            this.btCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancelar.Location = new System.Drawing.Point(91, 390);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 5;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(10, 390);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 6;
            this.cmdOk.Text = "Ok";
            this.cmdOk.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // FormAtualizacaoVencimentoBoletos
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 425);
            this.Controls.Add(this.gbMensagens);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormAtualizacaoVencimentoBoletos";
            this.Text = "Atualização de Vencimentos";
            this.gbMensagens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBoletos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewBoletos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obberel.UI.GroupBox gbMensagens;
        private Obberel.UI.DataGrid grdBoletos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewBoletos;
        private Obberel.UI.Button btCancelar;
        private Obberel.UI.Button cmdOk;
    }
}
