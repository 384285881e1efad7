/*
 * Shows a dialog that lists boletos whose e-mail sending failed, one grid row per BoletoExcecao,
 * with Ok closing it with DialogResult.OK. The constructor's order matters: InitializeComponent
 * creates the controls, the optional title replaces the designer caption, the status
 * ID/description pairs are loaded, then the grid columns are built and only then is the list
 * bound. The status column shows descriptions through a combo built from those pairs. The partner
 * and document cells get buttons that open the linked record, and the document button goes through
 * a handler here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios
{
    public class FormBoletoExcecao : Obberel.UI.Form
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy, and FillControls binds it directly as the
        /// grid's data source.
        /// </summary>
        private readonly List<BoletoExcecao> _envioDeBoletosExcecao;
        private readonly string _titulo;
        /// <summary>
        /// Key is the stored status ID and Value the text shown in the combo. ToDictionary would
        /// throw on a repeated ID, so IDs must be unique.
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _statusDeBoleto;

        private Obberel.UI.Button cmdOk;
        private Obberel.UI.GroupBox gbMensagens;
        private Obberel.UI.DataGrid grdParceiro;
        private GridView ViewExcecao;
        private IContainer components = null;

        public FormBoletoExcecao(List<BoletoExcecao> envioDeBoletosExcecao, string titulo = null)
        {
            // Must come first: every control field is null until this runs, and the next calls use
            // them.
            InitializeComponent();
            _envioDeBoletosExcecao = envioDeBoletosExcecao;
            _titulo = titulo;
            // A null or empty title keeps the designer text on both the form and the group box.
            AtualizarTituloSeNecessario();
            _statusDeBoleto =
                this.Resolve<ITodosOsEnumeradores>()
                    .ObterTodos<StatusDeBoletoEnum>()
                    .ToDictionary(x => x.ID.To<int>(), x => x.Description)
                    .ToList();
            // Columns and the status combo are built before FillControls sets the data source.
            FormatGridExcecao();
            FillControls();
        }

        private void AtualizarTituloSeNecessario()
        {
            if (string.IsNullOrEmpty(_titulo)) return;
            Text = _titulo;
            gbMensagens.Text = _titulo;
        }

        private void FillControls()
        {
            grdParceiro.DataSource = _envioDeBoletosExcecao;
            ViewExcecao.BestFitColumns();
        }

        private void FormatGridExcecao()
        {
            try
            {
                // BeginUpdate and EndUpdate batch the column changes. The finally block ensures
                // EndUpdate runs even if a column setup throws, so the view is not left locked.
                ViewExcecao.BeginUpdate();
                // Removes any existing columns so that only the fields listed below appear, in
                // this order.
                ViewExcecao.Columns.Clear();
                ViewExcecao.Columns.AddVisible("NumeroDeControle", "Número de Controle");
                ViewExcecao.Columns.AddVisible("NossoNumero", "Nosso Número");
                ViewExcecao.Columns.AddVisible("DocumentoId", "Documento");
                ViewExcecao.Columns.AddVisible("ParceiroCodigo", "Parceiro de Négocio");
                ViewExcecao.Columns.AddVisible("ParceiroNome", "Nome do Parceiro");
                ViewExcecao.Columns.AddVisible("Vencimento", "Vencimento");
                ViewExcecao.Columns.AddVisible("ValorDocumento", "Valor");
                ViewExcecao.Columns.AddVisible("MensagemErro", "Mensagem de Erro").PermitirEdicao();
                // The combo stores Key and displays Value, so an int status such as 2 shows as its
                // description.
                ViewExcecao.Columns.AddVisible("StatusDoBoleto", "Status")
                    .ComoCombo(nameof(KeyValuePair<int, string>.Key), nameof(KeyValuePair<int, string>.Value), _statusDeBoleto);

                ViewExcecao.Columns["ParceiroCodigo"].PermitirEdicao().SetLinkedButton(BoLinkedObject.lf_BusinessPartner);
                ViewExcecao.Columns["DocumentoId"].PermitirEdicao().SetLinkedButton(ViewExcecaoDocumentoIdLinkedClick, false);

                ViewExcecao.CreateMenuExport();
            }
            finally
            {
                ViewExcecao.EndUpdate();
                ViewExcecao.BestFitColumns();
            }
        }

        private void ViewExcecaoDocumentoIdLinkedClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // With no valid focused row, for example an empty grid, the click does nothing.
                if (!ViewExcecao.IsValidRowHandle(ViewExcecao.FocusedRowHandle)) return;
                if (!(ViewExcecao.GetRow(ViewExcecao.FocusedRowHandle) is BoletoExcecao boletoExcecao)) return;
                var boletoId = boletoExcecao.DocumentoId;
                var tipoDeDocumento = boletoExcecao.TipoDeDocumento;
                // A document type of 10000 is rejected; the exception goes to the catch below and
                // is shown to the user.
                if (boletoExcecao.TipoDeDocumento == 10000) throw new Exception("Tipo de documento sem origem!");
                // Math.Abs maps a negative type to the same linked object, so -13 and 13 both open
                // type 13. The document ID is passed as the only key value.
                var lbea = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDeDocumento),
                    Values = new List<object> { boletoId }
                };
                Obberel.UI.Application.GetInstance().PeformLinkedButton(this, lbea);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Callers using ShowDialog receive OK; closing the window another way does not set
                // it here.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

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
            this.cmdOk = new Obberel.UI.Button();
            this.gbMensagens = new Obberel.UI.GroupBox();
            this.grdParceiro = new Obberel.UI.DataGrid();
            this.ViewExcecao = new GridView();
            this.gbMensagens.SuspendLayout();
            ((ISupportInitialize)(this.grdParceiro)).BeginInit();
            ((ISupportInitialize)(this.ViewExcecao)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdOk.Location = new Point(5, 348);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Ok";
            this.cmdOk.ToolTip = "Clique aqui para continuar o processo de envio de e-mails!";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            // 
            // gbMensagens
            // 
            this.gbMensagens.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                                                         | AnchorStyles.Left)
                                                        | AnchorStyles.Right)));
            this.gbMensagens.Controls.Add(this.grdParceiro);
            this.gbMensagens.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gbMensagens.Location = new Point(7, 12);
            this.gbMensagens.Name = "gbMensagens";
            this.gbMensagens.Size = new Size(808, 315);
            this.gbMensagens.TabIndex = 2;
            this.gbMensagens.TabStop = false;
            this.gbMensagens.Text = "Erros ocorridos no envio de Email dos boletos";
            // 
            // grdParceiro
            // 
            this.grdParceiro.Dock = DockStyle.Fill;
            this.grdParceiro.DontSavePosition = false;
            this.grdParceiro.Font = new Font("Tahoma", 7.25F);
            this.grdParceiro.Location = new Point(3, 18);
            this.grdParceiro.MainView = this.ViewExcecao;
            this.grdParceiro.Name = "grdParceiro";
            this.grdParceiro.Size = new Size(802, 294);
            this.grdParceiro.TabIndex = 2;
            this.grdParceiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewExcecao});
            // 
            // ViewExcecao
            // 
            this.ViewExcecao.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewExcecao.Appearance.FocusedCell.ForeColor = Color.Black;
            this.ViewExcecao.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewExcecao.Appearance.FocusedRow.ForeColor = Color.Black;
            this.ViewExcecao.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewExcecao.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.ViewExcecao.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewExcecao.Appearance.SelectedRow.ForeColor = Color.Black;
            this.ViewExcecao.GridControl = this.grdParceiro;
            this.ViewExcecao.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewExcecao.Name = "ViewExcecao";
            this.ViewExcecao.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewExcecao.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ViewExcecao.OptionsSelection.MultiSelect = true;
            this.ViewExcecao.OptionsView.ColumnAutoWidth = false;
            this.ViewExcecao.OptionsView.ShowGroupPanel = false;
            // 
            // FormBoletoExcecao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(838, 379);
            this.Controls.Add(this.gbMensagens);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "FormBoletoExcecao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Erros ocorridos no envio de Email dos boletos";
            this.TopMost = true;
            this.gbMensagens.ResumeLayout(false);
            ((ISupportInitialize)(this.grdParceiro)).EndInit();
            ((ISupportInitialize)(this.ViewExcecao)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
