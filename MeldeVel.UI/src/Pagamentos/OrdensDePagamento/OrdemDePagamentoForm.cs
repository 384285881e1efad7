/*
 * Shows a window for managing payment orders of a bank contract, with an open tab and a processed
 * tab. Each tab pairs an order grid above with a grid of the focused order's payments below. The
 * constructor stores the injected services, loads the lookup lists used by grid combo columns,
 * then formats the grids, wires the contract picker, fills the status combo and sets the default
 * filters, in that order. Action handlers check a permission where one applies, read the rows
 * selected in the relevant order grid, call the order or approval service, and then call
 * AplicarFiltros to query again and rebind both tabs. AplicarFiltros builds one filter list from
 * the contract, date and status fields, reusing filter objects held in fields, and splits the
 * single result between the two grids by status. Handlers catch exceptions and show them as a
 * message or as status-bar text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Comum;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.Dominio.Filiais;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.OrdensDePagamento;

public partial class OrdemDePagamentoForm : Obberel.UI.Form
{
    /// <summary>
    /// Order service used for querying, creating, removing, processing, cancelling and saving
    /// orders, and for filling payment destination accounts.
    /// </summary>
    private readonly IServicoDeOrdemDePagamento _servicoDeOrdemDePagamento;
    /// <summary>
    /// Loads the payments of one order by its code, or of several orders by a list of codes.
    /// </summary>
    private readonly ITodasOsPagamentosDaOrdemDePagamento _todasOsPagamentosDaOrdemDePagamento;
    /// <summary>
    /// This field and the other static service fields are assigned in every constructor call, so
    /// the latest form instance sets the value every instance reads.
    /// </summary>
    private static ITodosOsTiposDeMeioDePgto _todosOsTiposDeMeioDePgto;
    private static ITodosTipoDeTransferencia _todosOsTiposDeTransf;
    private static ITodosTipoSegmentoDeBoleto _todosTipoSegmentoDeBoleto;
    private static ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
    /// <summary>
    /// The three order filters are kept as fields and mutated on each AplicarFiltros call, so the
    /// values set last are the ones a filter carries into the query.
    /// </summary>
    private readonly IFiltraOrdemDePagamentoPorContrato _filtraOrdemDePagamentoPorContrato;
    private readonly IFiltraOrdemDePagamentoPorData _filtraOrdemDePagamentoPorData;
    private readonly IFiltraOrdemDePagamentoPorStatus _filtraOrdemDePagamentoPorStatus;
    private static IServicoDoContrato _servicoDoContrato;
    /// <summary>
    /// Users loaded once at construction; not refreshed while the form stays open.
    /// </summary>
    private readonly List<UsuarioSbo> _listaUsuarios;
    /// <summary>
    /// Contract used by filtering, adding orders and the contract link button. It is set by
    /// SetContratoPadrao or the picker and reset to an empty contract by
    /// PrepararListaDeSelecaoDeContrato and by clearing the filter. ObterContratoSelecionado trusts
    /// it only when its Codigo is positive.
    /// </summary>
    private ContratoBancarioDePagamento _contratoSelecionado;
    private List<KeyValuePair<int, string>> _dicionarioDeTodosOsContratos;
    private List<KeyValuePair<int, string>> _meiosDePagamentos;
    private List<TiposDeTransferencia> _tiposDeTransferencias;
    private List<KeyValuePair<int, string>> _todosSegmentosDoBoleto;
    private List<KeyValuePair<int, string>> _todasFormasDePagamentoBanco;
    /// <summary>
    /// Code/description pairs that back the "Conta Origem" combo column of both payment grids.
    /// </summary>
    private List<KeyValuePair<int, string>> _todosOsContratos;
    private readonly IServicoAdministracaoAprovacao _servicoAdministracaoAprovacao;
    /// <summary>
    /// PIX key types shown through the "Tipo de Chave PIX" combo column.
    /// </summary>
    private readonly List<BaseParaEnumerador<TipoChavePixEnum>> _tipoChavePix;

    /// <summary>
    /// True only when both the general parameter and the company's multiple-branch setting are on.
    /// When true, contract choices and order queries are limited to the contracts of the connected
    /// user's branches.
    /// </summary>
    private readonly bool _exibirSomenteTituloFilialUsuario;
    private readonly List<BaseParaEnumerador<TipoDaOrdemDePagamentoEnum>> _tiposDaOrdemPagamento;
    /// <summary>
    /// Folder passed to the service when orders are processed or their files saved. It starts empty
    /// and is replaced by the folder dialog's choice only when the payment parameter allows
    /// changing the directory; the last choice is reused as the dialog's starting folder.
    /// </summary>
    public string PastaAnterior = string.Empty;
    /// <summary>
    /// Shared branch filter whose CodigoFilial list is overwritten before each contract query that
    /// restricts by branch.
    /// </summary>
    private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
    private readonly IServicoAprovacaoPagamento _servicoAprovacaoPagamento;
    private readonly IUsuarioConectado _usuarioConectado;
    /// <summary>
    /// User branches. They stay an empty list unless branch restriction is on.
    /// </summary>
    private List<FilialUsuario> _filiaisUsuario;
    private readonly IPermissao _permissao;
    /// <summary>
    /// Helper created for each processing run and closed in that run's finally block.
    /// </summary>
    private AjudaExplorerWindwos _ajudaExplorerWindwos;
    /// <summary>
    /// Payment parameters. Never null after construction, because a default Parametro replaces a
    /// missing one.
    /// </summary>
    private readonly Parametro _parametroDoPagamento;
    private readonly DetalheDaEmpresa _detalhesDaEmpresa;
    /// <summary>
    /// These tab indices follow the order in which InitializeComponent adds the pages: open first,
    /// processed second.
    /// </summary>
    private const int tabPageDeTransacoesAbertas = 0;
    private const int TabPageDeTransacoesProcessados = 1;
    /// <summary>
    /// The order of steps matters. InitializeComponent must run before anything touches controls.
    /// PreencherFilialDoUsuario needs the user and the branch flag set above it.
    /// CarregarDadosUsadosEmCombos must run before PrepararTela, because the grid combo columns
    /// read those lists.
    /// </summary>
    public OrdemDePagamentoForm(IServicoDeOrdemDePagamento servicoDeOrdemDePagamento, ITodasOsPagamentosDaOrdemDePagamento todasOsPagamentosDaOrdemDePagamento, ITodosOsTiposDeMeioDePgto todosOsTiposDeMeioDePgto, ITodosTipoDeTransferencia todosOsTiposDeTransf, ITodosTipoSegmentoDeBoleto todosTipoSegmentoDeBoleto, ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco, IFiltraOrdemDePagamentoPorContrato filtraOrdemDePagamentoPorContrato, IFiltraOrdemDePagamentoPorData filtraOrdemDePagamentoPorData, IFiltraOrdemDePagamentoPorStatus filtraOrdemDePagamentoPorStatus, IServicoDoContrato servicoDoContrato, ITodosOsParametros todosOsParametros, IServicoAdministracaoAprovacao servicoAdministracaoAprovacao, IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial, IServicoAprovacaoPagamento servicoAprovacaoPagamento, ITodosOsUsuariosSbo todosOsUsuariosSbo)
    {
        _servicoAdministracaoAprovacao = servicoAdministracaoAprovacao;
        _servicoDeOrdemDePagamento = servicoDeOrdemDePagamento;
        _todasOsPagamentosDaOrdemDePagamento = todasOsPagamentosDaOrdemDePagamento;
        _todosOsTiposDeMeioDePgto = todosOsTiposDeMeioDePgto;
        _todosOsTiposDeTransf = todosOsTiposDeTransf;
        _todosTipoSegmentoDeBoleto = todosTipoSegmentoDeBoleto;
        _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
        _filtraOrdemDePagamentoPorContrato = filtraOrdemDePagamentoPorContrato;
        _filtraOrdemDePagamentoPorData = filtraOrdemDePagamentoPorData;
        _filtraOrdemDePagamentoPorStatus = filtraOrdemDePagamentoPorStatus;
        _servicoDoContrato = servicoDoContrato;
        // Read once here and kept for the form's lifetime.
        _listaUsuarios = todosOsUsuariosSbo.ObterTodos();
        _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
        InitializeComponent();
        _permissao = this.Resolve<IPermissao>();
        // The form-level permission is checked right after the controls are built and before any
        // grid or filter is prepared.
        _permissao.TemPermisssao(Seguranca.PagamentoOrdemPagamento, TipoDePermissaoEnum.NenhumAcesso, true);
        _usuarioConectado = this.Resolve<IUsuarioConectado>();
        _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
        _servicoAprovacaoPagamento = servicoAprovacaoPagamento;
        _exibirSomenteTituloFilialUsuario = this.Resolve<ITodosOsParametrosGerais>().Obter()?.ExibirSomenteTituloFilialUsuario ?? false;
        // The &= keeps the flag true only if the company setting also allows it. A null result
        // from either Obter counts as false, so a missing parameter or company record turns the
        // restriction off.
        _exibirSomenteTituloFilialUsuario &= this.Resolve<IDetalhesDaEmpresa>().Obter()?.MultiplasFiliaisAtivada ?? false;
        _tiposDaOrdemPagamento = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoDaOrdemDePagamentoEnum>();
        PreencherFilialDoUsuario();
        var enumeradores = this.Resolve<ITodosOsEnumeradores>();
        _tipoChavePix = enumeradores.ObterTodos<TipoChavePixEnum>();
        // Falls back to a default Parametro, so later reads of its flags never meet null.
        _parametroDoPagamento = todosOsParametros.Obter() ?? new Parametro();
        CarregarDadosUsadosEmCombos();
        PrepararTela();
    }

    /// <summary>
    /// Starts from an empty list, so branch filters built later carry no codes rather than null.
    /// The user's branches are fetched only when restriction is on.
    /// </summary>
    private void PreencherFilialDoUsuario()
    {
        _filiaisUsuario = new List<FilialUsuario>();
        if (_exibirSomenteTituloFilialUsuario)
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
    }

    /// <summary>
    /// Loads every lookup list once. FormataGridTransferencia binds these lists to combo columns,
    /// so it must run after this method.
    /// </summary>
    private void CarregarDadosUsadosEmCombos()
    {
        _dicionarioDeTodosOsContratos = _servicoDoContrato.ObterDicionarioComTodosOsContratos();
        _meiosDePagamentos = _todosOsTiposDeMeioDePgto.ObterTodos();
        _tiposDeTransferencias = _todosOsTiposDeTransf.ObterTodos();
        _todosSegmentosDoBoleto = _todosTipoSegmentoDeBoleto.ObterTodos();
        _todasFormasDePagamentoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
        // Same call as the first line of this method; this result is the one bound to the "Conta
        // Origem" column.
        _todosOsContratos = _servicoDoContrato.ObterDicionarioComTodosOsContratos();
    }

    /// <summary>
    /// Returns a new dictionary on every read. Keys 0 to 2 turn the third-party inscription type
    /// stored on a payment into the labels shown in that combo column.
    /// </summary>
    private static Dictionary<int, string> ListaDeTipoDeInscricao => new()
    {
        [0] = "CPF",
        [1] = "CNPJ",
        [2] = "Outros"
    };

    /// <summary>
    /// Prepares both tabs the same way, then sets default filters and wires events that the
    /// designer does not wire: Listar, Limpar Filtro, date clearing and Escape. It does not query,
    /// so both grids stay empty until Listar or an action refreshes them.
    /// </summary>
    private void PrepararTela()
    {
        FormataGridOrdemDePagamento(viewOrdemDePagamentoAbertas, ViewTransacoesAberta);
        FormataGridOrdemDePagamento(viewOrdemDePagamentoProcessadas, ViewTransacoesProcessada);
        // Both payment grids get the same columns, so AoClicarSetaDoContasAPagar serves both and
        // must work out which grid was clicked.
        FormataGridTransferencia(ViewTransacoesAberta);
        FormataGridTransferencia(ViewTransacoesProcessada);
        // This resets _contratoSelecionado to empty. CarregarFiltrosIniciais therefore has to come
        // after it, or the default contract it sets would be lost.
        PrepararListaDeSelecaoDeContrato();
        PreencherComboDeStatus();
        CarregarFiltrosIniciais();
        // The cmdAdd click handler is attached here, not in the designer, so the button only opens
        // the type menu.
        PreparaMenuRemessa();
        KeyPreview = true;
        KeyPress += OrdemDePagamentoForm_KeyPress;
        buttonLimparFiltro.Click += ButtonLimparFiltro_Click;
        buttonListar.Click += ButtonListar_Click;
        dataDaOrdemAte.KeyDown += LimparCampoData_KeyDown;
        dataDaOrdemDeEdit.KeyDown += LimparCampoData_KeyDown;
        // The approve button stays hidden, as the designer leaves it, unless the service reports
        // the current user as an approver.
        buttonAprovarOrdens.Visible = _servicoAdministracaoAprovacao.VerificarSeUsuarioAprovador();
    }

    /// <summary>
    /// Builds one menu item per order type except Todas, storing the enum's int value in the item's
    /// Tag. Clicking cmdAdd pops the menu at the mouse position, so a new order always starts from
    /// an explicit type.
    /// </summary>
    private void PreparaMenuRemessa()
    {
        var menu = new ContextMenuStrip();
        foreach (var tipo in _tiposDaOrdemPagamento.Where(c => c.ID != TipoDaOrdemDePagamentoEnum.Todas))
        {
            var menuItem = menu.Items.Add(tipo.Description);
            menuItem.Tag = tipo.ID.To<int>();
            menuItem.Click += GeracaoRemessa_Click;
        }
        cmdAdd.ContextMenuStrip = menu;
        cmdAdd.Click += (object sender, EventArgs args) =>
        {
            try
            {
                cmdAdd.ContextMenuStrip.Show(Cursor.Position);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }

        };
    }

    /// <summary>
    /// Reads the order type back from the clicked item's Tag and opens the payment selection for a
    /// new order (somenteItens false). CNAB and Online share a branch, Pix has its own branch with
    /// the same call, and any other type throws. The catch shows the resulting message.
    /// </summary>
    private void GeracaoRemessa_Click(object sender, EventArgs e)
    {
        try
        {
            // The permission is checked before the sender is examined, so even a stray call needs
            // the create right.
            _permissao.TemPermisssao(Seguranca.PagamentoOrdemPagamentoAdd, TipoDePermissaoEnum.Criar, true);
            Cursor.Current = Cursors.WaitCursor;
            // A sender that is not a menu item leaves quietly; the finally block still restores
            // the cursor.
            if (sender is not ToolStripItem menuItemDoTipoDePagamento) return;
            var tipo = menuItemDoTipoDePagamento.Tag.To<int>();
            var tipoDaOrdemDePagamentoEnum = (TipoDaOrdemDePagamentoEnum)tipo;
            switch (tipoDaOrdemDePagamentoEnum)
            {
                case TipoDaOrdemDePagamentoEnum.CNAB:
                case TipoDaOrdemDePagamentoEnum.Online:
                    InclusaoDePagamentosNaOrdemDePagamento(tipoDaOrdemDePagamentoEnum: tipoDaOrdemDePagamentoEnum);
                    break;
                case TipoDaOrdemDePagamentoEnum.Pix:
                    InclusaoDePagamentosNaOrdemDePagamento(tipoDaOrdemDePagamentoEnum: tipoDaOrdemDePagamentoEnum);
                    break;
                default:
                    throw new Exception($"Menu {tipoDaOrdemDePagamentoEnum} não Implementado!");
            }
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Delete or Backspace empties the date editor completely, so AplicarFiltros sees an empty
    /// field and drops that date from the filter.
    /// </summary>
    private void LimparCampoData_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode is Keys.Delete or Keys.Back) ((EditDateTime)sender).EditValue = null;
    }

    /// <summary>
    /// Sets the default contract and a range from yesterday to today. Opened on day 10, the range
    /// runs from day 9 to day 10. The grids are not queried here.
    /// </summary>
    private void CarregarFiltrosIniciais()
    {
        SetContratoPadrao();
        dataDaOrdemDeEdit.DateTime = DateTime.Today.AddDays(-1);
        dataDaOrdemAte.DateTime = DateTime.Today;
    }

    private void ButtonLimparFiltro_Click(object sender, EventArgs e)
    {
        try
        {
            statusDaOrdemCbo.SelectedIndex = 0;
            codigoDoContratoEdit.EditValue = null;
            nomeDoContratoEdit.EditValue = null;
            dataDaOrdemAte.EditValue = null;
            dataDaOrdemDeEdit.EditValue = null;
            // An empty contract makes ObterContratoSelecionado fall back to the now empty code
            // field, so the next search drops the contract filter unless a contract is chosen
            // again.
            _contratoSelecionado = new();
            var ordemDePagamentos = new List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento>();
            AtualizaGridComOrdensDePagamentos(viewOrdemDePagamentoAbertas, ordemDePagamentos, StatusDaOrdemDePagamentoEnum.Aberta);
            AtualizaGridComOrdensDePagamentos(viewOrdemDePagamentoProcessadas, ordemDePagamentos, StatusDaOrdemDePagamentoEnum.Processada);
            codigoDoContratoEdit.Focus();
            totalSelecionadoTxt.Visible = false;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// The code editor and the description editor open the same contract list, keyed on different
    /// properties. They share the before and after callbacks, so picking in either one fills both.
    /// </summary>
    private void PrepararListaDeSelecaoDeContrato()
    {
        var listaDeSelecaoTodosOsContratos = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
        var parametroDeContrato = new ListaDeSelecaoParametroContratoDePagamento(nameof(ContratoBancarioDePagamento.Codigo));
        codigoDoContratoEdit.CriarListaDeSelecaoPara(this, listaDeSelecaoTodosOsContratos, parametroDeContrato, AntesDeSelecionarContrato, AposSelecionarUmContrato);
        var parametroDeContratoDescricao = new ListaDeSelecaoParametroContratoDePagamento(nameof(ContratoBancarioDePagamento.Descricao));
        nomeDoContratoEdit.CriarListaDeSelecaoPara(this, listaDeSelecaoTodosOsContratos, parametroDeContratoDescricao, AntesDeSelecionarContrato, AposSelecionarUmContrato);
        _contratoSelecionado = new();
    }

    /// <summary>
    /// Runs before the contract list opens. When branch restriction is on, it attaches the shared
    /// branch filter as the list's only condition, so only contracts of the user's branches can be
    /// picked. Otherwise the list is left unfiltered.
    /// </summary>
    private void AntesDeSelecionarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoArgs)
    {
        try
        {
            // A null argument leaves the list as it is.
            if (contratoArgs == null) return;
            if (_exibirSomenteTituloFilialUsuario)
            {
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                var condicao = new List<CondicaoListaDeSelecao>()
                {
                        new()
                        {
                            Filtros = new List<object> { _filtraContratoBancarioDePagamentoPorFilial }
                        }
                };
                contratoArgs.CondicaoLista = condicao;
            }
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Chooses the contract shown when the form opens. When restriction is on, it takes from the
    /// user's branch contracts the one ranked first by ContratoPadrao. Otherwise it asks the
    /// service for the default. If no contract is found, the fields and the selection stay as they
    /// were.
    /// </summary>
    private void SetContratoPadrao()
    {
        ContratoBancarioDePagamento? contrato;
        if (_exibirSomenteTituloFilialUsuario)
        {
            _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
            var contratosDaFilial = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial });
            // Descending order puts the highest ContratoPadrao first, so a contract flagged as
            // default wins over the others returned for the branches.
            contratosDaFilial = contratosDaFilial.OrderByDescending(x => x.ContratoPadrao).ToList();
            contrato = contratosDaFilial.FirstOrDefault();
        }
        else
        {
            contrato = _servicoDoContrato.ObterPadrao(false);
        }

        if (contrato == null) return;

        codigoDoContratoEdit.EditValue = contrato.Codigo;
        nomeDoContratoEdit.EditValue = contrato.DescricaoComContaEBanco;
        _contratoSelecionado = contrato;
    }

    /// <summary>
    /// Runs after a pick in either editor and writes the code and description back to both editors.
    /// The stored contract is the one returned by ObterPorCodigo, not the list row object.
    /// </summary>
    private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
    {
        try
        {
            // Closing the list without a pick leaves the current contract in place.
            if (contratoEventArg.ObjetoSelecionado == null) return;
            codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
            nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            _contratoSelecionado = _servicoDoContrato.ObterPorCodigo(contratoEventArg.ObjetoSelecionado.Codigo, false);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// KeyPreview lets the form see keys first, so Escape closes it from any control.
    /// </summary>
    private void OrdemDePagamentoForm_KeyPress(object sender, KeyPressEventArgs e)
    {
        try
        {
            if (e.KeyChar == (char)Keys.Escape) Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Prefers the stored contract when its Codigo is positive. Otherwise an empty code field
    /// yields an empty contract, and any other text is converted to int and looked up. Text that is
    /// not numeric makes Convert.ToInt32 throw, and the caller's catch shows the error.
    /// </summary>
    public ContratoBancarioDePagamento ObterContratoSelecionado()
    {
        if (_contratoSelecionado.Codigo > 0)
        {
            return _contratoSelecionado;
        }
        if (string.IsNullOrEmpty(codigoDoContratoEdit.Text)) return new ContratoBancarioDePagamento();

        return _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoEdit.Text), false);
    }

    /// <summary>
    /// Deletes the selected open orders after a Yes confirmation, then reloads the grids. With
    /// nothing selected it throws, and the catch shows the message.
    /// </summary>
    private void cmdRemove_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.PagamentoOrdemPagamentoRemove, TipoDePermissaoEnum.Criar, true);
            Cursor.Current = Cursors.WaitCursor;
            var ordensSelecionadas = ObterOrdensSelecionadas(StatusDaOrdemDePagamentoEnum.Aberta);
            if (!ordensSelecionadas.Any()) throw new Exception("Não há ordem de pagamento selecionada!");
            if (MessageBox("Deseja excluir a(s) orden(s) de pagamento selecionada(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            Cursor.Current = Cursors.WaitCursor;
            _servicoDeOrdemDePagamento.Remover(ordensSelecionadas);
            ShowSucessfullMessage("Operação realizada com sucesso.");
            AplicarFiltros();
            Cursor.Current = Cursors.Default;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Maps the selected row handles of the open grid (for Aberta) or the processed grid (for any
    /// other status) to orders. Rows that are not orders, such as group rows, are dropped.
    /// </summary>
    private List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterOrdensSelecionadas(StatusDaOrdemDePagamentoEnum statusDaOrdem)
    {
        // Only Aberta selects the open grid. Processada, or any other value, reads the processed
        // grid.
        var gridParaASelecao = statusDaOrdem == StatusDaOrdemDePagamentoEnum.Aberta ? viewOrdemDePagamentoAbertas : viewOrdemDePagamentoProcessadas;

        var linhasSelecionada = gridParaASelecao.GetSelectedRows().ToList();
        var listaDeOrdensSelecionadas = new List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento>();
        linhasSelecionada.ForEach(linha =>
        {
            if (gridParaASelecao.GetRow(linha) is Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
                listaDeOrdensSelecionadas.Add(ordemDePagamento);
        });
        return listaDeOrdensSelecionadas;

    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            Close();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Opens the contract form without blocking, focused on the current contract. When none is
    /// chosen, it receives an empty contract.
    /// </summary>
    private void contractLinkedButton_Click(object sender, EventArgs e)
    {
        try
        {
            var contratosBancariosForm = this.Resolve<ContratosBancariosForm>();
            var contratoSelecionado = ObterContratoSelecionado();
            contratosBancariosForm.FocarNoContrato(contratoSelecionado);
            contratosBancariosForm.Show();
            contratosBancariosForm.BringToFront();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Adds payments to the focused open order, using that order's type. With no focused order the
    /// type falls back to Todas, and ObterOrdemDePagamentoParaInclusaoDeItens then throws before
    /// any dialog opens.
    /// </summary>
    private void IncluirPrevisoesButton_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.PagamentoOrdemPagamentoAddPag, TipoDePermissaoEnum.Criar, true);
            Cursor.Current = Cursors.WaitCursor;
            InclusaoDePagamentosNaOrdemDePagamento(true, ObterTipoDePagamento());
            Cursor.Current = Cursors.Default;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Takes the type from the focused row of the open grid, not from the selection. It returns
    /// Todas when no order row has focus.
    /// </summary>
    private TipoDaOrdemDePagamentoEnum ObterTipoDePagamento()
    {
        if (viewOrdemDePagamentoAbertas.GetFocusedRow() is not Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
            return TipoDaOrdemDePagamentoEnum.Todas;
        return ordemDePagamento.TipoDePagamentoEnum;
    }

    /// <summary>
    /// Shared path for new orders (somenteItens false, selected order null) and for adding payments
    /// to the focused open order (somenteItens true). It opens the payment selection dialog,
    /// validates partner addresses on the chosen boletos, hands everything to the service, shows
    /// its message and reloads the grids.
    /// </summary>
    private void InclusaoDePagamentosNaOrdemDePagamento(bool somenteItens = false, TipoDaOrdemDePagamentoEnum tipoDaOrdemDePagamentoEnum = TipoDaOrdemDePagamentoEnum.CNAB)
    {
        var contratoSelecionado = ObterContratoSelecionado();
        // Only a real inactive contract (Codigo above 0) is blocked; an empty contract passes this
        // check.
        if (contratoSelecionado.Inativo && contratoSelecionado.Codigo > 0) throw new Exception("Contrato inativo não permitido essa operação!");
        var ordemDePagamentoSelecionada = ObterOrdemDePagamentoParaInclusaoDeItens(somenteItens);
        // When adding to an existing order, that order's contract replaces the filter contract.
        // bloqueiaContrato is passed as true in this case.
        if (somenteItens)
        {
            contratoSelecionado = _servicoDoContrato.ObterPorCodigo(ordemDePagamentoSelecionada.CodigoDoContratoBancario);
        }

        // Only Pix passes true for ehRemessaExclusao; CNAB and Online pass false.
        var ehRemessaExclusao = tipoDaOrdemDePagamentoEnum == TipoDaOrdemDePagamentoEnum.Pix;
        // The named values are handed to the resolver along with the dialog type; their names are
        // the keys the dialog receives.
        var selecaoDePagamentosForm = this.Resolve<SelecaoDePagamentosForm>(
            new KeyValuePair<string, object>("contratoSelecionado", contratoSelecionado),
            new KeyValuePair<string, object>("bloqueiaContrato", somenteItens),
            new KeyValuePair<string, object>("pagamentoOnline", string.Empty),
            new KeyValuePair<string, object>("ehRemessaExclusao", ehRemessaExclusao));

        // Cancelling the dialog, or confirming with all three lists empty, ends the method with no
        // service call.
        if (selecaoDePagamentosForm.ShowDialog(this) != DialogResult.OK) return;
        if (!selecaoDePagamentosForm.Boletos.Any() && !selecaoDePagamentosForm.TransferenciasEntreContas.Any() && !selecaoDePagamentosForm.TransferenciasParaClientes.Any()) return;

        Cursor.Current = Cursors.WaitCursor;
        var boletosSelecionados = selecaoDePagamentosForm.Boletos;
        var transferenciasEntreContasSelecionadas = selecaoDePagamentosForm.TransferenciasEntreContas;
        var transferenciasParaClientesSelecionadas = selecaoDePagamentosForm.TransferenciasParaClientes;

        // Collects the distinct contract codes across all three lists. For example, boletos on
        // contracts 5 and 5 plus a transfer from contract 7 give [5, 7]. That count of 2 posts the
        // multiple-contracts note on the status bar.
        var codigosDoContrato = boletosSelecionados.GroupBy(x => x.CodigoDoContrato).Select(x => x.Key).ToList();
        codigosDoContrato.AddRange(transferenciasParaClientesSelecionadas.GroupBy(x => x.ContratoOrigem).Select(x => x.Key).ToList());
        codigosDoContrato.AddRange(transferenciasEntreContasSelecionadas.GroupBy(x => x.ContratoOrigem).Select(x => x.Key).ToList());
        codigosDoContrato = codigosDoContrato.GroupBy(x => x).Select(x => x.Key).ToList();

        if (codigosDoContrato.Count() > 1)
        {
            Obberel.UI.Application.GetInstance().SetTextOnStatusBar("Gerando ordens de pagamento para multiplos contratos!", BoMessageTime.WaitingSecond, BoStatusBarMessageType.SBMT_None);

        }

        // May drop boletos whose partner address fails validation. If that leaves nothing in any
        // list, the method stops before the service call.
        var boletosSelecionadosValidados = ValidaEnderecosDeParceirosParaGeracaoDePagamento(boletosSelecionados);

        if (!boletosSelecionadosValidados.Any() && !transferenciasEntreContasSelecionadas.Any() && !transferenciasParaClientesSelecionadas.Any()) return;
        // The service decides between creating new orders and adding to the selected one, using
        // somenteItens and the order type.
        var mensagem = _servicoDeOrdemDePagamento.GeraOrdemDePagamentosOuIncluiPagamentosNaOrdemSelecionada(somenteItens, boletosSelecionadosValidados, transferenciasEntreContasSelecionadas, transferenciasParaClientesSelecionadas, ordemDePagamentoSelecionada, tipoDaOrdemDePagamentoEnum);
        ShowSucessfullMessage(mensagem);
        AplicarFiltros();
    }

    /// <summary>
    /// Returns the boletos the service accepted. When the service reports an error, it shows the
    /// message and then a modal list of the partners involved; the accepted boletos are returned
    /// either way.
    /// </summary>
    private List<Boleto> ValidaEnderecosDeParceirosParaGeracaoDePagamento(List<Boleto> boletosSelecionados)
    {
        var boletosSelecionadosValidados = _servicoDeOrdemDePagamento.ValidaEnderecosDeParceirosParaGeracaoDeOrdemDePagamento(boletosSelecionados, out var parceiros, out var mensagemDeErro);
        if (!string.IsNullOrEmpty(mensagemDeErro))
        {
            MessageBox(mensagemDeErro, MessageBoxButtons.OK, MessageBoxIcon.Error);
            var parceirosDados = this.Resolve<ParceiroComEnderecoIncompletoForm>(new KeyValuePair<string, object>("busenesPartners", parceiros));
            parceirosDados.ShowDialog();
        }
        return boletosSelecionadosValidados;
    }

    /// <summary>
    /// New orders need no target, so null is returned. When adding to an order, the focused row of
    /// the open grid must be an order, or the method throws.
    /// </summary>
    private Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento? ObterOrdemDePagamentoParaInclusaoDeItens(bool somenteItens)
    {
        if (!somenteItens) return null;
        if (viewOrdemDePagamentoAbertas.GetRow(viewOrdemDePagamentoAbertas.FocusedRowHandle) is not Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            throw new Exception("Não existe ordem de pagamento selecionada para inclusão de pagamentos!");
        }

        return ordemDePagamento;
    }

    /// <summary>
    /// Same focused-row rule as for inclusion, with a removal message. The caller runs it before
    /// the confirmation, so a missing order is reported first.
    /// </summary>
    private Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento? ObterOrdemDePagamentoParaRemoverPagamanetos()
    {
        if (viewOrdemDePagamentoAbertas.GetRow(viewOrdemDePagamentoAbertas.FocusedRowHandle) is not Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            throw new Exception("Não existe ordem de pagamento selecionada para remoção de pagamentos!");
        }

        return ordemDePagamento;
    }

    /// <summary>
    /// Clears the payment grid first, so an old order's payments never stay visible when focus is
    /// lost or lands on a non-order row. It then loads the focused order's payments, fills their
    /// destination account through the service, binds them and fits the columns.
    /// </summary>
    private void PreencherGridDeTransacoes(GridView viewDeOrdemDePagamento, GridView viewDePrevisoes)
    {
        viewDePrevisoes.GridControl.DataSource = new List<PagamentoDaOrdemDePagamento>();
        if (!viewDeOrdemDePagamento.IsValidRowHandle(viewDeOrdemDePagamento.FocusedRowHandle)) return;
        var ordemDePagamentoSelecionada = viewDeOrdemDePagamento.GetRow(viewDeOrdemDePagamento.FocusedRowHandle) as Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento;
        if (ordemDePagamentoSelecionada == null) return;

        var todasOsPagamentosDaOrdemFotmatadas = _todasOsPagamentosDaOrdemDePagamento.ObterPor(ordemDePagamentoSelecionada.Codigo);
        _servicoDeOrdemDePagamento.PreecherContaDestinoPagamentoOrdemPagamento(todasOsPagamentosDaOrdemFotmatadas);
        viewDePrevisoes.GridControl.DataSource = todasOsPagamentosDaOrdemFotmatadas;
        viewDePrevisoes.BestFitColumns();
    }

    /// <summary>
    /// Shows the count and sum of payments across the selected orders, or hides the label when none
    /// are selected. For example, two orders with payments of 100.00 and 250.50 give a count of 2
    /// and a total of 350.50 in N2 format. The currency label is the company currency, "R$" when
    /// that is missing, or nothing when ConsiderarValorMoedaDocumento is 1.
    /// </summary>
    private void PreencherTotalSelecionado(GridView viewDeOrdemDePagamento)
    {
        var ordensSelecionadas = ObtemOrdensSeleciondas(viewDeOrdemDePagamento);
        if (ordensSelecionadas.Count == 0)
        {
            totalSelecionadoTxt.Visible = false;
            return;
        }

        var tipoMoedaPagamento = _detalhesDaEmpresa.MoedaCorrente ?? "R$";

        if (_parametroDoPagamento.ConsiderarValorMoedaDocumento == 1)
            tipoMoedaPagamento = string.Empty;

        var todasOsPagamentosDasOrdens = _todasOsPagamentosDaOrdemDePagamento.ObterPor(ordensSelecionadas.Select(x => x.Codigo).ToList());
        totalSelecionadoTxt.Visible = true;
        totalSelecionadoTxt.Size = new Size(230, 29);
        totalSelecionadoTxt.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        totalSelecionadoTxt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        totalSelecionadoTxt.Text = $"Quantidade de Títulos: {todasOsPagamentosDasOrdens.Count}\n" +
                                   $"Valor total Pagamentos {tipoMoedaPagamento}: {todasOsPagamentosDasOrdens.Sum(x => x.TotalDoPagamento):N2}";
    }

    /// <summary>
    /// Keeps only valid, non-group selected handles and casts each row with 'as', so a row that is
    /// not an order becomes a null entry.
    /// </summary>
    protected internal List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObtemOrdensSeleciondas(GridView viewDeOrdemDePagamento)
    {
        var ordensSeleciondas = viewDeOrdemDePagamento.GetSelectedRows().Where(rowNumber => viewDeOrdemDePagamento.IsValidRowHandle(rowNumber) && !viewDeOrdemDePagamento.IsGroupRow(rowNumber))
            .Select(rowNumber => viewDeOrdemDePagamento.GetRow(rowNumber) as Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento)
            .ToList();
        return ordensSeleciondas;
    }

    /// <summary>
    /// Defines the payment columns shared by both payment grids. Each ComoData, ComoCombo,
    /// ComoDecimal or ComSetaLaranja call follows the field it formats. The combo columns read
    /// lists loaded by CarregarDadosUsadosEmCombos, and the total column sums into the footer.
    /// </summary>
    private void FormataGridTransferencia(GridView viewDeTransacoesDePagamento)
    {
        viewDeTransacoesDePagamento.DefinirColunasCom<PagamentoDaOrdemDePagamento>()
            .IncluirCampo(c => c.ChaveBoleto, "Nº Interno", false)
            .IncluirCampo(c => c.DataDeVencimento, "Data de Vencimento", false)
            .ComoData()
            .IncluirCampo(c => c.DataDePagamento, "Data de pagamento", false)
            .ComoData()
            .IncluirCampo(c => c.Usuario, "Usuário", false)
            .NaoPermitirEdicao()
            .IncluirCampo(c => c.CodigoDoParceiro, "Código do PN", false)
            .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
            .IncluirCampo(c => c.NomeDoParceiro, "Nome do Parceiro de Negócio", false)
            .IncluirCampo(c => c.TipoMeioPagamento, "Tipo de Pagamento", false)
            .ComoCombo(_meiosDePagamentos, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.NumeroDoContrato, "Conta Origem", false)
            .ComoCombo(_todosOsContratos, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.FavorecidoContaNome, "Conta Destino", false)
            .IncluirCampo(c => c.NrTransferencia, "Nr.Transferência", false)
            .IncluirCampo(c => c.TipoTransferencia, "Tipo de transf", false)
            .ComoCombo(_tiposDeTransferencias, c => c.Codigo, c => c.Descricao)
            .IncluirCampo(c => c.TotalDoPagamento, "Total do Pagamento", false)
            .ComoDecimal(2)
            .ExibirRodape()
            .SomarNoRodape("{0:N2}")
            .IncluirCampo(c => c.SegmentoDoBoleto, "Segmento do Boleto", false)
            .ComoCombo(_todosSegmentosDoBoleto, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.FormaDePagamentoBanco, "Forma de Pagamento Banco", false)
            .ComoCombo(_todasFormasDePagamentoBanco, c => c.Key, c => c.Value)
            .IncluirCampo(c => c.NumeroPagamento, "N° do Contas a Pagar", false)
            .ComSetaLaranja(AoClicarSetaDoContasAPagar, false)
            .IncluirCampo(c => c.CodigoDaReceita, "Código da Receita", false)
            .IncluirCampo(c => c.IdentificadorFgts, "Identificador Fgts", false)
            .IncluirCampo(c => c.ValorPrincipal, "Valor Principal", false)
            .IncluirCampo(c => c.ValorMulta, "Valor de Multa", false)
            .IncluirCampo(c => c.ValorJuros, "Valor de Juros", false)
            .IncluirCampo(c => c.ValorOutraEntidade, "Valor Outras Entidades", false)
            .IncluirCampo(c => c.InscricaoTerceiro, "CNPJ/CPF de Terceiro", false)
            .IncluirCampo(c => c.TipoInscricaoTerceiro, "Tipo Inscrição de Terceiro", false)
            .ComoCombo(ListaDeTipoDeInscricao.ToList(), s => s.Key, s => s.Value)
            .IncluirCampo(c => c.NomeDoTerceiro, "Nome do Terceiro", false)
            .IncluirCampo(c => c.CnpjContribuinte, "CNPJ/CPF do Contribuinte", false)
            .IncluirCampo(c => c.TipoChavePix, "Tipo de Chave PIX", false)
            .ComoCombo(_tipoChavePix, c => c.ID, c => c.Description)
            .IncluirCampo(c => c.ChavePix, "Chave PIX", false)
            .IncluirCampo(c => c.LinkUrlPix, "Link Url / Chave PIX", false);
        // Exactly one of the two parameter branches applies: either ChaveBoleto gets a link arrow,
        // or the NumeroPagamento column is removed. Both look up columns by property name strings,
        // so renaming those properties breaks the lookups.
        if (!_parametroDoPagamento.NaoUtilizarFuncionalidadeBoletosSap)
        {
            viewDeTransacoesDePagamento.Columns["ChaveBoleto"].ComoSetaLaranja(BoLinkedObject.lf_BillOfExchange);
        }
        if (_parametroDoPagamento.NaoUtilizarFuncionalidadeBoletosSap) viewDeTransacoesDePagamento.Columns.Remove(viewDeTransacoesDePagamento.Columns["NumeroPagamento"]);
        viewDeTransacoesDePagamento.MultiSelecaoComCheckoBox();
        viewDeTransacoesDePagamento.ImprimirNumeroDeLinhas();
        viewDeTransacoesDePagamento.CreateMenuExport();
    }

    /// <summary>
    /// Both payment grids share this arrow handler, so the current tab decides which grid's focused
    /// row is opened.
    /// </summary>
    private void AoClicarSetaDoContasAPagar(object sender, ButtonPressedEventArgs e)
    {
        try
        {
            ExibirTelaDeContasAPagar(tabRemessa.SelectedTabPageIndex == tabPageDeTransacoesAbertas
                ? ViewTransacoesAberta
                : ViewTransacoesProcessada);
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Opens the vendor payment linked to the focused payment, using its NumeroPagamento. It
    /// returns without action when no valid row has focus, the row is not a payment, or
    /// NumeroBoleto is zero or negative.
    /// </summary>
    private void ExibirTelaDeContasAPagar(GridView gridViewBase)
    {
        if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle)) return;
        if (gridViewBase.GetRow(gridViewBase.FocusedRowHandle) is not PagamentoDaOrdemDePagamento pagamentoDaOrdemDePagamentoSelecionado) return;
        if (pagamentoDaOrdemDePagamentoSelecionado.NumeroBoleto <= 0) return;
        var linkedButtonEventArgs = new LinkedButtonEventArgs()
        {
            LinkedObjectType = BoLinkedObject.lf_VendorPayment,
            Values = new List<object>() { pagamentoDaOrdemDePagamentoSelecionado.NumeroPagamento }
        };
        Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
    }

    private void PreencherComboDeStatus()
    {
        var tiposDeStatusDaOrdemDePagamento = this.Resolve<ITodosOsEnumeradores>().ObterTodos<StatusDaOrdemDePagamentoEnum>();
        tiposDeStatusDaOrdemDePagamento[0].Description = "Todos os Status";
        statusDaOrdemCbo.PreencherComboCom(tiposDeStatusDaOrdemDePagamento, s => s.ID.To<int>(), s => s.Description);
        statusDaOrdemCbo.SelectedIndex = 0;
    }

    /// <summary>
    /// Removes the payments selected in the open payments grid from the focused open order, after
    /// confirmation. Rows that are not payments are skipped, and the grids are reloaded afterwards.
    /// </summary>
    private void removerPrevisoesButton_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.PagamentoOrdemPagamentoRemovePag, TipoDePermissaoEnum.Criar, true);
            Cursor.Current = Cursors.WaitCursor;
            var pagamentosSelecionados = ViewTransacoesAberta.GetSelectedRows();
            // Throws before the confirmation when no open order has focus.
            var ordemDePagamentoSelecionada = ObterOrdemDePagamentoParaRemoverPagamanetos();
            if (pagamentosSelecionados == null) throw new Exception("Não há previsão selecionada");
            if (this.ConfirmQuertion("Deseja remover a previsão selecionada ?") == false) return;
            var pagamentos = new List<PagamentoDaOrdemDePagamento>();
            foreach (var linhaSelecionada in pagamentosSelecionados)
            {
                if (ViewTransacoesAberta.GetRow(linhaSelecionada) is not PagamentoDaOrdemDePagamento pagamento)
                {
                    continue;
                }

                pagamentos.Add(pagamento);
            }
            _servicoDeOrdemDePagamento.RemoverPagamentos(pagamentos, ordemDePagamentoSelecionada);
            AplicarFiltros();
            ShowSucessfullMessage("Operação realizada com sucesso.");
            Cursor.Current = Cursors.Default;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Processes the selected open orders in two groups. Orders that are not Online go to file
    /// generation in the chosen folder, and Online orders go through ProcessarOnline. The finally
    /// block reloads the grids, restores the cursor and closes the helper on every path, including
    /// a cancel or an error.
    /// </summary>
    private void cmdProcess_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.PagamentoOrdemPagamentoProcessar, TipoDePermissaoEnum.Criar, true);

            // The helper starts before any check, so the finally block's FecharProcesso has
            // something to close even when validation throws.
            _ajudaExplorerWindwos = new AjudaExplorerWindwos();
            _ajudaExplorerWindwos.IniciarExplorerSeNecessario();
            var ordensSelecionadas = ObterOrdensSelecionadas(StatusDaOrdemDePagamentoEnum.Aberta);
            if (!ordensSelecionadas.Any()) throw new Exception("Não há ordem de pagamento selecionada");
            if (this.ConfirmQuertion("Deseja processar a(s) orden(s) de pagamento selecionada(s)?") == false) return;

            Cursor.Current = Cursors.WaitCursor;
            var ordensSemOnline = ordensSelecionadas.Where(c => c.TipoDePagamentoEnum is not TipoDaOrdemDePagamentoEnum.Online).ToList();
            var ordensOnline =  ordensSelecionadas.Where(c => c.TipoDePagamentoEnum is TipoDaOrdemDePagamentoEnum.Online).ToList();
            if (ordensSemOnline.Any())
            {
                // Cancelling the folder dialog returns at once, so the Online orders in the same
                // selection are not sent either.
                if (_parametroDoPagamento is { PermitirAlterarDiretorioRemessa: true })
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog
                    {
                        SelectedPath = PastaAnterior,
                        ShowNewFolderButton = true,
                        Description = "Selecionar Diretório"
                    };
                    if (fbd.ShowDialog(this) != DialogResult.OK) return;
                    PastaAnterior = fbd.SelectedPath;

                }
                var arquivos = _servicoDeOrdemDePagamento.Processar(ordensSemOnline, PastaAnterior);
                // More than one file reports a count; for example, 3 files give "Foram gerados [3]
                // arquivos". Otherwise the first file name is shown.
                var mensagemDeSalvamento = arquivos.Count > 1 ? $"Foram gerados [{arquivos.Count}] arquivos, durante o processamento das ordens selecionadas!" : "O Arquivo [" + arquivos[0] + "] foi salvo com sucesso!";
                Obberel.UI.Application.GetInstance()
                    .SetTextOnStatusBar(mensagemDeSalvamento, BoMessageTime.WaitingSecond,
                        BoStatusBarMessageType.SBMT_Success);
            }

            if (ordensOnline.Any())
            {
                var listaDeExcessao = new List<PagamentoExcessao>();
                // ProcessarOnline returns one entry per failure. Any entry opens the error list
                // dialog instead of the success message.
                listaDeExcessao.AddRange(_servicoDeOrdemDePagamento.ProcessarOnline(ordensOnline));
                if (listaDeExcessao.Any())
                {
                    var msg = "Erros ocorridos ao Enviar os Pagamento Online por API";
                    var formPagamentoExcecao = new FormPagamentoExcecao(listaDeExcessao, msg);
                    formPagamentoExcecao.ShowDialog();
                }
                else
                {
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
            }

        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
        finally
        {
            AplicarFiltros();
            Cursor.Current = Cursors.Default;
            _ajudaExplorerWindwos?.FecharProcesso();
        }
    }

    /// <summary>
    /// Cancels the selected processed orders after confirmation, then reloads the grids. With
    /// nothing selected it throws, and the catch shows the message.
    /// </summary>
    private void botaoDeCancelar_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.PagamentoOrdemPagamentoCancelar, TipoDePermissaoEnum.Criar, true);
            var ordensSelecionadas = ObterOrdensSelecionadas(StatusDaOrdemDePagamentoEnum.Processada);
            Cursor.Current = Cursors.WaitCursor;
            if (!ordensSelecionadas.Any()) throw new Exception("Não há ordem de pagamento selecionada");
            if (this.ConfirmQuertion("Deseja cancelar a(s) orden(s) de pagamento selecionada(s)?") == false) return;

            Cursor.Current = Cursors.WaitCursor;
            _servicoDeOrdemDePagamento.Cancelar(ordensSelecionadas);
            AplicarFiltros();
            ShowSucessfullMessage("Operação realizada com sucesso.");
            Cursor.Current = Cursors.Default;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Saves the last generated file again for the selected processed orders that are not Online.
    /// If only Online orders are selected, it throws at once. In a mixed selection, the files are
    /// saved and reported first, and a final throw then lists the Online codes. For example, Online
    /// order 12 with CNAB order 15 saves 15's file and then shows "Ordens [12] ...".
    /// </summary>
    private void cmdSaveFile_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.PagamentoOrdemPagamentoSalvarArquivo, TipoDePermissaoEnum.Criar, true);
            // The processed grid's selection is read twice, once for each group.
            var ordensSelecionadas = ObterOrdensSelecionadas(StatusDaOrdemDePagamentoEnum.Processada).Where(c=>c.TipoDePagamentoEnum != TipoDaOrdemDePagamentoEnum.Online).ToList();
            var ordensComPagamentoOnline = ObterOrdensSelecionadas(StatusDaOrdemDePagamentoEnum.Processada).Where(c=> c.TipoDePagamentoEnum == TipoDaOrdemDePagamentoEnum.Online).ToList();
            if (!ordensSelecionadas.Any() && ordensComPagamentoOnline.Any()) throw new Exception("Ordens [" + string.Join(",", ordensComPagamentoOnline.Select(c=>c.Codigo)) + "] não permite salva arquivo");

            if (!ordensSelecionadas.Any()) throw new Exception("Não há ordem de pagamento selecionada");
            Cursor.Current = Cursors.WaitCursor;

            if (_parametroDoPagamento is { PermitirAlterarDiretorioRemessa: true })
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog
                {
                    SelectedPath = PastaAnterior,
                    ShowNewFolderButton = true,
                    Description = "Selecionar Diretório"
                };
                if (fbd.ShowDialog(this) != DialogResult.OK) return;
                PastaAnterior = fbd.SelectedPath;

            }

            // Uses PastaAnterior whether or not the dialog was shown, so without the parameter the
            // previous or empty folder is used.
            var salvosArquivos =
                _servicoDeOrdemDePagamento.SalveUltimoArquivoGeradoEm(ordensSelecionadas, PastaAnterior);
            ShowSucessfullMessage("Operação realizada com sucesso.");
            AplicarFiltros();

            Cursor.Current = Cursors.Default;
            var mensagemDeSalvamento = salvosArquivos.Count > 1 ? $"Foram Salvos [{salvosArquivos.Count}] arquivos!" : "O Arquivo [" + salvosArquivos[0] + "] foi salvo com sucesso!";
            Obberel.UI.Application.GetInstance()
                .SetTextOnStatusBar(mensagemDeSalvamento, BoMessageTime.WaitingSecond,
                    BoStatusBarMessageType.SBMT_Success);
            if (ordensComPagamentoOnline.Any()) throw new Exception("Ordens [" + string.Join(",", ordensComPagamentoOnline.Select(c => c.Codigo)) + "] não permite salvar arquivos");

        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Including and removing payments only apply to open orders, so both buttons are visible only
    /// on the open tab.
    /// </summary>
    private void tabRemessa_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        incluirPrevisoesButton.Visible = ((DevExpress.XtraTab.XtraTabControl)sender).SelectedTabPageIndex == tabPageDeTransacoesAbertas;
        removerPrevisoesButton.Visible = ((DevExpress.XtraTab.XtraTabControl)sender).SelectedTabPageIndex == tabPageDeTransacoesAbertas;
    }

    private void ButtonListar_Click(object sender, EventArgs e)
    {
        try
        {
            AplicarFiltros();
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Builds the filter list and queries once. A contract code in the field filters by that
    /// contract. With no code and branch restriction on, it filters by every contract of the user's
    /// branches. With neither, it adds no contract filter.
    /// </summary>
    private void AplicarFiltros()
    {
        var filtrosAplicados = new List<IFiltraOrdemDePagamento>();
        if (!string.IsNullOrEmpty(codigoDoContratoEdit.Text))
        {
            // Goes through ObterContratoSelecionado, so a stored contract with a positive code
            // wins over whatever text is in the code field.
            _filtraOrdemDePagamentoPorContrato.ContratosCodigo = new() { ObterContratoSelecionado().Codigo };
            filtrosAplicados.Add(_filtraOrdemDePagamentoPorContrato);
        }
        else
        {
            if (_exibirSomenteTituloFilialUsuario)
            {
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                var contratos = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial });
                _filtraOrdemDePagamentoPorContrato.ContratosCodigo = contratos.Select(x => x.Codigo).ToList();
                filtrosAplicados.Add(_filtraOrdemDePagamentoPorContrato);
            }
        }
        // The end date counts only when a start date is set; an end date on its own is ignored.
        // The filter objects are shared fields, so an empty end date field resets the end date on
        // the filter.
        if (!string.IsNullOrEmpty(dataDaOrdemDeEdit.Text))
        {
            _filtraOrdemDePagamentoPorData.DataDeInicio = Convert.ToDateTime(dataDaOrdemDeEdit.EditValue);
            if (!string.IsNullOrEmpty(dataDaOrdemAte.Text))
            {
                _filtraOrdemDePagamentoPorData.DataDeTermino = Convert.ToDateTime(dataDaOrdemAte.EditValue);
            }
            else
            {
                _filtraOrdemDePagamentoPorData.DataDeTermino = default;
            }
            filtrosAplicados.Add(_filtraOrdemDePagamentoPorData);
        }
        // The selected item's code, not its index; code 0 adds no status filter.
        var statuDaOrdem = statusDaOrdemCbo.ObterCodigo<int>();
        if (statuDaOrdem != 0)
        {
            _filtraOrdemDePagamentoPorStatus.ListaDeStatus = new List<int> { statuDaOrdem };
            filtrosAplicados.Add(_filtraOrdemDePagamentoPorStatus);
        }

        // One result list feeds both tabs, and AtualizaGridComOrdensDePagamentos splits it by
        // status.
        var ordensDePagamento = _servicoDeOrdemDePagamento.ObterPor(filtrosAplicados.ToArray());

        // ObterStatusOrdemDePagamento never returns Processada, so the open grid always receives
        // the orders whose status is not Processada.
        AtualizaGridComOrdensDePagamentos(viewOrdemDePagamentoAbertas, ordensDePagamento, ObterStatusOrdemDePagamento());
        AtualizaGridComOrdensDePagamentos(viewOrdemDePagamentoProcessadas, ordensDePagamento, StatusDaOrdemDePagamentoEnum.Processada);
        // A status code of 2 brings the processed tab forward; any other code shows the open tab.
        tabRemessa.SelectedTabPageIndex = statuDaOrdem != 2 ? tabPageDeTransacoesAbertas : TabPageDeTransacoesProcessados;
    }

    private StatusDaOrdemDePagamentoEnum ObterStatusOrdemDePagamento()
    {
        var status = (StatusDaOrdemDePagamentoEnum)statusDaOrdemCbo.SelectedIndex;
        status = status == StatusDaOrdemDePagamentoEnum.Processada ? StatusDaOrdemDePagamentoEnum.Todos : status;
        return status;
    }

    /// <summary>
    /// Binds the orders matching the status, fits the columns, then refills the payment grid that
    /// belongs to this order grid. Processada maps to the processed payments grid, and any other
    /// status to the open one.
    /// </summary>
    private void AtualizaGridComOrdensDePagamentos(GridView gridView, List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento, StatusDaOrdemDePagamentoEnum statusDaOrdem)
    {
        gridView.GridControl.DataSource = ObterOrdemDePagamentos(ordensDePagamento, statusDaOrdem);
        gridView.BestFitColumns();
        var gridViewDePagamentos = statusDaOrdem == StatusDaOrdemDePagamentoEnum.Processada ? ViewTransacoesProcessada : ViewTransacoesAberta;
        PreencherGridDeTransacoes(gridView, gridViewDePagamentos);
    }

    /// <summary>
    /// Only Processada against everything else is distinguished. Both branches sort by descending
    /// code, so codes 3, 9, 5 appear as 9, 5, 3.
    /// </summary>
    private List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterOrdemDePagamentos(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento, StatusDaOrdemDePagamentoEnum statusDaOrdem)
    {
        return statusDaOrdem == StatusDaOrdemDePagamentoEnum.Processada ?

            ordensDePagamento.Where(c => c.Status == StatusDaOrdemDePagamentoEnum.Processada).OrderByDescending(x => x.Codigo).ToList() :
            ordensDePagamento.Where(c => c.Status != StatusDaOrdemDePagamentoEnum.Processada).OrderByDescending(c => c.Codigo).ToList();

    }

    /// <summary>
    /// Approves or rejects the selected open orders, keeping only those awaiting approval. Yes
    /// approves them. No opens the reason form and rejects them only if that form returns OK.
    /// Errors go to the status bar instead of a message box.
    /// </summary>
    private void buttonAprovarOrdens_Click(object sender, EventArgs e)
    {
        try
        {
            var ordensSelecionadas = ObterOrdensSelecionadas(StatusDaOrdemDePagamentoEnum.Aberta);
            var ordensFiltradassPorAguardandoAprovacao = ordensSelecionadas.Where(c => c.Status == StatusDaOrdemDePagamentoEnum.AguardandoAprovacao).ToList();
            // Selections with no order awaiting approval throw, and the status bar shows the
            // message.
            if (!ordensFiltradassPorAguardandoAprovacao.Any()) throw new Exception("Somente ordens de pagamentos aguardando aprovação podem ser aprovadas!");


            switch (MessageBox("Deseja Aprovar as Ordens Selecionadas?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    _servicoAprovacaoPagamento.AprovarOrdemPagamento(ordensFiltradassPorAguardandoAprovacao, _usuarioConectado.UserName);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                    break;
                case DialogResult.No:
                    var motivoReprovacaoForm = new MotivoReprovacaoForm();
                    if (motivoReprovacaoForm.ShowDialog(this) == DialogResult.OK)
                    {
                        _servicoAprovacaoPagamento.ReprovarOrdemPagamento(ordensFiltradassPorAguardandoAprovacao, _usuarioConectado.UserName, motivoReprovacaoForm.Motivo);
                        ShowSucessfullMessage("Operação realizada com sucesso.");
                    }
                    break;
            }

        }
        catch (Exception exception)
        {
            SetTextOnStatusBar(exception.Message,
                BoMessageTime.WaitForever,
                BoStatusBarMessageType.SBMT_Error);
        }
        // The refresh sits after the try/catch, so the grids reload after success and failure
        // alike.
        AplicarFiltros();
    }

    /// <summary>
    /// Paints the cells of open orders with status PendenteDeEnvioPix red. Invalid handles and
    /// non-order rows keep the default look, and errors go to the status bar rather than a message
    /// box.
    /// </summary>
    private void viewOrdemDePagamentoAbertas_CustomDrawCell_1(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            if (!viewOrdemDePagamentoAbertas.IsValidRowHandle(e.RowHandle)) return;

            if (viewOrdemDePagamentoAbertas.GetRow(e.RowHandle) is not Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento) return;
            if (ordemDePagamento.Status == StatusDaOrdemDePagamentoEnum.PendenteDeEnvioPix)
                e.Appearance.BackColor = Color.Red;
        }
        catch (Exception exception)
        {
            SetTextOnStatusBar(exception.Message,
                BoMessageTime.WaitForever,
                BoStatusBarMessageType.SBMT_Error);
        }
    }
}
