/*
 * Shows bank collection return occurrences whose installments are closed and lets the user decide
 * which customers get an advance. The constructor loads the logged company and all local
 * companies, defines the grid columns and binds the occurrence list. The OK button splits the rows
 * into selected and not-selected lists and sets GerarAdiantamento to true. The "don't generate"
 * button puts every row in the not-selected list with GerarAdiantamento false, and Cancel only
 * closes. The caller reads GerarAdiantamento and both lists after the dialog closes, and two arrow
 * handlers open the linked partner or document when its company shares the logged database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca
{
    public class FormRetornoDeCobrancaGerarAdiantamento : Form
    {
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        /// <summary>
        /// Loaded once in the constructor. It feeds the "Empresa de Origem" combo and the database
        /// lookup in both arrow handlers.
        /// </summary>
        private readonly List<EmpresaLocal> _empresasLocals;
        private StaticText statusMessage;
        private Button dontGenerateAdvanceForCustomerButton;
        private Button cancelButton;
        private Button cmdOK;
        private DataGrid grdAdiantamento;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewAdiantamento;
        private IContainer components = null;

        /// <summary>
        /// The steps run in a fixed order. The companies must be loaded before FormatarControles,
        /// because ComoCombo reads _empresasLocals, which is still null before the assignment. The
        /// data source is set after the columns are defined, and BestFitColumns runs last so the
        /// widths reflect the bound rows.
        /// </summary>
        public FormRetornoDeCobrancaGerarAdiantamento(List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            InitializeComponent();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _empresasLocals = servicoDeEmpresaLocal.ObterTodas();
            FormatarControles();
            grdAdiantamento.DataSource = ocorrencias;
            ViewAdiantamento.BestFitColumns();
        }

        /// <summary>
        /// Set to true only by an OK that has at least one checked row, and to false by the "don't
        /// generate" button. Cancel leaves it unchanged, so it stays at the bool default of false
        /// if no other button ran first.
        /// </summary>
        public bool GerarAdiantamento { get; set; }

        /// <summary>
        /// Created empty in FormatarControles, so it is non-null after construction. cmdOK_Click
        /// clears it and refills it each time.
        /// </summary>
        public List<RetornoCobrancaOcorrencia> DocumentosSelecionados { get; set; }
        
        /// <summary>
        /// Holds the rows left unchecked after OK, or every row after the "don't generate" button.
        /// </summary>
        public List<RetornoCobrancaOcorrencia> DocumentosNaoSelecionados { get; set; }

        /// <summary>
        /// Replaces both result lists with new empty ones before configuring the view, so calling
        /// it again discards earlier results.
        /// </summary>
        public void FormatarControles()
        {
            DocumentosSelecionados = new List<RetornoCobrancaOcorrencia>();
            DocumentosNaoSelecionados = new List<RetornoCobrancaOcorrencia>();

            // Only the partner code and document number columns allow editing, and these are the
            // two columns given arrow handlers. The last column maps EmpresaId to the company name
            // through a combo built from _empresasLocals keyed by Codigo.
            ViewAdiantamento.DefinirColunasCom<RetornoCobrancaOcorrencia>()
                .IncluirCampo(o => o.ParceiroCodigo, "Código do PN", false)
                .PermitirEdicao()
                .ComSetaLaranja(CriarSetaLaranjaParaParceiro, false)
                .IncluirCampo(o => o.ParceiroNome, "Nome do Parceiro", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.TipoDeDocumento, "Tipo de Documento", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.DocumentoId, "Nº Documento", false)
                .PermitirEdicao()
                .ComSetaLaranja(CriarSetaLaranjaParaODocumento, false)
                .IncluirCampo(o => o.NossoNumero, "Nosso Número", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.Documento, "Documento", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.DataDoDocumento, "Data do Documento", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.VencimentoBoleto, "Vencimento", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.ParcelaId, "Parcela", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.ValorDaParcela, "Valor da Parcela", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.DataCredito, "Data do Crédito", false)
                .IncluirCampo(o => o.Multa, "Multa", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.ValorCredito, "Valor de Crédito", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.Juros, "Juros", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.Desconto, "Desconto", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.OutrasTaxas, "Outras Taxas", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.ValorPago, "Valor Pago", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.TaxaBancaria, "Taxa Bancária", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.ValorDeLancamento, "Valor de Lançamento", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.JurosDoDesconto, "Juros do Desconto", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.IofDoDesconto, "IOF do Desconto", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.NumeroControle, "Número de Controle", false)
                .NaoPermitirEdicao()
                .IncluirCampo(o => o.EmpresaId, "Empresa de Origem", false)
                .NaoPermitirEdicao()
                .ComoCombo(_empresasLocals, e => e.Codigo, e => e.NomeDaEmpresa, null);

            ViewAdiantamento.MultiSelecaoComCheckoBox();
            DefinirPadroesSap(ViewAdiantamento);
        }

        /// <summary>
        /// Walks from the pressed button editor to its grid and that grid's first view, then reads
        /// the focused row. It returns silently when any link in that chain is missing, when the
        /// partner code is null or empty, or when the company id converts to 0.
        /// </summary>
        private void CriarSetaLaranjaParaParceiro(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var grd = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                var viwer = grd?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
                if (viwer == null) return;
                if (!viwer.IsValidRowHandle(viwer.FocusedRowHandle)) return;
                var row = viwer.GetRow(viwer.FocusedRowHandle) as RetornoCobrancaOcorrencia;
                if (row == null) return;
                var empresaId = row.EmpresaId;
                var codigoParceiro = row.ParceiroCodigo;
                if (codigoParceiro == null || empresaId.To<int>() == 0 || string.IsNullOrEmpty(codigoParceiro.To<string>())) 
                    return;

                // If no local company matches, empresaLocal?.BancoDeDados is null. The comparison
                // then fails unless the logged database is also null, and the thrown message is
                // shown by the catch below.
                var empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
                var mesmaBase = empresaLocal?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
                if (!mesmaBase) throw new Exception("Parceiro de negocio de base diferente da base logada!");
                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                    Values = new List<object> { codigoParceiro.To<string>() }
                };
                // Asks the application to open the business partner form for this code, which is
                // passed as a string.
                Application.GetInstance().PeformLinkedButton(this, args);
                
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Uses the same guard chain as the partner handler, but a DocumentoId of 0 is treated as
        /// "no document" and returns without a message.
        /// </summary>
        private void CriarSetaLaranjaParaODocumento(object sender, ButtonPressedEventArgs buttonPressedEventArgs)
        {
            try
            {
                var grd = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
                var viwer = grd?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
                if (viwer == null) return;
                if (!viwer.IsValidRowHandle(viwer.FocusedRowHandle)) return;
                var row = viwer.GetRow(viwer.FocusedRowHandle) as RetornoCobrancaOcorrencia;
                if (row == null) return;
                
                var empresaId = row.EmpresaId;
                var documentoId = row.DocumentoId;
                if (empresaId.To<int>() == 0 || documentoId == 0) return;
                var empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
                var mesmaBase = empresaLocal?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
                if (!mesmaBase) throw new Exception("O Documento é de base diferente da base logada!");
                var args = new LinkedButtonEventArgs
                {
                    LinkedObjectType =(BoLinkedObject)row.TipoDeDocumento,
                    Values = new List<object> { documentoId.To<int>() }
                };
                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Adds the export menu and the color settings to the given view.
        /// </summary>
        private void DefinirPadroesSap(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            view.CreateMenuExport();
            view.SetColors();
        }

        /// <summary>
        /// Fills both result lists from the checkbox selection, then closes with OK. If nothing is
        /// checked, an error is shown and the form stays open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                DocumentosSelecionados.Clear();
                DocumentosNaoSelecionados.Clear();
                // Row handles of the checked rows. They are used first to uncheck those rows
                // during the inversion and then to check them again afterwards.
                List<int> documentosASeremRemovidosDaSelecao = new List<int>();
                foreach (int selectedRowHandle in ViewAdiantamento.GetSelectedRows())
                {

                    // A row that is not a RetornoCobrancaOcorrencia is skipped and its handle is
                    // not recorded. It therefore ends up in neither list and is not re-checked
                    // later.
                    if (!(ViewAdiantamento.GetRow(selectedRowHandle) is RetornoCobrancaOcorrencia retornoOcorrencia))
                    {
                        continue;
                    }

                    documentosASeremRemovidosDaSelecao.Add(selectedRowHandle);
                    DocumentosSelecionados.Add(retornoOcorrencia);
                }

                // The not-selected list is built by inverting the selection: select every row,
                // drop the ones the user checked, then read what remains. This changes the visible
                // checkboxes, so the user's selection is restored afterwards.
                ViewAdiantamento.SelectAll();
                // Example: with rows 0 to 4 and rows 1 and 3 checked, SelectAll checks all five.
                // Unchecking 1 and 3 leaves 0, 2 and 4, which become DocumentosNaoSelecionados.
                foreach (int linhaAserRemovida in documentosASeremRemovidosDaSelecao)
                {
                    ViewAdiantamento.UnselectRow(linhaAserRemovida);
                }

                foreach (int selectedRowHandle in ViewAdiantamento.GetSelectedRows())
                {

                    if (!(ViewAdiantamento.GetRow(selectedRowHandle) is RetornoCobrancaOcorrencia retornoOcorrencia))
                    {
                        continue;
                    }

                    DocumentosNaoSelecionados.Add(retornoOcorrencia);
                }

                // Clears the inverted selection and checks the user's original rows again, so the
                // grid looks unchanged.
                ViewAdiantamento.ClearSelection();
                foreach (int linhaSelecionada in documentosASeremRemovidosDaSelecao)
                {
                    ViewAdiantamento.SelectRow(linhaSelecionada);
                }

                // This check runs only after both lists are filled, so an empty choice still
                // leaves DocumentosNaoSelecionados holding every row, while the grid shows the
                // user's selection again. The form stays open and GerarAdiantamento keeps its previous value.
                if(!DocumentosSelecionados.Any()) throw new Exception("Nenhuma linha selecionada.");
                // The result is set before Close so the caller sees DialogResult OK together with
                // GerarAdiantamento true.
                GerarAdiantamento = true;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }
        
        /// <summary>
        /// Closes without touching GerarAdiantamento or the lists. After a failed OK,
        /// DocumentosNaoSelecionados still holds every row.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Declines advances for all rows. Only DocumentosNaoSelecionados is rebuilt here, and
        /// DocumentosSelecionados is not cleared.
        /// </summary>
        private void dontGenerateAdvanceForCustomerButton_Click(object sender, EventArgs e)
        {
            try
            {
                GerarAdiantamento = false;
                DocumentosNaoSelecionados.Clear();

                // Checks every row so GetSelectedRows returns them all. The user's checkboxes are
                // not restored because the form closes right after.
                ViewAdiantamento.SelectAll();
                foreach (int selectedRowHandle in ViewAdiantamento.GetSelectedRows())
                {

                    if (!(ViewAdiantamento.GetRow(selectedRowHandle) is RetornoCobrancaOcorrencia retornoOcorrencia))
                    {
                        continue;
                    }

                    DocumentosNaoSelecionados.Add(retornoOcorrencia);
                }

                // Closes with OK rather than Cancel, so the caller has to tell this case apart
                // from a real OK by reading GerarAdiantamento.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the three button handlers. It turns on checkbox
        /// multi-select, which is what the GetSelectedRows loops read.
        /// </summary>
        private void InitializeComponent()
        {
            statusMessage = new StaticText();
            dontGenerateAdvanceForCustomerButton = new Button();
            cancelButton = new Button();
            cmdOK = new Button();
            grdAdiantamento = new Obberel.UI.DataGrid();
            ViewAdiantamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)grdAdiantamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ViewAdiantamento).BeginInit();
            SuspendLayout();
            // 
            // statusMessage
            // 
            statusMessage.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            statusMessage.LinkedTo = null;
            statusMessage.Location = new System.Drawing.Point(14, 9);
            statusMessage.Name = "statusMessage";
            statusMessage.Size = new System.Drawing.Size(786, 25);
            statusMessage.TabIndex = 16;
            statusMessage.Text = "Essas ocorrências estão com parcelas fechadas, isso acontece quando a parcela está cancelada ou foi baixada, deseja gerar adiantamento para os clientes ?";
            // 
            // dontGenerateAdvanceForCustomerButton
            // 
            dontGenerateAdvanceForCustomerButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            dontGenerateAdvanceForCustomerButton.Location = new System.Drawing.Point(227, 374);
            dontGenerateAdvanceForCustomerButton.Name = "dontGenerateAdvanceForCustomerButton";
            dontGenerateAdvanceForCustomerButton.Size = new System.Drawing.Size(237, 23);
            dontGenerateAdvanceForCustomerButton.TabIndex = 19;
            dontGenerateAdvanceForCustomerButton.Text = "Não gerar adiantamento para nenhum cliente";
            dontGenerateAdvanceForCustomerButton.Click += dontGenerateAdvanceForCustomerButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cancelButton.Location = new System.Drawing.Point(470, 374);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(81, 23);
            cancelButton.TabIndex = 18;
            cancelButton.Text = "Cancelar";
            cancelButton.Click += cancelButton_Click;
            // 
            // cmdOK
            // 
            cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOK.Location = new System.Drawing.Point(17, 374);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(204, 23);
            cmdOK.TabIndex = 17;
            cmdOK.Text = "Gerar adiantamento para esses clientes";
            cmdOK.Click += cmdOK_Click;
            // 
            // grdAdiantamento
            // 
            grdAdiantamento.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdAdiantamento.DontSavePosition = false;
            grdAdiantamento.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdAdiantamento.Location = new System.Drawing.Point(12, 35);
            grdAdiantamento.MainView = ViewAdiantamento;
            grdAdiantamento.Name = "grdAdiantamento";
            grdAdiantamento.Size = new System.Drawing.Size(758, 333);
            grdAdiantamento.TabIndex = 20;
            grdAdiantamento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ViewAdiantamento });
            // 
            // ViewAdiantamento
            // 
            ViewAdiantamento.GridControl = grdAdiantamento;
            ViewAdiantamento.Name = "ViewAdiantamento";
            ViewAdiantamento.OptionsDetail.EnableMasterViewMode = false;
            ViewAdiantamento.OptionsSelection.EnableAppearanceFocusedCell = false;
            ViewAdiantamento.OptionsSelection.MultiSelect = true;
            ViewAdiantamento.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            ViewAdiantamento.OptionsView.ColumnAutoWidth = false;
            ViewAdiantamento.OptionsView.ShowGroupPanel = false;
            // 
            // FormRetornoCobrancaGerarAdiantamento
            // 
            Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(782, 409);
            Controls.Add(grdAdiantamento);
            Controls.Add(dontGenerateAdvanceForCustomerButton);
            Controls.Add(cancelButton);
            Controls.Add(cmdOK);
            Controls.Add(statusMessage);
            Name = "FormRetornoCobrancaGerarAdiantamento";
            Text = "Parcelas Fechadas";
        
            ((System.ComponentModel.ISupportInitialize)grdAdiantamento).EndInit();
            ((System.ComponentModel.ISupportInitialize)ViewAdiantamento).EndInit();
            ResumeLayout(false);

        }

    }
}
