/*
 * Edits a cash-flow view in a dialog. It loads enumerator lists, fills five combo boxes with their
 * ID/description pairs and preselects the values stored on `_visaoFluxo`. It binds the view's
 * child collections to grids and shows or hides tabs from the view's flags.
 * `CarregarListasDeEnums` must run before `PreencherCombosNecessarios`, which reads the lists it
 * sets. `FormMode` drives the OK button: in OK mode it closes the dialog, and in the other modes
 * it saves. Edits call `AtualizaFormParaUpdate` to leave OK mode, except while adding.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using MeldeVel.Dominio.AnalisesFinanceiras.Enums;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.UI.Pagamentos.Extensoes;
using DialogResult = System.Windows.Forms.DialogResult;
using Obberel.UI;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.UI.AnalisesFinanceiras.VisaosFluxo;

public partial class FormVisaoDeFluxo : Form
{
    #region "Métodos"

    private void CarregarListasDeEnums()
    {
        // The resolved service is kept in a field, and every list below is read from it.
        _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
        // Only grouping types whose ID converts to an int above zero are kept, so an entry with ID
        // 0 is dropped. The other lists are kept whole.
        _tiposAgrupamentoFluxoFinanceiro = _todosOsEnumeradores.ObterTodos<TipoAgrupamentoFluxoFinanceiroEnum>()
            .Where(x => x.ID.To<int>() > 0)
            .ToList();
        _tiposAnaliseFluxo = _todosOsEnumeradores.ObterTodos<TipoAnaliseFluxoFinanceiroEnum>();
        _tiposIntervaloFluxoFinanceiro = _todosOsEnumeradores.ObterTodos<TipoIntervaloFluxoFinanceiroEnum>();
        _tiposFluxoFinanceiro = _todosOsEnumeradores.ObterTodos<TipoFluxoFinanceiroEnum>();
        _tiposDocumentoFluxoFinanceiro = _todosOsEnumeradores.ObterTodos<TipoMovimentoFluxoFinanceiroEnum>();
        _considerarContasCaixaFluxoFinanceiro = _todosOsEnumeradores.ObterTodos<ConsiderarContaCaixaFluxoFinanceiroEnum>();
    }

    private void PreencherCombosNecessarios()
    {
        // Both collections are cleared before refilling, so calling this again rebuilds each list
        // instead of appending to it.
        cbTipoAnalise.ValidValues.Clear();
        cbTipoAnalise.Properties.Items.Clear();
        foreach (var tipoAnaliseFluxo in _tiposAnaliseFluxo)
        {
            cbTipoAnalise.ValidValues.Add(tipoAnaliseFluxo.ID.To<int>(), tipoAnaliseFluxo.Description);
        }

        // The handler is attached before the preselection below, so a change raised by `Select`
        // already updates the dependent controls for the stored analysis type.
        cbTipoAnalise.SelectedValueChanged += CbTipoAnaliseOnSelectedValueChanged;
        // When no view is loaded yet, null is passed as the value to select.
        cbTipoAnalise.Select(_visaoFluxo?.TipoAnalise);

        cbTipoIntervalo.ValidValues.Clear();
        cbTipoIntervalo.Properties.Items.Clear();
        foreach (var tipoIntervaloFluxoFinanceiro in _tiposIntervaloFluxoFinanceiro)
        {
            cbTipoIntervalo.ValidValues.Add(tipoIntervaloFluxoFinanceiro.ID.To<int>(), tipoIntervaloFluxoFinanceiro.Description);
        }

        cbTipoIntervalo.Select(_visaoFluxo?.TipoIntervalo);

        cbTipoFluxo.ValidValues.Clear();
        cbTipoFluxo.Properties.Items.Clear();
        foreach (var tipoFluxoFinanceiro in _tiposFluxoFinanceiro)
        {
            cbTipoFluxo.ValidValues.Add(tipoFluxoFinanceiro.ID.To<int>(), tipoFluxoFinanceiro.Description);
        }

        cbTipoFluxo.Select(_visaoFluxo?.TipoFluxo);

        cbTipoMovimento.ValidValues.Clear();
        cbTipoMovimento.Properties.Items.Clear();
        foreach (var tipoDocumentoFluxoFinanceiro in _tiposDocumentoFluxoFinanceiro)
        {
            cbTipoMovimento.ValidValues.Add(tipoDocumentoFluxoFinanceiro.ID.To<int>(), tipoDocumentoFluxoFinanceiro.Description);
        }

        cbTipoMovimento.Select(_visaoFluxo?.TipoMovimentoFluxo);

        cbConsiderarContaCaixa.ValidValues.Clear();
        cbConsiderarContaCaixa.Properties.Items.Clear();
        foreach (var considerarContasCaixaFluxoFinanceiro in _considerarContasCaixaFluxoFinanceiro)
        {
            cbConsiderarContaCaixa.ValidValues.Add(considerarContasCaixaFluxoFinanceiro.ID.To<int>(), considerarContasCaixaFluxoFinanceiro.Description);
        }

        cbConsiderarContaCaixa.Select(_visaoFluxo?.ConsideraContaCaixa);
    }

    private void CbTipoAnaliseOnSelectedValueChanged(object sender, EventArgs e)
    {
        try
        {
            // Senders that are not a ComboBox are ignored.
            if (sender is not ComboBox cmb)
            {
                return;
            }

            // A missing selection falls back to "0" before the cast. If 0 matches neither
            // `Extrato` nor `Previsao`, the default branch enables every dependent control.
            var tipo = (TipoAnaliseFluxoFinanceiroEnum)(cmb.Selected.Value ?? "0").To<int>();

            switch (tipo)
            {
                // For `Extrato`, grouping and account suppression are allowed, but the
                // cash-account choice is locked and forced to `ContasCaixa` on the view.
                case TipoAnaliseFluxoFinanceiroEnum.Extrato:
                    chkAgruparFluxoPor.Enabled = true;
                    chkSuprimirNivelConta.Enabled = true;
                    cbConsiderarContaCaixa.Enabled = false;
                    _visaoFluxo.ConsideraContaCaixaEnum = ConsiderarContaCaixaFluxoFinanceiroEnum.ContasCaixa;
                    cbTipoIntervalo.Enabled = true;
                    break;

                // For `Previsao`, the interval is locked and forced to `Diario` on the view, while
                // the cash-account choice is opened.
                case TipoAnaliseFluxoFinanceiroEnum.Previsao:
                    chkAgruparFluxoPor.Enabled = false;
                    chkSuprimirNivelConta.Enabled = false;
                    cbConsiderarContaCaixa.Enabled = true;
                    cbTipoIntervalo.Enabled = false;
                    _visaoFluxo.TipoIntervaloEnum = TipoIntervaloFluxoFinanceiroEnum.Diario;
                    break;

                // Any other analysis type re-enables all four controls that the cases above may
                // have disabled.
                default:
                    chkAgruparFluxoPor.Enabled = true;
                    chkSuprimirNivelConta.Enabled = true;
                    cbConsiderarContaCaixa.Enabled = true;
                    cbTipoIntervalo.Enabled = true;
                    break;
            }
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Edit events are routed here so that marking the form as changed reports errors instead of
    /// throwing them.
    /// </summary>
    private void AlterarFormularioParaAtualizacao(object sender, EventArgs e)
    {
        try
        {
            AtualizaFormParaUpdate();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void PreencherControles()
    {
        // A new view defaults to a one-day period, with both start and end set to today.
        if (_visaoFluxo is null)
        {
            _visaoFluxo = new VisaoFluxo()
                          {
                              PeriodoInicio = DateTime.Today,
                              PeriodoFinal = DateTime.Today,
                          };
        }

        // The view's values are written into the controls first; the tabs and grids below then
        // follow the same view.
        _formularioVisaoFluxo.PreencherTela(_visaoFluxo);

        ExibirEsconderAba(tabUsuario, _visaoFluxo.RestringirUsuario);
        ExibirEsconderAba(tabAgrupamento, _visaoFluxo.AgrupaFluxoPor);
        // The branch tab appears only when the company has multiple branches enabled and the view
        // also filters by branch.
        ExibirEsconderAba(tabFilial, _detalhesDaEmpresa.MultiplasFiliaisAtivada && _visaoFluxo.FiltraFilial);
        ExibirEsconderAba(tabContaCaixa, _visaoFluxo.FiltrarPorContaCaixa);
        ExibirEsconderAba(tabCategorias, _visaoFluxo.FiltrarPorCategoriaFinanceira);
        ExibirEsconderAba(tabItemFluxo, _visaoFluxo.FiltrarPorItensFluxoDeCaixa);
        ExibirEsconderAba(tabStatusBoleto, _visaoFluxo.FiltrarPorStatusDoBoleto);
        ExibirEsconderAba(tabSituacaoBoleto, _visaoFluxo.FiltrarPorSituacaoBoleto);
        ExibirEsconderAba(tabProjetos, _visaoFluxo.FiltrarPorProjeto);
        ExibirEsconderAba(tabContasParaDesconsiderar, _visaoFluxo.FiltrarPorContasParaDesconsiderar);
        ExibirEsconderAba(tabTipoDocumentos, _visaoFluxo.FiltrarPorTipoDeDocumento);

        ExibirEsconderContaCaixa(_visaoFluxo.TipoFluxo);

        // Each grid is bound to the view's own collection, so rows appended to these lists (as in
        // `cmdNovoTipoDocumento_Click`) end up in `_visaoFluxo`. `BestFitColumns` resizes the
        // columns after each binding.
        grdUsuario.DataSource = _visaoFluxo.Usuarios;
        viewUsuario.BestFitColumns();

        grdAgrupamento.DataSource = _visaoFluxo.Agrupamentos;
        viewAgrupamento.BestFitColumns();

        grdFilial.DataSource = _visaoFluxo.Filiais;
        viewFilial.BestFitColumns();

        grdContaCaixa.DataSource = _visaoFluxo.ContasCaixa;
        viewContaCaixa.BestFitColumns();

        grdCategoria.DataSource = _visaoFluxo.CategoriasFinanceira;
        viewCategoria.BestFitColumns();

        grdItemFluxo.DataSource = _visaoFluxo.ItemsFluxo;
        viewItemFluxo.BestFitColumns();

        grdStatusBoleto.DataSource = _visaoFluxo.StatusBoleto;
        viewStatusBoleto.BestFitColumns();

        grdSituacaoBoleto.DataSource = _visaoFluxo.SituacoesBoleto;
        viewSituacaoBoleto.BestFitColumns();

        grdProjeto.DataSource = _visaoFluxo.Projetos;
        viewProjeto.BestFitColumns();

        gridContasParaDesconsiderar.DataSource = _visaoFluxo.ContasParaDesconsiderar;
        viewContasParaDesconsiderar.BestFitColumns();

        gridTipoDocumento.DataSource = _visaoFluxo.TipoDeDocumentos;
        viewTipoDocumento.BestFitColumns();
    }

    private void ExibirEsconderAba(DevExpress.XtraTab.XtraTabPage tabPage, bool exibir)
    {
        tabPage.PageVisible = exibir;
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
        try
        {
            // OK mode means nothing is pending, so the dialog closes with an OK result without
            // saving.
            if (FormMode == BoFormMode.fm_OK_MODE)
            {
                DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            // In the other modes the dialog stays open after saving. `Salvar` switches to OK mode,
            // so the next click closes it.
            Salvar();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void Salvar()
    {
        // The permission check runs before the mode is inspected, so it applies even in the modes
        // that save nothing.
        _permissao.TemPermisssao(Seguranca.PagamentoParametrosAtualizar, TipoDePermissaoEnum.AtualizarMasterConsultar, true);

        switch (FormMode)
        {
            case BoFormMode.fm_ADD_MODE:
            case BoFormMode.fm_EDIT_MODE:
            case BoFormMode.fm_UPDATE_MODE:
                // Control values are copied into the view before the service saves it.
                _formularioVisaoFluxo.PreencherPropriedades(_visaoFluxo);

                _servicoDeVisaoFluxo.Salvar(_visaoFluxo);

                // The mode changes only after `Salvar` on the service returns. An exception there
                // leaves the mode as it was and is shown by `cmdOk_Click`.
                UpdateFormMode(cmdOK, BoFormMode.fm_OK_MODE);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                break;
            default:
                UpdateFormMode(cmdOK, BoFormMode.fm_OK_MODE);
                break;
        }
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        this.Close();
    }

    private void AtualizaFormParaUpdate()
    {
        // Add mode is kept as is. From any other mode an edit switches to update mode, which is
        // one of the modes `Salvar` saves in.
        if (this.FormMode != BoFormMode.fm_ADD_MODE)
            UpdateFormMode(cmdOK, BoFormMode.fm_UPDATE_MODE);
    }

    private void cmdNovoTipoDocumento_Click(object sender, EventArgs e)
    {
        try
        {
            var formVisaoFluxoSelecao = this.Resolve<FormVisaoDeFluxoSelecaoTipoDocumento>();

            // Cancelling the selection leaves the grid untouched.
            if (!(formVisaoFluxoSelecao.ShowDialog(this) == DialogResult.OK))
            {
                return;
            }

            // The list currently bound to the grid is reused, so new rows reach the view's
            // `TipoDeDocumentos`. A new list is used only when the source is not such a list.
            var visaoFluxoTipoDeDocumentos = gridTipoDocumento.DataSource as List<VisaoFluxoTipoDeDocumento> ?? new List<VisaoFluxoTipoDeDocumento>();

            var tiposDocumentosVisaoCodigos = visaoFluxoTipoDeDocumentos.Select(c => c.TipoDocumento);

            // Codes already in the grid are skipped. For example, with existing codes 1 and 2 and
            // a selection of 2 and 3, only 3 is added.
            var objetoDeDocumentos = formVisaoFluxoSelecao.ObjetoDeDocumentos
                .Where(o => !tiposDocumentosVisaoCodigos.Contains(o.Codigo));

            var visaoFluxoTipoDeDocumentosSelecionados = objetoDeDocumentos.Select(o => new VisaoFluxoTipoDeDocumento
            {
                TipoDocumento = o.Codigo,
                Descricao = o.Descricao,
            });

            visaoFluxoTipoDeDocumentos.AddRange(visaoFluxoTipoDeDocumentosSelecionados);

            // The grid is refreshed because rows were appended to its source list directly.
            gridTipoDocumento.RefreshDataSource();
            viewTipoDocumento.BestFitColumns();

            // Adding document types counts as an edit, so the OK button leaves OK mode.
            AtualizaFormParaUpdate();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    #endregion

    /// <summary>
    /// Designer components are released only on an explicit dispose, before the base form disposes
    /// itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
