/*
 * Shows a list of transfers between accounts in a read-mostly grid and paints each row by whether
 * it carries a validation log. The constructor builds the controls, resolves the contract service,
 * defines the columns and then binds the list, and each step relies on the one before it. Column
 * setup loads several code-to-description lookups through Resolve so that the combo columns show
 * text instead of raw codes. A custom cell-draw handler colours every row, and the OK button
 * closes the form with DialogResult.OK.
 */
namespace MeldeVel.UI.Pagamentos.Administracoes;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

/// <summary>
/// The transfer list passed to the constructor is bound directly as the grid's data source and is
/// not copied, so edits made in editable combo cells land on the caller's objects.
/// </summary>
public class ListaTranserenciaEntreContasComErro : Obberel.UI.Form
{
    private readonly List<TransferenciaEntreConta> _transferenciaEntreContas;
    /// <summary>
    /// These four lookups are filled in FormataGridParcelas and feed the combo columns that turn a
    /// stored int code into its description.
    /// </summary>
    private List<KeyValuePair<int, string>> _todasSituacaoBoleto;
    private List<KeyValuePair<int, string>> _todosTiposDeTransferencia;
    private List<KeyValuePair<int, string>> _todasFormaDePagamentoBanco;
    private List<KeyValuePair<int, string>> _todoOsStatusDasTransferencias;
    private readonly IServicoDoContrato _servicoDoContrato;
    private Obberel.UI.Button buttonOK;
    private DevExpress.XtraGrid.GridControl gridParcelas;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewParcelas;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// InitializeComponent must run first because it creates the grid fields. The contract service
    /// must be resolved before FormataGridParcelas, which reads it. Columns are defined before
    /// binding because automatic column creation is turned off.
    /// </summary>
    public ListaTranserenciaEntreContasComErro(List<TransferenciaEntreConta> transferenciaEntreContas)
    {
        this.InitializeComponent();
        _transferenciaEntreContas = transferenciaEntreContas;
        _servicoDoContrato = this.Resolve<IServicoDoContrato>();
        FormataGridParcelas();
        PreencherGridViewParcelas();
    }

    /// <summary>
    /// Binding comes after the columns are defined, so BestFitColumns can size the declared columns
    /// to the loaded rows.
    /// </summary>
    private void PreencherGridViewParcelas()
    {
        gridParcelas.DataSource = _transferenciaEntreContas;
        gridViewParcelas.BestFitColumns();
    }

    private void FormataGridParcelas()
    {
        var transferenciaEntreContaStatus = this.Resolve<ITodosOsBoletoStatus>();
        _todoOsStatusDasTransferencias = transferenciaEntreContaStatus.ObterTodos();

        var transferenciaEntreContaSituacao = this.Resolve<ITodasAsSituacoesDoBoleto>();
        _todasSituacaoBoleto = transferenciaEntreContaSituacao.ObterTodos();

        var todosTipoDeTransferencia = this.Resolve<ITodosTipoDeTransferencia>();
        // Transfer-type codes are converted to int and keyed in a dictionary, so two entries whose
        // codes convert to the same int make ToDictionary throw.
        _todosTiposDeTransferencia =
            todosTipoDeTransferencia.ObterTodos()
                .ToDictionary(s => s.Codigo.To<int>(), s => s.Descricao)
                .ToList();
        _todasFormaDePagamentoBanco =
            this.Resolve<ITodosOsTiposDeFormasDePagamentoBanco>().ObterTodos();
        // One contract list serves both the origin and destination combos, each showing
        // DescricaoComContaEBanco for a contract code.
        var todosOsContratoBancarioPagamentos = _servicoDoContrato.ObterTodos();

        // Only the code, transfer number, dates and value are locked against editing. The value
        // column is summed in the footer with two decimals, so the footer shows the total of all
        // loaded transfers.
        gridViewParcelas
            .DefinirColunasCom<TransferenciaEntreConta>()
            .IncluirCampo(c => c.Id, "Código")
            .IncluirCampo(c => c.NrTransferencia, "Nº Transferencia")
            .NaoPermitirEdicao()
            .IncluirCampo(c => c.ContratoOrigem, "Conta Origem")
            .ComoCombo(todosOsContratoBancarioPagamentos, c => c.Codigo,
                c => c.DescricaoComContaEBanco)
            .IncluirCampo(c => c.ContratoDestino, "Conta Destino")
            .ComoCombo(todosOsContratoBancarioPagamentos, c => c.Codigo,
                c => c.DescricaoComContaEBanco)
            .IncluirCampo(c => c.Status, "Status")
            .ComoCombo(this._todoOsStatusDasTransferencias, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.Situacao, "Situação")
            .ComoCombo(_todasSituacaoBoleto, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.DataTransferencia, "Vencimento")
            .ComoData()
            .NaoPermitirEdicao()
            .IncluirCampo(c => c.DataLancamento, "Lançamento")
            .ComoData()
            .NaoPermitirEdicao()
            .IncluirCampo(c => c.ValorDaTransferencia, "Valor da Transferência")
            .ComoDecimal(2).SomarNoRodape("{0:N2}").NaoPermitirEdicao()
            .IncluirCampo(c => c.TipoDeTransfrencia, "Tipo De Transferência")
            .ComoCombo(_todosTiposDeTransferencia, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.FormaDePagamentoBanco, "Forma de Pagamento Banco")
            .ComoCombo(_todasFormaDePagamentoBanco, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.ContasAPagarCodigo, "Contas a pagar")
            .ComSetaLaranja(BoLinkedObject.lf_VendorPayment)
            .IncluirCampo(c => c.LogValidacao, "Log da Validação")
            .MultiSelecaoComCheckBox()
            .ExibirRodape();

        // Export through the view's context menu is added after the columns exist, so it covers
        // the configured layout.
        gridViewParcelas.CustomDrawCell += GridViewParcelas_CustomDrawCell;
        gridViewParcelas.CreateMenuExport();
    }

