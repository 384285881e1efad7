/*
 * Shows a grid of collection return occurrences whose installments are closed and asks whether
 * credit should be generated for their customers. The constructor resolves the logged-in company
 * and the full local company list, defines the grid columns, and then binds the occurrences. Two
 * orange-arrow handlers open the row's business partner or document in the host application, but
 * only when the row's company shares the logged company's database. The caller reads DialogResult
 * together with GerarCredito after the form closes: OK with true, OK with false, or Cancel.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Linq;
using Form = Obberel.UI.Form;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca
{
  public partial class FormRetornoDeCobrancaGerarCredito : Form
  {
    private readonly IEmpresaLocalLogada _empresaLocalLogada;
    /// <summary>
    /// Loaded once in the constructor and shared by the EmpresaId combo and by both database checks
    /// in the arrow handlers.
    /// </summary>
    private readonly List<EmpresaLocal> _empresasLocals;

    public FormRetornoDeCobrancaGerarCredito(List<RetornoCobrancaOcorrencia> ocorrencias)
    {
      InitializeComponent();

      _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();

      var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();

      // Must be filled before FormatarControles runs, because the EmpresaId combo is given this
      // list at that moment; reordering would hand it null.
      _empresasLocals = servicoDeEmpresaLocal.ObterTodas();

      FormatarControles();

      // Binding happens after the columns are defined, and BestFitColumns runs after binding so
      // widths are measured against the actual rows.
      grdCreditoCliente.DataSource = ocorrencias;

      ViewCreditoCliente.BestFitColumns();
    }

    public void FormatarControles()
    {
      // Only ParceiroCodigo and DocumentoId are marked editable and carry orange-arrow buttons
      // wired to the two handlers below. EmpresaId is shown as a combo that maps Codigo to
      // NomeDaEmpresa from _empresasLocals. DataCredito gets neither editing call.
      ViewCreditoCliente.DefinirColunasCom<RetornoCobrancaOcorrencia>()
        .IncluirCampo(o => o.ParceiroCodigo, "Código do PN", false).PermitirEdicao().ComSetaLaranja(CriarSetaLaranjaParaParceiro, false)
        .IncluirCampo(o => o.ParceiroNome, "Nome do Parceiro", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.TipoDeDocumento, "Tipo de Documento", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.DocumentoId, "Nº Documento", false).PermitirEdicao().ComSetaLaranja(CriarSetaLaranjaParaODocumento, false)
        .IncluirCampo(o => o.NossoNumero, "Nosso Número", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.Documento, "Documento", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.DataDoDocumento, "Data do Documento", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.VencimentoBoleto, "Vencimento", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.ParcelaId, "Parcela", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.ValorDaParcela, "Valor da Parcela", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.DataCredito, "Data do Crédito", false)
        .IncluirCampo(o => o.Multa, "Multa", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.ValorCredito, "Valor de Crédito", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.Juros, "Juros", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.Desconto, "Desconto", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.OutrasTaxas, "Outras Taxas", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.ValorPago, "Valor Pago", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.TaxaBancaria, "Taxa Bancária", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.ValorDeLancamento, "Valor de Lançamento", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.JurosDoDesconto, "Juros do Desconto", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.IofDoDesconto, "IOF do Desconto", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.NumeroControle, "Número de Controle", false).NaoPermitirEdicao()
        .IncluirCampo(o => o.EmpresaId, "Empresa de Origem", false).NaoPermitirEdicao().ComoCombo<RetornoCobrancaOcorrencia, EmpresaLocal>(_empresasLocals, e => e.Codigo, e => e.NomeDaEmpresa, null);
      
      DefinirPadroesSap(ViewCreditoCliente);
    }

    private void CriarSetaLaranjaParaParceiro(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      try
      {
        // The view is reached through the pressed editor's parent grid and its first view, not
        // through ViewCreditoCliente; if any link in that chain is missing, the handler returns
        // without a message.
        var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;

        var gridView = gridControl?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;

        if (gridView == null)
          return;

        if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle)) return;

        var itemSelecionado = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;

        if (itemSelecionado == null)
          return;

        var empresaId = itemSelecionado.EmpresaId;
        var parceiroCodigo = itemSelecionado.ParceiroCodigo;
        // A row with no partner code, company id 0, or a code that converts to an empty string is
        // ignored silently.
        if (parceiroCodigo == null || empresaId == 0 || string.IsNullOrEmpty(parceiroCodigo.To<string>()))
          return;

        var empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);

        // An EmpresaId not found in _empresasLocals gives null on the left, so the check fails
        // unless the logged company's BancoDeDados is null too.
        var empresaLocalSaoDaMesmaBase = empresaLocal?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
        // Throwing here sends the refusal to the catch below, where ShowMessageError displays it
        // to the user.
        if (!empresaLocalSaoDaMesmaBase)
          throw new Exception("Parceiro de negocio de base diferente da base logada!");

        var lem = new LinkedButtonEventArgs()
        {
          LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
          Values = new List<object> { parceiroCodigo.To<string>() }
        };

        // The partner code goes to the host as a single string value with the business-partner
        // object type.
        Application.GetInstance().PeformLinkedButton(this, lem);
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    } 

    private void CriarSetaLaranjaParaODocumento(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs buttonPressedEventArgs)
    {
      try
      {
        var gridControl = (sender as DevExpress.XtraEditors.ButtonEdit)?.Parent as DevExpress.XtraGrid.GridControl;

        var gridView = gridControl?.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;

        if (gridView == null)
          return;

        if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle)) return;

        var itemSelecionado = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;

        if (itemSelecionado == null)
          return;

        var empresaId = itemSelecionado.EmpresaId;
        var documentoId = itemSelecionado.DocumentoId;

        // Zero in either id is treated as having nothing to open, and the handler exits without a
        // message.
        if (empresaId == 0 || documentoId == 0) return;

        var empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);

        var empresaLocalSaoDaMesmaBase = empresaLocal?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
        if (!empresaLocalSaoDaMesmaBase)
          throw new Exception("O Documento é de base diferente da base logada!");

        var lem = new LinkedButtonEventArgs()
        {
          LinkedObjectType = (BoLinkedObject)itemSelecionado.TipoDeDocumento,
          Values = new List<object> { documentoId.To<int>() }
        };

        Application.GetInstance().PeformLinkedButton(this, lem);
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }

    /// <summary>
    /// Adds the export context menu and applies the shared colour scheme to the given view.
    /// </summary>
    private void DefinirPadroesSap(DevExpress.XtraGrid.Views.Grid.GridView view)
    {
      view.CreateMenuExport();
      view.SetColors();
    }

    /// <summary>
    /// Cancel leaves this untouched, so after Cancel it keeps its prior value, which is false on a
    /// new instance; read it only when DialogResult is OK.
    /// </summary>
    public bool GerarCredito { get; set; }

    private void cmdOK_Click(object sender, EventArgs e)
    {
      try
      {        
        // Set before Close so the caller already sees true when the dialog returns.
        GerarCredito = true;
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      try
      {        
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        Close();
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }

    private void dontGenerateCreditForCustomerButton_Click(object sender, EventArgs e)
    {
      try
      {
        // OK with false lets the caller tell an explicit "no credit" decision apart from Cancel.
        GerarCredito = false;
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
      }
      catch (Exception exception)
      {
        ShowMessageError(exception);
      }
    }
  }
}
