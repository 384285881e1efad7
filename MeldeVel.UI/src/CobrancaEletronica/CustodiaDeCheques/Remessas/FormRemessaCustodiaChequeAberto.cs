/*
 * Shows the cheques that the remessa service reports as available, lets the user tick several of
 * them, and returns the accepted ones through RemessaCheques with DialogResult.OK. The constructor
 * resolves services and branches first, then defines the grid columns, and only then loads data,
 * because the column setup and the load both depend on those resolved fields. Typing a barcode
 * hands the focused row and that text to the service. Rows whose cheque lacks agency or account
 * are painted orange-red and are left out on confirmation.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques.Remessas;

public class FormRemessaCustodiaChequeAberto : Obberel.UI.Form
{
    private IEmpresaLocalLogada _empresaLocalLogada;
    private ITodosOsEnumeradores _todosOsEnumeradores;
    private IServicoCustodiaDeChequeRemessa _servicoCustodiaDeChequeRemessa;
    private List<Filial> _listaDeFilial;
    private Obberel.UI.Button cmdCancel;
    private Obberel.UI.Button cmdOK;
    private Obberel.UI.DataGrid grdCheque;
    private GridView viewCheque;
    /// <summary>
    /// Stays null until Selecionar is clicked, and is replaced by a new list on every click; after
    /// a click with no valid selection it holds an empty list while the dialog stays open.
    /// </summary>
    public List<CustodiaDeChequeRemessaCheque> RemessaCheques { get; private set; }
    private System.ComponentModel.IContainer components = null;

    public FormRemessaCustodiaChequeAberto()
    {
        InitializeComponent();
        // Must precede PrepararTela: FormatarGrid reads _todosOsEnumeradores and _listaDeFilial,
        // and PreencherChequeEmAbertos calls the service, all of which are null until this runs.
        CarregarDadosAuxiliares();
        PrepararTela();
    }

    private void PrepararTela()
    {
        FormatarControles();
    }

    private void FormatarControles()
    {
        FormatarGrid();
        PreencherControles();
    }

    private void PreencherControles()
    {
        PreencherChequeEmAbertos();
    }

    private void PreencherChequeEmAbertos()
    {
        // Clears the previous binding before the service's list is bound.
        this.grdCheque.DataSource = null;
        this.grdCheque.DataSource = _servicoCustodiaDeChequeRemessa.ObterChequesDisponivelParaRemessa(null);
        // ColumnAutoWidth is off in the designer, so widths are fitted here, after the data
        // exists, to match the loaded content.
        this.viewCheque.BestFitColumns();
    }

    private void FormatarGrid()
    {
        List<BaseParaEnumerador<CustodiaDeChequeStatusEnum>> statusList = this._todosOsEnumeradores.ObterTodos<CustodiaDeChequeStatusEnum>();

        // Only the Pré-datado and barcode columns are editable. The Filial column shows, as a
        // combo, the NomeDaEmpresa of the branch whose Codigo matches FilialId.
        viewCheque
            .DefinirColunasCom<CustodiaDeChequeRemessaCheque>()
                .IncluirCampo<CustodiaDeChequeRemessaCheque, int>(c => c.CodigoCheque, "Código Cheque")
                .IncluirCampo<CustodiaDeChequeRemessaCheque, int>(c => c.NumeroCheque, "Numero do Cheque")
                .IncluirCampo<CustodiaDeChequeRemessaCheque, DateTime>(c => c.DataCheque, "Data Cheque")
                .ComoData()
                .IncluirCampo<CustodiaDeChequeRemessaCheque, string>(c => c.NumeroBanco, "Banco")
                .IncluirCampo<CustodiaDeChequeRemessaCheque, string>(c => c.Agencia, "Agencia")
                .IncluirCampo<CustodiaDeChequeRemessaCheque, string>(c => c.Conta, "Conta")
                .IncluirCampo<CustodiaDeChequeRemessaCheque, string>(c => c.CodigoParceiro, "Código Parceiro")
                    .ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo<CustodiaDeChequeRemessaCheque, string>(c => c.NomeParceiro, "Nome paceiro")
                .IncluirCampo<CustodiaDeChequeRemessaCheque, decimal>(c => c.ValorCheque, "Valor Cheque")
                .ComoDecimal(2)
                .IncluirCampo<CustodiaDeChequeRemessaCheque, bool>(c => c.EhPreDatado, "Pré-datado")
                .PermitirEdicao()
                .ComoBooleano()
                .IncluirCampo<CustodiaDeChequeRemessaCheque, string>(c => c.ContaContabil, "Conta Contabil")
                .IncluirCampo<CustodiaDeChequeRemessaCheque, int>(c => c.FilialId, "Filial")
                    .ComoCombo<CustodiaDeChequeRemessaCheque, Filial>(_listaDeFilial, c => c.Codigo, c => c.NomeDaEmpresa)
                .IncluirCampo<CustodiaDeChequeRemessaCheque, int>(c => c.CotasAReceberId, "Contas a Receber")
                    .ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_Receipt)
                .IncluirCampo<CustodiaDeChequeRemessaCheque, DateTime?>(c => c.DataRecibo, "Data Recibo")
                .ComoData()
                .IncluirCampo<CustodiaDeChequeRemessaCheque, string>(c => c.LogCheque, "Log")
                .IncluirCampo<CustodiaDeChequeRemessaCheque, string>(c => c.CodigoDeBarraCheque, "Código de Barras do Cheque")
                    .PermitirEdicao();


        this.viewCheque.CreateMenuExport();
        this.viewCheque.CustomDrawCell += this.ViewCheque_CustomDrawCell;
        this.viewCheque.CellValueChanged += this.ViewCheque_CellValueChanged;

        // Adds checkbox multi-selection; cmdOK_Click reads these selected rows to build
        // RemessaCheques.
        ExtensoesDaGrid.MultiSelecaoComCheckoBox(this.viewCheque);
    }

    private void ViewCheque_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        var gridView = sender as GridView;
        if (gridView is null) return;

        // Acts on the focused row, taking it to be the row whose cell was just edited.
        var linhaSelecionada = gridView.GetFocusedRow() as CustodiaDeChequeRemessaCheque;
        if (linhaSelecionada is null) return;

        // Only a non-null value in the barcode column reaches the service; edits to Pré-datado
        // skip it but still refresh the view.
        if (e.Column.FieldName == nameof(CustodiaDeChequeRemessaCheque.CodigoDeBarraCheque) && e.Value != null)
            _servicoCustodiaDeChequeRemessa.PrencherDadosChequeComCodigoDeBarras(linhaSelecionada, e.Value.ToString());

        // Redraws the rows, so changes the service made to the cheque show up and CustomDrawCell
        // recolours the row.
        gridView.RefreshData();
    }

    /// <summary>
    /// Runs for each cell on every repaint. Exceptions are sent to the ApplicationSAP status bar
    /// rather than a dialog, so painting goes on.
    /// </summary>
    private void ViewCheque_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            var viewGrid = sender as GridView;

            if (viewGrid is null)
                return;

            if(!viewGrid.IsValidRowHandle(e.RowHandle))
                return;

            var chequeDEstaLinha = viewGrid.GetRow(e.RowHandle) as CustodiaDeChequeRemessaCheque;
            if (chequeDEstaLinha is null)
                return;

            if (chequeDEstaLinha.ChequeSemAgenciaOuConta)
            {
                e.Appearance.BackColor = System.Drawing.Color.OrangeRed;
                return;
            }

            // Because this runs on each paint, any LogCheque text on a row with agency and account
            // is cleared as soon as the row is drawn.
            chequeDEstaLinha.LogCheque = string.Empty;
            e.Appearance.BackColor = System.Drawing.Color.White;
        }
        catch (Exception ex)
        {
            ApplicationSAP.GetInstance().StatusBar(ex.Message, Obberel.UI.BoMessageTime.bmt_Medium, Obberel.UI.BoStatusBarMessageType.smt_Error);
        }
    }

    /// <summary>
    /// Branches are loaded for the logged company's database and feed the Filial combo column.
    /// </summary>
    private void CarregarDadosAuxiliares()
    {
        _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
        _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
        _servicoCustodiaDeChequeRemessa = this.Resolve<IServicoCustodiaDeChequeRemessa>();

        var todasFiliais = this.Resolve<ITodasAsFiliais>();
        _listaDeFilial = todasFiliais.ObterTodas(_empresaLocalLogada.BancoDeDados);
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        try
        {
            // Leaves RemessaCheques as it was, so a caller gets null if OK was never clicked.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex);
        }
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            this.RemessaCheques = new List<CustodiaDeChequeRemessaCheque>();

            // Example: three ticked rows where one lacks agency or account yield two entries; rows
            // that are not CustodiaDeChequeRemessaCheque are skipped too.
            for (int i = 0; i < this.viewCheque.SelectedRowsCount; i++)
            {
                if (this.viewCheque.GetRow(this.viewCheque.GetSelectedRows()[i]) is not CustodiaDeChequeRemessaCheque chequeRemessa)
                    continue;

                if (chequeRemessa.ChequeSemAgenciaOuConta)
                    continue;

                this.RemessaCheques.Add(chequeRemessa);

            }

            // If all ticked rows were skipped or none were ticked, the exception routes to
            // ShowMessageError and the dialog stays open for another try.
            if(this.RemessaCheques.IsEmpty())
                throw new Exception("Selecione ao menos um item na lista.");

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        catch (Exception ex)
        {
            this.ShowMessageError(ex);
        }
        finally
        {
            // Restores the cursor whether the selection succeeded or the empty-list error was
            // shown.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only when the call comes from Dispose and a container was
        // created.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: the grid is anchored on all four sides so it resizes with the form, while
    /// both buttons stay pinned bottom-left. The view allows multi-selection in cell mode and gives
    /// focused, selected and hidden-selection rows the same colours.
    /// </summary>
    private void InitializeComponent()
    {
        this.cmdCancel = new Obberel.UI.Button();
        this.cmdOK = new Obberel.UI.Button();
        this.grdCheque = new Obberel.UI.DataGrid();
        this.viewCheque = new DevExpress.XtraGrid.Views.Grid.GridView();
        ((System.ComponentModel.ISupportInitialize)(this.grdCheque)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewCheque)).BeginInit();
        this.SuspendLayout();
        // 
        // cmdCancel
        // 
        this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdCancel.Location = new System.Drawing.Point(88, 382);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(75, 21);
        this.cmdCancel.TabIndex = 13;
        this.cmdCancel.Text = "Cancelar";
        this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
        // 
        // cmdOK
        // 
        this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdOK.Location = new System.Drawing.Point(8, 382);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new System.Drawing.Size(75, 21);
        this.cmdOK.TabIndex = 12;
        this.cmdOK.Text = "Selecionar";
        this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
        // 
        // grdCheque
        // 
        this.grdCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grdCheque.DontSavePosition = false;
        this.grdCheque.Font = new System.Drawing.Font("Tahoma", 7.25F);
        this.grdCheque.Location = new System.Drawing.Point(12, 2);
        this.grdCheque.MainView = this.viewCheque;
        this.grdCheque.Name = "grdCheque";
        this.grdCheque.Size = new System.Drawing.Size(776, 375);
        this.grdCheque.TabIndex = 11;
        this.grdCheque.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.viewCheque});
        // 
        // viewCheque
        // 
        this.viewCheque.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewCheque.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
        this.viewCheque.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewCheque.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
        this.viewCheque.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewCheque.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
        this.viewCheque.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
        this.viewCheque.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
        this.viewCheque.DetailHeight = 323;
        this.viewCheque.GridControl = this.grdCheque;
        this.viewCheque.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
        this.viewCheque.Name = "viewCheque";
        this.viewCheque.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.viewCheque.OptionsSelection.MultiSelect = true;
        this.viewCheque.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
        this.viewCheque.OptionsView.ColumnAutoWidth = false;
        this.viewCheque.OptionsView.ShowFooter = true;
        this.viewCheque.OptionsView.ShowGroupPanel = false;
        // 
        // FormRemessaCustodiaChequeAberto
        // 
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(800, 414);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOK);
        this.Controls.Add(this.grdCheque);
        this.IconOptions.ShowIcon = false;
        this.Name = "FormRemessaCustodiaChequeAberto";
        this.Text = "Seleção de Cheques";
        ((System.ComponentModel.ISupportInitialize)(this.grdCheque)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewCheque)).EndInit();
        this.ResumeLayout(false);
    }
}