    /// <summary>
    /// The colour depends on the row object rather than the cell, so every cell in a row gets the
    /// same background.
    /// </summary>
    private void GridViewParcelas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            var grid = sender as GridView;
            // Invalid handles, such as those of special rows, are skipped and keep their default
            // appearance.
            if (grid != null && !grid.IsValidRowHandle(e.RowHandle)) return;

            // If the sender is not a GridView, grid is null and itens ends up null.
            var itens = grid?.GetRow(e.RowHandle) as TransferenciaEntreConta;

            // An empty or null log paints the row LightGreen, and any log text paints it
            // OrangeRed. When itens is null, IsNullOrEmpty(null) is true, so the row is green.
            e.Appearance.BackColor = !string.IsNullOrEmpty(itens?.LogValidacao)
                ? Color.OrangeRed
                : Color.LightGreen;
        }
        catch (Exception exception)
        {
            // Errors raised while painting are shown to the user instead of escaping from the
            // drawing event.
            this.ShowMessageError(exception);
        }
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
        try
        {
            // DialogResult is set before Close so that a caller using ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception exception)
        {
            this.ShowMessageError(exception);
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

    /// <summary>
    /// The grid is anchored on all sides and grows with the form, while the button stays at the
    /// bottom left.
    /// </summary>
    private void InitializeComponent()
    {
        this.buttonOK = new Obberel.UI.Button();
        this.gridParcelas = new DevExpress.XtraGrid.GridControl();
        this.gridViewParcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
        ((System.ComponentModel.ISupportInitialize)(this.gridParcelas)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewParcelas)).BeginInit();
        this.SuspendLayout();
        // 
        // buttonOK
        // 
        this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.buttonOK.Location = new System.Drawing.Point(12, 330);
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Size = new System.Drawing.Size(69, 23);
        this.buttonOK.TabIndex = 118;
        this.buttonOK.Text = "OK";
        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
        // 
        // gridParcelas
        // 
        this.gridParcelas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.gridParcelas.Location = new System.Drawing.Point(12, 12);
        this.gridParcelas.MainView = this.gridViewParcelas;
        this.gridParcelas.Name = "gridParcelas";
        this.gridParcelas.Size = new System.Drawing.Size(636, 312);
        this.gridParcelas.TabIndex = 117;
        this.gridParcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewParcelas});
        // 
        // gridViewParcelas
        // 
        this.gridViewParcelas.GridControl = this.gridParcelas;
        this.gridViewParcelas.Name = "gridViewParcelas";
        this.gridViewParcelas.OptionsBehavior.AutoPopulateColumns = false;
        this.gridViewParcelas.OptionsDetail.EnableMasterViewMode = false;
        this.gridViewParcelas.OptionsSelection.MultiSelect = true;
        this.gridViewParcelas.OptionsView.ShowGroupPanel = false;
        // 
        // ListaTranserenciaEntreContasComErro
        // 
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(660, 365);
        this.Controls.Add(this.buttonOK);
        this.Controls.Add(this.gridParcelas);
        this.Name = "ListaTranserenciaEntreContasComErro";
        this.Text = "Log Transferências entre contas com erros";
        ((System.ComponentModel.ISupportInitialize)(this.gridParcelas)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewParcelas)).EndInit();
        this.ResumeLayout(false);
    }
}
