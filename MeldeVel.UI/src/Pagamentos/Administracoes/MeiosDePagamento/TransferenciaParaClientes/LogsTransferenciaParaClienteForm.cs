/*
 * Shows a caller-supplied list of customer transfers in an upper grid and the instalments of the
 * focused transfer in a lower grid. The constructor stores the list and two services, loads the
 * lookup lists for the combo columns, defines both grids' columns and then binds the transfers.
 * Each change of focus in the upper grid rebinds the lower grid to that transfer's Parcelas. Arrow
 * buttons in the instalment grid open a linked record through the application instance. The OK
 * button closes the dialog with DialogResult.OK.
 */
using MeldeVel.Dominio;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
using static Obberel.UI.Application;
using static Obberel.UI.BoLinkedObject;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaParaClientes
{
    /// <summary>
    /// Read-only listing of the customer transfers that were not generated, with the instalments of
    /// the focused transfer shown underneath.
    /// </summary>
    public class LogsTransferenciaParaClienteForm : Obberel.UI.Form
    {
        /// <summary>
        /// Kept by reference and bound directly as the upper grid's data source, so the grid shows
        /// this same list instance, not a copy.
        /// </summary>
        private readonly List<TransferenciaParaCliente> _transferenciaParaClientesNaoGeradas;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosTipoDeTransferencia _todosTipoDeTransferencia;
        /// <summary>
        /// Feeds the "Conta Origem" combo. A contract's Codigo is the stored value and
        /// DescricaoComContaEBanco is the text shown.
        /// </summary>
        private List<ContratoBancarioDePagamento> _dicionarioDeTodosOsContratos;
        private List<TiposDeTransferencia> _todosTiposDeTransferencia;
        /// <summary>
        /// Key is the value stored in FormaDePagamentoBanco and Value is the text the combo
        /// displays.
        /// </summary>
        private List<KeyValuePair<int, string>> _todasFormaDePagamentoBanco;
        /// <summary>
        /// Feeds the instalment grid's "Filial" combo, which shows each branch as "Codigo -
        /// NomeDaEmpresa".
        /// </summary>
        private List<Filial> _filiais;

        private Obberel.UI.SpliContainer spliContainer4;
        private Obberel.UI.DataGrid gridTransferenciaCliente;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTransferenciaCliente;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        private Obberel.UI.CheckBox checkBox4;
        private Obberel.UI.TabControl tabControl2;
        private DevExpress.XtraTab.XtraTabPage paganaParcelas;
        private Obberel.UI.DataGrid gridTransferenciaClienteParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTransferenciaClienteParcelas;
        private Obberel.UI.Button cmdOk;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both services are dereferenced during construction, so a null service throws before the
        /// form is shown.
        /// </summary>
        public LogsTransferenciaParaClienteForm(List<TransferenciaParaCliente> transferenciaParaClientes,
            IServicoDoContrato servicoDoContrato, ITodosTipoDeTransferencia todosTipoDeTransferencia)
        {
            // Must run first: the grids and views that PerarTela configures and binds are created
            // here.
            InitializeComponent();
            _transferenciaParaClientesNaoGeradas = transferenciaParaClientes;
            _servicoDoContrato = servicoDoContrato;
            _todosTipoDeTransferencia = todosTipoDeTransferencia;
            // Auxiliary lists must be loaded before PerarTela, because the combo columns are built
            // from _dicionarioDeTodosOsContratos, _todosTiposDeTransferencia,
            // _todasFormaDePagamentoBanco and _filiais.
            CarregarDadosAuxiliares();
            PerarTela();
        }

        /// <summary>
        /// Fetches every contract, transfer type, bank payment form and branch, once per form
        /// instance.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            _dicionarioDeTodosOsContratos = _servicoDoContrato.ObterTodos();
            _todosTiposDeTransferencia = _todosTipoDeTransferencia.ObterTodos();
            // Unlike the two constructor arguments, these two lookup sources are resolved from the
            // form at load time.
            _todasFormaDePagamentoBanco = this.Resolve<ITodosOsTiposDeFormasDePagamentoBanco>().ObterTodos();
            _filiais = this.Resolve<ITodasAsFiliais>().ObterTodas();
        }

        private void PerarTela()
        {
            // Columns and the FocusedRowChanged handler are set up before the data source is
            // assigned. That way the focus change caused by binding fills the instalment grid for
            // the first transfer.
            FormatarListaDeTransferenciaParaCliente();
            FormatarParcelasTransferenciaParaCliente();
            PreencherGridTransferenciaParaCliente();
        }

        private void PreencherGridTransferenciaParaCliente()
        {
            // Clearing the data source first makes the grid rebind even when the same list
            // instance is assigned again.
            gridTransferenciaCliente.DataSource = null;
            gridTransferenciaCliente.DataSource = _transferenciaParaClientesNaoGeradas;
            // Fits column widths to the rows that were just bound rather than to the headers only.
            viewTransferenciaCliente.BestFitColumns();
        }

        private void FormatarParcelasTransferenciaParaCliente()
        {
            // The document number and note number columns share the same arrow handler. Both open
            // the record for the focused row, using the number chosen in ExibirTelaDeDocumento.
            viewTransferenciaClienteParcelas.DefinirColunasCom<TransferenciaParaClienteParcela>()
                .IncluirCampo(x => x.NumeroInterno, "Nr. Documento")
                .ComoNumerico()
                .ComSetaLaranja(AoClicarSetaDeDocumento)
                .IncluirCampo(x => x.CodigoDoTipoDeDocumento, "Tipo Documento")
                .ComoNumerico()
                .IncluirCampo(x => x.DescricaoTipoDeDocumento, "Desc. Tipo Documento")
                .IncluirCampo(x => x.NumeroDaParcela, "N° da Parcela")
                .ComoNumerico()
                .IncluirCampo(x => x.CodigoDoStatusDaParcela, "StatusParcela")
                .ComoNumerico()
                .IncluirCampo(x => x.ValorParcela, "Valor da Parcela")
                .ComoDecimal(2)
                .IncluirCampo(x => x.SaldoParcela, "Saldo da Parcela")
                .ComoDecimal(2)
                .IncluirCampo(x => x.TotalAPagar, "Total a Pagar")
                .ComoDecimal(2)
                .IncluirCampo(x => x.DataVencimento, "Data de Vencimento")
                .ComoData()
                .IncluirCampo(x => x.NumeroNota, "N° da Nota")
                .ComoNumerico()
                .ComSetaLaranja(AoClicarSetaDeDocumento)
                .IncluirCampo(x => x.DataDocumento, "Data do Documento")
                .ComoData()
                .IncluirCampo(x => x.CodigoCliente, "Codigo do PN")
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(x => x.NomeCliente, "Nome do Parceiro")
                .IncluirCampo(x => x.DataLancamento, "Data de Lançamento")
                .ComoData()
                .IncluirCampo(x => x.CodigoDaFilial, "Filial")
                .ComoCombo(_filiais, c => c.Codigo, c => $"{c.Codigo} - {c.NomeDaEmpresa}")
                .IncluirCampo(x => x.Projeto, "Projeto")
                .ComSetaLaranja((BoLinkedObject)63)
                .IncluirCampo(x => x.Moeda, "Moeda")
                .IncluirCampo(x => x.Observacao, "Observação");
            
            // At this point no instalments are bound, so widths follow the headers. They are
            // refitted on every rebind in PreencherGridTransferenciaParaClienteParcelas.
            viewTransferenciaClienteParcelas.BestFitColumns();
            viewTransferenciaClienteParcelas.ImprimirNumeroDeLinhas();
        }
        private void AoClicarSetaDeDocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The arrow click comes from the in-place ButtonEdit, whose parent is the grid
            // control. The first view of that grid is taken as the one whose focused row is
            // opened. If any step of the cast fails, gridView is null.
            var grid = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
            // In the designer the instalment grid's view collection holds only
            // viewTransferenciaClienteParcelas, so index 0 is that view.
            var gridView = grid?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
            try 
            {
                ExibirTelaDeDocumento(gridView);
            } 
            catch (Exception ex) 
            { 
                // Errors from opening the linked record are shown to the user instead of
                // propagating out of the grid's button event.
                ShowMessageError(ex); 
            }
        }
        private void ExibirTelaDeDocumento(DevExpress.XtraGrid.Views.Grid.GridView gridViewBase)
        {
            // The document types whose linked record is opened by the manual number instead of the
            // internal one.
            var listaDeTiposDeDocumentosDeTransferenciaParaCliente = new List<TiposDeDocumentosDaParcelaClienteEnum>()
            {
                TiposDeDocumentosDaParcelaClienteEnum.TransferenciaParaCliente,
                TiposDeDocumentosDaParcelaClienteEnum.TransferenciaParaClienteRecebidos,
            };

            // Returns without doing anything when no valid row is focused, e.g. when the grid is
            // empty.
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;

            // Returns without doing anything when the focused row is not an instalment.
            if (!(gridViewBase.GetFocusedRow() is TransferenciaParaClienteParcela focusedObject))
                return;

            // For the two transfer-to-customer document types the linked record is looked up by
            // the manual number; every other type uses the internal number.
            var valor = listaDeTiposDeDocumentosDeTransferenciaParaCliente.Contains(focusedObject.TipoDeDocumento)
                ? focusedObject.NumeroManual
                : focusedObject.NumeroInterno;

            // The link type is the absolute value of the document type as an int. For example, a
            // type that converts to -13 yields (BoLinkedObject)13, the same link type as a type of
            // 13. The record key is passed as the single entry in Values.
            var gridEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs(To<int>(focusedObject.TipoDeDocumento)),
                Values = new List<object> { valor },
            };

            // The application instance opens the linked record, with this form passed as the
            // sender.
            GetInstance().PeformLinkedButton(this, gridEventArgs);
        }

        /// <summary>
        /// Each ComoCombo column keeps the code in the bound property and displays the paired
        /// description. A code with no match in its lookup list has no description to show.
        /// </summary>
        private void FormatarListaDeTransferenciaParaCliente()
        {
            // Date and amount columns are read-only. The amount column shows its sum in the footer
            // with two decimals.
            viewTransferenciaCliente.DefinirColunasCom<TransferenciaParaCliente>()
                .IncluirCampo(x => x.ContratoOrigem, "Conta Origem")
                .ComoCombo(_dicionarioDeTodosOsContratos, c => c.Codigo, c => c.DescricaoComContaEBanco)
                .IncluirCampo(x => x.CodigoCliente, "Código Cliente")
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(x => x.NomeCliente, "Nome Cliente")
                .IncluirCampo(x => x.DataTransferencia, "Vencimento")
                .ComoData()
                .NaoPermitirEdicao()
                .IncluirCampo(x => x.DataLancamento, "Lançamento")
                .ComoData()
                .NaoPermitirEdicao()
                .IncluirCampo(x => x.ValorDaTransferencia, "Valor da Transferência")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .NaoPermitirEdicao()
                .IncluirCampo(x => x.TipoDeTransfrencia, "Tipo De Transferência")
                .ComoCombo(_todosTiposDeTransferencia, c => c.Codigo, c => c.Descricao)
                .IncluirCampo(x => x.FormaDePagamentoBanco, "Forma de Pagamento Banco")
                .ComoCombo(_todasFormaDePagamentoBanco, c => c.Key, c => c.Value)
                .IncluirCampo(x => x.Observacao, "Observação");
            // Only the transfer grid gets the export menu. The instalment grid is set up without
            // one.
            viewTransferenciaCliente.CreateMenuExport();
            viewTransferenciaCliente.ImprimirNumeroDeLinhas();
            // The handler is attached only here, so this method must run once per view to avoid
            // duplicate subscriptions.
            viewTransferenciaCliente.FocusedRowChanged += ViewTransferenciaCliente_FocusedRowChanged;
        }

        /// <summary>
        /// Any error while loading instalments only goes to the status bar, so moving between rows
        /// is never interrupted by a dialog.
        /// </summary>
        private void ViewTransferenciaCliente_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Runs on every focus change, including the first one caused by binding in
                // PreencherGridTransferenciaParaCliente.
                PreencherGridTransferenciaParaClienteParcelas();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The stack trace and inner exceptions are
                // not displayed.
                SetTextOnStatusBar(ex.Message);
            }
        }
        private void PreencherGridTransferenciaParaClienteParcelas()
        {
            if (!(viewTransferenciaCliente.GetFocusedRow() is TransferenciaParaCliente transferencia))
                return;

            // Clearing the data source first forces a rebind when the new list is the same
            // instance. If the focused row is not a transfer, the previous instalments stay shown.
            gridTransferenciaClienteParcelas.DataSource = null;
            // Binds the transfer's own Parcelas collection, so the lower grid shows exactly what
            // the transfer object holds.
            gridTransferenciaClienteParcelas.DataSource = transferencia.Parcelas;
            viewTransferenciaClienteParcelas.BestFitColumns();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult first lets a caller that opened the form with ShowDialog
                // read OK. Close also ends the form when it was shown modelessly.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a vertical split container. The upper panel holds the title strip and the
        /// transfer grid. The lower panel is fixed at SplitterPosition 200, the same height as
        /// tabControl2, and holds the "Parcelas" tab with the instalment grid. IsSplitterFixed
        /// keeps the user from resizing the split. Both views have AutoPopulateColumns off, so only
        /// the columns defined through DefinirColunasCom appear. The instalment view allows
        /// selecting several rows, while the arrow handler acts on the focused row only.
        /// </summary>
        private void InitializeComponent()
        {
            this.spliContainer4 = new Obberel.UI.SpliContainer();
            this.gridTransferenciaCliente = new Obberel.UI.DataGrid();
            this.viewTransferenciaCliente = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox4 = new Obberel.UI.CheckBox();
            this.tabControl2 = new Obberel.UI.TabControl();
            this.paganaParcelas = new DevExpress.XtraTab.XtraTabPage();
            this.gridTransferenciaClienteParcelas = new Obberel.UI.DataGrid();
            this.viewTransferenciaClienteParcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOk = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer4)).BeginInit();
            this.spliContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransferenciaCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTransferenciaCliente)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.paganaParcelas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransferenciaClienteParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTransferenciaClienteParcelas)).BeginInit();
            this.SuspendLayout();
            // 
            // spliContainer4
            // 
            this.spliContainer4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainer4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer4.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.spliContainer4.Horizontal = false;
            this.spliContainer4.IsSplitterFixed = true;
            this.spliContainer4.Location = new System.Drawing.Point(2, 12);
            this.spliContainer4.Name = "spliContainer4";
            this.spliContainer4.Panel1.Controls.Add(this.gridTransferenciaCliente);
            this.spliContainer4.Panel1.Controls.Add(this.panel4);
            this.spliContainer4.Panel1.Controls.Add(this.checkBox4);
            this.spliContainer4.Panel1.Text = "Panel1";
            this.spliContainer4.Panel2.Controls.Add(this.tabControl2);
            this.spliContainer4.Panel2.Text = "Panel2";
            this.spliContainer4.Size = new System.Drawing.Size(795, 388);
            this.spliContainer4.SplitterPosition = 200;
            this.spliContainer4.TabIndex = 167;
            this.spliContainer4.Text = "spliContainer1";
            // 
            // gridTransferenciaCliente
            // 
            this.gridTransferenciaCliente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTransferenciaCliente.DontSavePosition = false;
            this.gridTransferenciaCliente.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridTransferenciaCliente.Location = new System.Drawing.Point(0, 18);
            this.gridTransferenciaCliente.MainView = this.viewTransferenciaCliente;
            this.gridTransferenciaCliente.Name = "gridTransferenciaCliente";
            this.gridTransferenciaCliente.Size = new System.Drawing.Size(795, 164);
            this.gridTransferenciaCliente.TabIndex = 0;
            this.gridTransferenciaCliente.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTransferenciaCliente});
            // 
            // viewTransferenciaCliente
            // 
            this.viewTransferenciaCliente.GridControl = this.gridTransferenciaCliente;
            this.viewTransferenciaCliente.Name = "viewTransferenciaCliente";
            this.viewTransferenciaCliente.OptionsBehavior.AutoPopulateColumns = false;
            this.viewTransferenciaCliente.OptionsDetail.EnableMasterViewMode = false;
            this.viewTransferenciaCliente.OptionsView.ColumnAutoWidth = false;
            this.viewTransferenciaCliente.OptionsView.ShowGroupPanel = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(795, 18);
            this.panel4.TabIndex = 59;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Lista de Transferências";
            // 
            // checkBox4
            // 
            this.checkBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox4.AutoSize = true;
            this.checkBox4.DataSourceInformation = null;
            this.checkBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.checkBox4.Location = new System.Drawing.Point(1594, 2);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(105, 17);
            this.checkBox4.TabIndex = 54;
            this.checkBox4.Text = "Exibir Vinculados";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabControl2.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Center;
            this.tabControl2.SelectedTabPage = this.paganaParcelas;
            this.tabControl2.Size = new System.Drawing.Size(795, 200);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.paganaParcelas});
            this.tabControl2.TabPageWidth = 100;
            // 
            // paganaParcelas
            // 
            this.paganaParcelas.Controls.Add(this.gridTransferenciaClienteParcelas);
            this.paganaParcelas.Name = "paganaParcelas";
            this.paganaParcelas.Size = new System.Drawing.Size(788, 173);
            this.paganaParcelas.Text = "Parcelas";
            // 
            // gridTransferenciaClienteParcelas
            // 
            this.gridTransferenciaClienteParcelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTransferenciaClienteParcelas.DontSavePosition = false;
            this.gridTransferenciaClienteParcelas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.gridTransferenciaClienteParcelas.Location = new System.Drawing.Point(0, 0);
            this.gridTransferenciaClienteParcelas.MainView = this.viewTransferenciaClienteParcelas;
            this.gridTransferenciaClienteParcelas.Name = "gridTransferenciaClienteParcelas";
            this.gridTransferenciaClienteParcelas.Size = new System.Drawing.Size(788, 173);
            this.gridTransferenciaClienteParcelas.TabIndex = 1;
            this.gridTransferenciaClienteParcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTransferenciaClienteParcelas});
            // 
            // viewTransferenciaClienteParcelas
            // 
            this.viewTransferenciaClienteParcelas.GridControl = this.gridTransferenciaClienteParcelas;
            this.viewTransferenciaClienteParcelas.Name = "viewTransferenciaClienteParcelas";
            this.viewTransferenciaClienteParcelas.OptionsBehavior.AutoPopulateColumns = false;
            this.viewTransferenciaClienteParcelas.OptionsDetail.EnableMasterViewMode = false;
            this.viewTransferenciaClienteParcelas.OptionsSelection.MultiSelect = true;
            this.viewTransferenciaClienteParcelas.OptionsView.ColumnAutoWidth = false;
            this.viewTransferenciaClienteParcelas.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(8, 415);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 168;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // LogsTransferenciaParaClienteForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.spliContainer4);
            this.Name = "LogsTransferenciaParaClienteForm";
            this.Text = "Logs Transferência para Cliente";
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer4)).EndInit();
            this.spliContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTransferenciaCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTransferenciaCliente)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.paganaParcelas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTransferenciaClienteParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTransferenciaClienteParcelas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
