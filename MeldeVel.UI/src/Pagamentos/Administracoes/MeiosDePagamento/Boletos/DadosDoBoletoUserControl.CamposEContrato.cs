/*
 * Edits a bank-slip payment method (MeioDePagamentoBoleto) and keeps track of which bank payment
 * contract it uses. The constructor stores the repositories, works out from the general parameters
 * and company details whether contracts are limited to the user's branches, loads those branches,
 * attaches handlers and ends with PrepararTela. A contract arrives from one of three places:
 * SetContratoPadrao's default lookup, the picker list's AposSelecionarUmContrato, or a code typed
 * into codigoDoContratoEdit. Each of these ends in AtualizaParametroDeContrato, which copies the
 * contract's project rules into the slip and decides whether the due date can be edited.
 * ObterContratoSelecionado is the one read path, trying the cached contract first, then the typed
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Parceiros;
using Obberel.UI;
using CheckBox = System.Windows.Forms.CheckBox;
using Control = System.Windows.Forms.Control;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos;

public partial class DadosDoBoletoUserControl : MeioDePagamentoBase, IControleDeMeioDePagamento
{
    #region Campos

    private readonly ITodosOsBancos _todosOsBancos;
    /// <summary>
    /// The setter uses a direct cast, so assigning any payment method that is not a
    /// MeioDePagamentoBoleto throws InvalidCastException.
    /// </summary>
    IMeioDePagamento IControleDeMeioDePagamento.MeioDePagamento { get => _meioDePagamentoBoleto; set => _meioDePagamentoBoleto = (MeioDePagamentoBoleto)value; }
    private IFormulario<MeioDePagamentoBoleto> _controleDeFormulario;
    private MeioDePagamentoBoleto _meioDePagamentoBoleto;
    private readonly ITodosTipoSegmentoDeBoleto _todosTipoSegmentoDeBoleto;
    private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
    private readonly ITodosOsParceiroContato _todosOsParceiroContato;
    private readonly ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
    /// <summary>
    /// One parser instance lives as long as the control, and AtualizaParametroDeContrato reads its
    /// BoletoTemVencimento.
    /// </summary>
    private readonly LinhaDigitavelDoBoleto _linhaDigitavelDoBoleto = new LinhaDigitavelDoBoleto();
    private readonly IServicoDoContrato _servicoDoContrato;
    private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
    private readonly Parametro _parametro;
    /// <summary>
    /// Cached contract: a Codigo above zero marks a real contract, and
    /// PrepararListaDeSelecaoDeContrato resets it to an empty one.
    /// </summary>
    private ContratoBancarioDePagamento _contratoSelecionado;
    /// <summary>
    /// True only when both the general parameter ExibirSomenteTituloFilialUsuario and the company's
    /// MultiplasFiliaisAtivada are on; it then restricts every contract search to _filiaisUsuario.
    /// </summary>
    private readonly bool _exibirSomenteTituloFilialUsuario;
    /// <summary>
    /// Loaded only while _exibirSomenteTituloFilialUsuario is true and null otherwise, so readers
    /// check that flag first.
    /// </summary>
    private List<FilialUsuario> _filiaisUsuario;
    private IUsuarioConectado _usuarioConectado;
    private bool _ehParaValidar;
    /// <summary>
    /// Both filter objects are resolved once and reused, and their CodigoFilial and Ativo are
    /// overwritten before each query, so they keep the last values set.
    /// </summary>
    private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
    private readonly IFiltraContratoBancarioDePagamentoPorStatus _filtraContratoBancarioDePagamentoPorStatus;
    #endregion

    #region Controles

    private EditText valorDoBoletoEdit;
    private StaticText valorBoletoLabel;
    private StaticText dataPagamentoLavel;
    private EditDateTime dataDoPagamentoEdit;
    private StaticText vencimentoStatic;
    private OptionBtn boletoConcessionariaOption;
    private OptionBtn boletoBancarioOption;
    private EditMemo oberservacoesEdit;
    private StaticText obervacoesLabel;
    private EditText bancoEdit;
    private EditTextButton nomeDoBancoEdit;
    private StaticText bancoLabel;
    private EditText linhaDigitavalEdit;
    private StaticText linhaDigitavelLabel;
    private EditText codigoDeBarrasEdit;
    private StaticText codigoDeBarrasLabel;
    private StaticText contratoStatic;
    private ComboBoxSimple segmentoBoletoCombo;
    private ComboBoxSimple formaDePagamentoBancoCombo;
    private StaticText formaDePagamentoBancoStatic;
    private Obberel.UI.CheckBox ckbLinha;
    private Obberel.UI.CheckBox ckbBarras;
    private StaticText codigoDaReceitaStatic;
    private EditText codigoDaReceitaEdit;
    private StaticText identificadorFgtsStatic;
    private EditText identificadorFgtsEdit;
    private Obberel.UI.CheckBox ckbDescontoPorInstrucao;
    /// <summary>
    /// When no contract is cached, ObterContratoSelecionado parses this editor's text as the
    /// contract code.
    /// </summary>
    private EditTextButton codigoDoContratoEdit;
    private EditTextButton nomeDoContratoEdit;
    private Obberel.UI.ComboBox ItemFormularioCombo;
    private StaticText staticText1;
    private StaticText itemDeFormulariotxt;
    private EditDateTime vencimentoEdit;
    private ComboBoxSimple cbBeneficiario;
    private StaticText lbBeneficiario;
    private Obberel.UI.CheckBox chkPermitirPagaBoletoMultaJuros;
    private Obberel.UI.CheckBox chkNaoValidarCredito;
    #endregion

    /// <summary>
    /// Order matters here: the controls exist only after InitializeComponent, the branch flag must
    /// be computed before PreencherFilialDoUsuario, and the checkbox handlers are attached before
    /// PrepararTela checks ckbBarras, so its handler runs once at start-up.
    /// </summary>
    public DadosDoBoletoUserControl(ITodosOsBancos todosOsBancos, ITodosTipoSegmentoDeBoleto todosTipoSegmentoDeBoleto, ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco, ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento, IServicoDoContrato servicoDoContrato, ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario, ITodosOsParametros todosOsParametros, ITodosOsParceiroContato todosOsParceiroContato)
    {
        Log.Info("[INICIO]");
        _todosOsBancos = todosOsBancos;
        _todosTipoSegmentoDeBoleto = todosTipoSegmentoDeBoleto;
        _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
        _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento = todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
        _servicoDoContrato = servicoDoContrato;
        _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
        // Obter may return null, and a fresh Parametro then supplies default settings, so
        // _parametro is never null after this line.
        _parametro = todosOsParametros.Obter() ?? new Parametro();
        _todosOsParceiroContato = todosOsParceiroContato;
        InitializeComponent();
        var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
        _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;
        var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter(null);
        // Example: parameter on but MultiplasFiliaisAtivada off, or no company details found,
        // gives false.
        _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;
        _filtraContratoBancarioDePagamentoPorFilial = this.Resolve<IFiltraContratoBancarioDePagamentoPorFilial>();
        _filtraContratoBancarioDePagamentoPorStatus = this.Resolve<IFiltraContratoBancarioDePagamentoPorStatus>();
        PreencherFilialDoUsuario();
        ckbBarras.CheckedChanged += ckbBarras_CheckedChanged;
        ckbLinha.CheckedChanged += ckbLinha_CheckedChanged;
        // Changing the contract code re-applies the contract's project and due-date rules.
        codigoDoContratoEdit.EditValueChanged += ContratoCombo_EditValueChanged;
        // The no-credit-check option is offered only when the parameter
        // NaoGerarPagamentoParaFornecedorComCredito is set.
        chkNaoValidarCredito.Visible = _parametro.NaoGerarPagamentoParaFornecedorComCredito;
        _ehParaValidar = true;
        PrepararTela();
        Log.Info("[INICIO]");
    }

    private void PreencherFilialDoUsuario()
    {
        // With the flag off, _filiaisUsuario stays null.
        if (!_exibirSomenteTituloFilialUsuario) return;
        _usuarioConectado = this.Resolve<IUsuarioConectado>();
        _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
    }

    /// <summary>
    /// Chooses a default contract in this order: the branch default of the first selected
    /// installment's branch (branch 0 when nothing is selected); then, if none, the filter branch's
    /// default or its contract with the greatest ContratoPadrao; with no filter branch, the user's
    /// active contracts or the service's default. Example: installments from branch 2 with no
    /// branch default and filter branch 5 holding A (not default) and B (default) gives B.
    /// </summary>
    private void SetContratoPadrao()
    {
        ContratoBancarioDePagamento contratoPadrao = null;
        var parcelas = AdministracaoPagamentoForm.ObtemParcelasSeleciondas();
        var codigoFilial = parcelas.FirstOrDefault()?.CodigoDaFilial ?? 0;
        var contratos = _servicoDoContrato.ObterPorFilial(codigoFilial);
        if (contratos.Any())
        {
            var contratosPadrao = contratos.Where(x => x.ContratoPadraoDaFilial).ToList();
            contratoPadrao = contratosPadrao.FirstOrDefault();
        }

        int codigoFilialNoFiltro = AdministracaoPagamentoForm.ObterFilialSelecionadaNoFiltro();
        if (codigoFilialNoFiltro > decimal.Zero && contratoPadrao == null)
        {
            contratos = _servicoDoContrato.ObterPorFilial(codigoFilialNoFiltro);
            var contratosPadraoFiltro = contratos.Where(x => x.ContratoPadraoDaFilial).ToList();
            contratoPadrao = contratosPadraoFiltro.FirstOrDefault();
            if (contratoPadrao == null)
            {
                // OrderByDescending is stable, so contracts with equal ContratoPadrao keep their
                // list order and the first of them wins.
                contratos = contratos.OrderByDescending(x => x.ContratoPadrao).ToList();
                contratoPadrao = contratos.FirstOrDefault();
            }
        }
        else if (contratoPadrao == null)
        {
            if (_exibirSomenteTituloFilialUsuario)
            {
                // _filiaisUsuario is loaded here because this branch runs only with the flag on.
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                _filtraContratoBancarioDePagamentoPorStatus.Ativo = true;
                var contratosDaFilial = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial, _filtraContratoBancarioDePagamentoPorStatus }, false);
                contratosDaFilial = contratosDaFilial.OrderByDescending(x => x.ContratoPadrao).ToList();
                contratoPadrao = contratosDaFilial.FirstOrDefault();
            }
            else
            {
                contratoPadrao = _servicoDoContrato.ObterPadrao(false);
            }
        }

        // The project match searches contratos, the list from the last branch query, and it
        // overrides any earlier choice; it reads _meioDePagamentoBoleto.Projeto, so the slip must
        // already be assigned when this parameter is on.
        if (_parametro != null && _parametro.FiltrarContratosPorProjetoProvisaoPagamento)
        {
            var contratoPorProjeto = contratos.FirstOrDefault(c => c.Projeto == _meioDePagamentoBoleto.Projeto);
            if (contratoPorProjeto != null)
            {
                contratoPadrao = contratoPorProjeto;
            }
        }
        
        if (contratoPadrao != null)
        {
            // Reloads the chosen contract by code so the cached instance comes from ObterPorCodigo
            // and not from the list entry.
            contratoPadrao = _servicoDoContrato.ObterPorCodigo(contratoPadrao.Codigo, true);
            codigoDoContratoEdit.EditValue = contratoPadrao.Codigo;
            nomeDoContratoEdit.EditValue = contratoPadrao.DescricaoComContaEBanco;
            _contratoSelecionado = contratoPadrao;
        }
        
        // Runs even when no contract was found; ObterContratoSelecionado then falls back to the
        // editor text and returns an empty contract with Codigo 0, so nothing changes.
        AtualizaParametroDeContrato();   
    }

    /// <summary>
    /// Example: cache empty and text "" or "0" gives a new empty contract (Codigo 0, which callers
    /// treat as none); text "15" gives ObterPorCodigo(15, false). Non-numeric text makes
    /// Convert.ToInt32 throw FormatException.
    /// </summary>
    public ContratoBancarioDePagamento ObterContratoSelecionado()
    {
        if (_contratoSelecionado?.Codigo > decimal.Zero) return _contratoSelecionado;
        if (string.IsNullOrEmpty(codigoDoContratoEdit.Text) || codigoDoContratoEdit.Text.Equals(decimal.Zero.To<int>().ToString())) return new ContratoBancarioDePagamento();
        return _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoEdit.Text), false);
    }

    private void ContratoCombo_EditValueChanged(object sender, EventArgs e)
    {
        var control = sender as EditText;
        // Ignores changes that leave the editor empty, or that come from a sender which is not an
        // EditText, so clearing the code keeps the slip's current project settings.
        if (string.IsNullOrEmpty(control?.EditValue?.ToString())) return;
        AtualizaParametroDeContrato();
    }

    /// <summary>
    /// Copies RestringirProjeto and Projeto from the contract into the slip, and returns without
    /// changes when there is no real contract or no slip yet.
    /// </summary>
    private void AtualizaParametroDeContrato()
    {
        var contratoSelcionado = ObterContratoSelecionado();
        if (contratoSelcionado == null || contratoSelcionado.Codigo == 0) return;
        if (_meioDePagamentoBoleto == null) return;

        _meioDePagamentoBoleto.RestrigirProjeto = contratoSelcionado.RestringirProjeto;
        _meioDePagamentoBoleto.Projeto = contratoSelcionado.Projeto;
        // Example: the slip has a due date and the contract's NaoBloquearBoletoVencido is false,
        // so the date is read-only; with NaoBloquearBoletoVencido true it stays editable.
        if (_linhaDigitavelDoBoleto != null) vencimentoEdit.Properties.ReadOnly = _linhaDigitavelDoBoleto.BoletoTemVencimento && !contratoSelcionado.NaoBloquearBoletoVencido;
    }

    /// <summary>
    /// The code and description editors share one source and the same before and after callbacks,
    /// so either editor opens the same filtered list.
    /// </summary>
    private void PrepararListaDeSelecaoDeContrato()
    {
        var source = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
        var propriedadeCodigo = new ListaDeSelecaoParametroContratoDePagamento(nameof(ContratoBancarioDePagamento.Codigo));
        var propriedadeDescricao = new ListaDeSelecaoParametroContratoDePagamento(nameof(ContratoBancarioDePagamento.Descricao));
        codigoDoContratoEdit.CriarListaDeSelecaoPara<ContratoBancarioDePagamento>(AdministracaoPagamentoForm, source, propriedadeCodigo, AntesDeSelecionarUmContrato, AposSelecionarUmContrato);
        nomeDoContratoEdit.CriarListaDeSelecaoPara<ContratoBancarioDePagamento>(AdministracaoPagamentoForm, source, propriedadeDescricao, AntesDeSelecionarUmContrato, AposSelecionarUmContrato);
        _contratoSelecionado = new ContratoBancarioDePagamento();
    }

    /// <summary>
    /// Rebuilds the conditions every time the list opens: active contracts, the user's branches
    /// when restricted, the filter branch when above zero, and the slip's project when the
    /// parameter asks for it. Errors are shown to the user and not thrown.
    /// </summary>
    private void AntesDeSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
    {
        try
        {
            var condicoes = new List<CondicaoListaDeSelecao>();
            condicoes.Add(new CondicaoListaDeSelecao { Operacao = CondicaoOperacaoEnum.Like, Propriedade = nameof(ContratoBancarioDePagamento.Inativo), ValorDaPropriedade = false.To<int>() });
            if (_exibirSomenteTituloFilialUsuario)
            {
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                condicoes.Add(new CondicaoListaDeSelecao { Filtros = new List<object> { _filtraContratoBancarioDePagamentoPorFilial } });
            }

            int codigoFilial = AdministracaoPagamentoForm.ObterFilialSelecionadaNoFiltro();
            if (codigoFilial > decimal.Zero)
            {
                condicoes.Add(new CondicaoListaDeSelecao { Operacao = CondicaoOperacaoEnum.Like, Propriedade = nameof(ContratoBancarioDePagamento.CodigoDaFilial), ValorDaPropriedade = codigoFilial });
            }

            if (_parametro != null)
            {
                if (_parametro.FiltrarContratosPorProjetoProvisaoPagamento)
                {
                    // Reads _meioDePagamentoBoleto.Projeto, so the slip must already be assigned
                    // when this parameter is on.
                    condicoes.Add(new CondicaoListaDeSelecao { Operacao = CondicaoOperacaoEnum.Like, Propriedade = nameof(ContratoBancarioDePagamento.Projeto), ValorDaPropriedade = _meioDePagamentoBoleto.Projeto });
                }
            }

            contratoEventArg.CondicaoLista = condicoes;
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    /// <summary>
    /// Fills both editors and caches the fully loaded contract. The list item's
    /// DescricaoComContaEBanco is copied onto it so the cache carries the same text that the editor
    /// shows.
    /// </summary>
    private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
    {
        try
        {
            if (contratoEventArg.ObjetoSelecionado == null) return;
            codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
            nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            _contratoSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo, false);
            _contratoSelecionado.DescricaoComContaEBanco = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            // Example: installment items 0, 7 and 9 select 7; only when every item is 0 is the
            // contract's ItemDeFormularioPadrao used, and only if that is above zero.
            var itemPadrao = Pagamento.Parcelas.FirstOrDefault(x => x.ItemDeFormulario > 0)?.ItemDeFormulario ?? decimal.Zero;
            if (itemPadrao > decimal.Zero) ItemFormularioCombo.Select(itemPadrao);
            else
            {
                if (_contratoSelecionado?.ItemDeFormularioPadrao > decimal.Zero) ItemFormularioCombo.Select(_contratoSelecionado?.ItemDeFormularioPadrao);
            }

            AtualizaParametroDeContrato();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex);
        }
    }

    /// <summary>
    /// Wires the line and bar-code editors and makes the bank fields read-only. It disables the
    /// slip-type options, hides form item and beneficiary, and sets a simple mask on the digitable
    /// line.
    /// </summary>
    private void PrepararTela()
    {
        linhaDigitavalEdit.EditValueChanging += EditorDeLinhaDigitacalDoBoleto_EditValueChanging;
        linhaDigitavalEdit.Validating += LinhaDigitavalEdit_Validating;
        linhaDigitavalEdit.KeyDown += LinhaDigitavalEdit_KeyDown;
        codigoDeBarrasEdit.KeyDown += CodigoDeBarrasEdit_KeyDown;
        bancoEdit.Properties.ReadOnly = true;
        nomeDoBancoEdit.Properties.ReadOnly = true;
        boletoBancarioOption.Enabled = false;
        boletoConcessionariaOption.Enabled = false;
        ItemFormularioCombo.Visible = itemDeFormulariotxt.Visible = cbBeneficiario.Visible = lbBeneficiario.Visible = false;
        linhaDigitavalEdit.Properties.Mask.MaskType = MaskType.Simple;
        linhaDigitavalEdit.Properties.Mask.IgnoreMaskBlank = false;
        linhaDigitavalEdit.Properties.Mask.ShowPlaceHolders = false;
        formaDePagamentoBancoCombo.EditValueChanged += FormaDePagamentoBancoCombo_EditValueChanged;
        chkPermitirPagaBoletoMultaJuros.CheckedChanged += ChkPermitirPagaBoletoMultaJuros_CheckedChanged;
        // Set last, after every handler is attached, so the control opens in bar-code mode with
        // that handler's effects applied.
        ckbBarras.Checked = true;      
    }
}
