/*
 * Declares the shared state and constructor of a WinForms form that lists billing documents on two
 * tabs, one driven by controls without a suffix and one by controls ending in Lc, and prints,
 * exports, registers or sends them. The constructor checks permission, resolves services and
 * reference lists once into fields, and then runs a fixed chain of setup calls that wire events,
 * build menus and fill grids and combos. The send menus are built from the send-type enumerator
 * list, and each item's Tag carries the type ID. When clicked, the second tab's handler runs the
 * send on a BackgroundWorker behind a modal progress form, then shows the failures or reloads the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using NLog;
using File = System.IO.File;
using Process = System.Diagnostics.Process;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao;

public partial class FormImpressaoDeDocumento : Obberel.UI.Form
{
    private readonly ConfiguracaoGeral _configuracaoGeral;
    /// <summary>
    /// Not readonly and not assigned in the constructor. The send handler refuses to run while this
    /// is still null.
    /// </summary>
    private EmpresaLocal _empresaLocalSelecionada;
    private readonly ITodosOsParametroCobrancaBoleto _todosOsParametroCobrancaBoleto;
    private readonly IEmpresaLocalLogada _empresaLocalLogada;
    /// <summary>
    /// Loaded once at construction. The constructor aborts setup when this list is empty.
    /// </summary>
    private readonly List<EmpresaLocal> _empresasLocals;
    private readonly ITodasAsFormasDePagamento _todasAsFormasDepagamento;
    private readonly ITodosOsParametroCobranca _todosOsParametrosDeCobranca;
    private readonly IUsuarioConectado _usuarioConectado;
    private readonly ITodosOsParametroCobrancaObjeto _todosOsParametroCobrancaObjeto;
    private readonly ITodosOsEnumeradores _todosOsEnumeradores;
    private readonly ITodasAsFiliais _todasAsFiliais;
    private readonly IServicoDeDocumentoImpressao _servicoDeDocumentoImpressao;
    private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
    private readonly ITodosOsModeloDeDocumentoDoSap _todosOsModeloDeDocumentoDoSap;
    private readonly List<SboEstado> _listaEstadosSbo;
    private readonly List<SboMunicipio> _listaMunicipiosSbo;
    private readonly List<GrupoParceiro> _listaGrupoDeParceiros;
    /// <summary>
    /// True only when both the general parameter flag and the company's multiple-branch flag are
    /// true. A null object on either side yields false.
    /// </summary>
    private readonly bool _exibirSomenteTituloFilialUsuario;
    private readonly DetalheDaEmpresa _detalhesDaEmpresa;
    private List<FilialUsuario> _filiaisUsuario;
    /// <summary>
    /// Starts empty so the note selection dialog always receives a list. A confirmed dialog
    /// replaces it as a whole, and a cancelled one keeps the previous selection.
    /// </summary>
    private List<NumeroDocumento> _numerosNotas = new List<NumeroDocumento>();
    /// <summary>
    /// Each tab has its own context menu, both built from the same list of send types.
    /// </summary>
    private ContextMenuStrip _optionMenu;
    private ContextMenuStrip _optionMenuLcm;
    private readonly IServicoDeRetornoDeCobranca _servicoDeRetornoDeCobranca;
    private readonly IPermissao _permissao;
    /// <summary>
    /// Each entry becomes one menu item whose Tag is the entry's ID. In the second tab's handler,
    /// ID 1 selects WhatsApp and any other ID selects email.
    /// </summary>
    private readonly List<BaseParaEnumerador<TemplateTipoEnvioEnum>> _todosOsTipoDeEnvio;
    private Obberel.UI.StaticText staticText23;
    private Obberel.UI.EditDateTime txtDocDateStart;
    private Obberel.UI.EditDateTime txtDocDateEnd;
    private Obberel.UI.StaticText staticText24;
    private Obberel.UI.StaticText staticText22;
    private Obberel.UI.TabControl tabSetting;
    private DevExpress.XtraTab.XtraTabPage tabLancamento;
    private Obberel.UI.StaticText lblSumDocTotalLc;
    private Obberel.UI.CheckBox groupByDueDateCheckBoxLc;
    private Obberel.UI.CheckBox createGroupedBoeCheckBoxLc;
    private Obberel.UI.DataGrid lanGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView lanView;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    private Obberel.UI.StaticText staticText5;
    private Obberel.UI.EditTextButton projectEditLc;
    private Obberel.UI.EditTextButton projectNameEditLc;
    private Obberel.UI.ComboBox cboBoeStatusLc;
    private Obberel.UI.EditTextButton txtCompanyNameLc;
    private Obberel.UI.StaticText staticText6;
    private Obberel.UI.EditTextButton txtCardNameLc;
    private Obberel.UI.ComboBox cboBplIdLc;
    private Obberel.UI.StaticText staticText8;
    private Obberel.UI.StaticText staticText10;
    private Obberel.UI.StaticText staticText11;
    private Obberel.UI.StaticText staticText12;
    private Obberel.UI.StaticText staticText13;
    private Obberel.UI.StaticText staticText9;
    private Obberel.UI.StaticText staticText14;
    private Obberel.UI.ComboBox cboFormaDePagamento;
    private Obberel.UI.StaticText staticText16;
    private Obberel.UI.EditDateTime txtTaxDateStartLc;
    private Obberel.UI.EditDateTime txtTaxDateEndLc;
    private Obberel.UI.EditText txtNumeroLc;
    private Obberel.UI.Button cmdClearFilterLc;
    private Obberel.UI.EditTextButton txtCardCodeLc;
    private Obberel.UI.EditText txtTransacaoId;
    private Obberel.UI.EditTextButton txtCodCompanyLc;
    private Obberel.UI.Button cmdListLc;
    private Obberel.UI.Button cmdClearListLc;
    private Obberel.UI.Button cmdCreateLc;
    private Obberel.UI.Button cmdPrintLc;
    private Obberel.UI.Button cmdViewLc;
    private Obberel.UI.Button cmdOkLc;
    private Obberel.UI.Button cmdEnviarLc;
    private Obberel.UI.Button cmdExportLc;
    private Obberel.UI.Button cmdRegistrarLc;
    private DevExpress.XtraTab.XtraTabPage tabDocumentos;
    private Obberel.UI.ComboBox cboMunicipio;
    private Obberel.UI.ComboBox cboUf;
    private Obberel.UI.ComboBox cboBoeStatus;
    private Obberel.UI.ComboBox cboPayCode;
    private Obberel.UI.ComboBox cboGrupoPn;
    private Obberel.UI.ComboBox cboModel;
    private Obberel.UI.ComboBox cboBplId;
    private Obberel.UI.EditDateTime txtTaxDateStart;
    private Obberel.UI.EditDateTime txtTaxDateEnd;
    private Obberel.UI.StaticText lblSumDocTotal;
    private Obberel.UI.StaticText staticText15;
    private Obberel.UI.StaticText staticText7;
    private Obberel.UI.EditTextButton projectEdit;
    private Obberel.UI.EditTextButton projectNameEdit;
    private Obberel.UI.CheckBox groupByDueDateCheckBox;
    private Obberel.UI.CheckBox showInstallmentChecked;
    private Obberel.UI.EditTextButton txtCompanyName;
    private Obberel.UI.StaticText lblCompany;
    private Obberel.UI.Button cmdExport;
    private Obberel.UI.Button cmdEnviar;
    private Obberel.UI.CheckBox createGroupedBoeCheckBox;
    private Obberel.UI.DataGrid docGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView docView;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private Obberel.UI.EditTextButton txtCardName;
    private Obberel.UI.EditText txtPayMethodName;
    private Obberel.UI.StaticText lblPaymentMethod;
    private Obberel.UI.StaticText lblPayCode;
    private Obberel.UI.Button cmdListParam;
    private Obberel.UI.StaticText staticText19;
    private Obberel.UI.StaticText staticText3;
    private Obberel.UI.Button cmdOk;
    private Obberel.UI.StaticText staticText18;
    private Obberel.UI.StaticText staticText4;
    private Obberel.UI.StaticText lblModel;
    private Obberel.UI.DataGrid grdObjType;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewObjType;
    private Obberel.UI.Button cmdParam;
    private Obberel.UI.Button cmdRegistrar;
    private Obberel.UI.Button cmdViewerBOE;
    private Obberel.UI.Button cmdClearFilter;
    private Obberel.UI.Button cmdClearList;
    private Obberel.UI.StaticText staticText20;
    private Obberel.UI.StaticText staticText2;
    private Obberel.UI.StaticText staticText17;
    private Obberel.UI.EditText txtNumeroDaRota;
    private Obberel.UI.StaticText lblDocEntry;
    private Obberel.UI.EditText txtDocEntry;
    private Obberel.UI.StaticText staticText1;
    private Obberel.UI.StaticText lblDocDate;
    private Obberel.UI.EditTextButton txtCardCode;
    private Obberel.UI.StaticText lblBP;
    private Obberel.UI.Button cmdList;
    private Obberel.UI.Button cmdPrintBOE;
    private Obberel.UI.Button cmdCreateBOE;
    private System.Windows.Forms.Label lblPDocuments;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private Obberel.UI.StaticText staticText21;
    private Obberel.UI.ComboBox cboGrupoPnLcm;
    private DevExpress.XtraEditors.ButtonEdit txtSerial;
    private Obberel.UI.EditTextButton txtCodCompany;
    private Obberel.UI.EditDateTime txtDocDateStartLc;
    private Obberel.UI.EditDateTime txtDocDateEndLc;
    private Obberel.UI.StaticText staticText25;
    private Obberel.UI.StaticText staticText26;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// All work after InitializeComponent is wrapped in one try. A failure at any step skips every
    /// later step, and the form still opens, partly configured, with readonly fields not yet
    /// reached left at their defaults.
    /// </summary>
    public FormImpressaoDeDocumento()
    {
        // Runs outside the try and first, because every setup call below touches designer-created
        // controls.
        InitializeComponent();
        try
        {
            _permissao = this.Resolve<IPermissao>();
            // With geraExcessao set, a missing permission throws instead of returning false. This
            // ends setup before any data is loaded.
            _permissao.TemPermisssao(Seguranca.CentroImpressao, TipoDePermissaoEnum.Alterar, geraExcessao: true);
            var servicoConfiguracoesGerais = this.Resolve<IServicoDeConfiguracoesGerais>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _empresasLocals = servicoDeEmpresaLocal.ObterTodas();
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _servicoDeRetornoDeCobranca = this.Resolve<IServicoDeRetornoDeCobranca>();
            // Checked after the list is fetched, so an empty company register stops setup here
            // with a readable message on the status bar.
            if (!_empresasLocals.Any())
                throw new Exception("Nenhuma empresa cadastrada no cadastro de empresas");
            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            _exibirSomenteTituloFilialUsuario = parametroGeral is { ExibirSomenteTituloFilialUsuario: true };
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // Narrows the earlier flag with a logical AND. For example, a parameter set to true
            // combined with multiple branches off leaves false, and a null company detail also
            // gives false.
            _exibirSomenteTituloFilialUsuario &= _detalhesDaEmpresa is { MultiplasFiliaisAtivada: true };
            _todosOsParametrosDeCobranca = this.Resolve<ITodosOsParametroCobranca>();
            _todosOsParametroCobrancaBoleto = this.Resolve<ITodosOsParametroCobrancaBoleto>();
            _todosOsParametroCobrancaObjeto = this.Resolve<ITodosOsParametroCobrancaObjeto>();
            _todasAsFormasDepagamento = this.Resolve<ITodasAsFormasDePagamento>();
            _configuracaoGeral = servicoConfiguracoesGerais.Obter();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _todasAsFiliais = this.Resolve<ITodasAsFiliais>();
            _servicoDeDocumentoImpressao = this.Resolve<IServicoDeDocumentoImpressao>();
            _servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
            _todosOsModeloDeDocumentoDoSap = this.Resolve<ITodosOsModeloDeDocumentoDoSap>();
            _listaEstadosSbo = this.Resolve<ITodosOsSboEstado>().ObterTodosPor();
            _listaMunicipiosSbo = this.Resolve<ITodoOsSboMunicipio>().ObterTodosPor();
            _listaGrupoDeParceiros = this.Resolve<ITodosOsGrupoParceiro>().ObterTodos();
            // Must be loaded before CriarMenuParaEnvio and CriarMenuParaEnvioLcm run, since both
            // iterate this list to build their items.
            _todosOsTipoDeEnvio = _todosOsEnumeradores.ObterTodos<TemplateTipoEnvioEnum>();
            // Handlers are attached before the Preencher calls, so any value those calls put into
            // either company code editor raises EditValueChanged.
            AssinarEventos();
            PreencherFilialUsuario();
            PreencherEmpresaLocalLogada();
            PreencherControles();
            MostrarObjetos();
            CriaMenuImpressao();
            CriaMenuImpressaoLcm();
            CriaMenuExportacao();
            CriaMenuExportacaoLcm();
            PreencherFiltros();
            FormatarListaDeSelecaoDeEmpresa();
            FormatarListaDeSelecaoDeEmpresaLc();
            FormatarListaDeSelecaoParceiro();
            FormatarListaDeSelecaoParceiroLc();
            FormatarGridDocumento();
            FormatarGridLancamento();
            FormatarGridTipoDeObjeto();
            FormatarComboStatus();
            FormatarComboStatusLc();
            FormatarListaDeSelecaoProjeto();
            FormatarListaDeSelecaoProjetoLc();
            PreencherComboModelo();
            PreencherTipoDeObjeto();
            PreencherParametros();
            PreencherFormasDePagamento();
            PreencherComboUf();
            PreencherComboGrupoDeParceiros();
            // Both selection labels start at zero documents and a zero sum until rows are
            // selected.
            AtualizarLabelDocumentosSelecionados(totalDocSel: 0, sumTotal: 0);
            AtualizarLabelDocumentosSelecionadosLc(totalDocSel: 0, sumTotal: 0);
            CriarMenuRegistrar();
            CriarMenuRegistrarLc();
            CriarMenuParaEnvio();
            CriarMenuParaEnvioLcm();
        }
        catch (Exception e)
        {
            // Any setup exception is reported only as a medium-duration error on the application
            // status bar. Nothing is rethrown.
            Obberel.UI.ApplicationSAP.GetInstance().StatusBar(e.Message, Obberel.UI.BoMessageTime.bmt_Medium, Obberel.UI.BoStatusBarMessageType.smt_Error);
        }
    }

    /// <summary>
    /// Subscribes the company code editors of both tabs to their change handlers.
    /// </summary>
    private void AssinarEventos()
    {
        txtCodCompany.EditValueChanged += txtCodCompany_EditValueChanged;
        txtCodCompanyLc.EditValueChanged += txtCodCompanyLc_EditValueChanged;
    }


    private void PreencherControles()
    {
        // Only the serial field's button is wired here, so it opens the note selection dialog.
        txtSerial.ButtonClick += NumeroNotaEditOnButtonClick;
    }

    /// <summary>
    /// Opens the note selection dialog seeded with the current selection. The list is kept only
    /// when the user confirms with OK.
    /// </summary>
    private void NumeroNotaEditOnButtonClick(object sender, ButtonPressedEventArgs e)
    {
        try
        {
            var formSelecaoDocumento = new MeldeVel.UI.Pagamentos.FormSelecaoDocumento(_numerosNotas, "Seleção de Notas");
            if (formSelecaoDocumento.ShowDialog(this) == DialogResult.OK)
            {
                _numerosNotas = formSelecaoDocumento.NumerosDeDocumento;
            }
        }
        catch (Exception ex)
        {
            // Errors from the dialog are shown to the user without being logged.
            ShowMessageError(ex, logException: false);
        }
    }

    /// <summary>
    /// Builds the second tab's send menu with one item per send type. Each item routes to
    /// EnvioMenuLcm_Click and stores the type ID in its Tag.
    /// </summary>
    private void CriarMenuParaEnvioLcm()
    {
        _optionMenuLcm = new ContextMenuStrip();
        foreach (var item in _todosOsTipoDeEnvio)
        {
            var menuItem = _optionMenuLcm.Items.Add(item.Description);
            menuItem.Click += EnvioMenuLcm_Click;
            menuItem.Tag = item.ID;
        }
    }

    /// <summary>
    /// Sends the rows selected in lanView by WhatsApp or email, depending on the clicked item's
    /// Tag. Progress is shown in a modal bar, and afterwards the handler either lists failed items
    /// or reloads the grid keeping the selection.
    /// </summary>
    private void EnvioMenuLcm_Click(object sender, EventArgs e)
    {
        try
        {
            try
            {
                // A missing send permission throws and goes straight to the error message below.
                // The outer finally still restores the cursor.
                _permissao.TemPermisssao(Seguranca.CentroImpressaoEnviar, TipoDePermissaoEnum.Alterar, geraExcessao: true);
                Cursor = Cursors.WaitCursor;
                Cursor = Cursors.WaitCursor;
                // A sender that is not a ToolStripItem or has no Tag yields 0, which falls through
                // to the email path.
                var tag = (sender as ToolStripItem)?.Tag?.To<int>() ?? 0;

                // Checked on the UI thread before the worker starts, so the background send never
                // runs without a company.
                if (_empresaLocalSelecionada is null) throw new Exception("Selecione a empresa");

                // Set on the shared service instance before the send, marking this call as coming
                // from the form.
                _servicoDeBoletoDeCobranca.ChamadoPeloServico = false;

                // Only ID 1 means WhatsApp. For example, a Tag of 2 or 0 sends by email.
                bool enviarPorWhatsApp = tag == 1;

                var worker = new BackgroundWorker();
                var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1);
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                // The worker body cannot throw across threads, so any exception is stored here and
                // rethrown on the UI thread once the progress form closes.
                Exception? excessao = null;
                // Initialised to an empty list so the Any check below works even when the service
                // throws before assigning a result.
                List<BoletoExcecao> envioDeBoletosExcecao = new List<BoletoExcecao>();
                if (enviarPorWhatsApp)
                {
                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            // The selection is read from lanView inside the worker, when the work
                            // starts rather than when the menu was clicked.
                            var documentoOuOuLancamentoContabil = ObterDocumentoOuLancamentoContabilSelecionados(lanView);
                            envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.EnviarBoletoPorWhatsApp(
                                _empresaLocalSelecionada,
                                documentoOuOuLancamentoContabil,
                                ObterParametroCobranca(),
                                new System.Action<object, EnviarWhatsAppArgs>(
                                    SeHouveParceirosComErrosTelefone), exibirParcela: true, new System.Action<int, string>(
                                    (progresso, mensagem) =>
                                    {
                                        // Each progress report is scaled against the number of
                                        // selected items, together with the service's message.
                                        worker.StepProgress(progresso, documentoOuOuLancamentoContabil.Count, mensagem);
                                    }));
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    };
                }
                else
                {
                    worker.DoWork += (workSender, workEvent) =>
                    {
                        try
                        {
                            var documentoOuOuLancamentoContabil = ObterDocumentoOuLancamentoContabilSelecionados(lanView);
                            // Email path: same inputs as the WhatsApp path, but errors about
                            // partners are reported through SeHouveParceirosComErros.
                            envioDeBoletosExcecao = _servicoDeBoletoDeCobranca.EnviarBoletoPorEmail(
                                _empresaLocalSelecionada,
                                documentoOuOuLancamentoContabil,
                                ObterParametroCobranca(),
                                new System.Action<object, EnviarEmailArgs>(
                                    SeHouveParceirosComErros), exibirParcela: true, new System.Action<int, string>(
                                    (progresso, mensagem) =>
                                    {
                                        worker.StepProgress(progresso, documentoOuOuLancamentoContabil.Count, mensagem);
                                    }));
                        }
                        catch (Exception ex)
                        {
                            excessao = ex;
                        }
                    };
                }

                worker.RunWorkerAsync();
                // ShowDialog blocks this handler until the progress form closes, so the result and
                // the exception are read only after the work ends.
                formBarraDeProgresso.ShowDialog(this);

                // Rethrows the worker's exception here so it reaches the catch below and the user
                // sees it.
                if (excessao is not null)
                    throw excessao;

                // A non-empty list means some items failed. These are shown in a dialog, and the
                // grid is not reloaded.
                if(envioDeBoletosExcecao.Any())
                {
                    // Only the WhatsApp path sets a title. The email path passes null.
                    string mensagem = null;
                    if (enviarPorWhatsApp)
                        mensagem = "Erros ocorridos no envio dos títulos por WhatsApp";

                    var formBoletoExcecao = new FormBoletoExcecao(envioDeBoletosExcecao, titulo: mensagem);
                    formBoletoExcecao.ShowDialog();
                }
                else
                {
                    // Reloads the entry grid while keeping the current selection, and only when
                    // every item was sent without failures.
                    PreencherLancamentosEManterSelecionados();

                    if (excessao == null)
                        ShowSucessfullMessage("Operação realizada com sucesso.");
                }

                if (excessao is not null)
                    throw excessao;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
        finally
        {
            // The cursor is reset whether the send succeeds, fails a check or throws.
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Builds the first tab's send menu the same way as the second tab's. Items route to
    /// EnvioMenu_Click, and each Tag holds the send type ID.
    /// </summary>
    private void CriarMenuParaEnvio()
    {
        _optionMenu = new ContextMenuStrip();
        foreach (var item in _todosOsTipoDeEnvio)
        {
            var menuItem = _optionMenu.Items.Add(item.Description);
            menuItem.Click += EnvioMenu_Click;
            menuItem.Tag = item.ID;
        }
    }
}
