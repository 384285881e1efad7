/*
 * Runs the bank statement reconciliation processing screen, built on WinForms and DevExpress
 * grids. Statements come in three ways: from a chosen file, from an automatic import of all
 * sources, or from an API origin picked in the Add button's context menu. They are then shown in
 * three tabs: open, processed and reconciled. The constructor checks view permission, loads form
 * items and statement configurations, wires filters and buttons through PreparaTela, and builds
 * the import menu. The long-running API import and undo-reconciliation run on a BackgroundWorker
 * behind a modal progress form. The worker captures any exception in a local variable and rethrows
 * it on the UI thread after the dialog closes. Line edits collect in a pending list that the
 * update button saves only in Updating mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Sbo;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using StaticText = Obberel.UI.StaticText;
using MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca;
namespace MeldeVel.UI.ConciliacaoBancaria.Processamentos;

public partial class ExtratoBancarioProcessamentoForm : Obberel.UI.Form
{
    private readonly IServicoDeProcessamentoDeExtrato _servicoDeProcessamentoDeExtrato;
    private readonly IServicoDeExtratoConfiguracao _servicoDeExtratoConfiguracao;
    private readonly IFabricaDeOrigemDeImportacaoDeExtratoApi _fabricaDeOrigemDeImportacaoDeExtratoApi;
    private readonly IServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;
    private ExtratoConfiguracao? _extratoConfiguracaoSelecionado;
    /// <summary>
    /// Loaded once in the constructor from ITodosOsSboItensDeFormulario and never reassigned, being
    /// readonly.
    /// </summary>
    private readonly List<SboItensDeFormulario> _itensDoFormulario;
    /// <summary>
    /// Loaded once in the constructor with ObterTodos(true), before PreparaTela runs.
    /// </summary>
    private readonly List<ExtratoConfiguracao> _todoExtratoConfiguracao;
    /// <summary>
    /// Each SAP form number below is paired with the menu identifier string declared next to it.
    /// </summary>
    private const int FormSapAdministradorReconciliacoesExternasAnteriores = 388;
    private const string MenuSapAdministradorReconciliacoesExternasAnteriores = "11011";
    private const int FormSapProcessarExtratoBancarioExterno = 385;
    private const string MenuSapProcessarExtratoBancarioExterno = "11009";
    /// <summary>
    /// Tab indexes compared against tbcRetornoBancario.SelectedTabPageIndex; they must match the
    /// order of the pages in that tab control.
    /// </summary>
    private const int TabAberta = 0;
    private const int TabProcessamento = 1;
    private const int TabConciliada = 2;
    private const int FormSapAdministradorReconciliacoesExternas = 120060804;
    private const string MenuSapAdministradorReconciliacoesExternas = "9457";
    private readonly IPermissao _permissao;
    private Obberel.UI.Button cmdOK;
    private System.Windows.Forms.TabPage tabPage3;
    private EditTextButton codigoDoBancoEdit;
    private EditTextButton nomeDoContratoEdit;
    private Obberel.UI.Button buttonLimparFiltro;
    private Obberel.UI.Button buttonListar;
    private EditDateTime dataDoExtratoAteEdit;
    private EditDateTime dataDoExtratoDeEdit;
    private LinkedButton extratoConfiguracaoLinkedButton;
    private ComboBoxSimple statusDoRetornoCbo;
    private StaticText staticText2;
    private StaticText staticText3;
    private StaticText staticText1;
    private StaticText lblContract;
    private StaticText staticText4;
    private EditDateTime dataDoProcessamentoDeEdit;
    private StaticText staticText5;
    private EditDateTime dataDoProcessamentoAteEdit;
    private Obberel.UI.Button cmdAtualizar;
    private StaticText staticText6;
    private EditTextButton usuarioEdit;
    private Obberel.UI.TabControl tbcRetornoBancario;
    private DevExpress.XtraTab.XtraTabPage tblAbertos;
    private SpliContainer spliContainer2;
    private Obberel.UI.DataGrid grdAbertos;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewAbertas;
    private System.Windows.Forms.Panel panel1;
    private Obberel.UI.Button cmdProcessar;
    private Obberel.UI.Button cmdRemover;
    private Obberel.UI.Button cmdAdicionar;
    private Obberel.UI.DataGrid grdLinhasAbertas;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewLinhasAbertas;
    private DevExpress.XtraTab.XtraTabPage tblProcessados;
    private SpliContainer spliContainer1;
    private Obberel.UI.DataGrid grdProcessados;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewProcessadas;
    private System.Windows.Forms.Panel panel2;
    private Obberel.UI.Button cmdCancelar;
    private Obberel.UI.Button cmdReconciliar;
    private Obberel.UI.DataGrid grdLinhasProcessadas;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewLinhasProcessadas;
    private DevExpress.XtraTab.XtraTabPage tblConciliados;
    private SpliContainer spliContainer3;
    private Obberel.UI.DataGrid grdConciliados;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewConciliadas;
    private System.Windows.Forms.Panel panel3;
    private Obberel.UI.Button cmdDesfazerReconciliacao;
    private Obberel.UI.DataGrid grdLinhasConciliadas;
    private DevExpress.XtraGrid.Views.Grid.GridView ViewLinhasConciliadas;
    private StaticText staticText7;
    private EditTextButton ContaBancariaEdit;
    private readonly int _houseBankAccounts = 231;
    /// <summary>
    /// Holds edited processing lines; CmdAtualizar_Click passes this list to Salvar when the form
    /// is in Updating mode.
    /// </summary>
    private List<ExtratoProcessamentoLinha> _extratoProcessamentoLinhaAlteradas = new();
    /// <summary>
    /// Designer-managed container for components created by InitializeComponent.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Dependencies arrive through the constructor; IPermissao, the form items and the selection
    /// lists are resolved from the form's own container.
    /// </summary>
    public ExtratoBancarioProcessamentoForm(IServicoDeProcessamentoDeExtrato servicoDeProcessamentoDeExtrato,
        IServicoDeExtratoConfiguracao servicoDeExtratoConfiguracao,
        IFabricaDeOrigemDeImportacaoDeExtratoApi fabricaDeOrigemDeImportacaoDeExtratoApi,
        IServicoDeSboCentroDeCusto servicoDeSboCentroDeCusto)
    {
        _servicoDeProcessamentoDeExtrato = servicoDeProcessamentoDeExtrato;
        _servicoDeExtratoConfiguracao = servicoDeExtratoConfiguracao;
        _fabricaDeOrigemDeImportacaoDeExtratoApi = fabricaDeOrigemDeImportacaoDeExtratoApi;
        _servicoDeSboCentroDeCusto = servicoDeSboCentroDeCusto;
        _permissao = this.Resolve<IPermissao>();
        // The view permission is checked before any control is created, so it gates the whole
        // screen.
        _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtrato, TipoDePermissaoEnum.Visualizar);
        // Must run before any event wiring below, because cmdOK, tbcRetornoBancario and the grids
        // are created here.
        InitializeComponent();

        cmdOK.Click += (_, _) =>
        {
            try
            {
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        };

        tbcRetornoBancario.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left |
                                    AnchorStyles.Top;

        _itensDoFormulario = this.Resolve<ITodosOsSboItensDeFormulario>().ObterTodos();
        _todoExtratoConfiguracao = _servicoDeExtratoConfiguracao.ObterTodos(true);

        // PreparaTela needs the controls from InitializeComponent and runs before the menu is
        // built and the update button visibility is set.
        PreparaTela();

        CriarMenusParaNovosProcessamentoDeExtrato();

        // Sets the update button visibility for whichever tab is selected when the form opens.
        MostarEsconderAtualizar(tbcRetornoBancario.SelectedTabPageIndex);

        tbcRetornoBancario.Click += tbcRetornoBancario_Click;
    }

    /// <summary>
    /// Resets the master grid of the tab that was clicked. Moving focus to row 1 and back to 0
    /// forces a focused-row change even when row 0 was already focused, so handlers bound to that
    /// change run again.
    /// </summary>
    private void tbcRetornoBancario_Click(object? sender, EventArgs e)
    {
        try
        {
            switch (tbcRetornoBancario.SelectedTabPageIndex)
            {
                case TabAberta:
                    ViewAbertas.ClearSelection();
                    ViewAbertas.FocusedRowHandle = 1;
                    ViewAbertas.FocusedRowHandle = 0;
                    break;
                case TabProcessamento:
                    ViewProcessadas.ClearSelection();
                    ViewProcessadas.FocusedRowHandle = 1;
                    ViewProcessadas.FocusedRowHandle = 0;
                    break;
                case TabConciliada:
                    ViewConciliadas.ClearSelection();
                    ViewConciliadas.FocusedRowHandle = 1;
                    ViewConciliadas.FocusedRowHandle = 0;
                    break;
            }
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    private void CriarMenusParaNovosProcessamentoDeExtrato()
    {
        var menuOrigemDeImportacao = new ContextMenuStrip();
        // The new menu is attached first and then read back through cmdAdicionar.ContextMenuStrip,
        // so both variables refer to the same menu.
        cmdAdicionar.ContextMenuStrip = menuOrigemDeImportacao;

        var menuDeAdicionarNovoExtrato = cmdAdicionar.ContextMenuStrip;
        var menuItemSelecionarArquivo = menuDeAdicionarNovoExtrato.Items.Add("Selecionar Arquivo", Properties.Resources.Text);
        menuItemSelecionarArquivo.Click += menuItemSelecionarArquivo_Click;

        var menuItemImportacaoAumatica = menuDeAdicionarNovoExtrato.Items.Add("Importar Todos", Properties.Resources.PrintPreviewHS);
        menuItemImportacaoAumatica.Click += menuItemImportacaoAutomatica_Click;

        // MontaLista fills the factory's OrigemDeImportacaoDeExtratoApi collection. Each entry's
        // Value becomes a menu item.
        _fabricaDeOrigemDeImportacaoDeExtratoApi.MontaLista(null);
        foreach (var origemDeImportacaoDeExtratoApi in _fabricaDeOrigemDeImportacaoDeExtratoApi.OrigemDeImportacaoDeExtratoApi)
        {
            IncluirOrigemDeImportacaoDeExtratoApi(menuDeAdicionarNovoExtrato, origemDeImportacaoDeExtratoApi.Value);
        }
        cmdAdicionar.ContextMenuStrip = menuDeAdicionarNovoExtrato;
        // A left click also opens the same menu at the mouse position, not only a right click.
        cmdAdicionar.Click += (_, _) => cmdAdicionar.ContextMenuStrip.Show(Cursor.Position);
    }

    private void IncluirOrigemDeImportacaoDeExtratoApi(ContextMenuStrip menuOrigemDeImportacao,
        OrigemDeImportacaoDeExtratoApi origemDeImportacaoDeExtratoApi)
    {
        var item = menuOrigemDeImportacao.Items.Add(origemDeImportacaoDeExtratoApi.DescricaoApi, ObterImagemParaOMenu(origemDeImportacaoDeExtratoApi), origemDaImportacaoDeExtratoApiMenu_Click);
        // The origin object is kept in Tag so origemDaImportacaoDeExtratoApiMenu_Click can recover
        // it from the sender.
        item.Tag = origemDeImportacaoDeExtratoApi;
    }
        
    /// <summary>
    /// Chooses the icon from the origin's communication type. CNAB 240 text, XML and JSON each get
    /// their own image, and any other type gets no image (null).
    /// </summary>
    private static System.Drawing.Image? ObterImagemParaOMenu(OrigemDeImportacaoDeExtratoApi origemDeImportacaoDeExtratoApi)
    {
        switch (origemDeImportacaoDeExtratoApi.TipoDeComunicacao)
        {
            case TipoDeComunicacaoEnum.ArquivoTextoCnab240:
                return Properties.Resources.Text;
            case TipoDeComunicacaoEnum.Xml:
                return Properties.Resources.Xml;
            case TipoDeComunicacaoEnum.Json:
                return Properties.Resources.Json;
            default:
                return null;
        }
    }

    /// <summary>
    /// Imports from the single API origin whose menu item was clicked. The flow is: check
    /// permission for a new statement, show the parameters form, run Importar on a background
    /// worker with a progress dialog, then reapply the filters.
    /// </summary>
    private void origemDaImportacaoDeExtratoApiMenu_Click(object sender, EventArgs e)
    {
        try
        {
            if (sender is not ToolStripMenuItem menuItemSelecionado) throw new Exception("O menu que foi clicado não uma origem de importação válida");

            _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtratoNovo, TipoDePermissaoEnum.Novo);

            // The service takes a list, so the one selected origin is wrapped in a single-element
            // list.
            var origemDaImportacao = new List<OrigemDeImportacaoDeExtratoApi>
            {
                (OrigemDeImportacaoDeExtratoApi)menuItemSelecionado.Tag
            };

            var worker = new BackgroundWorker();
            // The progress form is bound to the worker before the worker starts, so StepProgress
            // calls from DoWork can update it.
            var formBarraDeProgresso = new FormBarraDeProgresso(worker, 1m.To<int>());
            Exception? excessao = null;
                
            // The parameters form receives the origin list through a named argument. If the form
            // is not confirmed, an exception is thrown and the catch shows it as an error, so
            // nothing is imported.
            var importacaoForm = this.Resolve<ParamImportacaoExtratoWebServiceForm>(
                new KeyValuePair<string, object>("origemDeImportacaoDeExtratoApi", origemDaImportacao));
            if (importacaoForm.ShowDialog(this) != DialogResult.OK)
            {
                throw new Exception("Operação de importação cancelada!");
            }


            Cursor.Current = Cursors.WaitCursor;

            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            // DoWork runs off the UI thread. Exceptions are stored in excessao instead of
            // escaping, so they can be rethrown on the UI thread after the progress dialog
            // returns.
            worker.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    // No configuration and an empty file path are passed; the origin list selects
                    // the source. The lambda forwards each progress step to the worker.
                    _servicoDeProcessamentoDeExtrato.Importar(null, string.Empty, origemDaImportacao,
                        (progresso, total, mensagem) =>
                        {
                            worker.StepProgress(progresso, total, mensagem);
                        });
                }
                catch (Exception ex)
                {
                    excessao = ex;
                }
            };
            worker.RunWorkerAsync();
            // ShowDialog blocks this handler until the progress form closes.
            formBarraDeProgresso.ShowDialog(this);


            // Filters are reapplied before any stored exception is rethrown, so the grids reflect
            // whatever was imported even when the import failed partway.
            AplicarFiltros();
            if (excessao != null) throw excessao;
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
        finally
        {
            // The wait cursor set before the worker started is reset here on every exit path,
            // including cancellation of the parameters form.
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Runs ImportacaoAutomatica for the selected statement configuration synchronously on the UI
    /// thread, then refreshes the open statements grid.
    /// </summary>
    private void menuItemImportacaoAutomatica_Click(object? sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtratoNovo, TipoDePermissaoEnum.Novo);

            var extratoConfiguracao = ObterExtratoConfiguracaoSelecionado();

            Cursor.Current = Cursors.WaitCursor;

            _servicoDeProcessamentoDeExtrato.ImportacaoAutomatica(extratoConfiguracao);

            ShowSucessfullMessage("Operação realizada com sucesso.");

            AplicarFiltros();
            ViewAbertas.GridControl.Refresh();
            // Bouncing focus from row 1 to row 0 forces a focused-row change on the open
            // statements view after the refresh.
            ViewAbertas.FocusedRowHandle = 1;
            ViewAbertas.FocusedRowHandle = 0;
            Cursor.Current = Cursors.Default;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Imports one statement file chosen by the user against the selected configuration. Closing
    /// the file dialog without OK returns quietly with no message.
    /// </summary>
    private void menuItemSelecionarArquivo_Click(object? sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtratoNovo, TipoDePermissaoEnum.Novo);

            var openFileDialog = new OpenFileDialog();

            if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;

            string caminhoDoArquivo = openFileDialog.FileName;

            // The configuration is resolved only after a file is chosen, so cancelling the dialog
            // never reaches this lookup.
            var extratoConfiguracao = ObterExtratoConfiguracaoSelecionado();

            Cursor.Current = Cursors.WaitCursor;

            _servicoDeProcessamentoDeExtrato.Importar(extratoConfiguracao, caminhoDoArquivo);

            ShowSucessfullMessage("Operação realizada com sucesso.");

            AplicarFiltros();
            ViewAbertas.GridControl.Refresh();
            ViewAbertas.FocusedRowHandle = 1;
            ViewAbertas.FocusedRowHandle = 0;
            Cursor.Current = Cursors.Default;
        }
        catch (Exception exception)
        {
            // Shows the inner exception's message when there is one and drops the outer wrapper,
            // so the user sees the underlying cause.
            var message = exception.InnerException?.Message ?? exception.Message;
            var exc = new Exception(message);
            ShowMessageError(exc);
        }
    }

    /// <summary>
    /// Initialises the screen in this order: grid formatting, the bank, user and account selection
    /// lists, the status combo and the initial filters. Button, key and date handlers are attached
    /// only after that.
    /// </summary>
    private void PreparaTela()
    {
        FormataGrid();
        PrepararListaDeSelecaoDeBancos();
        PrepararListaDeSelecaoDeUsuario();
        PrepararListaDeSelecaoDeContaBancaria();
        PreencherComboDeStatus();
        CarregarFiltrosIniciais();

        buttonLimparFiltro.Click += ButtonLimparFiltro_Click;
        buttonListar.Click += ButtonListar_Click;

        cmdProcessar.Click += cmdProcessar_Click;
        cmdCancelar.Click += cmdCancelar_Click;
        cmdRemover.Click += cmdRemover_Click;
        cmdReconciliar.Click += CmdReconciliar_Click;
        cmdDesfazerReconciliacao.Click += CmdDesfazerReconciliacao_Click;

        // KeyPreview lets the form receive key presses before the focused control, so Escape
        // closes the form from any field.
        KeyPreview = true;

        KeyPress += (sender, args) =>
        {
            try
            {
                // '\x1B' is the Escape character; every other key is ignored by this handler.
                if (args.KeyChar != '\x1B') return;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        };

        // All four date filter fields share one KeyDown handler.
        dataDoExtratoAteEdit.KeyDown += LimparCampoData_KeyDown;
        dataDoExtratoDeEdit.KeyDown += LimparCampoData_KeyDown;
        dataDoProcessamentoAteEdit.KeyDown += LimparCampoData_KeyDown;
        dataDoProcessamentoDeEdit.KeyDown += LimparCampoData_KeyDown;

        cmdAtualizar.Click += CmdAtualizar_Click;
    }
    /// <summary>
    /// Attaches a SAP user selection list to usuarioEdit, keyed by the "UsuarioCodigo" field. After
    /// a pick, AposSelecionarUmUsuarioSap writes the chosen code into the field.
    /// </summary>
    private void PrepararListaDeSelecaoDeUsuario()
    {
        var todosUsuarioSbo = this.Resolve<ITodasListaDeSelecao<UsuarioSbo>>();
        ListaDeSelecaoParametroUsuariosSbo sboUsuario = new("UsuarioCodigo");

        usuarioEdit.CriarListaDeSelecaoPara<UsuarioSbo>(
            this,
            todosUsuarioSbo,
            sboUsuario,
            null,
            AposSelecionarUmUsuarioSap);
    }
    private void AposSelecionarUmUsuarioSap(object arg1, ListaDeSelecaoEventArg<UsuarioSbo> usuarioArg)
    {
        try
        {
            // A null selection leaves the current field value untouched.
            if (usuarioArg.ObjetoSelecionado == null) return;

            usuarioEdit.EditValue = usuarioArg.ObjetoSelecionado.UsuarioCodigo;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }
    /// <summary>
    /// Attaches a company bank account selection list to ContaBancariaEdit, keyed by
    /// "NumeroDaConta". After a pick, AposSelecionarUmContaBancariaSap writes the account number
    /// into the field.
    /// </summary>
    private void PrepararListaDeSelecaoDeContaBancaria()
    {
        var todosContasBancarias = this.Resolve<ITodasListaDeSelecao<ContaBancariaDaEmpresa>>();
        ListaDeSelecaoParametroContaBancariaDaEmpresa contaBancaria = new("NumeroDaConta");

        ContaBancariaEdit.CriarListaDeSelecaoPara<ContaBancariaDaEmpresa>(
            this,
            todosContasBancarias,
            contaBancaria,
            null,
            AposSelecionarUmContaBancariaSap);
    }
    private void AposSelecionarUmContaBancariaSap(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> contaBancariaArg)
    {
        try
        {
            // A null selection leaves the current field value untouched.
            if (contaBancariaArg.ObjetoSelecionado == null) return;

            ContaBancariaEdit.EditValue = contaBancariaArg.ObjetoSelecionado.NumeroDaConta;
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Saves the pending line edits only when the form is in Updating mode. It then passes the
    /// button to UpdateFormMode, recomputes the update button visibility for the current tab, and
    /// shows the success message in either mode.
    /// </summary>
    private void CmdAtualizar_Click(object? sender, EventArgs e)
    {
        try
        {
            if (FormMode == BoFormMode.Updating)
                _servicoDeProcessamentoDeExtrato.Salvar(_extratoProcessamentoLinhaAlteradas);

            UpdateFormMode(cmdAtualizar);
            MostarEsconderAtualizar(tbcRetornoBancario.SelectedTabPageIndex);
            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception exception)
        {
            ShowMessageError(exception);
        }
    }

    /// <summary>
    /// Undoes reconciliation for the selected reconciled statements. It checks permission, requires
    /// at least one selected statement with status Conciliada and asks for confirmation. If the
    /// service reports pre-entries to undo, it asks a second time with the service's own message,
    /// then runs the undo on a background worker.
    /// </summary>
    private void CmdDesfazerReconciliacao_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.ConciliacaoBancariaExtratoDesfazer, TipoDePermissaoEnum.Novo);

            var extratoProcessamentoSelecionados =
                ObterExtratoProcessamentoSelecionados(ExtratoProcessamentoStatusEnum.Conciliada);
            if (!extratoProcessamentoSelecionados.Any())
                throw new Exception("Não há arquivo de extratos selecionados!");

            if (!this.ConfirmQuertion("Deseja Desfazer a Reconciliação os arquivos de extrato selecionados?"))
                return;

            // ExistemPreLancamentoParaDesfazer fills mensagem with the text for the extra
            // confirmation. Declining that second prompt returns without any change.
            if (_servicoDeProcessamentoDeExtrato.ExistemPreLancamentoParaDesfazer(extratoProcessamentoSelecionados, out var mensagem))
            {
                if (!this.ConfirmQuertion(mensagem)) return;
            }

            Cursor.Current = Cursors.WaitCursor;
            var processReturnBackGround = new BackgroundWorker();
            // The progress form is created before the worker starts, so progress steps reported
            // during DoWork reach it.
            FormBarraDeProgresso progressoDoRetorno = new(processReturnBackGround, 0m.To<int>());
            processReturnBackGround.WorkerReportsProgress = true;
            processReturnBackGround.WorkerSupportsCancellation = true;
            // The undo button is disabled before the worker starts;
            // AddReturnBackGround_RunWorkerCompleted is attached to the worker's completion.
            cmdDesfazerReconciliacao.Enabled = false;
            processReturnBackGround.RunWorkerCompleted += AddReturnBackGround_RunWorkerCompleted;
            Exception? excessao = null;
            // Exceptions from DesfazerReconciliacao are stored in excessao so they surface on the
            // UI thread after the progress dialog closes.
            processReturnBackGround.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    _servicoDeProcessamentoDeExtrato.DesfazerReconciliacao(extratoProcessamentoSelecionados,
                        (int posicao, int total, string msg) =>
                        {
                            processReturnBackGround.StepProgress(posicao, total, msg);
                        });
                }
                catch (Exception exception)
                {
                    excessao = exception;
                }
            };
            processReturnBackGround.RunWorkerAsync();
            progressoDoRetorno.ShowDialog(this);
            // Rethrown only after the modal progress dialog returns, so the error message appears
            // after the progress form has closed.
            if (excessao != null) throw excessao;

            AplicarFiltros();
            // After refiltering, the reconciled lines grid is refilled from the reconciled
            // statements view.
            PreencheGridExtratoProcessamentoLinha(ViewConciliadas,ViewLinhasConciliadas);

            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception exception)
        {
            // Filters are reapplied on failure as well, so the grids show the state left by a
            // partly completed undo.
            AplicarFiltros();
            ShowMessageError(exception);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
