/*
 * Holds the state and startup of a payment administration form whose tabs cover documents,
 * transfers between accounts, transfers to clients, DDA and payment forecasts. The constructor
 * keeps the injected services and resolves permission, general-parameter and company-detail
 * services from the container. It uses those parameters to set the branch-only display flag, then
 * checks consult permission, builds the controls, loads lookup data, prepares the screen and
 * toggles the online API controls. Last, it attaches a context menu to the DDA import button: one
 * entry imports from a file, and one entry is added for each API origin the import factory
 * reports. Any exception during startup is shown to the user and not rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum;
using Microsoft.Extensions.DependencyInjection;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Tipos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.UI.Pagamentos.DDAs;
using MeldeVel.UI.Properties;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress;
using DevExpress.XtraEditors.Repository;
using Obberel.Framework;
using Obberel.UI;
using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento;
using SAPbobsCOM;

namespace MeldeVel.UI.Pagamentos.Administracoes;


public partial class AdministracaoPagamentoForm : Obberel.UI.Form
{
    /// <summary>
    /// Services injected through the constructor and kept for the form's lifetime; they are
    /// assigned in the constructor body and never replaced.
    /// </summary>
    private readonly IEmpresaLogada _empresaLogada;
    private readonly IUsuarioConectado _usuarioConectado;
    private readonly IDataDoServidor _dataDoServidor;
    private readonly IServicoDoContrato _servicoDoContrato;
    private readonly IServicoDeParcela _servicoDeParcela;
    private readonly IServicoDePagamento _servicoDePagamento;
    private readonly ITodosTipoDeTransferencia _todosTipoDeTransferencia;
    private readonly ITodasOcorrenciasDoPagamento _todasOcorrenciasDoPagamento;

    private readonly IServicoDeTransferenciaEntreConta
        _servicoDeTransferenciaEntreConta;

    private readonly IServicoDeTransferenciaParaCliente
        _servicoDeTransferenciaParaCliente;

    private readonly ITodasAsParcelas _todasAsParcelas;

    private readonly ITodasAsFiliais _todasAsFiliais;
    private readonly ITodosDda _todosDdas;

    private readonly ITodasAsTaxaDeCambio _todasAsTaxaDeCambio;
    private readonly IServicoDeParametro _servicoDeParametro;
    /// <summary>
    /// Not readonly and never assigned in the constructor, so it stays null unless code outside the
    /// constructor sets it.
    /// </summary>
    private IServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;

    private readonly ITodosOsParametros _todosOsParametros;
    private readonly ServicoDeDda _servicoDeDda;
    private readonly IServicoComprovanteDePagamento _servicoComprovanteDePagamento;
    /// <summary>
    /// Selected contract for each page (DDA, forecast, account transfer and, further down, client
    /// transfer). None has an initializer or is assigned in the constructor, so each is null until
    /// the user picks a contract.
    /// </summary>
    private ContratoBancarioDePagamento _contratoSelecionadoDda;
    private ContratoBancarioDePagamento _contratoSelecionadoPrevisao;
    private readonly IServicoPagamentoOnline _servicoPagamentoOnline;
    /// <summary>
    /// Despite its name this is a List, not a dictionary. It starts null because it has no
    /// initializer.
    /// </summary>
    private List<ContratoBancarioDePagamento> _dicionarioDeTodosOsContratos;
    private ContratoBancarioDePagamento _contratoSelecionadoTransferencia;

    private List<TaxaDeCambio> _taxasDeCambio;
    private List<Filial> _filiais;

    /// <summary>
    /// Lookup lists of code and text pairs kept in form state. None of them has an initializer, so
    /// each is null after construction until something fills it.
    /// </summary>
    private List<KeyValuePair<string, string>> _todoOsStatusDosBoletosString;
    private List<KeyValuePair<int, string>> _tiposDePagamento;
    private List<KeyValuePair<int, string>> _todasSituacaoBoleto;
    private List<KeyValuePair<int, string>> _todosTiposDeTransferencia;
    private List<KeyValuePair<int, string>> _todosSegmentosDeBoleto;
    private List<KeyValuePair<int, string>> _todasFormaDePagamentoBanco;

    /// <summary>
    /// Held as IEnumerable, so a lazy sequence stored here would be evaluated again each time it is
    /// enumerated.
    /// </summary>
    private IEnumerable<VinculoDeFormaDePagamentoBancoComMeioDePagamento> _viculoFormaDePagamento;
    private List<KeyValuePair<int,string>> _todoOsStatusDasTransferencias;
    private List<StatusDaDda> _status;
    private List<KeyValuePair<short, string>> _tipoDeDesconto;
    private List<KeyValuePair<short, string>> _tipoDeMulta;
    private List<KeyValuePair<short, string>> _tipoJuroMota;
    private List<KeyValuePair<short, string>> _tipoDeProtesto;
    /// <summary>
    /// Integer codes 0 to 4, one per administration page, named after that page. Keep them in step
    /// with the pages they stand for.
    /// </summary>
    private const int PagDocumento = 0;
    private const int PagTansferenciaConta = 1;
    private const int PagTansferenciaCliente = 2;
    private const int PagDda = 3;
    private const int PagPrevisoes = 4;
    /// <summary>
    /// Fixed process identifiers. The two send constants and the online send and consult constants
    /// are plain string literals, so a comparison elsewhere must match the exact spelling and case.
    /// </summary>
    private const string ProcessoEnvioSolicitante = "ENVIOSOLICITANTE";
    private const string ProcessoEnvioPorEmail = "ENVIOPOREMAIL";
    private readonly IPermissao _permissao;
    private const string ProcessoEnvioPagamentoOnline = "ENVIAR";
    private const string ProcessoConsultaPagamentoOnline = "CONSULTAR";
    private List<KeyValuePair<int, string>> _todosTiposDeTransferenciaPadrao;
    private List<BaseParaEnumerador<EnumTipoDeInscricaoGenerico>> _tipoInscricaoTerceiro;
    private List<FormaDePagamento> _formasDePagamentoTipoPagamento;
    private List<TipoDeMeioDePagamento> _meiosPgto;
    private List<KeyValuePair<int,string>> _todasOrigensDeOcorrencias;
    private List<UsuarioSbo> _usuariosSbo;
    /// <summary>
    /// Public and mutable, with no initializer, so it reads DateTime.MinValue until a value is
    /// assigned.
    /// </summary>
    public DateTime DataDePagamentoSugestao;

    private ContratoBancarioDePagamento _contratoSelecionadoTransferenciaCliente;

    private List<BaseParaEnumerador<TipoContaBancariaEnum>> _tipoContaBancaria;
    private List<BaseParaEnumerador<TipoChavePixEnum>> _tipoChavePix;
    private Parametro _parametroPagamento;
    private List<FilialUsuario> _filiaisUsuario;
    /// <summary>
    /// Readonly, so its value is set only during construction. It ends up true only when both the
    /// general parameter and the company's multiple-branch setting allow it.
    /// </summary>
    private readonly bool _exibirSomenteTituloFilialUsuario;
    private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
    private readonly DetalheDaEmpresa _detalhesDaEmpresa;
    private bool _permitirSelecionarParcelas;
    private List<GrupoParceiro> _gruposParceiro;
    private List<BaseParaEnumerador<ParcelaTipoDeJurosEnum>> _tiposDeJuros;

    /// <summary>
    /// Designer-managed controls for every page. They are null until InitializeComponent runs,
    /// which is why every step in the constructor that touches a control comes after that call.
    /// </summary>
    private Obberel.UI.Button closeButton;
    private Obberel.UI.Button salvarPrevisaoButton;
    private Obberel.UI.Button previsaoDePagamentoButton;
    private Obberel.UI.Button cancelarPrevisaoButton;
    private Obberel.UI.Button removerPrevisaoButton;
    private Obberel.UI.TabControl paginasDaAdministracao;
    private DevExpress.XtraTab.XtraTabPage paginaDocumentos;
    private Obberel.UI.StaticText dataLancamentoStatic;
    private Obberel.UI.EditDateTime dataLancamentoInicialEdit;
    private Obberel.UI.StaticText filialStatic;
    private Obberel.UI.ComboBoxSimple filialCombo;
    private Obberel.UI.StaticText dataVencimentoStatic;
    private Obberel.UI.EditDateTime dataVencimentoInicialEdit;
    private Obberel.UI.StaticText dataDeVencimentoAteStatic;
    private Obberel.UI.EditDateTime dataVencimentoAteEdit;
    private Obberel.UI.StaticText fornecedorStatic;
    private Obberel.UI.StaticText dataLancamentoFinalStatic;
    private Obberel.UI.EditDateTime dataLancamentoAteEdit;
    private Obberel.UI.LinkedButton parceiroDeNegocioLinked;
    private Obberel.UI.EditTextButton nomeDoParceiroDeNegocioEdit;
    private Obberel.UI.Button buttonListar;
    private Obberel.UI.Button limparButton;
    private Obberel.UI.StaticText numeroNotaStatic;
    private DevExpress.XtraTab.XtraTabPage paginaPrevisaoOuPagamentos;
    private Obberel.UI.Button fecharDePrevisoesButton;
    private Obberel.UI.StaticText situacaoBoleto;
    private Obberel.UI.StaticText dataDaPrevisaoDeStatic;
    private Obberel.UI.EditDateTime dataDaPrevisaDeEdit;
    private Obberel.UI.StaticText dataPrevisaoAteStatic;
    private Obberel.UI.EditDateTime dataPrevisaoAteEdit;
    private Obberel.UI.StaticText contratoStatic;
    private Obberel.UI.SpliContainer spliContainer1;
    private System.Windows.Forms.Label label2;
    private Obberel.UI.Button button1;
    private Obberel.UI.DataGrid gridControl2;
    private GridView gridView4;
    private Obberel.UI.CheckBox checkBox2;
    private Obberel.UI.Button listarPrevisaoButton;
    private Obberel.UI.Button limparPrevisaoButton;
    private Obberel.UI.StaticText tipoDePagamentoStatic;
    private Obberel.UI.ComboBoxSimple tipoDePagamentoCombo;
    private Obberel.UI.LinkedButton contratoLinkedButton;
    private DevExpress.XtraTab.XtraTabPage paginaDDA;
    private Obberel.UI.Button buttonListDDAs;
    private Obberel.UI.Button buttonLimparFiltroDDAs;
    private Obberel.UI.StaticText staticText4;
    private Obberel.UI.ComboBoxSimple comboBoxSimpleStatusDDA;
    private Obberel.UI.LinkedButton linkedButton1;
    private Obberel.UI.StaticText staticText1;
    private Obberel.UI.EditDateTime dataVencimentoDdaInicialEdit;
    private Obberel.UI.StaticText staticText2;
    private Obberel.UI.EditDateTime dataVencimentoDdaFinalEdit;
    private Obberel.UI.EditTextButton nomeParceiroDeNegocioDdaEdit;
    private Obberel.UI.SpliContainer spliContainerDda;
    private Obberel.UI.CheckBox checkBox3;
    private Obberel.UI.TabControl tabParcelaDda;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private Obberel.UI.DataGrid gridControlParcelasDDA;
    private GridView viewParcelaDDA;
    private Obberel.UI.Button fecharDeDdaButton;
    private Obberel.UI.GroupBox groupBoxListaDda;
    private Obberel.UI.DataGrid gridControlDDA;
    private GridView viewDDA;
    private Obberel.UI.Button buttonVinculoAutomaticoDDA;
    private Obberel.UI.Button buttonVinculoManualDDA;
    private CheckedComboBoxEdit checkedComboBoxEditSituacaoBoleto;
    private CheckedComboBoxEdit checkedComboBoxEditBoletoStatus;
    private Obberel.UI.StaticText staticText5;
    private Obberel.UI.Button buttonImportarDDA;
    private Obberel.UI.StaticText lblContrato;
    private Obberel.UI.LinkedButton linkedButton2;
    private Obberel.UI.Button buttonCancelarDda;
    private Obberel.UI.Button buttonCancelarPagamento;
    private Obberel.UI.Button cmdAlterar;
    private Obberel.UI.EditText codigoDeBarrasEdit;
    private Obberel.UI.StaticText staticTextCodigoDeBarras;
    private Obberel.UI.EditText numeroDoDocumentoEdit;
    private Obberel.UI.StaticText staticText6;
    private Obberel.UI.LinkedButton projetoLinked;
    private Obberel.UI.EditText projetoEdit;
    private Obberel.UI.StaticText staticText7;
    private Obberel.UI.EditTextButton projetoNomeEdit;
    private Obberel.UI.EditTextButton codigoDoContratoDdaEdit;
    private Obberel.UI.EditTextButton nomeDoContratoDdaEdit;
    private Obberel.UI.EditTextButton codigoDoContratoPrevisaoEdit;
    private Obberel.UI.EditTextButton nomeDoContratoPrevisaoEdit;
    private DevExpress.XtraTab.XtraTabPage paginaTransferencias;
    private Obberel.UI.EditTextButton codigoDoContratoTransfEdit;
    private Obberel.UI.EditTextButton nomeDoContratoTransfEdit;
    private CheckedComboBoxEdit checkedComboBoxEditStatusTransf;
    private Obberel.UI.StaticText staticText8;
    private CheckedComboBoxEdit checkedComboBoxEditSituacaoTransf;
    private Obberel.UI.LinkedButton linkedButton3;
    private Obberel.UI.Button listarTrasfButton;
    private Obberel.UI.Button limparTransferenciaButton;
    private Obberel.UI.StaticText staticText9;
    private Obberel.UI.StaticText staticText10;
    private Obberel.UI.StaticText staticText11;
    private Obberel.UI.EditDateTime dataLancamentoTransfDeEdit;
    private Obberel.UI.StaticText staticText12;
    private Obberel.UI.EditDateTime dataLancamentoTransfAteEdit;
    private Obberel.UI.Button cmdRemoverTransf;
    private Obberel.UI.Button cmdNovoTransf;
    private Obberel.UI.Button cmdBaixarTransf;
    private Obberel.UI.Button button7;
    private Obberel.UI.StaticText staticText13;
    private Obberel.UI.EditDateTime dataVencimentoTrasnfDeEdit;
    private Obberel.UI.StaticText staticText14;
    private Obberel.UI.EditDateTime dataVencimentoTrasnfAteEdit;
    private Obberel.UI.SpliContainer spliContainer3;
    private Obberel.UI.DataGrid gridTransferencia;
    private GridView gridViewTransferencia;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label1;
    private Obberel.UI.CheckBox checkBox1;
    private Obberel.UI.TabControl tabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
    private Obberel.UI.DataGrid gridTransfOcorrencia;
    private GridView gridViewTransfOcorrencia;
    private Obberel.UI.Button cmdCancelarTransf;
    private Obberel.UI.ComboBoxSimple cbFormPagamento;
    private Obberel.UI.StaticText staticText15;
    private Obberel.UI.Button buttonDesfazerVinculoDda;
    private Obberel.UI.Button cmdComprovante;
    private Obberel.UI.StaticText totalSelecionadoTxt;
    private Obberel.UI.EditDateTime dataPagamentoSugestaoEdit;
    private Obberel.UI.StaticText staticText16;
    private Obberel.UI.LinkedButton previsoesPagProjetoLinked;
    private Obberel.UI.StaticText staticText17;
    private Obberel.UI.EditText previsoesPagProjetoCodigoEdit;
    private Obberel.UI.EditTextButton previsoesPagProjetoNomeEdit;
    private DevExpress.XtraTab.XtraTabPage paginaTransferenciaCliente;
    private Obberel.UI.SpliContainer spliContainer4;
    private Obberel.UI.DataGrid gridTransferenciaCliente;
    private GridView viewTransferenciaCliente;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label label3;
    private Obberel.UI.CheckBox checkBox4;
    private Obberel.UI.TabControl tabControl2;
    private DevExpress.XtraTab.XtraTabPage paginaHistorio;
    private Obberel.UI.DataGrid gridTransfClienteOcorrencia;
    private GridView viewTransfClienteOcorrencia;
    private Obberel.UI.Button btCancelar;
    private Obberel.UI.Button btNovaTransferencia;
    private Obberel.UI.Button btTransferenciaClienteFechar;
    private Obberel.UI.StaticText staticText18;
    private Obberel.UI.EditDateTime dataVencimentoTrasnfClienteDeEdit;
    private Obberel.UI.StaticText staticText19;
    private Obberel.UI.EditDateTime dataVencimentoTrasnfClienteAteEdit;
    private Obberel.UI.EditTextButton codigoDoContratoTransfClienteEdit;
    private Obberel.UI.EditTextButton nomeDoContratoTransfClienteEdit;
    private CheckedComboBoxEdit checkedComboBoxEditStatusTransfCliente;
    private Obberel.UI.StaticText staticText20;
    private CheckedComboBoxEdit checkedComboBoxEditSituacaoTransfCliente;
    private Obberel.UI.Button btListarTranfCliente;
    private Obberel.UI.Button btLimparTransfCliente;
    private Obberel.UI.StaticText staticText21;
    private Obberel.UI.StaticText staticText22;
    private Obberel.UI.StaticText staticText23;
    private Obberel.UI.EditDateTime dataLancamentoTransfClienteDeEdit;
    private Obberel.UI.StaticText staticText24;
    private Obberel.UI.EditDateTime dataLancamentoTransfClienteAteEdit;
    private Obberel.UI.LinkedButton linkedButtonContrato;
    private DevExpress.XtraTab.XtraTabPage paganaParcelas;
    private Obberel.UI.DataGrid gridTransferenciaClienteParcelas;
    private GridView viewTransferenciaClienteParcelas;
    private Obberel.UI.EditTextButton codigoParceiroDeNegocioTransfClienteEdit;
    private Obberel.UI.EditTextButton nomeDoParceiroDeNegocioTransfClienteEdit;
    private Obberel.UI.EditTextButton codigoParceiroDeNegocioEdit;
    private Obberel.UI.EditTextButton codigoParceiroDeNegocioDdaEdit;
    private Obberel.UI.LinkedButton linkedButton4;
    private Obberel.UI.StaticText staticText25;
    private Obberel.UI.Button cmdEstornarBaixaTranf;
    private Obberel.UI.Button cmdComprovanteTransCliente;
    private Obberel.UI.EditTextButton codigoParceiroDeNegocioPrevisaoEdit;
    private Obberel.UI.LinkedButton parceiroDeNegocioPrevisaoLinked;
    private Obberel.UI.StaticText fornecedorPrevisaoStatic;
    private Obberel.UI.EditTextButton nomeParceiroDeNegocioPrevisaoEdit;
    private Obberel.UI.StaticText formaDePagStatic;
    private Obberel.UI.ComboBoxSimple cboFormaDePag;
    private Obberel.UI.StaticText staticText27;
    private Obberel.UI.ComboBoxSimple cboFilialDda;
    private Obberel.UI.Button cmdApiOnline;
    private Obberel.UI.SpliContainer spliContainer2;
    private Obberel.UI.DataGrid gridDeBoletos;
    private GridView gridViewDeBoletos;
    private GridView gridView6;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label llistaDePrevisoesOuPagamentoStatic;
    private Obberel.UI.CheckBox exibirVinculadasCheckBox;
    private Obberel.UI.TabControl paginasDetalhesDaPrevisao;
    private DevExpress.XtraTab.XtraTabPage paginaDealhesDoPagamento;
    private DevExpress.XtraTab.XtraTabPage paginaDeParcelasDoPagamento;
    private Obberel.UI.DataGrid gridDeParcelasDoPagamento;
    private GridView viewDeParcelasDoPagamento;
    private GridView gridView5;
    private DevExpress.XtraTab.XtraTabPage paginaDeHistoricoDaPrevisao;
    private Obberel.UI.DataGrid gridControlHistoricoPagamento;
    private GridView viewHistoricoPagamento;
    private GridView gridView3;
    private ButtonEdit numeroNotaEdit;
    private Obberel.UI.Button cmdRelatorio;
    private Obberel.UI.Button cmdComprovanteTransContas;
    private Obberel.UI.StaticText staticText3;
    private Obberel.UI.StaticText staticText29;
    private Obberel.UI.ComboBoxSimple cboGrupoParceiroPrevisao;
    private Obberel.UI.ComboBoxSimple cboGrupoParceiro;
    private Obberel.UI.SpliContainer divisorEntreParcelaEPagamento;
    private Obberel.UI.DataGrid gridDeParcelas;
    private GridView gridViewDeParcelas;
    private GridView gridView7;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label listaDeParcelasStatic;
    private Obberel.UI.CheckBox ckbExibirVinculadosParcelas;
    private Obberel.UI.TabControl paginasDeMeioDepagamento;
    private Obberel.UI.EditText txtNumRefFornecedor;
    private Obberel.UI.StaticText staticText26;
    private Obberel.UI.StaticText staticText28;

    /// <summary>
    /// Field initializers run before the constructor body, so this factory and the lists below
    /// exist even when the constructor's try block throws.
    /// </summary>
    private readonly FabricaDeControlesDeMeiosDePagto _fabricaDeControlesDeMeiosDePagto = new FabricaDeControlesDeMeiosDePagto();
    /// <summary>
    /// Readonly branch code set to -1, named as the value that stands for all branches.
    /// </summary>
    private readonly int _codigoParaTodasAsFiliais = -1;
    /// <summary>
    /// Both number lists start empty rather than null, so code can add to them or enumerate them
    /// without a null check from the moment the form exists.
    /// </summary>
    private List<NumeroDocumento> _numerosNotas = new List<NumeroDocumento>();
    private List<NumeroDocumento> _numerosDocumentos = new List<NumeroDocumento>();
    /// <summary>
    /// A separate ButtonEdit created along with the form. It is not one of the designer controls
    /// declared above.
    /// </summary>
    private ButtonEdit _numeroDoDocumentoEditTextButton = new ButtonEdit();
    /// <summary>
    /// Designer component container. It stays null here unless InitializeComponent creates and
    /// assigns it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Dependencies come in through parameters. Permission, general parameters, company details and
    /// the DDA import factory are resolved from the container with this.Resolve. Passing false for
    /// verificarPermissao skips the consult-permission check; every other step still runs.
    /// </summary>
    public AdministracaoPagamentoForm(
        ITodasAsParcelas todasAsParcelas,
        ITodasAsFiliais todasAsFiliais,
        ITodosDda todosDdas,
        IServicoDeParcela servicoDeParcela,
        ServicoDeDda servicoDeDda ,
        IUsuarioConectado usuarioConectado,
        ITodasOcorrenciasDoPagamento todasOcorrenciasDoPagamento,
        IServicoDoContrato servicoDoContrato,
        ITodosTipoDeTransferencia todosTipoDeTransferencia,
        IEmpresaLogada empresaLogada,
        IServicoDePagamento servicoDePagamento,
        IDataDoServidor dataDoServidor,
        IServicoDeTransferenciaEntreConta
            servicoDeTransferenciaEntreConta,
        IFiltraContratoBancarioDePagamentoPorFilial
            filtraContratoBancarioDePagamentoPorFilial,
        ITodasAsTaxaDeCambio todasAsTaxaDeCambio,
        ITodosOsParametros todosOsParametros,
        IServicoComprovanteDePagamento servicoComprovanteDePagamento,
        IServicoDeTransferenciaParaCliente
            servicoDeTransferenciaParaCliente,
        IServicoPagamentoOnline servicoPagamentoOnline,
        IServicoDeParametro servicoDeParametro,
        bool verificarPermissao = true)
    {
        // These assignments sit outside the try block, so the services are stored even when a
        // later startup step fails.
        _servicoComprovanteDePagamento = servicoComprovanteDePagamento;
        _todasAsParcelas = todasAsParcelas;
        _todasAsFiliais = todasAsFiliais;
        _servicoDeParcela = servicoDeParcela;
        _todosDdas = todosDdas;
        _servicoDeDda = servicoDeDda;
        _usuarioConectado = usuarioConectado;
        _todasOcorrenciasDoPagamento = todasOcorrenciasDoPagamento;
        _servicoDoContrato = servicoDoContrato;
        _todosTipoDeTransferencia = todosTipoDeTransferencia;
        _empresaLogada = empresaLogada;
        _servicoDePagamento = servicoDePagamento;
        _dataDoServidor = dataDoServidor;
        _servicoDeTransferenciaEntreConta =
            servicoDeTransferenciaEntreConta;
        _todasAsTaxaDeCambio = todasAsTaxaDeCambio;
        _todosOsParametros = todosOsParametros;
        _servicoDeTransferenciaParaCliente =
            servicoDeTransferenciaParaCliente;
        _servicoPagamentoOnline = servicoPagamentoOnline;
        _servicoDeParametro = servicoDeParametro;

        // Everything from here to the end of startup is guarded as one unit. If one step fails,
        // the steps after it do not run, yet the form object is still constructed with whatever
        // state was set before the failure.
        try
        {
            // Assigned inside the try. If this Resolve throws, both _permissao and the branch
            // contract filter on the next line stay null.
            _permissao = this.Resolve<IPermissao>();
            _filtraContratoBancarioDePagamentoPorFilial =
                filtraContratoBancarioDePagamentoPorFilial;

            // Obter can return null. The is not null test makes a missing parameter record count
            // as false instead of throwing.
            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // First step of a two-step AND. Example: if the parameter's
            // ExibirSomenteTituloFilialUsuario is true but the company details are null or
            // MultiplasFiliaisAtivada is false, the recomputation below turns the flag back to
            // false.
            _exibirSomenteTituloFilialUsuario =
                parametroGeral is not null &&
                parametroGeral.ExibirSomenteTituloFilialUsuario;
                
                // The cast fixes which Obter overload receives the null argument. The result is
                // kept in a readonly field for later use, not only for the flag check.
                _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter((string)null);
                // Assigning a readonly field again is allowed inside a constructor. The &&
                // short-circuits, so company details are only inspected when the parameter already
                // allowed the flag.
                _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario &&
                                                    _detalhesDaEmpresa is
                                                    not null &&
                                                    _detalhesDaEmpresa.MultiplasFiliaisAtivada;
            // Runs before InitializeComponent. When the check throws, the catch below takes over
            // and no controls, lookup data or menus are built.
            if (verificarPermissao) _permissao.TemPermisssao(Seguranca.PagamentoAdmPagamento, TipoDePermissaoEnum.Consulta, true);
            // Creates the designer controls. CarregarDadosAuxiliares, PrepararTela,
            // ExibirEsconderApiOnline and the DDA menu all come after it because they reference
            // those controls.
            InitializeComponent();
            // Lookup data is loaded before PrepararTela, so screen preparation can use the loaded
            // lists.
            CarregarDadosAuxiliares();
            PrepararTela();
            // Runs after the screen is prepared, so the online API controls' visibility is decided
            // last.
            ExibirEsconderApiOnline();

            // Attaches the import menu to buttonImportarDDA. It is called once here, and each
            // extra call would add another Click handler to the button.
            CriarMenuParaNovosDda();
        }
        catch (Exception e)
        {
            // The exception is reported and swallowed. The caller receives a constructed form, and
            // fields assigned after the failing step keep their default values.
            ShowMessageError(e, true);
        }
    }

    /// <summary>
    /// Builds the DDA import menu. The fixed file entry comes first, then one entry per API origin
    /// in the order the factory lists them. A left click on the button opens the menu at the cursor
    /// instead of running an import directly.
    /// </summary>
    private void CriarMenuParaNovosDda()
    {
        // A new menu is created on every call and replaces any menu already attached to the
        // button.
        var menu = new ContextMenuStrip();
        buttonImportarDDA.ContextMenuStrip = menu;

        // This reads back the same instance just assigned, so items added through menuStrip appear
        // in the button's menu.
        var menuStrip = buttonImportarDDA.ContextMenuStrip;

        // Fixed entry for importing from a selected file, shown with the Resources.Text image.
        var menuImportarArquivo = menuStrip.Items
            .Add("Selecionar Arquivo",
                Resources.Text);
        // The file entry reuses ButtonImportarDDA_Click. The button's own Click is wired to the
        // lambda below, so the file import starts only from this menu item.
        menuImportarArquivo.Click += ButtonImportarDDA_Click;

        // The import factory is resolved on each call. MontaLista must run before
        // OrigemDeImportacaoDeDdaApi is read, or the loop below would see the list as not yet
        // built.
        var createService = this.Resolve<IFabricaDeOrigemDeImportacaoDeDdaApi>();
        // Builds the origin list with a null argument; the loop then reads the list this call
        // produced.
        createService.MontaLista(null);

        // The collection yields pairs, and only each pair's Value (the origin itself) goes into
        // the menu. If the factory reports no origins, the menu holds only the file entry.
        foreach (var origemDeImportacaoDeDda
            in createService.OrigemDeImportacaoDeDdaApi)
        {
            IncluirOrigemDeImportacaoDeExtratoApi(menuStrip, origemDeImportacaoDeDda.Value);
        }

        // Assigns the same instance again. The button already holds this menu, so this line
        // changes nothing.
        buttonImportarDDA.ContextMenuStrip = menuStrip;

        // Shows the menu at the mouse position, opening below and to the left, so a left click
        // gives the same choices a right click would.
        buttonImportarDDA.Click += (_, _) => 
            buttonImportarDDA.ContextMenuStrip.Show(Cursor.Position, ToolStripDropDownDirection.BelowLeft);
    }

    /// <summary>
    /// Adds one menu entry for an API origin: its DescricaoApi is the text, ObterImagemParaOMenu
    /// supplies the image, and origemDaImportacaoDeDdaApiMenu_Click handles the click.
    /// </summary>
    private void IncluirOrigemDeImportacaoDeExtratoApi(
        ContextMenuStrip menuOrigemDeImportacao,
        OrigemDeImportacaoDeDdaApi origemDeImportacaoDeDdaApi)
    {
        // Every API entry is wired to the same click handler. The text, image and handler are
        // passed together, so the handler is attached when the item is created.
        var menuImportarArquivo = menuOrigemDeImportacao.Items.Add(
            origemDeImportacaoDeDdaApi.DescricaoApi,
            ObterImagemParaOMenu(origemDeImportacaoDeDdaApi),
            origemDaImportacaoDeDdaApiMenu_Click);
        // The origin object goes into the item's Tag. Because the click handler is shared, the Tag
        // is the only value on each item that tells which origin it stands for.
        menuImportarArquivo.Tag = origemDeImportacaoDeDdaApi;
    }
}
