/*
 * Shows a caller-supplied list of billing slips in an upper grid and the instalments of the
 * focused slip in a lower grid, then saves the whole list through the slip service on
 * confirmation. The constructor order matters: controls are built, the list is checked for
 * emptiness, lookup lists are loaded, both grids get their columns from those lookups, and only
 * then is data bound. The lower grid is refilled from the focused slip on every focus change.
 * Saving runs on a BackgroundWorker behind a modal progress dialog, and DialogResult becomes OK
 * only after the save returns without an exception.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using Obberel.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
    public partial class FormBoletosAgrupados : Obberel.UI.Form
    {
        /// <summary>
        /// The same list instance is bound to the upper grid and passed to SalvarBoletoAgrupado;
        /// its Count is also the progress total while saving.
        /// </summary>
        private readonly List<BoletoDeCobranca> _boletosDeCobranca;
        /// <summary>
        /// Shared by both grids' document-type combo columns.
        /// </summary>
        private readonly List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;
        private readonly List<BaseParaEnumerador<Infra.Arquivos.CobrancaBancaria.ModalidadeDeBoletoEnum>> _todasModalidadeDeBoleto;
        private readonly List<EmpresaLocal> _empresasLocals;
        private Obberel.UI.Button okButton;
        private Obberel.UI.Button cancelButton;
        private Obberel.UI.DataGrid boeGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView boeView;
        private Obberel.UI.DataGrid installGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView installView;
        private Obberel.UI.SpliContainer spliContainer1;
        private Panel panel1;
        private Obberel.UI.StaticText staticText1;
        private Panel panel2;
        private Obberel.UI.StaticText staticText2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless constructor only builds the controls; the public constructor chains to it
        /// so the grids exist before any data is loaded.
        /// </summary>
        private FormBoletosAgrupados()
        {
            InitializeComponent();
        }

        public FormBoletosAgrupados(List<BoletoDeCobranca> boletosDeCobranca) : this()
        {

            // An empty list throws here, before any field or grid is set, so the form is never
            // shown without slips.
            VerificaSeAListaEstaVazia(boletosDeCobranca);

            _boletosDeCobranca = boletosDeCobranca;

            // Dependencies are obtained from the form's container through Resolve rather than
            // passed in by the caller.
            var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();

            _tipoDeDocumentoDeBoleto = todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
            _todasModalidadeDeBoleto = todosOsEnumeradores.ObterTodos<Infra.Arquivos.CobrancaBancaria.ModalidadeDeBoletoEnum>();

            var servicoEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();

            _empresasLocals = servicoEmpresaLocal.ObterTodas();

            // Column setup must follow the lookup loads above, because the combo columns take
            // those lists as their items.
            FormatarBoletos();
            FormatarParcelas();

            PreencherBoletos();
        }


        private void FormatarBoletos()
        {
            // Combo columns show each stored value's matching description (e.g. EmpresaId shown
            // via NomeDaEmpresa). The footer counts rows under the partner code and totals the
            // slip value with {0:N2}, i.e. grouped thousands and two decimals in the current
            // culture.
            boeView
                .DefinirColunasCom<BoletoDeCobranca>()
                .ExibirRodape()
                .IncluirCampo(b => b.EmpresaId, "Empresa").ComoCombo(_empresasLocals, e => e.Codigo, e => e.NomeDaEmpresa)
                .IncluirCampo(b => b.ModalidadeId, "Modalidade").ComoCombo(_todasModalidadeDeBoleto, m => m.Value, m => m.Description)
                .IncluirCampo(b => b.TipoDeDocumento, "Tipo de Documento").ComoCombo(_tipoDeDocumentoDeBoleto, t => t.Value, t => t.Description)
                .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").QuantidadeNoRodape()
                .IncluirCampo(b => b.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(b => b.ValorDaParcela, "Valor do Boleto").ComoDecimal(2).SomarNoRodape("{0:N2}");
            boeView.CreateMenuExport();
        }

        private void FormatarParcelas()
        {
            // The footer counts rows under DocumentoId and sums only ValorDaParcela;
            // ValorDoDocumento is displayed but not totalled.
            installView
                .DefinirColunasCom<BoletoDeCobrancaParcela>()
                .ExibirRodape()
                .IncluirCampo(p => p.TipoDocumento, "Tipo de Documento").ComoCombo(_tipoDeDocumentoDeBoleto, t => t.Value, t => t.Description)
                .IncluirCampo(p => p.DocumentoId, "Documento").QuantidadeNoRodape()
                .IncluirCampo(p => p.SerialNota, "Nota")
                .IncluirCampo(p => p.Parcela, "Parcela")
                .IncluirCampo(p => p.ValorDoDocumento, "Valor do Documento").ComoDecimal(2)
                .IncluirCampo(p => p.ValorDaParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}");
            installView.CreateMenuExport();
        }

        private void PreencherBoletos()
        {

            // The lower grid is not filled here; it follows whichever slip row gets focus, through
            // BoeView_FocusedRowChanged.
            boeGrid.DataSource = _boletosDeCobranca;
            // Fitting after binding measures the actual content; ColumnAutoWidth is off in the
            // designer, so these widths stand and the grid scrolls horizontally.
            boeView.BestFitColumns();
        }

        private void VerificaSeAListaEstaVazia(IEnumerable<BoletoDeCobranca> boletosDeCobranca)
        {
            // Throwing from the constructor means the caller never gets a form instance for an
            // empty list.
            if(boletosDeCobranca.IsEmpty())
                throw new Exception("A lista de boletos está vazia, portanto não há boleto para ser exibido.");

        }

        private void BoeView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // The instalment grid is cleared first so that an invalid handle or a row that is
                // not a slip leaves it empty rather than showing the previous slip's instalments.
                installGrid.DataSource = new List<BoletoDeCobrancaParcela>();

                // With no focused data row the handle is invalid and the cleared grid stays empty.
                if (!boeView.IsValidRowHandle(e.FocusedRowHandle)) return;

                // The as-cast yields null for any row object that is not a BoeletoDeCobranca,
                // which the next check handles.
                var boleto = boeView.GetFocusedRow() as BoletoDeCobranca;

                if (boleto == null) return;

                // The slip's own Parcelas collection is bound, so nothing is copied.
                installGrid.DataSource = boleto.Parcelas;
                installView.BestFitColumns();

            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of escaping the grid event.
                ShowMessageError(ex);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel tells the caller that nothing was saved.
                this.DialogResult = DialogResult.Cancel;

                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved unless the user answers Yes.
                if (this.MessageBox("Deseja salvar definitivamente os boletos gerados?", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes) return;

                // The wait cursor covers resolving the service and opening the progress dialog;
                // the finally block resets it.
                Cursor.Current = Cursors.WaitCursor;

                var servicoDeBoletoDeCobraca = this.Resolve<IServicoDeBoletoDeCobranca>();

                BackgroundWorker worker = new BackgroundWorker();

                // The dialog starts with a total of 1, matching the single initial step reported
                // at the start of DoWork.
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1.To<int>());
                // Both are enabled because the DoWork body reports progress and checks for a
                // pending cancellation.
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                // DoWork runs off the UI thread, so its failure is kept here and rethrown on the
                // UI thread after the progress dialog closes.
                Exception excessao = null;
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        var mensagemDeEspera = $"Aguarde.. Salvando os boleto agrupados";
                        // A cancellation thrown here is caught below and stored, so it surfaces as
                        // an error and the form stays open.
                        worker.ThowIfTherIsCancelationPeding();
                        // Reports step 0 of 1 with the waiting message before the service starts
                        // reporting per-slip positions.
                        worker.StepProgress(0, 1, mensagemDeEspera);

                        // The service drives progress through the callback, giving a position and
                        // message for each step.
                        servicoDeBoletoDeCobraca.SalvarBoletoAgrupado(_boletosDeCobranca,
                            (posicao, mensagem) =>
                            {
                                // Progress is reported against the number of slips, e.g. position
                                // 3 of 10.
                                worker.StepProgress(posicao, _boletosDeCobranca.Count, mensagem);
                            });
                    }
                    catch (Exception ex)
                    {
                        // The exception is only stored here; no RunWorkerCompleted handler is
                        // attached.
                        excessao = ex;
                    }
                };

                // The worker must start before ShowDialog, which blocks this handler until the
                // progress form closes.
                worker.RunWorkerAsync();

                // Inicia a janela de processamento.
                formBarraDeProgresso.ShowDialog(this);

                // On failure the form stays open and DialogResult is not set to OK; the error is
                // shown by the catch below.
                if (excessao != null) throw excessao;

                // Reached only when the save finished without an exception, so a caller receiving
                // OK can rely on the slips having been saved.
                this.DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception ex)
            {
                // Catches a failed prompt, a failed Resolve and the rethrown worker exception
                // alike; the form stays open after the message.
                ShowMessageError(ex);
            }
            finally
            {
                // Restores the cursor on success, cancel at the prompt and failure alike.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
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
            this.okButton = new Obberel.UI.Button();
            this.cancelButton = new Obberel.UI.Button();
            this.boeGrid = new Obberel.UI.DataGrid();
            this.boeView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.installGrid = new Obberel.UI.DataGrid();
            this.installView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.staticText1 = new Obberel.UI.StaticText();
            this.panel2 = new System.Windows.Forms.Panel();
            this.staticText2 = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(this.boeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.installGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.installView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            this.spliContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.Location = new System.Drawing.Point(12, 428);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(95, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Gerar Boletos";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.Location = new System.Drawing.Point(113, 428);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(95, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancelar";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // boeGrid
            // 
            this.boeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boeGrid.DontSavePosition = false;
            this.boeGrid.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.boeGrid.Location = new System.Drawing.Point(0, 24);
            this.boeGrid.MainView = this.boeView;
            this.boeGrid.Name = "boeGrid";
            this.boeGrid.Size = new System.Drawing.Size(756, 182);
            this.boeGrid.TabIndex = 1;
            this.boeGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.boeView});
            // 
            // boeView
            // 
            this.boeView.GridControl = this.boeGrid;
            this.boeView.Name = "boeView";
            this.boeView.OptionsDetail.AllowZoomDetail = false;
            this.boeView.OptionsDetail.EnableMasterViewMode = false;
            this.boeView.OptionsDetail.ShowDetailTabs = false;
            this.boeView.OptionsDetail.SmartDetailExpand = false;
            this.boeView.OptionsView.ColumnAutoWidth = false;
            this.boeView.OptionsView.ShowDetailButtons = false;
            this.boeView.OptionsView.ShowGroupPanel = false;
            this.boeView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.BoeView_FocusedRowChanged);
            // 
            // installGrid
            // 
            this.installGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.installGrid.DontSavePosition = false;
            this.installGrid.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.installGrid.Location = new System.Drawing.Point(0, 24);
            this.installGrid.MainView = this.installView;
            this.installGrid.Name = "installGrid";
            this.installGrid.Size = new System.Drawing.Size(756, 172);
            this.installGrid.TabIndex = 2;
            this.installGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.installView});
            // 
            // installView
            // 
            this.installView.GridControl = this.installGrid;
            this.installView.Name = "installView";
            this.installView.OptionsDetail.AllowZoomDetail = false;
            this.installView.OptionsDetail.EnableMasterViewMode = false;
            this.installView.OptionsDetail.ShowDetailTabs = false;
            this.installView.OptionsDetail.SmartDetailExpand = false;
            this.installView.OptionsView.ColumnAutoWidth = false;
            this.installView.OptionsView.ShowGroupPanel = false;
            // 
            // spliContainer1
            // 
            this.spliContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(12, 12);
            this.spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            this.spliContainer1.Panel1.Controls.Add(this.boeGrid);
            this.spliContainer1.Panel1.Controls.Add(this.panel1);
            this.spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            this.spliContainer1.Panel2.Controls.Add(this.installGrid);
            this.spliContainer1.Panel2.Controls.Add(this.panel2);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(756, 408);
            this.spliContainer1.SplitterPosition = 206;
            this.spliContainer1.TabIndex = 3;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.staticText1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(756, 24);
            this.panel1.TabIndex = 3;
            // 
            // staticText1
            // 
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(3, 5);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(42, 13);
            this.staticText1.TabIndex = 2;
            this.staticText1.Text = "Boletos";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.staticText2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(756, 24);
            this.panel2.TabIndex = 4;
            // 
            // staticText2
            // 
            this.staticText2.LinkedTo = null;
            this.staticText2.Location = new System.Drawing.Point(3, 5);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(750, 13);
            this.staticText2.TabIndex = 2;
            this.staticText2.Text = "Parcelas do boleto selecionado";
            // 
            // FormBoletosAgrupados
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 461);
            this.Controls.Add(this.spliContainer1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Name = "FormBoletosAgrupados";
            this.Text = "Geração de boletos agrupados por parcelas";
            ((System.ComponentModel.ISupportInitialize)(this.boeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.installGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.installView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
