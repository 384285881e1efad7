/*
 * Backs a Windows Forms screen for maintaining bank payment contracts. The constructor stores the
 * injected repositories and services and builds the designer controls. It then reads the general
 * parameters, fills the combos and grids, loads a contract into _contratoBancarioDePagamento and
 * shows or hides the optional sections to match that contract. Event handlers toggle the
 * visibility of dependent controls and run connectivity tests for the online payment and DDA APIs.
 * Each test first calls PreencherClasse and then hands _contratoBancarioDePagamento to a service.
 * Handlers and load steps share _contratoBancarioDePagamento and _parametroSelecionado, which is
 * why the constructor's call order matters.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parametros;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.DI;
using Obberel.UI;
using System;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.WebHook;
namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm : Obberel.UI.Form
    {
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly ITodasAsFormasDePagamento _todasAsFormasDePagamento;
        private readonly ITodasAsFormasDePagamentoDoContratoDePagamento _todasAsFormasDePagamentoDoContratoDePagamento;
        private readonly ITodosOsCodigosDeMovimentoDeRemessa _todosOsCodigosDeMovimentoDeRemessa;
        private readonly ITodosOsTipoDeEndereco _todosOsTipoDeEndereco;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly IServicoDeDda _servicoDeDda;
        private readonly IServicoApiDePagamentoOnline _servicoApiDePagamentoOnline;
        private readonly IServicoPagamentoOnline _servicoPagamentoOnline;
        private readonly ITodasAsFilialDoContratoDePagamento _todasAsFilialDoContratoDePagamento;
        private readonly IServicoDePagamento _servicoDePagamento;
        private readonly IServicoCertificado _servicoCertificado;
        private readonly IServicoDeTransferenciaParaCliente _servicoDeTransferenciaParaCliente;
        private readonly IServicoDeTransferenciaEntreConta _servicoDeTransferenciaEntreConta;
        /// <summary>
        /// Read once in the constructor from ITodosOsParametros.Obter and never reassigned. Code
        /// that reads it, such as PreencherTipoValidacaoInscricaoTitularNoBanco, treats null as
        /// "feature not enabled" rather than failing.
        /// </summary>
        private readonly Parametro _parametroSelecionado;
        private readonly IServicoApiDeDdaOnline _servicoApiDeDdaOnline;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IPermissao _permissao;
        /// <summary>
        /// The contract currently shown on the screen. It is the only non-readonly domain reference
        /// here, so it may be null or be replaced after construction. The constructor and
        /// PreencherComboVersaoWebHookSeNecessario check it for null before reading its flags, and
        /// the API test handlers pass it to the services as PreencherClasse leaves it.
        /// </summary>
        private ContratoBancarioDePagamento _contratoBancarioDePagamento;
        /// <summary>
        /// Remittance file name pattern with three placeholders: the date in ddMMyy form, a file
        /// sequence and a remittance sequence, each formatted with N0, plus a fixed PG prefix and
        /// .REM extension. Whatever expands the placeholders must recognise these exact tokens.
        /// </summary>
        private const string TemplateNomeArquivoRemessa = "PG{Date:ddMMyy}{SeqFile:N0}{SeqRem:N0}.REM";

        private IFormulario<ContratoBancarioDePagamento>
            _formularioContrato;

        /// <summary>
        /// Wildcard used as the default search mask for return files, matching any name that ends
        /// in .RET.
        /// </summary>
        private readonly string _filtroPadraoParaArquivoDeRetorno = "*.RET";
        /// <summary>
        /// Index of the first tab page. The constructor selects it so the form always opens on the
        /// general tab, whatever tab was active in the designer.
        /// </summary>
        private const int TabContratoGuiaGeral = 0;
        private const string StringZero = "0";
        /// <summary>
        /// Evaluates to 1, because decimal.One is converted to int. It serves as the first
        /// remittance sequence number.
        /// </summary>
        private readonly int _numeroInicialSequencialRemessa = ConvertExtentions.To<int>(decimal.One);
        /// <summary>
        /// Standard designer container. It stays null unless the designer code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every control field from here down is created by InitializeComponent. Until that call
        /// runs, all of them are null, so no code may touch them earlier in the constructor.
        /// </summary>
        private Obberel.UI.EditText contaRiscoSacadoCodigoEdit;
        private Obberel.UI.EditTextButton contaRiscoSacadoDescricaoEdit;
        private Obberel.UI.SpliContainer divisaoDeContrato;
        private Obberel.UI.CheckBox ckbExibirVinculadosParcelas;
        private DevExpress.XtraGrid.GridControl gridDeContratos;
        private GridView viewContratos;
        private Obberel.UI.Button duplicarButton;
        private Obberel.UI.Button removeButton;
        private Obberel.UI.TabControl tabContrato;
        private XtraTabPage tabPageGeral;
        private Obberel.UI.CheckBox agrupaBaixaChk;
        private Obberel.UI.StaticText staticText8;
        private Obberel.UI.EditText nomeDoArquivoEdit;
        private Obberel.UI.StaticText staticText10;
        private Obberel.UI.StaticText staticText7;
        private Obberel.UI.ComboBoxSimple layoutRetornoCombo;
        private Obberel.UI.EditText contaDigitoEdit;
        private Obberel.UI.StaticText staticText6;
        private Obberel.UI.EditText agenciaDigitoEdit;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.EditTextButton contaCorrenteEdit;
        private Obberel.UI.ComboBoxSimple bancoCombo;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.ChooseButton selecionarDiretorioRetornoButton;
        private Obberel.UI.ChooseButton selecionarDiretorioEdit;
        private Obberel.UI.EditText sequencialDaRemessaEdit;
        private Obberel.UI.StaticText staticText4;
        private Obberel.UI.EditText nomeDoProximoArquivoEdit;
        private Obberel.UI.StaticText nomeDoProximoArquivoStatic;
        private Obberel.UI.EditText prefixoNrDocumentoEdit;
        private Obberel.UI.StaticText nomeDoArquivoStatic;
        private Obberel.UI.StaticText layoutRetornoStatic;
        private Obberel.UI.EditText diretorioRetornoEdit;
        private Obberel.UI.StaticText diretorioRetornoStatic;
        private Obberel.UI.EditText diretorioRemessaEdit;
        private Obberel.UI.StaticText directorioRemessaStatic;
        private Obberel.UI.ComboBoxSimple layoutDaRemessaCombo;
        private Obberel.UI.StaticText layoutDaRemessaStatic;
        private Obberel.UI.ComboBoxSimple filialCombo;
        private Obberel.UI.StaticText filialStatic;
        private Obberel.UI.StaticText dadosDaContaStatic;
        private Obberel.UI.EditText convenioEdit;
        private Obberel.UI.StaticText convenioStatic;
        private Obberel.UI.StaticText contaCorrenteStatic;
        private Obberel.UI.EditTextButton agenciaEdit;
        private Obberel.UI.StaticText agenciaSatatic;
        private Obberel.UI.StaticText bancoStatic;
        private Obberel.UI.EditText dataCriacaoEdit;
        private Obberel.UI.StaticText lblData;
        private Obberel.UI.EditText codigoEdit;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText descricaoStatic;
        private Obberel.UI.EditText descricaoEdit;
        private XtraTabPage tabPageFormaDePagamento;
        private Obberel.UI.DataGrid grdFormaDePagamento;
        private GridView viewFormaDePagamento;
        private Obberel.UI.Button RemoverFormabutton;
        private Obberel.UI.CheckBox sequenciaDiariaArquivoPorConverioChk;
        private Obberel.UI.StaticText staticCodigoMovimetoRemessa;
        private Obberel.UI.ComboBoxSimple CodigoMovimentoRemessaCombo;
        private Obberel.UI.StaticText staticText11;
        private Obberel.UI.ComboBoxSimple TipoDeEnderecoCombo;
        private Obberel.UI.CheckBox chkContratoPadrao;
        private Obberel.UI.CheckBox chkRestringirProjeto;
        private Obberel.UI.EditText projetoEdit;
        private Obberel.UI.EditTextButton projetoNomeEdit;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.EditText paisBancoEdit;
        private Obberel.UI.StaticText staticText12;
        private Obberel.UI.EditText filtroParaArquivoDeRetornoEdit;
        private Obberel.UI.CheckBox chkProcessaRetornoPeloServico;
        private Obberel.UI.StaticText staticText13;
        private Obberel.UI.EditText parametroTransmissaoEdit;
        /// <summary>
        /// Holds the extra contract options, mostly checkboxes that change how remittance and
        /// return files are produced and processed.
        /// </summary>
        private XtraTabPage tabMaisConfiguracoes;
        private Obberel.UI.CheckBox chkNaoBloquearCodigoBarrasSegmentoGoverno;
        private Obberel.UI.CheckBox chkRestringirfilial;
        private Obberel.UI.CheckBox chkNaoBloquearCodigoBarrasSemValor;
        private Obberel.UI.CheckBox chkCreditoEmContaRealtime;
        private Obberel.UI.CheckBox chkNaoBloquearBoletoVencido;
        private Obberel.UI.StaticText staticText14;
        private Obberel.UI.EditText codigoDoCompromissoEdit;
        private Obberel.UI.CheckBox chkProcessarBaixaIndividualRetorno;
        private Obberel.UI.ComboBoxSimple itemDeFormularioCombo;
        private Obberel.UI.StaticText staticText15;
        private Obberel.UI.Button cancelButton;
        private Obberel.UI.Button editarButton;
        private Obberel.UI.Button salvarButton;
        private Obberel.UI.CheckBox chkPermitirSomenteUmLoteNaRemessa;
        private Obberel.UI.ComboBoxSimple itemDeAprovacaoPagamentoCombo;
        private Obberel.UI.StaticText staticText16;
        private Obberel.UI.EditText contaOperacaoEdit;
        private Obberel.UI.StaticText staticText17;
        private Obberel.UI.CheckBox chkAtribuirProjetoDocumentoPagamento;
        private Obberel.UI.CheckBox chkNaoGerarSegmentoB;
        private Obberel.UI.CheckBox chkPermitirPagamentoRetroativo;
        private Obberel.UI.CheckBox chkEnviarComprovanteProcessamentoRetorno;
        /// <summary>
        /// DDA tab. Its directory, filter and layout fields sit beside the automation and
        /// automatic-linking checkboxes that AssinarEventosControles wires up.
        /// </summary>
        private XtraTabPage tabPageDda;
        private Obberel.UI.CheckBox chkValidarCnpjDaEmpresaVinculoAutomaticoDda;
        private Obberel.UI.CheckBox chkNaoImportarLotesDdaDeFiliaisNaoCadastradas;
        private Obberel.UI.CheckBox chkNaoVincularDdaQuandoEncontrarMaisDeUmaParcela;
        private Obberel.UI.ChooseButton selecionarDiretorioDeDdaButton;
        private Obberel.UI.StaticText staticFiltroArquivoDda;
        private Obberel.UI.EditText filtroParaArquivoDeDdaEdit;
        private Obberel.UI.CheckBox chkUsarCnpjRaizNoDda;
        private Obberel.UI.EditText diretorioDdaEdit;
        private Obberel.UI.StaticText staticDiretorioDda;
        private Obberel.UI.CheckBox chkUtilizarServicoAutomatizacaoDda;
        private Obberel.UI.StaticText staticText9;
        private Obberel.UI.ComboBoxSimple layoutDdaCombo;
        private Obberel.UI.StaticText staticoNumeroDiasParaVinculo;
        private Obberel.UI.EditText numeroDiasParaVinculoEdit;
        private Obberel.UI.CheckBox chkVinculoAutomaticoServicoDda;
        private Obberel.UI.StaticText staticText18;
        private Obberel.UI.EditText codigoCeiEdit;
        private Obberel.UI.EditText tipoCompromissoEdit;
        private Obberel.UI.StaticText staticText19;
        private Obberel.UI.CheckBox chkInativa;
        /// <summary>
        /// API tab for online payment. gbParamApi groups the environment, certificate, version,
        /// URLs, authentication keys and token fields that the communication test works from.
        /// </summary>
        private XtraTabPage tabPageApi;
        private Obberel.UI.CheckBox chkPagamentoOnlineApi;
        private Obberel.UI.GroupBox gbParamApi;
        private Obberel.UI.ComboBox cbTipoAmbienteApi;
        private Obberel.UI.ComboBox cbCertificadoApi;
        private Obberel.UI.ComboBox cbVersaoApi;
        private Obberel.UI.EditText edUrlProcessoApi;
        private Obberel.UI.StaticText lbTipoAmbienteApi;
        private Obberel.UI.StaticText lbCertificado;
        private Obberel.UI.StaticText lbVersaoApi;
        private Obberel.UI.EditText edUrlTokenApi;
        private Obberel.UI.EditText edChaveAutenticacao3Api;
        private Obberel.UI.EditText edValidadeTokenApi;
        private Obberel.UI.EditText edChaveAutenticacao2Api;
        private Obberel.UI.EditText edChaveAutenticacao1Api;
        private Obberel.UI.StaticText lbToken;
        private Obberel.UI.EditMemo edTokenApi;
        private Obberel.UI.StaticText lbUrlProcessoApi;
        private Obberel.UI.StaticText lbUrlToken;
        private Obberel.UI.StaticText lbChaveAutenticacao3Api;
        private Obberel.UI.StaticText lbValidadeToken;
        private Obberel.UI.StaticText lbChaveAutenticacao2Api;
        private Obberel.UI.StaticText lbChaveAutenticacao1Api;
        private Obberel.UI.Button cmdLog;
        private Obberel.UI.Button cmdTesteComunicacaoAPI;
        private Obberel.UI.CheckBox chkAnexarComprovanteDocumentos;
        private Obberel.UI.CheckBox chkNaoGerarSegmentoJ52;
        private Obberel.UI.CheckBox chkIntegracaoVanApi;
        private Obberel.UI.CheckBox chkVanApiNaoSalvarArquivoRemessaDiretorio;
        private Obberel.UI.StaticText vanApiCodigoLb;
        private Obberel.UI.ComboBox cbVanApiCodigo;
        private Obberel.UI.CheckBox chkPermitirImportarArquivosComMesmoNome;
        private Obberel.UI.Button cmdDefinirFiliais;
        private Obberel.UI.StaticText staticText20;
        private Obberel.UI.ComboBoxSimple cbTipoValidacaoInscricaoTitularNoBanco;
        private Obberel.UI.CheckBox chkContratoPadraoDaFilial;
        private Obberel.UI.CheckBox chkAnexarComprovanteContaAPagar;
        private Obberel.UI.Button journalEntryHistButton;
        private Obberel.UI.EditText txtSequencialPagamentoOnline;
        private Obberel.UI.StaticText lbSequencialPagamentoOnline;
        private Obberel.UI.Button cmdParametroApi;
        private Obberel.UI.CheckBox chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento;
        private Obberel.UI.CheckBox chkNaoExibirPdfComprovanteAoEmitir;
        private Obberel.UI.CheckBox chkIdentificarParceiroPorCnpjRaizVinculoAutomaticoDda;
        private Obberel.UI.CheckBox chkGerarSegmentoF;
        private Obberel.UI.StaticText lbVersaoWebHook;
        private Obberel.UI.ComboBox cbVersaoWebHook;
        private Obberel.UI.CheckBox chkHabilitarWebHook;
        private Obberel.UI.CheckBox chkDdaOnlineApi;
        /// <summary>
        /// DDA counterpart of gbParamApi, with its own environment, version and certificate combos.
        /// Only this group adds a last-record-number field, and cmdTesteComunicacaoDdaAPI tests
        /// these settings.
        /// </summary>
        private Obberel.UI.GroupBox gbDdaParamApi;
        private Obberel.UI.EditText edDdaNrUltimoRegistroApi;
        private Obberel.UI.StaticText lbDdaNrUltimoRegistroApi;
        private Obberel.UI.Button cmdTesteComunicacaoDdaAPI;
        private Obberel.UI.ComboBox cbDdaTipoAmbienteApi;
        private Obberel.UI.ComboBox cbDdaCertificadoApi;
        private Obberel.UI.ComboBox cbDdaVersaoApi;
        private Obberel.UI.EditText edDdaUrlProcessoApi;
        private Obberel.UI.StaticText lbDdaTipoAmbienteApi;
        private Obberel.UI.StaticText lbDdaCertificadoApi;
        private Obberel.UI.StaticText lbDdaVersaoApi;
        private Obberel.UI.EditText edDdaUrlTokenApi;
        private Obberel.UI.EditText edDdaChaveAutenticacao3Api;
        private Obberel.UI.EditText edDdaValidadeTokenApi;
        private Obberel.UI.EditText edDdaChaveAutenticacao2Api;
        private Obberel.UI.EditText edDdaChaveAutenticacao1Api;
        private Obberel.UI.StaticText lbDdaTokenApi;
        private Obberel.UI.EditMemo edDdaTokenApi;
        private Obberel.UI.StaticText lbDdaUrlProcessoApi;
        private Obberel.UI.StaticText lbDdaUrlTokenApi;
        private Obberel.UI.StaticText lbDdaChaveAutenticacao3Api;
        private Obberel.UI.StaticText lbDdaValidadeTokenApi;
        private Obberel.UI.StaticText lbDdaChaveAutenticacao2Api;
        private Obberel.UI.StaticText lbDdaChaveAutenticacao1Api;
        private Obberel.UI.CheckBox chkVinculoAutomaticoParaTerceiro;
        private Obberel.UI.CheckBox chkCarregarJurosMultaDescontoDoDdaVinculoManual;

        /// <summary>
        /// All collaborators arrive by constructor injection except IPermissao and IServicoWebHook,
        /// which are resolved from the container at the point of use. The body order matters:
        /// InitializeComponent must run before any control is touched, and the parameters must be
        /// read before the combo-filling methods that consult them.
        /// </summary>
        public ContratosBancariosForm(
            IServicoDoContrato servicoDoContrato,
            ITodosOsBancos todosOsBancos,
            ITodasAsFiliais todasAsFiliais,
            ITodasAsFormasDePagamento todasAsFormasDePagamento,
            ITodasAsFormasDePagamentoDoContratoDePagamento todasAsFormasDePagamentoDoContratoDePagamento,
            ITodosOsCodigosDeMovimentoDeRemessa todosOsCodigosDeMovimentoDeRemessa,
            ITodosOsTipoDeEndereco todosOsTipoDeEndereco,
            IEmpresaLogada empresaLogada,
            ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario,
            ITodosOsParametros todosOsParametros,
            IServicoApiDePagamentoOnline servicoApiDePagamentoOnline,
            IServicoPagamentoOnline servicoPagamentoOnline,
            ITodasAsFilialDoContratoDePagamento todasAsFilialDoContratoDePagamento,
            IServicoDePagamento servicoDePagamento,
            IServicoCertificado servicoCertificado,
            IServicoDeTransferenciaParaCliente servicoDeTransferenciaParaCliente,
            IServicoDeTransferenciaEntreConta servicoDeTransferenciaEntreConta,
            IServicoApiDeDdaOnline servicoApiDeDdaOnline,
            IServicoDeDda servicoDeDda)
        {
            _servicoDoContrato = servicoDoContrato;
            _todosOsBancos = todosOsBancos;
            _todasAsFiliais = todasAsFiliais;
            _todasAsFormasDePagamento = todasAsFormasDePagamento;
            _todasAsFormasDePagamentoDoContratoDePagamento = todasAsFormasDePagamentoDoContratoDePagamento;
            _todosOsCodigosDeMovimentoDeRemessa = todosOsCodigosDeMovimentoDeRemessa;
            _todosOsTipoDeEndereco = todosOsTipoDeEndereco;
            _empresaLogada = empresaLogada;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _servicoApiDePagamentoOnline = servicoApiDePagamentoOnline;
            _servicoPagamentoOnline = servicoPagamentoOnline;
            _todasAsFilialDoContratoDePagamento = todasAsFilialDoContratoDePagamento;
            _servicoDePagamento = servicoDePagamento;
            // Resolved through this.Resolve instead of being injected, then queried at once for
            // the contract screen's edit/search permission, passing true as the third argument.
            _permissao = this.Resolve<IPermissao>();
            _permissao.TemPermisssao(Seguranca.PagamentoContrato, TipoDePermissaoEnum.EditaPesquisa, true);
            _servicoCertificado = servicoCertificado;
            _servicoDeTransferenciaParaCliente = servicoDeTransferenciaParaCliente;
            _servicoDeTransferenciaEntreConta = servicoDeTransferenciaEntreConta;
            _servicoApiDeDdaOnline = servicoApiDeDdaOnline;
            _servicoDeDda = servicoDeDda;
            // Everything after this line may use the designer controls. Moving any control access
            // above it would hit null fields.
            InitializeComponent();
            // Obtained after InitializeComponent but before
            // PreencherTipoValidacaoInscricaoTitularNoBanco, which reads this field to enable
            // itemDeFormularioCombo. Reversing the order would always leave that combo disabled.
            _parametroSelecionado = todosOsParametros.Obter();
            // Stacks the edit button on the save button's position, so both occupy one spot on the
            // screen.
            editarButton.Location = salvarButton.Location;
            tabContrato.SelectedTabPageIndex = TabContratoGuiaGeral;
            // Attached before the contract is loaded. If loading changes this checkbox's state,
            // the handler already fires and adjusts the Van API controls then.
            chkIntegracaoVanApi.CheckStateChanged += ChkIntegracaoVanApi_CheckStateChanged;
            // Hidden unconditionally at startup. Nothing in the constructor makes it visible
            // again.
            chkAnexarComprovanteContaAPagar.Visible = false;
            // Wires the DDA, inactive, API-version and environment, individual-return and DDA-API
            // handlers before the contract is loaded, so those handlers also run for any change
            // made while the controls are filled.
            AssinarEventosControles();
            PreencherItensDeFormulario();
            PreencherTipoValidacaoInscricaoTitularNoBanco();
            PrencherItensDeProcesoDeAprovacao();
            FormatarContrato();
            FormatarFormaDePagamento();
            // Loads the contract into _contratoBancarioDePagamento. The visibility calls that
            // follow depend on the state this leaves behind.
            PreencheContratoBancario();
            // Sets the Van API controls explicitly from the loaded contract, because a checkbox
            // that is already in the loaded state raises no change event. With no contract, the
            // controls are hidden.
            MostrarEsconderIntegracaoVanApi(_contratoBancarioDePagamento != null && _contratoBancarioDePagamento.IntegracaoVanApi);
            // Same pattern for the risk account fields: they show only when a contract is loaded
            // and asks for the default risk suggestion in payment forecasts.
            MostrarEsconderContaContabilRiscoSacado(_contratoBancarioDePagamento != null && _contratoBancarioDePagamento.SugerirRiscoSacadoPadraoNaPrevisaoPagamento);
            // These handlers are attached after the contract is loaded, so changes made to their
            // controls while filling the screen do not reach them. For example,
            // chkRestringirfilial does not show cmdDefinirFiliais on load through its handler.
            cmdLog.Click += cmdLog_Click;
            cmdTesteComunicacaoAPI.Click += CmdTesteComunicacaoApiOnClick;
            cmdTesteComunicacaoDdaAPI.Click += CmdTesteComunicacaoDdaApiOnClick;
            chkRestringirfilial.CheckedChanged += ChkRestringirfilial_CheckedChanged;
            salvarButton.Click += salvarButton_Click;
            // The journal-entry history button follows the loaded contract's flag. Like the two
            // calls above, it is hidden when no contract is loaded.
            journalEntryHistButton.Visible = _contratoBancarioDePagamento != null && _contratoBancarioDePagamento.ProcessarBaixaIndividualRetorno;
        }

        /// <summary>
        /// Rebuilds the webhook version combo for the contract's bank. The first entry is always
        /// "0", labelled as not informed, followed by each version the service returns for that
        /// bank and the CrieQualificar webhook type. For a bank with two versions, the combo ends
        /// up with three entries.
        /// </summary>
        private void PreencherComboVersaoWebHookSeNecessario()
        {
            // Resolved before the bank-code check, so the container is queried even when the
            // method then returns without changing the combo.
            var servicoWebHook = this.Resolve<IServicoWebHook>();

            // Without a contract or bank code, the combo keeps whatever items it already had,
            // because the clearing below is skipped.
            if (string.IsNullOrEmpty(_contratoBancarioDePagamento?.CodigoDoBanco))
                return;

            // Both the value list and the editor item list are cleared. Otherwise, repeated calls
            // would pile up duplicate entries from earlier banks.
            cbVersaoWebHook.ValidValues.Clear();
            cbVersaoWebHook.Properties.Items.Clear();

            cbVersaoWebHook.ValidValues.Add("0", "Nao informado");

            // The codes returned here become the combo values, and their descriptions become the
            // displayed text.
            var versoes = servicoWebHook.ObterTodosPor(_contratoBancarioDePagamento?.CodigoDoBanco, Infra.Arquivos.WebHook.Enums.TipoWebHookEnum.CrieQualificar);

            if (versoes.Any())
            {
                foreach(var versao in versoes)
                {
                    cbVersaoWebHook.ValidValues.Add(versao.CodigoApi, versao.DescricaoApi);
                }
            }

            // Selects the contract's stored version, or falls back to the "0" entry when none is
            // stored.
            cbVersaoWebHook.Select(_contratoBancarioDePagamento?.ApiWebHookVersao ?? "0");
        }

        /// <summary>
        /// Fills the combo from the EnumTipoValidacaoInscricsoTitularNoBanco values supplied by the
        /// enumerator repository. Each entry's ID, converted to int, becomes the value and its
        /// Description the text. Existing items are removed first, so a second call does not
        /// duplicate them.
        /// </summary>
        private void PreencherTipoValidacaoInscricaoTitularNoBanco()
        {
            var list = this.Resolve<ITodosOsEnumeradores>()
                .ObterTodos<EnumTipoValidacaoInscricsoTitularNoBanco>()
                .ToList();

            cbTipoValidacaoInscricaoTitularNoBanco.Properties.Items.Clear();

            cbTipoValidacaoInscricaoTitularNoBanco.PreencherComboCom(list, c => c.ID.To<int>(), c => c.Description);
            // Also enables the form-item combo, but only when parameters were found and
            // DefinirItemDeFormulario is on. With no parameters, the combo stays disabled.
            itemDeFormularioCombo.Enabled = _parametroSelecionado != null && _parametroSelecionado.DefinirItemDeFormulario; 
        }
        /// <summary>
        /// Shows the define-branches button only while branch restriction is checked. An event from
        /// any sender that is not an Obberel checkbox is ignored and leaves the button as it was.
        /// </summary>
        private void ChkRestringirfilial_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as Obberel.UI.CheckBox;
            if (checkBox == null) return;
            cmdDefinirFiliais.Visible = checkBox.Checked;
        }

        /// <summary>
        /// Keeps the Van API code and "do not save remittance to directory" controls in step with
        /// the integration checkbox. Any exception is shown to the user rather than propagated out
        /// of the event.
        /// </summary>
        private void ChkIntegracaoVanApi_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                var checkBox = sender as Obberel.UI.CheckBox;

                if (checkBox == null) return;

                MostrarEsconderIntegracaoVanApi(checkBox.Checked);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The chained assignment gives the label, the code combo and the checkbox one shared
        /// visibility, so they always appear or disappear together.
        /// </summary>
        private void MostrarEsconderIntegracaoVanApi(bool exibir)
        {
            vanApiCodigoLb.Visible=cbVanApiCodigo.Visible=chkVanApiNaoSalvarArquivoRemessaDiretorio.Visible= exibir;
        }

        /// <summary>
        /// Tests connectivity to the online payment API. PreencherClasse runs first, and the
        /// service then receives _contratoBancarioDePagamento as that call leaves it.
        /// </summary>
        private void CmdTesteComunicacaoApiOnClick(object sender, EventArgs e)
        {
            try
            {
                PreencherClasse();
                var msg = _servicoPagamentoOnline.TestarComunicacaoPagamentoOnlineApi(_contratoBancarioDePagamento);
                // The reply counts as a failure only if it contains the exact text "Erro:". The
                // check is case-sensitive, so any other reply, including an empty one, is shown as
                // success. A null reply throws here and is reported through the catch block.
                if (msg.Contains("Erro:"))
                    ShowMessageError(new Exception(msg));
                else
                    ShowSucessfullMessage(msg);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Same flow as the payment API test, but sends the contract to the DDA service's
        /// communication test and classifies the reply by the same "Erro:" marker.
        /// </summary>
        private void CmdTesteComunicacaoDdaApiOnClick(object sender,EventArgs e)
        {
            try
            {
                PreencherClasse();
                var msg = _servicoDeDda.TestarComunicacaoDdaOnlineApi(_contratoBancarioDePagamento);
                if (msg.Contains("Erro:"))
                    ShowMessageError(new Exception(msg));
                else
                    ShowSucessfullMessage(msg);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Central subscription point for the handlers that react to DDA, inactive-status, API
        /// version/environment and individual-return changes. Each call adds a new subscription, so
        /// calling this method twice would make every handler run twice per event.
        /// </summary>
        private void AssinarEventosControles()
        {
            chkUtilizarServicoAutomatizacaoDda.CheckedChanged +=
                ChkUtilizarServicoAutomatizacaoDda_CheckedChanged;

            chkVinculoAutomaticoServicoDda.CheckedChanged +=
                ChkVinculoAutomaticoServicoDda_CheckedChanged;

            selecionarDiretorioDeDdaButton.Click +=
                SelecionarDiretorioDeDdaButton_Click;

            chkInativa.CheckedChanged += ChkInativa_CheckedChanged;

            // Both the payment API version and environment combos are observed. A change to either
            // one runs its own handler.
            cbVersaoApi.SelectedValueChanged += CbVersaoApi_EditValueChanged;
            cbTipoAmbienteApi.SelectedValueChanged += CbTipoAmbienteApi_EditValueChanged;

            chkProcessarBaixaIndividualRetorno.CheckedChanged += ChkProcessarBaixaIndividualRetorno_CheckedChanged;

            // The DDA API combos get separate handlers from the payment API combos, even though
            // the two groups hold the same kinds of fields.
            cbDdaVersaoApi.SelectedValueChanged += CbDdaVersaoApi_EditValueChanged;
            cbDdaTipoAmbienteApi.SelectedValueChanged += CbDdaTipoAmbienteApi_EditValueChanged;

            chkDdaOnlineApi.CheckStateChanged += chkDdaOnlineApi_CheckStateChanged;
        }

    }
}
