/*
 * Shows a list of PagamentoExcessao records in a read-only style dialog whose default caption
 * reports errors from sending online payments by API. The constructor builds the designer
 * controls, applies an optional caption, defines the grid columns with lookup sources resolved
 * from services, and only then binds the list, so columns exist before data arrives. The OK button
 * closes the dialog with DialogResult.OK.
 */
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos
{
    public class FormPagamentoExcecao : Obberel.UI.Form
    {
        /// <summary>
        /// The caller's list is bound to the grid as the same instance, not a copy.
        /// </summary>
        private readonly List<PagamentoExcessao> _pagamentosExcessao;
        private readonly string _titulo;

        public FormPagamentoExcecao(List<PagamentoExcessao> pagamentosExcessao, string titulo = null)
        {
            InitializeComponent();
            _pagamentosExcessao = pagamentosExcessao;
            _titulo = titulo;
            // Must run after InitializeComponent, which sets the default caption this may
            // overwrite.
            AtualizarTituloSeNecessario();
            FormatGridExcecao();
            FillControls();
        }

        private void AtualizarTituloSeNecessario()
        {
            // Null or empty keeps the designer caption on both the form and the group box.
            if (string.IsNullOrEmpty(_titulo)) return;
            Text = _titulo;
            gbMensagens.Text = _titulo;
        }

        private void FillControls()
        {
            // Grid columns are matched to PagamentoExcessao properties by the field names given in
            // FormatGridExcecao.
            grdParceiro.DataSource = _pagamentosExcessao;
            // Refits widths now that rows exist; the fit in FormatGridExcecao ran before any data
            // was bound.
            ViewExcecao.BestFitColumns();
        }

        private void FormatGridExcecao()
        {
            try
            {
                // Builds a list of KeyValuePair from enumerator ID (as int) to description, so its
                // Key and Value properties match the names passed to ComoCombo; a repeated ID
                // makes ToDictionary throw.
                var situacaoSource = this.Resolve<ITodosOsEnumeradores>()
                    .ObterTodos<BoletoSituacao>()
                    .ToDictionary(x => x.ID.To<int>(), x => x.Description)
                    .ToList();

                var todosOsStatus = this.Resolve<ITodosOsBoletoStatus>();
                var contratoSource = this.Resolve<IServicoDoContrato>().ObterDicionarioComTodosOsContratos();

                // BeginUpdate holds redraws while all columns are rebuilt; the finally always
                // calls EndUpdate, even when a lookup service throws.
                ViewExcecao.BeginUpdate();

                // Removes any columns already on the view so only the list below is shown.
                ViewExcecao.Columns.Clear();

                ViewExcecao.Columns.AddVisible("ChaveDoBoleto", "Nº Pagamento").PermitirEdicao();
                ViewExcecao.Columns.AddVisible("NrTransferencia", "Nr.Transferencia").PermitirEdicao();
                // Status, Situacao and ContratoId store keys; each combo shows the matching Value
                // from its lookup source.
                ViewExcecao.Columns.AddVisible("Status", "Status").ComoCombo("Key", "Value", todosOsStatus.ObterTodos());
                ViewExcecao.Columns.AddVisible("Situacao", "Situação").ComoCombo("Key", "Value", situacaoSource);
                ViewExcecao.Columns.AddVisible("ContratoId", "Nr.Contrato").ComoCombo("Key", "Value", contratoSource);
                ViewExcecao.Columns.AddVisible("ParceiroCodigo", "Parceiro de Négocio");
                ViewExcecao.Columns.AddVisible("ParceiroNome", "Nome do Parceiro");
                ViewExcecao.Columns.AddVisible("Vencimento", "Vencimento");
                ViewExcecao.Columns.AddVisible("ValorDocumento", "Valor");
                ViewExcecao.Columns.AddVisible("ProtocoloPagamentoOnline", "Protocolo de Pagamento Online").PermitirEdicao();
                ViewExcecao.Columns.AddVisible("MensagemErro", "Mensagem de Erro").PermitirEdicao();
                ViewExcecao.Columns.AddVisible("JsonEnviadoNaApi", "JSON Enviado na API").PermitirEdicao();
                ViewExcecao.Columns.AddVisible("JsonRetornoApi", "JSON Retornado na API").PermitirEdicao();

                // The indexer finds columns by field name, so these names must stay equal to those
                // used in AddVisible above.
                ViewExcecao.Columns["ChaveDoBoleto"].PermitirEdicao().SetLinkedButton(BoLinkedObject.ExpedicaoDeBoleto);
                ViewExcecao.Columns["ParceiroCodigo"].PermitirEdicao().SetLinkedButton(BoLinkedObject.BusinessPartner);

                ViewExcecao.CreateMenuExport();
            }
            finally
            {
                ViewExcecao.EndUpdate();
                ViewExcecao.BestFitColumns();
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets DialogResult before Close so the caller of ShowDialog receives OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any error while closing is shown to the user instead of propagating.
                ShowMessageError(ex, false);
            }
        }

        #region Designer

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
            this.grdParceiro = new Obberel.UI.DataGrid();
            this.ViewExcecao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbMensagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParceiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewExcecao)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(5, 348);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // gbMensagens
            // 
            this.gbMensagens.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.gbMensagens.Controls.Add(this.grdParceiro);
            this.gbMensagens.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gbMensagens.Location = new System.Drawing.Point(7, 12);
            this.gbMensagens.Name = "gbMensagens";
            this.gbMensagens.Size = new System.Drawing.Size(808, 315);
            this.gbMensagens.TabIndex = 2;
            this.gbMensagens.TabStop = false;
            this.gbMensagens.Text = "Erros ocorridos no envio de pagamento online por API";
            // 
            // grdParceiro
            // 
            this.grdParceiro.Dock = DockStyle.Fill;
            this.grdParceiro.DontSavePosition = false;
            this.grdParceiro.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdParceiro.Location = new System.Drawing.Point(3, 18);
            this.grdParceiro.MainView = this.ViewExcecao;
            this.grdParceiro.Name = "grdParceiro";
            this.grdParceiro.Size = new System.Drawing.Size(802, 294);
            this.grdParceiro.TabIndex = 2;
            this.grdParceiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewExcecao});
            // 
            // ViewExcecao
            // 
            this.ViewExcecao.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewExcecao.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewExcecao.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewExcecao.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExcecao.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewExcecao.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExcecao.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            this.ViewExcecao.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewExcecao.GridControl = this.grdParceiro;
            this.ViewExcecao.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewExcecao.Name = "ViewExcecao";
            this.ViewExcecao.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewExcecao.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ViewExcecao.OptionsSelection.MultiSelect = true;
            this.ViewExcecao.OptionsView.ColumnAutoWidth = false;
            this.ViewExcecao.OptionsView.ShowGroupPanel = false;
            // 
            // FormPagamentoExcecao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 379);
            this.Controls.Add(this.gbMensagens);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "FormPagamentoExcecao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Erros ocorridos no envio de pagamento online por API";
            this.TopMost = true;
            this.gbMensagens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParceiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewExcecao)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewExcecao;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.GroupBox gbMensagens;
        private Obberel.UI.DataGrid grdParceiro;

        #endregion

    }
}
