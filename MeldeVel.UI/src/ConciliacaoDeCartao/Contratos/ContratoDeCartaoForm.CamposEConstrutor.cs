/*
 * Code for the card-contract screen: it stores the injected services and builds the form's initial
 * state, then reacts to a few control events. The constructor runs a fixed sequence. It resolves
 * permissions and company settings, works out which branches are visible, and sets the mode. It
 * then formats the controls, hooks change tracking and fills the screen. Last, it attaches the
 * checkbox and button handlers. The contract in _contratoSelecionado is shared by every step.
 * FillControls may replace it, and the branch dialog changes it in place. Any edit to a bound
 * control moves a saved contract into Edit mode, so the OK button reflects unsaved changes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.CartoesDeCredito;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using static MeldeVel.UI.Pagamentos.Extensoes.ExtensoesDoFormulario;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    /// <summary>
    /// Tela de Contrato de Cartão
    /// </summary>
    public partial class ContratoDeCartaoForm : Form
    {
        /// <summary>
        /// The consolidator the contract belongs to. Its Codigo seeds new contracts and picks the
        /// web-service layouts, and its communication type decides whether the web-service controls
        /// appear.
        /// </summary>
        private readonly ConsolidadorDeCartao _consolidadorDeCartao;

        /// <summary>
        /// Not readonly because FillControls in Edit mode swaps the passed instance for a reloaded
        /// one that includes its lines.
        /// </summary>
        private ContratoDeCartaoDeCredito _contratoSelecionado;
        private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly ITodasAsOperadoras _todasAsOperadorasDoConsolidador;
        private readonly ITodosStatusDoContratoDeCartao _todosStatusDoContratoDeCartao;
        private readonly ITodasOrigemContaContabilCartao _todasOrigemContaContabilCartao;
        private readonly IServicoDeLayoutDeConciliacaoDeCartao _servicoDeLayoutDeConciliacaoDeCartao;
        private readonly ITodoTipoDeConciliacaoDeCartao _todoTipoDeConciliacaoDeCartao;
        private readonly DetalheDaEmpresa _detalhesDaEmpresa;
        private readonly ITodosTipoDeIdenticadorDeComprovante _todosTipoDeIdenticadorDeComprovante;
        private readonly ITodasAsFilialDoContrato _todasAsFilialDoContrato;
        private readonly ITodosOsSboCartaoDeCredito _todosOsSboCartaoDeCredito;
        private readonly ITodosOsSboMetodoPagamentoCartao _todosOsSboMetodoPagamentoCartao;
        private readonly ITodosOsCamposDeUsuarioRemessaEExtrato _todosOsCamposDeUsuarioRemessaEExtrato;
        private readonly IServicoDeImportacaoDeMovimentoDeCartao _servicoDeImportacaoDeMovimentoDeCartao;
        /// <summary>
        /// Binder between the contract and the screen controls. SetEventChangeValueBindsControls
        /// and FillControls dereference it, so it must be set before they run.
        /// </summary>
        private IFormulario<ContratoDeCartaoDeCredito> _contratoDeCartaoForm;
        private readonly IServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;

        /// <summary>
        /// Loaded in FormatControls, with an extra code 0 entry appended at the end.
        /// </summary>
        private List<SboCartaoDeCredito> _cartoesDeCredito;
        private List<SboMetodoPagamentoCartao> _metodoDePagamento;
        private List<ILayoutDeConciliacaoDeCartao> _layoutsCartao;
        private readonly IPermissao _permissao;
        /// <summary>
        /// True only when the general parameter asks for it and the company has multiple branches
        /// enabled. A missing parameter counts as false.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Stays null when the company does not have multiple branches enabled, because
        /// PreencherFilialUsuario returns before assigning it. The same holds for _filiais.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private List<Filial> _filiais;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;

        /// <summary>
        /// Designer-created controls. None of them exist until InitializeComponent runs in the
        /// constructor.
        /// </summary>
        private ComboBoxSimple cbOrigemNumeroDoComprovante;
        private StaticText staticText12;
        private TabControl tblContract;
        private XtraTabPage tabGeral;
        private XtraTabPage tabConfiguracao;
        private StaticText dataStatic;
        private StaticText codigoStatic;
        private Button cmdCancel;
        private Button cmdOK;
        private EditText descricaoEdit;
        private EditText codigoEdit;
        private Button cmdRemoveProduto;
        private EditText numeroDoContratoEdit;
        private StaticText lblAccount;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private ComboBoxSimple operadoraCombo;
        private StaticText lblOperadora;
        private TabControl accountDeterminationTabControl;
        private XtraTabPage tabProdutos;
        private System.Windows.Forms.Panel panel2;
        private StaticText companiesStatic;
        private StaticText descriptionStatic;
        private XtraTabPage tabLayouts;
        private XtraTabPage tabPontosDeVenda;
        private DataGrid grdPontoDeVenda;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewPontoDeVenda;
        private ComboBoxSimple filialCombo;
        private StaticText filialStatic;
        private GroupBox gbContabilizacao;
        private StaticText staticText6;
        private EditText contaComissaoEdit;
        private EditTextButton contaComissaoNomeEdit;
        private StaticText lblAcctCodeBank;
        private EditText contaProvisaoEdit;
        private StaticText staticText28;
        private EditText contaBancoEdit;
        private EditTextButton contaAjusteCreditoNomeEdit;
        private EditText contaAjusteCreditoEdit;
        private StaticText staticText29;
        private EditText contaCancelamentoEdit;
        private StaticText lblAccountIOF;
        private EditTextButton contaAjusteDebitoNomeEdit;
        private EditTextButton contaProvisaoNomeEdit;
        private EditText contaAjusteDebitoEdit;
        private EditTextButton contaBancoNomeEdit;
        private StaticText lblAccountTax;
        private EditTextButton contaCancelamentoNomeEdit;
        private EditTextButton contaAntecipacaoNomeEdit;
        private StaticText lblAccountDiscount;
        private EditText contaAntecipacaoEdit;
        private ComboBoxSimple statusCombo;
        private ComboBoxSimple origemContaCombo;
        private StaticText staticText2;
        private StaticText staticText1;
        private System.Windows.Forms.Panel panel1;
        private StaticText staticText3;
        private DataGrid grdTipoDeExtrato;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewTipoDeExtrato;
        private System.Windows.Forms.Panel panel3;
        private Button cmdRemoverPv;
        private StaticText staticText4;
        private EditTextButton contaAluguelNomeEdit;
        private EditText contaAluguelEdit;
        private StaticText staticText5;
        private Button cmdCarregaProduto;
        private Button cmdCarregaTipoExtrato;
        private ComboBoxSimple IdentificarComprovantePorCombo;
        private StaticText staticText7;
        private LinkedButton linkedButton1;
        private LinkedButton linkedButton8;
        private LinkedButton linkedButton7;
        private LinkedButton linkedButton6;
        private LinkedButton linkedButton5;
        private LinkedButton linkedButton4;
        private LinkedButton linkedButton3;
        private LinkedButton linkedButton2;
        private EditDateTime dataEdit;
        private CheckBox chkUsarDataTransacaoCartao;
        private EditText codigoLojaEdit;
        private CheckBox chkConciliacaoConsolidada;
        private EditText variacaoParaConciliacaoManualEdit;
        private StaticText staticText9;
        private StaticText lblLoja;
        private CheckBox chkRemoverZeroEsquerdaComprovante;
        private Button cmdFiliais;
        private XtraTabPage tabWebService;
        private GroupBox gbWebService;
        private StaticText wsSenhaStatic;
        private EditText wsSenhaEdit;
        private Button cmdAtualizarUrl;
        private StaticText wsUsuarioStatic;
        private EditText wsUsuarioEdit;
        private StaticText wsUrlStatic;
        private EditText wsUrlEdit;
        private StaticText wsChaveDeAutorizacaoStatic;
        private EditText wsChaveDeAutorizacaoEdit;
        private CheckBox chkUsarProjetoDoEquipamento;
        private CheckBox chkGerarComprovanteCartao;
        private LinkedButton linkedButton9;
        private EditText contaCompensacaoEdit;
        private EditTextButton contaCompensacaoNomeEdit;
        private StaticText staticText8;
        private ComboBoxSimple cbFormaDePagamento;
        private StaticText lbFormaDePagamento;
        private ComboBoxSimple cbCartao;
        private StaticText lbCartaoDeCredito;
        private CheckBox chkContasReceberAgrupado;
        private CheckBox chkGerarLcmAgrupadoComprovanteCartao;
        private StaticText staticText10;
        private StaticText wsChaveAutorizacaoRawDataStatic;
        private EditText wsChaveAutorizacaoRawDataEdit;
        private StaticText wsChaveAutorizacaoEncryptedDataStatic;
        private EditText wsChaveAutorizacaoEncryptedDataEdit;
        private ComboBoxSimple cboLayoutWebService;
        private ComboBoxSimple matrizCombo;
        private StaticText staticText11;
        private CheckBox chkValidarValoresConciliacaoAutomatica;
        private Button cmdCriarTabMovVenda;
        private Button cmdReplicar;
        private Button cmdSolicitarAutorizacao;
        private Button btAdicionarTaxaParcelamento;
        private CheckBox chkDepositoNaContaInformadaNoArquivo;
        private DataGrid grdProdutos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewProdutos;
        private Button cmdLog;
        private CheckBox chkGravarNrComprovanteLcmDeposito;
        private StaticText lblCentroCustos1;
        private ComboBox cbCentroDeCustos1;
        private ComboBox cbCentroDeCustos5;
        private StaticText lblCentroCustos5;
        private ComboBox cbCentroDeCustos4;
        private StaticText lblCentroCustos4;
        private ComboBox cbCentroDeCustos3;
        private StaticText lblCentroCustos3;
        private ComboBox cbCentroDeCustos2;
        private StaticText lblCentroCustos2;
        private CheckBox chkHabilitarCentrosDeCustos;
        /// <summary>
        /// Container for designer components; null until InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ContratoDeCartaoForm(ConsolidadorDeCartao consolidadorDeCartao,
                                    ContratoDeCartaoDeCredito contratoDeCartao,
                                    BoFormMode formMode,
                                    IServicoDeContratoDeCartaoDeCredito servicoDeContratoDeCartaoDeCredito,
                                    IEmpresaLogada empresaLogada,
                                    ITodasAsFiliais todasAsFiliais,
                                    ITodasAsOperadoras todasAsOperadorasDoConsolidador,
                                    ITodosStatusDoContratoDeCartao todosStatusDoContratoDeCartao,
                                    ITodasOrigemContaContabilCartao todasOrigemContaContabilCartao,
                                    IServicoDeLayoutDeConciliacaoDeCartao servicoDeLayoutDeConciliacaoDeCartao,
                                    ITodoTipoDeConciliacaoDeCartao todoTipoDeConciliacaoDeCartao,
                                    ITodosTipoDeIdenticadorDeComprovante todosTipoDeIdenticadorDeComprovante,
                                    ITodasAsFilialDoContrato todasAsFilialDoContrato,
                                    ITodosOsSboCartaoDeCredito todosOsSboCartaoDeCredito,
                                    ITodosOsSboMetodoPagamentoCartao todosOsSboMetodoPagamentoCartao,
                                    ITodosOsCamposDeUsuarioRemessaEExtrato todosOsCamposDeUsuarioRemessaEExtrato,
                                    IServicoDeImportacaoDeMovimentoDeCartao servicoDeImportacaoDeMovimentoDeCartao,
                                    IUsuarioConectado usuarioConectado,
                                    ITodosOsEnumeradores todosOsEnumeradores)
        {
            _consolidadorDeCartao = consolidadorDeCartao;
            _contratoSelecionado = contratoDeCartao;
            _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
            _empresaLogada = empresaLogada;
            _todasAsFiliais = todasAsFiliais;
            _todasAsOperadorasDoConsolidador = todasAsOperadorasDoConsolidador;
            _todosStatusDoContratoDeCartao = todosStatusDoContratoDeCartao;
            _todasOrigemContaContabilCartao = todasOrigemContaContabilCartao;
            _servicoDeLayoutDeConciliacaoDeCartao = servicoDeLayoutDeConciliacaoDeCartao;
            _todoTipoDeConciliacaoDeCartao = todoTipoDeConciliacaoDeCartao;
            _todosTipoDeIdenticadorDeComprovante = todosTipoDeIdenticadorDeComprovante;
            _todasAsFilialDoContrato = todasAsFilialDoContrato;
            _todosOsSboCartaoDeCredito = todosOsSboCartaoDeCredito;
            _todosOsSboMetodoPagamentoCartao = todosOsSboMetodoPagamentoCartao;
            _todosOsCamposDeUsuarioRemessaEExtrato = todosOsCamposDeUsuarioRemessaEExtrato;
            _servicoDeImportacaoDeMovimentoDeCartao = servicoDeImportacaoDeMovimentoDeCartao;
            _usuarioConectado = usuarioConectado;
            _todosOsEnumeradores = todosOsEnumeradores;

            // Must run before anything below, because every later step reads or wires the controls
            // it creates.
            InitializeComponent();

            _permissao = this.Resolve<IPermissao>();
            // The third argument is passed as true. The call's result is not kept.
            _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContrato, TipoDePermissaoEnum.FormOpen, true);
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            _servicoDeSboCentroDeCusto = this.Resolve<IServicoDeSboCentroDeCusto>();
            var parametro = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // Null-safe read: with no parameter record, the flag falls back to false.
            _exibirSomenteTituloFilialUsuario = parametro?.ExibirSomenteTituloFilialUsuario ?? false;
            // The pattern check also requires a non-null company detail. A company without
            // multiple branches therefore never restricts the branch list, whatever the parameter
            // says.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && _detalhesDaEmpresa is {MultiplasFiliaisAtivada: true};
            // Depends on _exibirSomenteTituloFilialUsuario and _detalhesDaEmpresa, so it must come
            // after both are set.
            PreencherFilialUsuario();

            // Runs before FillControls, which switches on FormMode to pick between Add defaults
            // and reloading a saved contract.
            UpdateFormMode(cmdOK, formMode);
            FormatControls();
            // Change handlers are attached before FillControls, so filling raises them.
            // FillControls then resets a saved contract's mode to Ok at its end, which cancels the
            // Edit mode those events set.
            SetEventChangeValueBindsControls();
            FillControls();
            // These handlers are attached only after FillControls, so the initial fill does not
            // fire them. FillControls sets the branch-button and card-combo state directly
            // instead.
            chkConciliacaoConsolidada.Click += ChkConciliacaoConsolidada_Click;
            cmdFiliais.Click += CmdFiliais_Click;
            chkGerarComprovanteCartao.CheckStateChanged += ChkGerarComprovanteCartao_CheckStateChanged;
            // Both buttons appear only for a contract with a positive Codigo. For example, a
            // Codigo of 0 hides both.
            btAdicionarTaxaParcelamento.Visible = cmdReplicar.Visible = _contratoSelecionado.Codigo > 0;
            cmdLog.Click += cmdLog_Click;
        }

        /// <summary>
        /// Builds the branch list the screen may offer. With restriction on, it keeps only the
        /// branches whose Codigo appears among the connected user's branch codes. For example, user
        /// branches 1 and 3 out of 1, 2 and 3 leave 1 and 3. Otherwise every branch is kept and the
        /// user list stays empty.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            // Returns before either list is assigned, leaving both null.
            if (!_detalhesDaEmpresa.MultiplasFiliaisAtivada) return;
            var todasAsFiliais = _todasAsFiliais.ObterTodas();
            _filiaisUsuario = new List<FilialUsuario>();

            if (_exibirSomenteTituloFilialUsuario)
            {
                _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
                // Matches on FilialCodigo against Filial.Codigo. Branches the user is linked to
                // that are missing from the full list are dropped.
                _filiais = todasAsFiliais.Where(x => _filiaisUsuario.Select(f => f.FilialCodigo).Contains(x.Codigo)).ToList();
            }
            else
            {
                _filiais = todasAsFiliais;
            }
        }

        /// <summary>
        /// Keeps the card, payment-method and grouped-receivables controls in step with the receipt
        /// checkbox whenever its state changes.
        /// </summary>
        private void ChkGerarComprovanteCartao_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Senders that are not a CheckBox are ignored silently.
                var control = sender as CheckBox;
                if (control is null) return;
                HabilitarDesabilitarCartaoEFormaDePagamento(control.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens the contract's branch dialog. On OK it marks the form as edited so the change can
        /// be saved.
        /// </summary>
        private void CmdFiliais_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Loads the branches from storage by the contract's FilialId only when the
                // in-memory list is empty. A list already edited in an earlier dialog is kept and
                // reopened as is.
                _contratoSelecionado.Filiais = _contratoSelecionado.Filiais.Any() ? _contratoSelecionado.Filiais: _todasAsFilialDoContrato.ObterPor(_contratoSelecionado.FilialId);
                // The contract is passed under the key "contratoDeCartao". The dialog receives
                // this same instance, not a copy made here.
                var form = this.Resolve<Filiais.FormFiliaisDoContrato>(new KeyValuePair<string, object>("contratoDeCartao", _contratoSelecionado));
                // Cancel or any result other than OK leaves the form mode unchanged.
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
                UpdateFormMode(cmdOK, BoFormMode.Edit);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Handles Click rather than a change event. It shows the branch button only while
        /// consolidated reconciliation is checked.
        /// </summary>
        private void ChkConciliacaoConsolidada_Click(object sender, System.EventArgs e)
        {
            try
            {
                var control = sender as CheckBox;
                if (control is null) return;
                MostrarEsconderFiliaisDoContrato(control.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void MostrarEsconderFiliaisDoContrato(bool mostrar)
        {
            cmdFiliais.Visible = mostrar;
        }

        /// <summary>
        /// Prepares the contract for the current mode, pushes it and its grids onto the screen,
        /// then sets the dependent visibility. Modes other than Add and Edit return before anything
        /// is filled.
        /// </summary>
        private void FillControls()
        {
            switch (FormMode)
            {
                case BoFormMode.Add:
                    // A contract that already has a consolidator code keeps its values. The
                    // defaults below apply only to a contract without one.
                    if (!string.IsNullOrEmpty(_contratoSelecionado.ConsolidadorCodigo)) break;
                    _contratoSelecionado.ConsolidadorCodigo = _consolidadorDeCartao.Codigo;
                    _contratoSelecionado.OrigemContaEnum = OrigemContaContabilCartaoEnum.Empresa;
                    _contratoSelecionado.IdentificarComprovantePorEnum = TipoDeIdentificadorDeComprovanteEnum.NumeroCartao;
                    _contratoSelecionado.StatusEnum = StatusDoContratoEnum.Ativo;
                    _contratoSelecionado.DataInicio = DateTime.Today;
                    _contratoSelecionado.DataCadastro = DateTime.Today;
                    // Only consolidators that use a communication type get a default web-service
                    // URL.
                    if (_consolidadorDeCartao.TipoDeComunicacaoEnum != TipoDeComunicacaoEnum.NaoUsada)
                    {
                        var layouts = _servicoDeLayoutDeConciliacaoDeCartao.ObterLayoutsPorOperadora(_consolidadorDeCartao.Codigo);
                        var layout = layouts.FirstOrDefault();
                        // Takes the base URI of the first layout found. With no layouts, WsUrl
                        // becomes null.
                        _contratoSelecionado.WsUrl = layout?.ObterWsBaseUri();
                    }

                    break;
                case BoFormMode.Edit:
                    // Replaces the selected contract with a fresh copy that includes its lines, so
                    // the screen shows stored data and not the caller's instance.
                    _contratoSelecionado = _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(_contratoSelecionado.Codigo);
                    break;
                default:
                    // Leaves every control as InitializeComponent and FormatControls set it.
                    return;
            }

            _contratoDeCartaoForm.PreencherTela(_contratoSelecionado);
            PreencherTelaDeProdutos(_contratoSelecionado);
            PreencherTelaDeTipoDeExtrato(_contratoSelecionado);
            PreencherTelaDePontoDeVenda(_contratoSelecionado);
            MostrarEsconderFiliaisDoContrato(_contratoSelecionado.ConciliacaoConsolidada);
            MostrarEsconderCentroDeCustos(_contratoSelecionado.HabilitarCentrosDeCustos);
            // Saved contracts end in Ok mode, which clears the Edit state raised while the
            // controls were being filled. New contracts stay in Add.
            UpdateFormMode(cmdOK, FormMode != BoFormMode.Add ? BoFormMode.Ok : BoFormMode.Add);
            ExibirControlesDoWebService();
            // Uses the contract's stored flag, because the checkbox handler is not attached yet
            // when this runs.
            HabilitarDesabilitarCartaoEFormaDePagamento(_contratoSelecionado.GerarComprovanteCartao);
        }

        /// <summary>
        /// Shows the web-service tab and group box only for consolidators with a communication
        /// type. It then adjusts the authorization-key controls for the contract's layout code.
        /// </summary>
        private void ExibirControlesDoWebService()
        {
            // The web-service tab is assumed to be the second page, index 1, of tblContract.
            tblContract.TabPages[1].PageVisible = _consolidadorDeCartao.TipoDeComunicacaoEnum != TipoDeComunicacaoEnum.NaoUsada;
            gbWebService.Visible = _consolidadorDeCartao.TipoDeComunicacaoEnum != TipoDeComunicacaoEnum.NaoUsada;
            ExibirOcutarControles(false);
            ExibirEscolderChaveDeAutorizacao(_contratoSelecionado.WsCodigoDoLayout);
        }

        /// <summary>
        /// Hooks a shared change handler onto every bound control. The event is chosen by control
        /// type, and a control that matches none of the four types is left untracked.
        /// </summary>
        private void SetEventChangeValueBindsControls()
        {
            // Iterates over a ToList snapshot of the binder's control collection.
            foreach (var controle in _contratoDeCartaoForm.Controles.ToList())
            {
                if (controle.ControleDaTela is EditText)
                {
                    ((EditText)controle.ControleDaTela).EditValueChanged += Binds_Controls_EditValueChanged;
                }

                if (controle.ControleDaTela is ComboBoxEdit)
                {
                    ((ComboBoxEdit)controle.ControleDaTela).EditValueChanged += Binds_Controls_EditValueChanged;
                }

                if (controle.ControleDaTela is EditMemo)
                {
                    ((EditMemo)controle.ControleDaTela).EditValueChanged += Binds_Controls_EditValueChanged;
                }

                // CheckBoxes report changes through CheckedChanged and not through
                // EditValueChanged.
                if (controle.ControleDaTela is CheckBox)
                {
                    ((CheckBox)controle.ControleDaTela).CheckedChanged += Binds_Controls_EditValueChanged;
                }
            }
        }

        /// <summary>
        /// Any edit to a saved contract switches the form to Edit mode. In Add mode nothing
        /// changes, because the form is already waiting to insert.
        /// </summary>
        private void Binds_Controls_EditValueChanged(object sender, System.EventArgs e)
        {
            if (FormMode != BoFormMode.Add) UpdateFormMode(cmdOK, BoFormMode.Edit);
        }

        /// <summary>
        /// Loads the card and payment-method lists, each with a code 0 "Não Informado" entry. It
        /// then runs the contract and chart-of-accounts formatting.
        /// </summary>
        private void FormatControls()
        {
            // Exact string comparison with "015", so a value such as "15" keeps the button hidden.
            cmdCriarTabMovVenda.Visible = _consolidadorDeCartao.Codigo == "015";
            _cartoesDeCredito = _todosOsSboCartaoDeCredito.ObterTodos();
            _metodoDePagamento = _todosOsSboMetodoPagamentoCartao.ObterTodos();
            // The code 0 entry is appended at the end of each loaded list, after the stored items.
            _cartoesDeCredito.Add(new SboCartaoDeCredito {Codigo = 0, Descricao = "Não Informado"});
            _metodoDePagamento.Add(new SboMetodoPagamentoCartao {Codigo = 0, Descricao = "Não Informado"});
            FormatarContratoDeCartao();
            FormatChooseChartOfAccount();
        }

        /// <summary>
        /// Enables or disables the card combo, the payment-method combo and the grouped-receivables
        /// checkbox together.
        /// </summary>
        private void HabilitarDesabilitarCartaoEFormaDePagamento(bool habilitar)
        {
            cbCartao.Enabled = cbFormaDePagamento.Enabled = chkContasReceberAgrupado.Enabled = habilitar;
            // Disabling also unchecks grouped receivables, so that box cannot stay checked while
            // disabled. The two combos keep their selected values.
            if (!habilitar) chkContasReceberAgrupado.Checked = false;
        }
    }
}
