/*
 * Shows a caller-supplied list of business partners in a read-only grid, listing their code, name,
 * tax ID and every field of their default payment address, in a fixed-size dialog with a single OK
 * button. The constructor builds the controls, defines the grid columns and only then binds the
 * list, so the view's column setup exists before data arrives. OK closes the form with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel; 
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI; 
using Obberel.UI.Helpers.Extentions; 
using System.Drawing;

namespace MeldeVel.UI.Pagamentos.OrdensDePagamento
{
    public class ParceiroComEnderecoIncompletoForm : Obberel.UI.Form
    {
        /// <summary>
        /// The caller's list reference is kept as given and bound directly as the grid's data
        /// source.
        /// </summary>
        private readonly List<Parceiro> _busenessPartner;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.GroupBox gbParceirosSemEmail;
        private Obberel.UI.DataGrid grdParceiro;
        private GridView ViewParceiro;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: InitializeComponent creates ViewParceiro, which FormatGridParceiros
        /// needs, and columns are defined before FillControls binds the rows.
        /// </summary>
        public ParceiroComEnderecoIncompletoForm(List<Parceiro> busenesPartners)
        {
            InitializeComponent();
            _busenessPartner = busenesPartners;
            FormatGridParceiros();
            FillControls();
        }

        private void FillControls()
        {
            grdParceiro.DataSource = _busenessPartner;
            ViewParceiro.BestFitColumns();
        }

        /// <summary>
        /// Column field names are dotted paths into nested objects; for example
        /// "EnderecoPadraoPagamento.Municipio.Nome" shows the Nome of the payment address's
        /// Municipio. Clearing first keeps repeated calls from duplicating columns.
        /// </summary>
        private void FormatGridParceiros()
        {
            try
            {
                ViewParceiro.BeginUpdate();
                ViewParceiro.Columns.Clear();
                ViewParceiro.Columns.AddVisible("Codigo", "Codigo do Parceiro");
                ViewParceiro.Columns.AddVisible("RazaoSocial", "Nome do Parceiro");
                ViewParceiro.Columns.AddVisible("DadosFiscais.Cnpj", "CNPJ/CPF");
                ViewParceiro.Columns.AddVisible("CodigoDoEnderecoPadraoDePagamento", "Tipo de Endereço");
                ViewParceiro.Columns.AddVisible("EnderecoPadraoPagamento.TipoDeLogradouro", "Tipo de Logradouro");
                ViewParceiro.Columns.AddVisible("EnderecoPadraoPagamento.Logradouro", "Rua/Caixa Postal");
                ViewParceiro.Columns.AddVisible("EnderecoPadraoPagamento.Numero", "Rua/Nº");
                ViewParceiro.Columns.AddVisible("EnderecoPadraoPagamento.Complemento", "Complemento");
                ViewParceiro.Columns.AddVisible("EnderecoPadraoPagamento.Bairro", "Bairro");
                ViewParceiro.Columns.AddVisible("EnderecoPadraoPagamento.Cep", "Cep");
                ViewParceiro.Columns.AddVisible("EnderecoPadraoPagamento.Municipio.Nome", "Municipio");
                ViewParceiro.Columns.AddVisible("EnderecoPadraoPagamento.Estado", "Estado");

                // Only Codigo gets a linked button to the business partner record.
                ViewParceiro.Columns["Codigo"].SetLinkedButton(BoLinkedObject.lf_BusinessPartner);
                // All columns are locked, then Codigo alone is unlocked, so the column with the
                // linked button is the only editable one.
                ViewParceiro.SetAllEditable(false);
                ViewParceiro.SetEditable(new List<string> { "Codigo" }, true);
                ViewParceiro.CreateMenuExport();
                ViewParceiro.ImprimirNumeroDeLinhas();
            }
            finally
            {
                // EndUpdate sits in finally so the view resumes redrawing even if column setup
                // throws.
                ViewParceiro.EndUpdate();
                ViewParceiro.BestFitColumns();
            }
        }

        /// <summary>
        /// DialogResult is set before Close so the caller reads OK, and any failure is shown to the
        /// user instead of propagating.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ez)
            {
                ShowMessageError(ez, false);
            }
        }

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
            cmdOk = new Obberel.UI.Button();
            gbParceirosSemEmail = new Obberel.UI.GroupBox();
            grdParceiro = new Obberel.UI.DataGrid();
            ViewParceiro = new GridView();
            gbParceirosSemEmail.SuspendLayout();
            ((ISupportInitialize)grdParceiro).BeginInit();
            ((ISupportInitialize)ViewParceiro).BeginInit();
            SuspendLayout();
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.Location = new System.Drawing.Point(5, 274);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 0;
            cmdOk.Text = "OK";
            cmdOk.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            cmdOk.Click += cmdOk_Click;
            // 
            // gbParceirosSemEmail
            // 
            gbParceirosSemEmail.Controls.Add(grdParceiro);
            gbParceirosSemEmail.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            gbParceirosSemEmail.Location = new System.Drawing.Point(7, 12);
            gbParceirosSemEmail.Name = "gbParceirosSemEmail";
            gbParceirosSemEmail.Size = new System.Drawing.Size(865, 239);
            gbParceirosSemEmail.TabIndex = 2;
            gbParceirosSemEmail.TabStop = false;
            gbParceirosSemEmail.Text = "Parceiros com dados necessários invalidos ou incompletos para Pagamento";
            // 
            // grdParceiro
            // 
            grdParceiro.Dock = System.Windows.Forms.DockStyle.Fill;
            grdParceiro.DontSavePosition = false;
            grdParceiro.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdParceiro.Location = new System.Drawing.Point(3, 18);
            grdParceiro.MainView = ViewParceiro;
            grdParceiro.Name = "grdParceiro";
            grdParceiro.Size = new System.Drawing.Size(859, 218);
            grdParceiro.TabIndex = 2;
            grdParceiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewParceiro });
            // 
            // ViewParceiro
            // 
            ViewParceiro.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewParceiro.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            ViewParceiro.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewParceiro.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            ViewParceiro.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewParceiro.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            ViewParceiro.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            ViewParceiro.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            ViewParceiro.GridControl = grdParceiro;
            ViewParceiro.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            ViewParceiro.Name = "ViewParceiro";
            ViewParceiro.OptionsDetail.EnableMasterViewMode = false;
            ViewParceiro.OptionsDetail.ShowDetailTabs = false;
            ViewParceiro.OptionsSelection.EnableAppearanceFocusedCell = false;
            ViewParceiro.OptionsSelection.EnableAppearanceFocusedRow = false;
            ViewParceiro.OptionsSelection.MultiSelect = true;
            ViewParceiro.OptionsView.ColumnAutoWidth = false;
            ViewParceiro.OptionsView.ShowGroupPanel = false;
            // 
            // ParceiroComEnderecoIncompletoForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(884, 305);
            Controls.Add(gbParceirosSemEmail);
            Controls.Add(cmdOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ParceiroComEnderecoIncompletoForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Parceiros com dados necessários invalidos ou incompletos para Pagamento";
            TopMost = true;
            gbParceirosSemEmail.ResumeLayout(false);
            ((ISupportInitialize)grdParceiro).EndInit();
            ((ISupportInitialize)ViewParceiro).EndInit();
            ResumeLayout(false);

        }
    }
}
