namespace MeldeVel.UI.Pagamentos
{
    partial class FormSelecaoDocumento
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
            this.cmdOk = new Obberel.UI.Button();
            this.gbMensagens = new Obberel.UI.GroupBox();
            this.grdNumeroDocumento = new Obberel.UI.DataGrid();
            this.ViewNumeroDocumento = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdCancelar = new Obberel.UI.Button();
            this.cmdLimpar = new Obberel.UI.Button();
            this.gbMensagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNumeroDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewNumeroDocumento)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(5, 377);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // gbMensagens
            // 
            this.gbMensagens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMensagens.Controls.Add(this.grdNumeroDocumento);
            this.gbMensagens.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMensagens.Location = new System.Drawing.Point(7, 12);
            this.gbMensagens.Name = "gbMensagens";
            this.gbMensagens.Size = new System.Drawing.Size(629, 344);
            this.gbMensagens.TabIndex = 2;
            this.gbMensagens.TabStop = false;
            // 
            // grdNumeroDocumento
            // 
            this.grdNumeroDocumento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNumeroDocumento.DontSavePosition = false;
            this.grdNumeroDocumento.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdNumeroDocumento.Location = new System.Drawing.Point(3, 18);
            this.grdNumeroDocumento.MainView = this.ViewNumeroDocumento;
            this.grdNumeroDocumento.Name = "grdNumeroDocumento";
            this.grdNumeroDocumento.Size = new System.Drawing.Size(623, 323);
            this.grdNumeroDocumento.TabIndex = 2;
            this.grdNumeroDocumento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewNumeroDocumento});
            // 
            // ViewNumeroDocumento
            // 
            this.ViewNumeroDocumento.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewNumeroDocumento.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewNumeroDocumento.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewNumeroDocumento.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewNumeroDocumento.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewNumeroDocumento.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewNumeroDocumento.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewNumeroDocumento.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewNumeroDocumento.GridControl = this.grdNumeroDocumento;
            this.ViewNumeroDocumento.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewNumeroDocumento.Name = "ViewNumeroDocumento";
            this.ViewNumeroDocumento.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.ViewNumeroDocumento.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.ViewNumeroDocumento.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.ViewNumeroDocumento.OptionsClipboard.AllowCsvFormat = DevExpress.Utils.DefaultBoolean.False;
            this.ViewNumeroDocumento.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.False;
            this.ViewNumeroDocumento.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.Formatted;
            this.ViewNumeroDocumento.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
            this.ViewNumeroDocumento.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewNumeroDocumento.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ViewNumeroDocumento.OptionsSelection.MultiSelect = true;
            this.ViewNumeroDocumento.OptionsView.ColumnAutoWidth = false;
            this.ViewNumeroDocumento.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.ViewNumeroDocumento.OptionsView.ShowGroupPanel = false;
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancelar.Location = new System.Drawing.Point(86, 377);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 0;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdLimpar
            // 
            this.cmdLimpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLimpar.Location = new System.Drawing.Point(167, 377);
            this.cmdLimpar.Name = "cmdLimpar";
            this.cmdLimpar.Size = new System.Drawing.Size(75, 23);
            this.cmdLimpar.TabIndex = 0;
            this.cmdLimpar.Text = "Limpar";
            this.cmdLimpar.Click += new System.EventHandler(this.cmdLimpar_Click);
            // 
            // FormSelecaoDocumento
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 408);
            this.Controls.Add(this.gbMensagens);
            this.Controls.Add(this.cmdLimpar);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "FormSelecaoDocumento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleção de Documentos";
            this.TopMost = true;
            this.gbMensagens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewNumeroDocumento)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.GroupBox gbMensagens;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewNumeroDocumento;
        private Obberel.UI.DataGrid grdNumeroDocumento;
        private Obberel.UI.Button cmdLimpar;
        private Obberel.UI.Button cmdCancelar;
    }
}
