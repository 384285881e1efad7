/*
 * Shows a dialog that lists the documents whose boleto generation failed, one grid row per
 * DocumentoExcessao from the caller's list. The constructor first builds the designer controls,
 * then defines the grid columns, then binds the list, so the columns exist before any data
 * arrives. Every column is made read-only, and then three are opened again so that their link
 * buttons and the error stack can be used. The document link opens the focused row's document
 * through the application's linked-button call, and Ok closes the dialog with DialogResult.OK.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public class FormGeracaoBoletoExcecao : Obberel.UI.Form
    {
        /// <summary>
        /// Kept only so that FillControls can bind it as the grid's data source.
        /// </summary>
        private readonly List<DocumentoExcessao> _documentosExcessao;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.GroupBox gbParceirosSemEmail;
        private Obberel.UI.DataGrid grdDocumentos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewExcecao;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormGeracaoBoletoExcecao(List<DocumentoExcessao> documentosExcessao)
        {
            InitializeComponent();

            _documentosExcessao = documentosExcessao;

            // Runs before FillControls so the bound rows fill exactly the columns defined here.
            FormatGridExcecao();
            FillControls();
        }

        private void FillControls()
        {
            grdDocumentos.DataSource = _documentosExcessao;
            ViewExcecao.BestFitColumns();
        }

        private void FormatGridExcecao()
        {
            try
            {
                ViewExcecao.BeginUpdate();

                // Removes any existing columns so the view holds only the nine added below, each
                // tied to a DocumentoExcessao property by field name.
                ViewExcecao.Columns.Clear();

                ViewExcecao.Columns.AddVisible("DocumentoId", "Documento");
                ViewExcecao.Columns.AddVisible("Serial", "Serial/Nº Lancto");
                ViewExcecao.Columns.AddVisible("ParceiroCodigo", "Parceiro de Négocio");
                ViewExcecao.Columns.AddVisible("ParceiroNome", "Nome do Parceiro");
                ViewExcecao.Columns.AddVisible("Parcela", "Parcela");
                ViewExcecao.Columns.AddVisible("Vencimento", "Vencimento");
                ViewExcecao.Columns.AddVisible("ValorDocumento", "Valor");

                ViewExcecao.Columns.AddVisible("MensagemErro", "Mensagem de Erro");
                ViewExcecao.Columns.AddVisible("StackDoErro", "Stack do Erro");

                // Every column is locked here, and the three PermitirEdicao calls below reopen
                // only the columns whose buttons or text must respond.
                ViewExcecao.SetAllEditable(false);

                // The partner column always links to the business partner object type, so it needs
                // no handler of its own.
                ViewExcecao.Columns["ParceiroCodigo"].PermitirEdicao().SetLinkedButton(Obberel.UI.BoLinkedObject.lf_BusinessPartner);

                // The document column uses a handler because its object type comes from each row's
                // DocumentoTipo.
                ViewExcecao.Columns["DocumentoId"].PermitirEdicao().SetLinkedButton(AoClicarNaSetaLaranja);

                ViewExcecao.Columns["StackDoErro"].PermitirEdicao();

                ViewExcecao.CreateMenuExport();

            }
            finally
            {
                // Sits in finally so it always pairs with BeginUpdate, even if the column setup
                // throws.
                ViewExcecao.EndUpdate();
                ViewExcecao.BestFitColumns();
            }
        }

        private void AoClicarNaSetaLaranja(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Ignores the click when no valid row has focus, for example when the list is
                // empty.
                if (!ViewExcecao.IsValidRowHandle(ViewExcecao.FocusedRowHandle)) return;

                var documentoExcessao = ViewExcecao.GetRow(ViewExcecao.FocusedRowHandle) as DocumentoExcessao;

                if (documentoExcessao == null) return;

                var docEntr = documentoExcessao.DocumentoId;
                var tipoObj = documentoExcessao.DocumentoTipo;

                var eventArgs = new Obberel.UI.LinkedButtonEventArgs
                {
                    LinkedObjectType = (Obberel.UI.BoLinkedObject)Math.Abs(tipoObj),
                    Values = new List<object>() { docEntr },
                };

                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, eventArgs);
            }
            catch (Exception ex)
            {
                // Failures are shown to the user instead of escaping the button event.
                ShowMessageError(ex);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before Close so that a caller using ShowDialog receives OK.
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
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
            this.gbParceirosSemEmail = new Obberel.UI.GroupBox();
            this.grdDocumentos = new Obberel.UI.DataGrid();
            this.ViewExcecao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbParceirosSemEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewExcecao)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(5, 348);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // gbParceirosSemEmail
            // 
            this.gbParceirosSemEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbParceirosSemEmail.Controls.Add(this.grdDocumentos);
            this.gbParceirosSemEmail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbParceirosSemEmail.Location = new System.Drawing.Point(7, 12);
            this.gbParceirosSemEmail.Name = "gbParceirosSemEmail";
            this.gbParceirosSemEmail.Size = new System.Drawing.Size(808, 315);
            this.gbParceirosSemEmail.TabIndex = 2;
            this.gbParceirosSemEmail.TabStop = false;
            this.gbParceirosSemEmail.Text = "Erros ocorridos na geração dos boletos";
            // 
            // grdDocumentos
            // 
            this.grdDocumentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDocumentos.DontSavePosition = false;
            this.grdDocumentos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdDocumentos.Location = new System.Drawing.Point(3, 18);
            this.grdDocumentos.MainView = this.ViewExcecao;
            this.grdDocumentos.Name = "grdDocumentos";
            this.grdDocumentos.Size = new System.Drawing.Size(802, 294);
            this.grdDocumentos.TabIndex = 2;
            this.grdDocumentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewExcecao});
            // 
            // ViewExcecao
            // 
            this.ViewExcecao.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewExcecao.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewExcecao.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewExcecao.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExcecao.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewExcecao.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExcecao.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewExcecao.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExcecao.GridControl = this.grdDocumentos;
            this.ViewExcecao.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewExcecao.Name = "ViewExcecao";
            this.ViewExcecao.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewExcecao.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ViewExcecao.OptionsSelection.MultiSelect = true;
            this.ViewExcecao.OptionsView.ColumnAutoWidth = false;
            this.ViewExcecao.OptionsView.ShowGroupPanel = false;
            // 
            // FormGeracaoBoletoExcecao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 379);
            this.Controls.Add(this.gbParceirosSemEmail);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "FormGeracaoBoletoExcecao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Erros ocorridos na geração dos boletos";
            this.TopMost = true;
            this.gbParceirosSemEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewExcecao)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
