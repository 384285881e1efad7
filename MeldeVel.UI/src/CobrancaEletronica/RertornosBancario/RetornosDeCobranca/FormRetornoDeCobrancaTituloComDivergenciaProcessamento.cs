/*
 * Shows the collection-return occurrences that the caller passes in, in a grid, and lets the user
 * continue or cancel processing of the return; the choice is reported through DialogResult. The
 * constructor builds the designer controls, loads the logged company and all local companies,
 * defines the grid columns and then binds the list. Two cell-button handlers read the focused row,
 * check that the row's company uses the same database as the logged company, and send a
 * linked-object request for the partner or the document. Each event handler catches its own
 * exceptions and shows them as an error message instead of letting them escape the form.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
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
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca;

public class FormRetornoDeCobrancaTituloComDivergenciaProcessamento : Obberel.UI.Form
{
    /// <summary>
    /// The logged company; its BancoDeDados is the reference value for the same-database checks in
    /// both arrow handlers.
    /// </summary>
    private readonly IEmpresaLocalLogada _empresaLocalLogada;
    /// <summary>
    /// Every local company, loaded once in the constructor; it feeds the company combo column and
    /// is searched by Codigo to find the company of a row.
    /// </summary>
    private readonly List<EmpresaLocal> _empresasLocals;
    private Obberel.UI.Button cmdCancel;
    private Obberel.UI.Button cmdOk;
    private Obberel.UI.GroupBox gbParceirosSemEmail;
    private Obberel.UI.DataGrid grdOcorrencia;
    /// <summary>
    /// The only view in grdOcorrencia's ViewCollection, so the handlers can reach it again through
    /// Views[0] of the grid control.
    /// </summary>
    private GridView ViewOccurrence;

    public FormRetornoDeCobrancaTituloComDivergenciaProcessamento(List<RetornoCobrancaOcorrencia> ocorrencias)
    {
        InitializeComponent();
        // Both services must be resolved before FormataControls, because the company combo and the
        // arrow handlers read _empresasLocals and _empresaLocalLogada.
        _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
        var servico = this.Resolve<IServicoDeEmpresaLocal>();
        _empresasLocals = servico.ObterTodas();
        FormataControls();
        // Columns are defined before the data source is set so BestFitColumns sizes the configured
        // columns.
        PreencherControles(ocorrencias);
    }

    /// <summary>
    /// The list is bound as given; an empty list just shows an empty grid, and the buttons still
    /// work.
    /// </summary>
    private void PreencherControles(List<RetornoCobrancaOcorrencia> ocorrencias)
    {
        grdOcorrencia.DataSource = ocorrencias;
        // BestFitColumns runs after binding so widths fit the loaded values; ColumnAutoWidth is
        // off in the designer, so the total width can exceed the grid and scroll horizontally.
        ViewOccurrence.BestFitColumns();
    }

    /// <summary>
    /// The chain fixes the columns and their captions, hooks an arrow handler to the partner-code
    /// and document-number columns, and shows EmpresaId as a combo that maps Codigo to
    /// NomeDaEmpresa.
    /// </summary>
    private void FormataControls()
    {
        // Only the partner code and document number columns are editable, because their arrow
        // buttons need an active editor; the other fields are read-only.
        ViewOccurrence.DefinirColunasCom<RetornoCobrancaOcorrencia>()
            .IncluirCampo<RetornoCobrancaOcorrencia, string>(o => o.ParceiroCodigo, "Código do PN").PermitirEdicao()
            .ComSetaLaranja(CriarSetaLaranjaParaParceiro)
            .IncluirCampo<RetornoCobrancaOcorrencia, string>(o => o.ParceiroNome, "Nome do Parceiro").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, int>(o => o.TipoDeDocumento, "Tipo de Documento").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, int>(o => o.DocumentoId, "Nº Documento").PermitirEdicao()
            .ComSetaLaranja(CriarSetaLaranjaParaODocumento)
            .IncluirCampo<RetornoCobrancaOcorrencia, string>(o => o.NossoNumero, "Nosso Número").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, string>(o => o.Documento, "Documento").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, DateTime?>(o => o.DataDoDocumento, "Data do Documento").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, DateTime?>(o => o.VencimentoBoleto, "Vencimento").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, int>(o => o.ParcelaId, "Parcela").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.ValorDaParcela, "Valor da Parcela").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, DateTime?>(o => o.DataCredito, "Data do Crédito")
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.Multa, "Multa").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.ValorCredito, "Valor de Crédito").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.Juros, "Juros").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.Desconto, "Desconto").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.OutrasTaxas, "Outras Taxas").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.ValorPago, "Valor Pago").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.TaxaBancaria, "Taxa Bancária").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.ValorDeLancamento, "Valor de Lançamento").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.JurosDoDesconto, "Juros do Desconto").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, decimal>(o => o.IofDoDesconto, "IOF do Desconto").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, string>(o => o.NumeroControle, "Número de Controle").NaoPermitirEdicao()
            .IncluirCampo<RetornoCobrancaOcorrencia, int>(o => o.EmpresaId, "Empresa de Origem").NaoPermitirEdicao()
            .ComoCombo(_empresasLocals, e=> e.Codigo, e=>e.NomeDaEmpresa)
            .IncluirCampo<RetornoCobrancaOcorrencia, string>(o => o.OcorrenciaCodigo, "Ocorrência")
            .IncluirCampo<RetornoCobrancaOcorrencia, string>(o => o.LogDoProcessamento, "Log da Ocorrência").NaoPermitirEdicao();

        // Runs after the columns exist so the shared export menu and colors apply to the
        // configured view.
        DefinirPadroesSap(ViewOccurrence);
    }

    /// <summary>
    /// Groups the two view helpers that each grid in this form receives; the grid here has only one
    /// view.
    /// </summary>
    private void DefinirPadroesSap(GridView view)
    {
        view.CreateMenuExport();
        view.SetColors();
    }

    /// <summary>
    /// Arrow handler for the partner-code column; it turns the focused row into a business-partner
    /// link request.
    /// </summary>
    private void CriarSetaLaranjaParaParceiro(object sender, ButtonPressedEventArgs e)
    {
        try
        {
            // The grid hosts the button editor while a cell is being edited, so its parent is the
            // grid control; any other sender yields null and the handler returns quietly.
            var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
            // Views[0] is ViewOccurrence here, because it is the only view added to the grid.
            var gridView = gridControl?.Views[0] as GridView;

            if (gridView == null) return;
            // The focused row is the one whose arrow was pressed; a group row or an invalid handle
            // is ignored.
            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle)) return;

            // GetRow returns the bound RetornoCobrancaOcorrencia object because the data source is
            // a list of them; any other row type gives null and stops the handler.
            var valor = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;

            if (valor == null) return;

            var empresaId = valor.EmpresaId;
            var valorDoObjetoTransacao = valor.ParceiroCodigo;

            // The partner link is skipped when the row has no code or no company (company 0); an
            // empty code string counts as missing too.
            var vazio = valorDoObjetoTransacao == null || empresaId.To<int>() == 0 || string.IsNullOrEmpty(valorDoObjetoTransacao.To<string>());

            if (vazio) return;

            // Looks up the company by Codigo; if two entries share a code, the first one in the
            // order of ObterTodas is used.
            var empresa = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
            // An unknown company id leaves empresa null, so the comparison is null against the
            // logged database and counts as a different base; such rows are refused rather than
            // opened.
            var eBaseDiferente = empresa?.BancoDeDados != _empresaLocalLogada.BancoDeDados;

            // Thrown only to reach the catch below, which shows this text to the user; the form
            // stays open.
            if (eBaseDiferente) throw new Exception("Parceiro de negocio de base diferente da base logada!");

            // The partner code is sent as a string, the single value of the link request.
            var args = new LinkedButtonEventArgs { LinkedObjectType = BoLinkedObject.lf_BusinessPartner, Values = new List<object> { valorDoObjetoTransacao.To<string>() } };
            // This form is passed as the owner of the linked-button request.
            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, args);
        }
        catch (Exception ex)
        {
            // Shows both the different-database message and any unexpected failure, and the dialog
            // stays as it was.
            ShowMessageError(ex);
        }
    }
    
    /// <summary>
    /// Arrow handler for the document-number column; it works like the partner handler but checks
    /// DocumentoId and takes the link type from TipoDeDocumento.
    /// </summary>
    private void CriarSetaLaranjaParaODocumento(object sender, ButtonPressedEventArgs buttonPressedEventArgs)
    {
        try
        {
            var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;
            var gridView = gridControl?.Views[0] as GridView;

            if (gridView == null) return;
            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle)) return;

            var valor = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;

            if (valor == null) return;

            var empresaId = valor.EmpresaId;
            var documentoId = valor.DocumentoId;

            // A document number of 0 or a row with no company means there is nothing to open.
            var vazio = empresaId.To<int>() == 0 || documentoId == 0;

            if (vazio) return;

            var empresa = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
            // As in the partner handler, a company id that is not in the list counts as a
            // different database, so the link is refused.
            var eBaseDiferente = empresa?.BancoDeDados != _empresaLocalLogada.BancoDeDados;

            if (eBaseDiferente) throw new Exception("O Documento é de base diferente da base logada!");

            // TipoDeDocumento is cast straight to the SDK linked-object enum, so the stored value
            // must match one of its members for the right document form to open.
            var args = new LinkedButtonEventArgs { LinkedObjectType = (BoLinkedObject)valor.TipoDeDocumento, Values = new List<object> { documentoId.To<int>() } };
            // The document id travels as an int, unlike the partner code, which is sent as a
            // string.
            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, args);
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    /// <summary>
    /// Closes without confirmation; no data on the rows is changed here.
    /// </summary>
    private void cmdCancel_Click(object sender, EventArgs e)
    {
        try
        {
            // The caller reads Cancel to stop processing the return.
            DialogResult = DialogResult.Cancel;
            // Close ends the dialog so the DialogResult set above reaches the caller.
            Close();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
        try
        {
            // Any answer other than Yes keeps the dialog open with no result set, so the caller
            // only sees OK after confirming that grouped items with divergent amounts will be
            // skipped.
            if (MessageBox($"Atenção: Títulos agrupados com divergência de valor não serão processados! Deseja continuar mesmo assim ? ", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes) return;
            
            // OK is set only after a Yes answer in the confirmation above.
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }
    
    /// <summary>
    /// Disposes the component container when disposing is true, then lets the base form release its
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

    private IContainer components = null;

    #region Windows Form Designer generated code
        
    /// <summary>
    /// Builds the two bottom-anchored buttons and a group box that stretches with the form, with
    /// the grid docked to fill it. Multi-select is on, the focused-cell and focused-row styling is
    /// switched off, and the form is TopMost and centered on its parent. Layout and control
    /// initialization are suspended during setup and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
            this.cmdOk = new Obberel.UI.Button();
            this.cmdCancel = new Obberel.UI.Button();
            this.gbParceirosSemEmail = new Obberel.UI.GroupBox();
            this.grdOcorrencia = new Obberel.UI.DataGrid();
            this.ViewOccurrence = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbParceirosSemEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOcorrencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccurrence)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(5, 354);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 0;
            this.cmdOk.Text = "Continuar";
            this.cmdOk.ToolTip = "Clique aqui para continuar o processamento do retorno";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cmdCancel.Location = new System.Drawing.Point(86, 354);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancelar";
            this.cmdCancel.ToolTip = "Cancelar o processamento do retorno";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // gbParceirosSemEmail
            // 
            this.gbParceirosSemEmail.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gbParceirosSemEmail.Controls.Add(this.grdOcorrencia);
            this.gbParceirosSemEmail.Font = new System.Drawing.Font("Tahoma", 8.75F, System.Drawing.FontStyle.Bold);
            this.gbParceirosSemEmail.Location = new System.Drawing.Point(7, 12);
            this.gbParceirosSemEmail.Name = "gbParceirosSemEmail";
            this.gbParceirosSemEmail.Size = new System.Drawing.Size(836, 320);
            this.gbParceirosSemEmail.TabIndex = 2;
            this.gbParceirosSemEmail.TabStop = false;
            this.gbParceirosSemEmail.Text = "Titulos com Divergências";
            // 
            // grdOcorrencia
            // 
            this.grdOcorrencia.Dock = DockStyle.Fill;
            this.grdOcorrencia.DontSavePosition = false;
            this.grdOcorrencia.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOcorrencia.Location = new System.Drawing.Point(3, 18);
            this.grdOcorrencia.MainView = this.ViewOccurrence;
            this.grdOcorrencia.Name = "grdOcorrencia";
            this.grdOcorrencia.Size = new System.Drawing.Size(830, 299);
            this.grdOcorrencia.TabIndex = 2;
            this.grdOcorrencia.ViewCollection.AddRange(new BaseView[] {
            this.ViewOccurrence});
            // 
            // ViewOccurrence
            // 
            this.ViewOccurrence.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccurrence.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOccurrence.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccurrence.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccurrence.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccurrence.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccurrence.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccurrence.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccurrence.GridControl = this.grdOcorrencia;
            this.ViewOccurrence.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOccurrence.Name = "ViewOccurrence";
            this.ViewOccurrence.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewOccurrence.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.ViewOccurrence.OptionsSelection.MultiSelect = true;
            this.ViewOccurrence.OptionsView.ColumnAutoWidth = false;
            this.ViewOccurrence.OptionsView.ShowGroupPanel = false;
            // 
            // FormRetornoCobrancaOcorrenciaComDivergencia
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.85F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 385);
            this.Controls.Add(this.gbParceirosSemEmail);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.MinimizeBox = false;
            this.Name = "FormRetornoCobrancaOcorrenciaComDivergencia";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Titulos com Divergências";
            this.TopMost = true;
            this.gbParceirosSemEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOcorrencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccurrence)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
