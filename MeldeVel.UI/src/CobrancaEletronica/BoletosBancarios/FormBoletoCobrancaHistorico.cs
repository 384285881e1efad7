/*
 * Shows the history of one boleto in a read-only window. The constructor resolves services and
 * lookup lists, builds the grid columns, and then loads the header fields and the history rows for
 * that boleto. The grid and the header link buttons open related records: the receivables
 * document, the source document (or the grouped-installments form) and the bank contract. Each
 * handler catches its exceptions and shows them as an error message instead of letting them
 * escape.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using Obberel.UI;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.BoletosBancarios {
  public partial class FormBoletoCobrancaHistorico : Form {
    /// <summary>
    /// The boleto whose header and history are displayed. It is set once in the constructor and
    /// read by the loading and link handlers.
    /// </summary>
    private readonly BoletoDeCobranca _boletoDeCobranca;
    private readonly IEmpresaLocalLogada _empresaLocalLogada;
    /// <summary>
    /// Lookup lists that feed the combo columns, so stored status, situation and environment values
    /// show as descriptions.
    /// </summary>
    private readonly List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusBoleto;
    private readonly List<BoletoDeCobrancaSituacao> _boletoSituacao;
    private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
    private readonly ITodosOsBoletoDeCobrancaHistorico _todosOsBoletoDeCobrancaHistorico;
    private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
    private readonly List<BaseParaEnumerador<EnumTipoAmbienteProcessoApi>> _tiposDeAmebiente;

    public FormBoletoCobrancaHistorico(BoletoDeCobranca boletoDeCobranca) {
      InitializeComponent();
      _boletoDeCobranca = boletoDeCobranca;
      _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
      var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
      _statusBoleto = todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
      _boletoSituacao = this.Resolve<ITodasAsBoletoDeCobrancaSituacao>().ObterTodos();
      _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
      _todosOsBoletoDeCobrancaHistorico = this.Resolve<ITodosOsBoletoDeCobrancaHistorico>();
      _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
      _tiposDeAmebiente = this.Resolve<ITodosOsEnumeradores>().ObterTodos<EnumTipoAmbienteProcessoApi>();

      // Columns are defined before data is bound. The combo columns read the lookup lists loaded
      // just above, so those lists must be filled first.
      FormatarGridBoletoHistorico();
      PreencherControles();
    }

    /// <summary>
    /// Orange-arrow handler for the receivables column, which opens the focused row's receivables
    /// document. It returns silently when no valid row is focused, the row is not a history entry,
    /// or DocContasReceber is 0.
    /// </summary>
    private void CriarSetaLaranjaParaContasRecber(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
      try {
      if (!viewBoeHist.IsValidRowHandle(viewBoeHist.FocusedRowHandle)) return;
      var boletoDeCobrancaHistorico = viewBoeHist.GetRow(viewBoeHist.FocusedRowHandle) as BoletoDeCobrancaHistorico;
      if (boletoDeCobrancaHistorico == null) return;
      if (boletoDeCobrancaHistorico.DocContasReceber == 0) return;

      var empresaLocal = _servicoDeEmpresaLocal.ObterPor(boletoDeCobrancaHistorico.EmpresaId);
      // The history row's company must resolve and share the logged company's BancoDeDados;
      // otherwise an error is raised and shown.
      if (empresaLocal == null || empresaLocal.BancoDeDados != _empresaLocalLogada.BancoDeDados) throw new Exception("A empresa do documento não é a empresa corrente.");

      var linkedButtonEventArgs = new LinkedButtonEventArgs {
        LinkedObjectType = BoLinkedObject.lf_InvoiceIncoming,
        Values = new List<object> { boletoDeCobrancaHistorico.DocContasReceber }
      };

      // Passes the form itself as the sender, whereas the document link handler forwards the
      // clicked button.
      Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
      }
      catch (Exception exception) {
        ShowMessageError(exception, false);
      }
    }

    private void FormatarGridBoletoHistorico() {
      // Each IncluirCampo maps one history property to a captioned column. For example, Status is
      // stored as a value and displayed through _statusBoleto's Description.
      viewBoeHist.DefinirColunasCom<BoletoDeCobrancaHistorico>()
        .IncluirCampo(h => h.Data, "Data").ComoDataHora()
        .IncluirCampo(h => h.Status, "Status").ComoCombo(_statusBoleto, s => s.Value, s => s.Description)
        .IncluirCampo(h => h.Situacao, "Situação").ComoCombo(_boletoSituacao, s => s.Id, s => s.Descricao)
        .IncluirCampo(h => h.Mensagem, "Mensagem")
        .IncluirCampo(h => h.Obervacao, "Observação")
        .IncluirCampo(h => h.Usuario, "Usuário")
        .IncluirCampo(h => h.DocContasReceber, "Contas a Receber").ComSetaLaranja(CriarSetaLaranjaParaContasRecber)
        .IncluirCampo(h => h.EmpresaDescricao, "Empresa")
        .IncluirCampo(h => h.DataDeEnvio, "Data de Envio").ComoDataHora()
        .IncluirCampo(h => h.TipoDeAmbiente, "Ambiente").ComoCombo(_tiposDeAmebiente, t => t.Value, t => t.Description);
      viewBoeHist.CreateMenuExport();
      viewBoeHist.SetColors();
    }

    private void PreencherControles() {
      // History entries are fetched by the boleto's Codigo and bound to the grid below.
      var boletosDeCobrancaHistorico = _todosOsBoletoDeCobrancaHistorico.ObterTodosPor(_boletoDeCobranca.Codigo);
      txtCardCode.Text = _boletoDeCobranca.ParceiroCodigo;
      txtCardName.Text = _boletoDeCobranca.ParceiroNome;
      txtDocEntry.EditValue = _boletoDeCobranca.DocumentoId;
      txtContract.EditValue = _boletoDeCobranca.ContratoId;
      // Resets the binding before the new list is attached.
      grdBoeHist.DataSource = null;
      grdBoeHist.DataSource = boletosDeCobrancaHistorico;
      // Sizes the columns to the loaded content, since ColumnAutoWidth is off for this view.
      viewBoeHist.BestFitColumns();
    }

    /// <summary>
    /// Opens the boleto's source document. An error is shown when the document type is
    /// NaoInformado, when there is no document value, or when the boleto's company does not match
    /// the logged company's database.
    /// </summary>
    private void lnkBtnDocEntry_Click(object sender, EventArgs e) {
      try {
        if (_boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NaoInformado) throw new Exception("Tipo de documento sem origem!");
        if (txtDocEntry.EditValue == null || _boletoDeCobranca == null) throw new Exception("Não há documento para exibição");
        var empresaLocal = _servicoDeEmpresaLocal.ObterPor(_boletoDeCobranca.EmpresaId);
        if (empresaLocal == null || empresaLocal.BancoDeDados != _empresaLocalLogada.BancoDeDados) throw new Exception("A empresa do documento não é a empresa corrente.");

        // A boleto with grouped installments has no single document, so the grouped-installments
        // form opens instead.
        if (_boletoDeCobranca.ParcelasAgrupadas) {
          var formBeletoAgrupadoParcela = new FormBeletoAgrupadoParcela(_boletoDeCobranca);
          formBeletoAgrupadoParcela.Show();
        }
        else {
          // The document type's integer value is cast straight to BoLinkedObject, so its numeric
          // codes must match that enum's members.
          var linkedObjectType = _boletoDeCobranca.TipoDeDocumento.To<int>();
          var linkedButtonEventArgs = new LinkedButtonEventArgs {
            LinkedObjectType = (BoLinkedObject)linkedObjectType,
            Values = new List<object> { _boletoDeCobranca.DocumentoId }
          };
          Application.GetInstance().PeformLinkedButton(sender, linkedButtonEventArgs);
        }
      }
      catch (Exception exception) {
        ShowMessageError(exception, false);
      }
    }

    private void cmdOk_Click(object sender, EventArgs e) {
      try {
        Close();
      }
      catch (Exception exception) {
        ShowMessageError(exception, false);
      }
    }

    /// <summary>
    /// Does nothing when no contract is shown. Otherwise it loads the contract by ContratoId and
    /// opens it non-modally in view mode.
    /// </summary>
    private void lnkBtnContract_Click(object sender, EventArgs e) {
      try {
        if (txtContract.EditValue == null) {
          return;
        }

        var contratoBancario = _servicoDeContratoBancario.ObterPor(_boletoDeCobranca.ContratoId);
        var formContratoBancario = new FormContratoBancario(contratoBancario, Obberel.UI.BoFormMode.fm_VIEW_MODE);
        formContratoBancario.Show();
      }
      catch (Exception exception) {
        ShowMessageError(exception, false);
      }
    }
  }
}
