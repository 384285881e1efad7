/*
 * Runs an editor for a single renegotiation record and keeps its charges, discounts, totals and
 * proposals recalculated as the user edits. The constructor stores the record and requested mode,
 * then IniciarFormulario runs a fixed sequence: resolve services and reference data, bind
 * properties to controls, settle the form mode, apply edit restrictions, fill the controls and
 * subscribe the change handlers. Each recalculating handler follows the same path: clear the
 * proposals, copy screen values into _renegociacao through the control binding, let the service
 * recompute, then write the record back to the screen and grids. _renegociacao is mutated in place
 * by every handler, and _statusFormulario drives the OK button.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Dominio.Parceiros;
namespace MeldeVel.UI.CobrancaEletronica.Renegociacoes
{
    public partial class FormRenegociacaoEditar : Obberel.UI.Form
    {
        private IServicoRenegociacao _servicoRenegociacao;
        private IFormulario<Renegociacao> _formularioRenegociacao;
        /// <summary>
        /// The record being edited; handlers mutate this same instance rather than copies, so the
        /// caller's object reflects every recalculation.
        /// </summary>
        private Renegociacao _renegociacao;
        private ITodosOsContratoBancario _todosOsContratoBancario;
        private IEmpresaLocalLogada _empresaLocalLogada;
        private DetalheDaEmpresa _detalhesDaEmpresa;
        private List<EmpresaLocal> _empresasLocals;
        private EmpresaLocal _empresaLocalSelecionada;
        private List<ContratoBancario> _todosOsContratos;
        private ITodasAsFormasDePagamento _todasAsFormasDepagamento;
        private List<FormaDePagamento> _formasDePagamento;
        private List<KeyValuePair<int, string>> _tiposDeDocumento;
        /// <summary>
        /// Current mode; only ExibirDetalhesRegistro survives AtualizarStatusFormulario unchanged,
        /// any other mode is recomputed from the record's Codigo.
        /// </summary>
        private BoFormMode _statusFormulario;
        /// <summary>
        /// Per-company parameters loaded in CarregarDadosAuxiliares; ObterPor may yield null, which
        /// DesabilitarControlesEngacosEDesconto checks before use.
        /// </summary>
        private RenegociacaoParametro _renegociacaoParametro;
        private List<Filial> _listaDeFilial;
        private Filial _filialSelecionada;
        private IServicoDeRenegociacaoParametro _servicoDeRenegociacaoParametro;
        private ConfiguracaoGeral _configuracoesGeral;
        private List<VendedorSap> _vendedoresLista;

        private ITodasAsFormaDePagamentoParceiro _todasAsFormaDePagamentoParceiro;
        private List<FormaDePagamentoParceiro> _listaFormaPagamentoParceiros;



        /// <summary>
        /// Stores mode and record before InitializeComponent so IniciarFormulario can rely on both;
        /// omitting the mode opens in AdicionarRegistro.
        /// </summary>
        public FormRenegociacaoEditar(Renegociacao renegociacao, BoFormMode statusFormulario = BoFormMode.AdicionarRegistro)
        {
            _statusFormulario = statusFormulario;
            _renegociacao = renegociacao;
            InitializeComponent();
            IniciarFormulario();
        }

        /// <summary>
        /// Order matters: FormatarControles must build _formularioRenegociacao before
        /// DesabilitarControles calls DesativarControles on it, and AssinarEventos runs after
        /// PreencherControles, so filling the controls does not fire the recalculation handlers.
        /// </summary>
        private void IniciarFormulario()
        {
            CarregarDadosAuxiliares();
            FormatarControles();
            AtualizarStatusFormulario();
            DesabilitarControlesEngacosEDesconto();
            DesabilitarControleFormaDePagamentoNaParcela();
            DesabilitarControles(_statusFormulario != BoFormMode.ExibirDetalhesRegistro);
            PreencherControles();
            AssinarEventos();

            // Applied last so it overrides earlier enabling; it can only turn the payment combo
            // off when the alternative accounting process is configured, never back on.
            if (cboFormaPgto.Enabled)
                cboFormaPgto.Enabled = !_configuracoesGeral.ProcessoAlternativoContabilizacaoRenegociacao;
        }

        private void DesabilitarControleVendedor(bool habilitar)
        {
            cboVendedor.Enabled = habilitar;
        }

        /// <summary>
        /// A missing configuration counts as false, which disables the proposal payment combo; the
        /// same flag is passed for the CodigoFormaDePgto proposal column.
        /// </summary>
        private void DesabilitarControleFormaDePagamentoNaParcela()
        {
            var desabilitar = _configuracoesGeral?.ConsiderarFormaPagamentoDaParcela ?? false;
            cboFormaDePagamentoProposta.Enabled = desabilitar;

            var listaColunasNaoPermitidas = new List<string>() { "CodigoFormaDePgto" };
            viewPropostas.SetEditable(listaColunasNaoPermitidas, desabilitar);
        }

        /// <summary>
        /// Returns without touching anything when no renegotiation parameter exists for the
        /// company, leaving the charge and discount columns and percentage boxes as the designer
        /// set them.
        /// </summary>
        private void DesabilitarControlesEngacosEDesconto()
        {
            if (_renegociacaoParametro == null) return;

            var listaColunasEdicoaoEncagosEDesconto = new List<string>()
            {
                "ValorJuros",
                "ValorMulta",
                "ValorTaxa",
                "ValorDesconto",
                "PercentualMulta",
                "PercentualJuros",
                "PercentualTaxa",
                "PercentualDesconto"
            };

            viewParcelas.SetEditable(listaColunasEdicoaoEncagosEDesconto, !_renegociacaoParametro.PermitirEditarDescontoJurosMultaTaxa);
            txtTaxaPercentual.Enabled = txtMultaPercentual.Enabled = txtDescontoPercentual.Enabled = txtJurosPercentual.Enabled = !_renegociacaoParametro.PermitirEditarDescontoJurosMultaTaxa;
        }

        /// <summary>
        /// Example: with a record whose Codigo is 0 the form becomes AdicionarRegistro; Codigo 15
        /// gives AtualizarRegistro; a form opened in ExibirDetalhesRegistro stays in that mode
        /// whatever the Codigo.
        /// </summary>
        private void AtualizarStatusFormulario()
        {
            if (_statusFormulario != BoFormMode.ExibirDetalhesRegistro)
                _statusFormulario = _renegociacao.Codigo == 0 ? BoFormMode.AdicionarRegistro : BoFormMode.AtualizarRegistro;

            AtualizarStatusFormulario(_statusFormulario);
        }

        /// <summary>
        /// Two handlers are attached to dataRenegociacao; subscription order makes the
        /// recalculation run before the mode refresh.
        /// </summary>
        private void AssinarEventos()
        {
            AssinarEventosCalcularValores(txtJurosPercentual);
            AssinarEventosCalcularValores(txtMultaPercentual);
            AssinarEventosCalcularValores(txtTaxaPercentual);
            AssinarEventosCalcularValores(txtDescontoPercentual);
            AssinarEventosGridCalcularValores();
            dataRenegociacao.EditValueChanged += DataRenegociacao_EditValueChanged;
            dataRenegociacao.EditValueChanged += AtualizarStatusFormulario_EditValueChanged;
            dataVencimentoProposta.EditValueChanged += AtualizarStatusFormulario_EditValueChanged;
            txtQuantidadeParcelas.EditValueChanged += AtualizarStatusFormulario_EditValueChanged;
            cboFormaPgto.SelectedIndexChanged += CboFormaPgto_SelectedIndexChanged;
        }

        /// <summary>
        /// Ignores senders that are not EditDateTime and a date of DateTime.MinValue, so clearing
        /// the date does not trigger a recalculation.
        /// </summary>
        private void DataRenegociacao_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var dataEdit = sender as EditDateTime;
                if (dataEdit == null) return;
                if (dataEdit.DateTime == DateTime.MinValue) return;
                // Proposals are discarded before the new charges are computed, so the proposal
                // grid is emptied by any date change.
                _renegociacao.Propostas.Clear();
                _formularioRenegociacao.PreencherPropriedades(_renegociacao);
                _servicoRenegociacao.CalcularValoresEncargos(_renegociacao);
                _formularioRenegociacao.PreencherTela(_renegociacao);
                PreencherGridParcelasEPropostas();
            }
            catch (Exception ex)
            {
                // Failures from the binding or service are shown on the status bar instead of
                // escaping the event.
                SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        private void CboFormaPgto_SelectedIndexChanged(object sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        private void AtualizarStatusFormulario_EditValueChanged(object sender, EventArgs e)
        {
            AtualizarStatusFormulario();
        }

        /// <summary>
        /// Splits the grid columns into absolute values and percentages so that editing one side
        /// recalculates the other for the edited installment only.
        /// </summary>
        private void AssinarEventosGridCalcularValores()
        {
            var listaColunasEncargosEDesconto = new List<string>()
            {
                "ValorJuros",
                "ValorMulta",
                "ValorTaxa",
                "ValorDesconto"
            };

            var listaColunasPercentualEncagosEDesconto = new List<string>()
            {
                "PercentualMulta",
                "PercentualJuros",
                "PercentualTaxa",
                "PercentualDesconto"
            };

            viewParcelas.CellValueChanged += (s, e) =>
            {
                var view = s as GridView;
                var parcela = view?.GetFocusedRow() as RenegociacaoParcela;
                // When the sender is not a GridView, parcela is null and the handler leaves here,
                // which is why view can be used unchecked further down.
                if (parcela == null) return;

                // A changed amount recomputes the installment's percentages from it, then the
                // renegotiated totals for the whole record.
                if (listaColunasEncargosEDesconto.Contains(e.Column.FieldName))
                {
                    _renegociacao.Propostas.Clear();
                    _servicoRenegociacao.CalcularPercentuaisEncargosParcela(parcela);
                    _servicoRenegociacao.CalcularValoresRenegociados(_renegociacao);
                    _formularioRenegociacao.PreencherTela(_renegociacao);
                    PreencherGridParcelasEPropostas();
                }

                // A changed percentage recomputes the installment's amounts from it, then the
                // totals; unlike the text box handler, screen values are not copied into the
                // record first.
                if (listaColunasPercentualEncagosEDesconto.Contains(e.Column.FieldName))
                {
                    _renegociacao.Propostas.Clear();
                    _servicoRenegociacao.CalcularValoresEncargosParcela(parcela, true);
                    _servicoRenegociacao.CalcularValoresRenegociados(_renegociacao);
                    _formularioRenegociacao.PreencherTela(_renegociacao);
                    PreencherGridParcelasEPropostas();
                }

                // Columns in neither list skip recalculation but still refresh the grid and the
                // form mode.
                view.RefreshData();
                AtualizarStatusFormulario();
            };
        }

        /// <summary>
        /// Shared by the four percentage boxes: any edit copies the whole screen into the record,
        /// recomputes charges for all installments and repaints, so installment-level edits made in
        /// the grid are recalculated from the header percentages.
        /// </summary>
        private void AssinarEventosCalcularValores(EditTextButton editTextButton)
        {
            editTextButton.EditValueChanged += (s, e) =>
            {
                try
                {
                    _renegociacao.Propostas.Clear();
                    _formularioRenegociacao.PreencherPropriedades(_renegociacao);
                    _servicoRenegociacao.CalcularValoresEncargos(_renegociacao);
                    _formularioRenegociacao.PreencherTela(_renegociacao);
                    PreencherGridParcelasEPropostas();
                    AtualizarStatusFormulario();
                }
                catch (Exception ex)
                {
                    SetTextOnStatusBar(ex.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
                }
            };
        }

        /// <summary>
        /// Resolves services from the container and loads all reference lists; it throws when no
        /// local company matches the record's EmpresaId, and because IniciarFormulario calls it
        /// first, that exception leaves the constructor.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            _servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
            _todosOsContratoBancario = this.Resolve<ITodosOsContratoBancario>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            _empresasLocals = servicoDeEmpresaLocal.ObterTodas();
            _empresaLocalSelecionada = _empresasLocals.FirstOrDefault(c=>c.Codigo == _renegociacao.EmpresaId);


            if (_empresaLocalSelecionada == null)
                throw new Exception($@"Não existe empresa configurada para o banco [{_empresaLocalLogada.BancoDeDados}]");


            _todosOsContratos = _todosOsContratoBancario.ObterTodos();
            _todasAsFormasDepagamento = this.Resolve<ITodasAsFormasDePagamento>();
            // Only payment methods of the Recebimento type are offered.
            _formasDePagamento = _todasAsFormasDepagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento);
            _tiposDeDocumento = _servicoRenegociacao.ObterTiposDocumento();

            var todasAsFiliais = this.Resolve<ITodasAsFiliais>();
            _listaDeFilial = todasAsFiliais.ObterTodas(_empresaLocalLogada.BancoDeDados);
            // With multiple branches enabled, the branch is the one whose Codigo equals the
            // company's CodigoDaFilial; otherwise the first branch is taken; either way it is null
            // when nothing matches or the list is empty.
            _filialSelecionada = _detalhesDaEmpresa.MultiplasFiliaisAtivada
                ? _listaDeFilial.FirstOrDefault(c => c.Codigo == _empresaLocalSelecionada.CodigoDaFilial)
                : _listaDeFilial.FirstOrDefault();

            _servicoDeRenegociacaoParametro = this.Resolve<IServicoDeRenegociacaoParametro>();
            _renegociacaoParametro = _servicoDeRenegociacaoParametro.ObterPor(_empresaLocalSelecionada.Codigo);

            var configuracoesGeral = this.Resolve<IServicoDeConfiguracoesGerais>();
            _configuracoesGeral = configuracoesGeral.Obter();

            var todosOsVendedores = this.Resolve<ITodosOsVendedoresSap>();
            // Salespeople are loaded for the selected company, not for the logged-in one.
            _vendedoresLista = todosOsVendedores.ObterTodos(_empresaLocalSelecionada);

            _todasAsFormaDePagamentoParceiro = this.Resolve<ITodasAsFormaDePagamentoParceiro>();
            _listaFormaPagamentoParceiros = _todasAsFormaDePagamentoParceiro.ObterTodas();
        }


        /// <summary>
        /// Stores the mode and passes it to UpdateFormMode with cmdOk, which keeps the button in
        /// step with the form mode.
        /// </summary>
        private void AtualizarStatusFormulario(BoFormMode formMode)
        {
            _statusFormulario = formMode;
            UpdateFormMode(cmdOk, _statusFormulario);
        }

        /// <summary>
        /// The branch code and name boxes are always disabled; everything after the early return
        /// runs only in detail-view mode, when habilitar is false, so that mode loses the add,
        /// generate and remove buttons and grid editing.
        /// </summary>
        private void DesabilitarControles(bool habilitar)
        {
            txtCodigoFilial.Enabled = txtNomeFilial.Enabled = false;
            if (habilitar) return;
            cmdRemover.Visible = cmdGerar.Visible = cmdAdicionar.Visible = habilitar;
            viewParcelas.SetAllEditable(habilitar);
            // Every proposal column except DocumentoId is passed to SetEditable with false.
            var listaColunasProposta = viewPropostas.Columns.ToList().Select(c => c.FieldName).Where(nome => nome != "DocumentoId").ToList();
            viewPropostas.SetEditable(listaColunasProposta, habilitar);
            _formularioRenegociacao.DesativarControles();
        }

        private void FormatarControles()
        {
            // Builds the property-to-control map used by PreencherPropriedades, PreencherTela and
            // DesativarControles; a property not listed here is neither read from nor written to
            // the screen by those calls.
            _formularioRenegociacao = this.DefinirControlesPara<Renegociacao>()
                .Para(c => c.CodigoParceiro, txtCodigoParceiroNegocio)
                .Para(c => c.NomeParceiro, txtNomeParceiroNegocio)
                .Para(c => c.FilialId, txtCodigoFilial)
                .Para(c => c.DataVencimentoProposta, dataVencimentoProposta)
                .Para(c => c.Data, dataRenegociacao)
                .Para(c => c.ValorTotalRenegociado, txtValorTotalRenegociado)
                .Para(c => c.PercentualJuros, txtJurosPercentual)
                .Para(c => c.PercentualMulta, txtMultaPercentual)
                .Para(c => c.PercentualTaxa, txtTaxaPercentual)
                .Para(c => c.PercentualDesconto, txtDescontoPercentual)
                .Para(c => c.ValorTotalJuros, txtValorTotalJuros)
                .Para(c => c.ValorTotalMulta, txtValorTotalMulta)
                .Para(c => c.ValorTotalTaxa, txtValorTotalTaxa)
                .Para(c => c.QuantidadeParcela, txtQuantidadeParcelas)
                .Para(c => c.FormaDePagamento, cboFormaPgto)
                .Para(c => c.ValorTotalDesconto, txtValorTotalDesconto)
                .Para(c => c.FormaDePagamentoProposta, cboFormaDePagamentoProposta)
                .Para(c => c.Comentario, txtComentario)
                .Para(c => c.DiasIntervaloParcela, txtDiasIntervaloParcela)
                .Para(c => c.CodigoVendedor, cboVendedor);
            PrepararListaSelecoes();
            FormatarGrid();
        }

        private void FormatarGrid()
        {
            FormatarGridParcelas();
            FormatarGridProposta();
        }

        private const int ValorUm = 1;
    }
}
