using System;
using DevExpress.Utils;
using Obberel.UI;

namespace MeldeVel.UI.ParametrosGerais.Certificados
{
    partial class ListaCertificadosForm
    {

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaCertificadosForm));
            this.grdCertificado = new Obberel.UI.DataGrid();
            this.viewCertificado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOk = new Obberel.UI.Button();
            this.cmdExportar = new Button();
            this.btRemover = new Button();
            this.cmdNovo = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdCertificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCertificado)).BeginInit();
            this.SuspendLayout();
            // 
            // grdCertificado
            // 
            this.grdCertificado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdCertificado.DontSavePosition = false;
            this.grdCertificado.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdCertificado.Location = new System.Drawing.Point(12, 11);
            this.grdCertificado.MainView = this.viewCertificado;
            this.grdCertificado.Name = "grdCertificado";
            this.grdCertificado.Size = new System.Drawing.Size(689, 315);
            this.grdCertificado.TabIndex = 95;
            this.grdCertificado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewCertificado});
            // 
            // viewCertificado
            // 
            this.viewCertificado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewCertificado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewCertificado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewCertificado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewCertificado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewCertificado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.viewCertificado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.viewCertificado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.viewCertificado.DetailHeight = 298;
            this.viewCertificado.GridControl = this.grdCertificado;
            this.viewCertificado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.viewCertificado.Name = "viewCertificado";
            this.viewCertificado.OptionsView.ColumnAutoWidth = false;
            this.viewCertificado.OptionsView.ShowDetailButtons = false;
            this.viewCertificado.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewCertificado.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(12, 332);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(80, 24);
            this.cmdOk.TabIndex = 94;
            this.cmdOk.Text = "Fechar";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdExportar
            // 
            this.cmdExportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExportar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdExportar.ImageOptions.Image")));
            this.cmdExportar.Location = new System.Drawing.Point(623, 331);
            this.cmdExportar.Name = "cmdExportar";
            this.cmdExportar.Size = new System.Drawing.Size(79, 24);
            this.cmdExportar.TabIndex = 98;
            this.cmdExportar.Text = "Exportar";
            this.cmdExportar.Click += new System.EventHandler(this.cmdExportar_Click);
            // 
            // btRemover
            // 
            this.btRemover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRemover.Location = new System.Drawing.Point(538, 331);
            this.btRemover.Name = "btRemover";
            this.btRemover.Size = new System.Drawing.Size(79, 24);
            this.btRemover.TabIndex = 96;
            this.btRemover.Text = "Remover";
            this.btRemover.Click += new System.EventHandler(this.btRemover_Click);
            // 
            // cmdNovo
            // 
            this.cmdNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNovo.Location = new System.Drawing.Point(453, 331);
            this.cmdNovo.Name = "cmdNovo";
            this.cmdNovo.Size = new System.Drawing.Size(79, 24);
            this.cmdNovo.TabIndex = 97;
            this.cmdNovo.Text = "Novo";
            this.cmdNovo.Click += new System.EventHandler(this.cmdNovo_Click);

            // 
            // ListaCertificadosForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 362);
            this.Controls.Add(this.cmdExportar);
            this.Controls.Add(this.btRemover);
            this.Controls.Add(this.cmdNovo);

            this.Controls.Add(this.grdCertificado);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "ListaCertificadosForm";
            this.Text = "Lista Certificados";
            ((System.ComponentModel.ISupportInitialize)(this.grdCertificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCertificado)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private DataGrid grdCertificado;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCertificado;
        private Button cmdOk;
        private Button cmdExportar;
        private Button btRemover;
        private Button cmdNovo;
    }
}
