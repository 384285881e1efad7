/*
 * Manages bank collection return files for one selected bank contract, and moves each return
 * through three tabs: open, validated and processed. The constructor loads lookups and contracts,
 * formats every grid and fills the contract combo. The combo's change handler sets
 * _contratoSelecionado, which most other methods then read. Adding, importing, validating and
 * processing call the return service on a BackgroundWorker while a modal progress form blocks the
 * UI; exceptions caught on the worker are rethrown on the UI thread after that form closes. Each
 * RunWorkerCompleted handler turns the buttons back on and refills the grids the operation
 * touched. Focusing a return loads its occurrences into the lower grid, and the orange-arrow
 * handlers open a linked record only when its company uses the logged-in database.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Properties;
using Obberel.DI;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using ComboBox = Obberel.UI.ComboBox;
using Control = System.Windows.Forms.Control;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

#endregion

namespace MeldeVel.UI.CobrancaEletronica.RetornosBancario.RetornosDeCobranca;

public class FormRetornoDeCobranca : Obberel.UI.Form
{
    #region Campos

    /// <summary>
    /// Service behind every return operation on this screen: listing by filter, adding from a file,
    /// importing, validating, cancelling validation, processing, removing, and loading occurrences
    /// and accounting entries.
    /// </summary>
    private readonly IServicoDeRetornoDeCobranca _servicoDeRetornoDeCobranca;
    private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
    private readonly ITodosOsEnumeradores _todosOsEnumeradores;
    private readonly IEmpresaLocalLogada _empresaLocalLogada;
    private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
    private readonly IServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;
    private readonly IUsuarioConectado _usuarioConectado;
    private readonly IPermissao _permissao;
    /// <summary>
    /// Contracts read once in the constructor. PreencherComboContratos uses them unless the branch
    /// filter is on, in which case it queries contracts by the user's companies instead.
    /// </summary>
    private readonly List<ContratoBancario> _contatosBancarios;
    private readonly List<BaseParaEnumerador<RetornoCobrancaStatusEnum>> _statusRetornoCobranca;
    private readonly ConfiguracaoGeral _configuracaoGeral;
    /// <summary>
    /// Null until the contract combo fires SelectedValueChanged. The add, validate, process,
    /// filter, link and completed handlers all read it, and LimparGrids runs each time it changes.
    /// </summary>
    private ContratoBancario _contratoSelecionado;

    private readonly List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidadeDeBoleto;
    /// <summary>
    /// Cached companies used to map an EmpresaId to its database for the orange-arrow checks and to
    /// its dimensions for the cost-centre columns.
    /// </summary>
    private readonly List<EmpresaLocal> _empresasLocals;
    private readonly List<BoletoDeCobrancaSituacao> _situacaoBoleto;
    private readonly List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusDeBoleto;
    private readonly List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;
    /// <summary>
    /// Decided once in the constructor and never changed afterwards. It controls both
    /// PreencherFilialUsuario and the contract query in PreencherComboContratos.
    /// </summary>
    private readonly bool _exibirSomenteTituloFilialUsuario;
    /// <summary>
    /// Filled by PreencherFilialUsuario; only _empresasLocalUsuario is read later, as the company
    /// ids for the contract filter.
    /// </summary>
    private List<FilialUsuario> _filiaisUsuario;
    private List<EmpresaLocal> _empresasLocalUsuario;

    private Obberel.UI.Button cmdOK;
    private Obberel.UI.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage3;
    private DevExpress.XtraTab.XtraTabPage tblOpened;
    private DevExpress.XtraTab.XtraTabPage tblValidated;
    private DevExpress.XtraTab.XtraTabPage tblProcessed;
    private System.Windows.Forms.Panel panel1;

    private Obberel.UI.DataGrid grdOpen;
    private GridView ViewOpen;
    private Obberel.UI.Button cmdValidade;
    private Obberel.UI.Button cmdAdd;
    private System.Windows.Forms.Panel panel2;
    private Obberel.UI.Button cmdProcess;
    private Obberel.UI.DataGrid grdValidated;
    private GridView ViewValidated;
    private Obberel.UI.DataGrid grdOccValidated;
    private GridView ViewOccValidated;
    private GridView ViewOccrReason;
    private Obberel.UI.Button cmdRemove;
    private Obberel.UI.Button cmdCancelValidate;
    private ComboBox cboContrato;
    private StaticText lblContract;
    private System.Windows.Forms.Panel pnUpdate;
    private SpliContainer spliContainer1;
    private SpliContainer spliContainer2;
    private SpliContainer spliContainer3;
    private LinkedButton contractLinkedButton;
    /// <summary>
    /// The designer creates one worker, but each add, import, validate and process run replaces it
    /// with a new instance. AtualizarBarraDeProgresso reports through whichever instance is
    /// current.
    /// </summary>
    private BackgroundWorker processReturnBackGround;
    private ComboBox cboModePortfolio;
    private StaticText staticModePortfolio;
    private Obberel.UI.DataGrid grdProcessed;
    private GridView ViewProcessed;

    #region Auditoria

    private Obberel.UI.DataGrid grdLanctos;
    private GridView ViewAccounting;

    #endregion

    private Obberel.UI.DataGrid grdOccProcessed;
    private GridView ViewOccProcessed;
    private Obberel.UI.Button cmdClear;
    private Obberel.UI.Button cmdFilter;
    private EditDateTime txtReturnDateEnd;
    private EditDateTime txtReturnDateStart;
    private StaticText staticText7;
    private StaticText staticText8;
    private StaticText staticText1;
    private ComboBox cboStatusRetorno;
    private Obberel.UI.DataGrid grdOccOpen2;
    private GridView ViewOccOpen2;
    private GridView gridView2;
    private IContainer components = null;

    #endregion

    #region Construtores

    /// <summary>
    /// Nine dependencies come through the constructor, and this.Resolve pulls the permission,
    /// parameter, company-detail and branch services from the container afterwards.
    /// </summary>
    public FormRetornoDeCobranca(IServicoDeRetornoDeCobranca servicoDeRetornoDeCobranca,
        IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais,
        IServicoDeContratoBancario servicoDeContratoBancario,
        ITodosOsEnumeradores todosOsEnumeradores,
        IEmpresaLocalLogada empresaLocalLogada,
        IServicoDeEmpresaLocal servicoDeEmpresaLocal,
        ITodasAsBoletoDeCobrancaSituacao todasAsBoletoDeCobrancaSituacao,
        IServicoDeSboCentroDeCusto servicoDeSboCentroDeCusto, IUsuarioConectado usuarioConectado)
    {
        _servicoDeRetornoDeCobranca = servicoDeRetornoDeCobranca;
        _servicoDeContratoBancario = servicoDeContratoBancario;
        _todosOsEnumeradores = todosOsEnumeradores;
        _empresaLocalLogada = empresaLocalLogada;
        _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
        _servicoDeSboCentroDeCusto = servicoDeSboCentroDeCusto;
        _usuarioConectado = usuarioConectado;

        // Must run before anything below touches a control, because the grid, combo and button
        // fields stay null until it creates them.
        InitializeComponent();

        _permissao = this.Resolve<IPermissao>();
        // Opening the screen requires full permission on the return function; the final argument
        // is passed as true.
        _permissao.TemPermisssao(Seguranca.Ret, TipoDePermissaoEnum.Total, true);

        // Enumerator and company lists are cached for the form's lifetime, so later changes to
        // them are not seen by this instance.
        _statusRetornoCobranca = _todosOsEnumeradores.ObterTodos<RetornoCobrancaStatusEnum>();

        // The general configuration is read once. Its flags decide the contract source, modality
        // selection and combo visibility for as long as the form is open.
        _configuracaoGeral = servicoDeConfiguracoesGerais.Obter();
        _modalidadeDeBoleto = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
        _empresasLocals = _servicoDeEmpresaLocal.ObterTodas();
        _situacaoBoleto = todasAsBoletoDeCobrancaSituacao.ObterTodos();
        _statusDeBoleto = _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
        _tipoDeDocumentoDeBoleto = _todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();

        tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

        // A failure anywhere in this block goes to the status bar and the form still opens,
        // possibly with some grids unformatted or the combos empty.
        try
        {
            ParametroGeral parametrosGerais = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // The branch filter applies only when the general parameter is on and the company has
            // several branches enabled.
            _exibirSomenteTituloFilialUsuario = parametrosGerais is { ExibirSomenteTituloFilialUsuario: true };
            DetalheDaEmpresa detalheEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheEmpresa is
                { MultiplasFiliaisAtivada: true };
            // Contracts are limited to the logged-in database when the general setting asks for
            // it; otherwise all contracts are listed.
            _contatosBancarios = _configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada
                ? _servicoDeContratoBancario.ObterPor(_empresaLocalLogada.BancoDeDados)
                : _servicoDeContratoBancario.ObterTodos();
            // Must run before PreencherComboContratos, which builds its contract filter from
            // _empresasLocalUsuario.
            PreencherFilialUsuario();
            // Columns are defined here, before any data source is set. PreencherRetorno and
            // PreencherOcorrencia only bind lists to these views.
            FormatarGridRetornoAberto();
            FormatarGridRetornoValidado();
            FormatarGridRetornoProcessado();
            FormatarGridLancamentoContabil();
            FormatarGridOcorrenciaAberta();
            FormatarGridOcorrenciaValidada();
            FormatarGridOcorrenciaProcessada();
            // Handler attached before the combo is filled, so selecting the first contract loads
            // its modalities.
            cboContrato.SelectedValueChanged += cboContrato_SelectedValueChanged;
            PreencherComboContratos();
            PreencherComboStatus();
            // Only the processed grid's focus handler is attached here; the open and validated
            // focus handlers and ShowingEditor are wired in InitializeComponent.
            ViewProcessed.FocusedRowChanged += ViewProcessed_FocusedRowChanged;
            // The three return grids share one painting rule, which is based on ErroProcessamento.
            ViewOpen.CustomDrawCell += ViewOpen_CustomDrawCell;
            ViewValidated.CustomDrawCell += ViewValidated_CustomDrawCell;
            ViewProcessed.CustomDrawCell += ViewProcessed_CustomDrawCell;
            // Novo gets no designer click handler, so the menu built here is its only action.
            CriarMenusParaNovosRetornoBancario();

            // Only sets default dates. No return is listed until the user presses Listar or an
            // operation completes.
            InicializarFiltros();
        }
        catch (Exception exception)
        {
            // The application status bar is used here because the form may still be building when
            // the error happens.
            ApplicationSAP.GetInstance()
                .StatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }

    /// <summary>
    /// Builds the user's branches and their companies; both lists stay empty when the branch filter
    /// is off.
    /// </summary>
    private void PreencherFilialUsuario()
    {
        // Both lists are replaced before the early return, so readers never see null even when the
        // filter is off.
        _filiaisUsuario = new List<FilialUsuario>();
        _empresasLocalUsuario = new List<EmpresaLocal>();

        if (!_exibirSomenteTituloFilialUsuario)
        {
            return;
        }

        // Branches are looked up by the connected user's name, and their codes then select the
        // companies.
        _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        // Example: branches with codes 1 and 3 give a company filter on those two codes, and any
        // company of either branch is kept.
        FiltroEmpresaLocal filtrarEmpresa =
            new FiltroEmpresaLocal { CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList() };
        _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtrarEmpresa);
        // Adds a code-zero company so contracts with no company also pass the user's company
        // filter.
        _empresasLocalUsuario.Add(new EmpresaLocal
            { Codigo = 0, NomeDaEmpresa = "Empresa sem cadastro para filtro de empresa do usuário" });
    }

    #endregion

    #region CriacaoDosMenus

    /// <summary>
    /// Builds a two-item context menu on Novo: one item for a single chosen file and one for
    /// importing through the service. A left click on Novo shows the menu at the cursor.
    /// </summary>
    private void CriarMenusParaNovosRetornoBancario()
    {
        // cria menu laranja para Novo
        ContextMenuStrip strip = new ContextMenuStrip();
        // The strip is attached before the items are added so the same instance is read back and
        // filled.
        cmdAdd.ContextMenuStrip = strip;

        ContextMenuStrip menu = cmdAdd.ContextMenuStrip;
        ToolStripItem menuItemSeguirParaRetornoBancario =
            menu.Items.Add("Selecionar Arquivo", Resources.Text);
        // "Selecionar Arquivo" adds one file after the user picks a path and a modality is
        // selected.
        menuItemSeguirParaRetornoBancario.Click += menuItemSelecionarArquivo_Click;

        ToolStripItem menuItemImportacaoTodosOsRetornoDiaAtual =
            menu.Items.Add("Importar Todos", Resources.PrintPreviewHS);
        menuItemImportacaoTodosOsRetornoDiaAtual.Click += menuItemImportacaoAutomatica_Click;

        // seta menu criado ao botão cmdAdd
        cmdAdd.ContextMenuStrip = menu;

        // cria um link para abertura do menu laranja
        cmdAdd.Click += (sender, args) => cmdAdd.ContextMenuStrip.Show(Cursor.Position);
    }

    #endregion

    #region MetodosParaNovo

    /// <summary>
    /// Runs the service import for the selected contract on a worker thread while the progress form
    /// blocks. Errors are reported through the message box or the status bar.
    /// </summary>
    private void menuItemImportacaoAutomatica_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.RetAdd, TipoDePermissaoEnum.Total, true);

            // Add, Remove and Validate stay disabled until RunWorkerCompleted turns them back on.
            Cursor.Current = Cursors.WaitCursor;
            // A new worker per run, so handlers from earlier runs are not attached to this one.
            processReturnBackGround = new BackgroundWorker();
            // The progress form gets a total of zero, since the number of items is not known
            // before the import starts.
            FormBarraDeProgresso progressForm =
                new FormBarraDeProgresso(processReturnBackGround, decimal.Zero.To<int>());
            processReturnBackGround.WorkerReportsProgress = true;
            processReturnBackGround.WorkerSupportsCancellation = true;

            cmdValidade.Enabled = false;
            cmdRemove.Enabled = false;
            cmdAdd.Enabled = false;

            // On completion the buttons come back and the open grid is refilled with the new
            // returns.
            processReturnBackGround.RunWorkerCompleted += AddReturnBackGround_RunWorkerCompleted;

            // Captured by the worker lambda: written on the worker thread and read only after
            // ShowDialog returns on the UI thread.
            Exception excessao = null;
            processReturnBackGround.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    // The contract's company is looked up in the cached list; an unknown company
                    // id passes null to the import.
                    EmpresaLocal empresaDoContrato = _empresasLocals.FirstOrDefault(x => x.Codigo == _contratoSelecionado.EmpresaId);
                    // The progress callback goes through AtualizarBarraDeProgresso, which steps
                    // the progress form of the current worker.
                    _servicoDeRetornoDeCobranca.ImportacaoRetorno(_contratoSelecionado, empresaDoContrato,
                        barraDeProgresso: AtualizarBarraDeProgresso);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                catch (Exception exception)
                {
                    excessao = exception;
                }
            };

            // RunWorkerAsync returns at once, and ShowDialog then blocks this handler until the
            // progress form closes.
            processReturnBackGround.RunWorkerAsync();
            progressForm.ShowDialog(this);

            // Rethrowing here moves the worker's failure into the outer catch, on the UI thread.
            if (excessao is not null)
            {
                throw excessao;
            }
        }
        catch (Exception exception)
        {
            // Shows the inner message when there is one, because the service errors may be
            // wrapped.
            var mensagem = exception?.InnerException?.Message ?? exception.Message;
            // A new exception is built from the chosen message, so the message box shows only that
            // text.
            ShowMensagemOuStatusBarMensagem(new Exception(mensagem));
        }
    }

    /// <summary>
    /// Adds one return file for the selected contract. It checks permission, contract and modality
    /// first, and then runs AdicionarRetorno on a worker thread while the progress form blocks.
    /// </summary>
    private void menuItemSelecionarArquivo_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.RetAdd, TipoDePermissaoEnum.Total, true);

            if (_contratoSelecionado is null)
            {
                throw new Exception("Não há nenhum contrato selecionado!");
            }

            // No file filter is set, so any file the user picks is passed to the service.
            OpenFileDialog dialogoAbertura = new OpenFileDialog();

            if (dialogoAbertura.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            // The path is copied into a local before the worker starts, so the lambda does not
            // touch the dialog from the worker thread.
            string caminhoArquivo = dialogoAbertura.FileName;

            // A missing selection falls back to zero, which is then caught by the default check
            // below.
            ModalidadeDeBoletoEnum modalidadeDeBoleto =
                (ModalidadeDeBoletoEnum)(cboModePortfolio.Selected?.Value ?? decimal.Zero).To<int>();

            // The default enum value means no modality was chosen, and the file is refused.
            if (modalidadeDeBoleto == default)
            {
                throw new Exception("Não há modalidade da carteira selecionada para o contrato selecionado!");
            }

            Cursor.Current = Cursors.WaitCursor;
            processReturnBackGround = new BackgroundWorker();
            FormBarraDeProgresso progressForm =
                new FormBarraDeProgresso(processReturnBackGround, decimal.Zero.To<int>());
            processReturnBackGround.WorkerReportsProgress = true;
            processReturnBackGround.WorkerSupportsCancellation = true;

            cmdValidade.Enabled = false;
            cmdRemove.Enabled = false;
            cmdAdd.Enabled = false;

            processReturnBackGround.RunWorkerCompleted += AddReturnBackGround_RunWorkerCompleted;

            Exception excessao = null;
            processReturnBackGround.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    // The modality passed is the one read from cboModePortfolio on the UI thread.
                    // When the combo is hidden, that is the contract's own modality set by
                    // FormatarComboModalidade.
                    _servicoDeRetornoDeCobranca.AdicionarRetorno(_contratoSelecionado, caminhoArquivo,
                        modalidadeDeBoleto, AtualizarBarraDeProgresso);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                catch (Exception exception)
                {
                    excessao = exception;
                }
            };

            processReturnBackGround.RunWorkerAsync();
            progressForm.ShowDialog(this);
            if (excessao is not null)
            {
                throw excessao;
            }
        }
        catch (Exception exception)
        {
            // Same unwrapping as the import path: the inner message wins when present.
            var mensagem = exception?.InnerException?.Message ?? exception.Message;
            ShowMensagemOuStatusBarMensagem(new Exception(mensagem));
        }
    }

    #endregion

    #region Eventos

    /// <summary>
    /// Paints every cell of a validated return OrangeRed when its ErroProcessamento flag is set,
    /// and white otherwise. Errors go to the status bar, not to a dialog.
    /// </summary>
    private void ViewValidated_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            // Skips painting while the grid is hidden, so grids on other tabs cost no work.
            if (!grdValidated.Visible)
            {
                return;
            }

            if (!ViewValidated.IsValidRowHandle(e.RowHandle))
            {
                return;
            }

            // Group rows and other non-data rows give no RetornoCobranca here and keep their
            // default colours.
            RetornoCobranca registroSelecionado = ViewValidated.GetRow(e.RowHandle) as RetornoCobranca;
            if (registroSelecionado is null)
            {
                return;
            }

            if (registroSelecionado.ErroProcessamento)
            {
                e.Appearance.BackColor = Color.OrangeRed;
                return;
            }

            // Every other row is set to white explicitly, so a return whose flag was cleared after
            // a retry is painted white again.
            e.Appearance.BackColor = Color.White;
        }
        catch (Exception excessao)
        {
            ShowMessageErrorInStatusBar(excessao);
        }
    }

    /// <summary>
    /// Same rule as the validated grid: OrangeRed for returns flagged with ErroProcessamento, white
    /// for the rest.
    /// </summary>
    private void ViewOpen_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            if (!grdOpen.Visible)
            {
                return;
            }

            if (!ViewOpen.IsValidRowHandle(e.RowHandle))
            {
                return;
            }

            RetornoCobranca registroSelecionado = ViewOpen.GetRow(e.RowHandle) as RetornoCobranca;
            if (registroSelecionado is null)
            {
                return;
            }

            if (registroSelecionado.ErroProcessamento)
            {
                e.Appearance.BackColor = Color.OrangeRed;
                return;
            }

            e.Appearance.BackColor = Color.White;
        }
        catch (Exception excessao)
        {
            ShowMessageErrorInStatusBar(excessao);
        }
    }

    /// <summary>
    /// Same rule again for processed returns, so a return that failed on an earlier attempt stays
    /// marked on this tab.
    /// </summary>
    private void ViewProcessed_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        try
        {
            if (!grdProcessed.Visible)
            {
                return;
            }

            if (!ViewProcessed.IsValidRowHandle(e.RowHandle))
            {
                return;
            }

            RetornoCobranca registroSelecionado = ViewProcessed.GetRow(e.RowHandle) as RetornoCobranca;
            if (registroSelecionado is null)
            {
                return;
            }

            if (registroSelecionado.ErroProcessamento)
            {
                e.Appearance.BackColor = Color.OrangeRed;
                return;
            }

            e.Appearance.BackColor = Color.White;
        }
        catch (Exception excessao)
        {
            ShowMessageErrorInStatusBar(excessao);
        }
    }

    #endregion

    #region Metodos

    /// <summary>
    /// Only sets the editors. PreencherRetorno later reads their Text and not their DateTime.
    /// </summary>
    private void InicializarFiltros()
    {
        // Default range is yesterday to today.
        txtReturnDateStart.DateTime = DateTime.Today.AddDays(-1);
        txtReturnDateEnd.DateTime = DateTime.Today;
    }

    #region grd

    /// <summary>
    /// The three return grids share one column layout and the three occurrence grids share another;
    /// only the accounting grid has its own.
    /// </summary>
    private void FormatarGridRetornoAberto() => FormatarGridRetorno(ViewOpen);

    private void FormatarGridRetornoValidado() => FormatarGridRetorno(ViewValidated);

    private void FormatarGridRetornoProcessado() => FormatarGridRetorno(ViewProcessed);

    private void FormatarGridOcorrenciaAberta() => FormatarGridOcorrencia(ViewOccOpen2);

    private void FormatarGridOcorrenciaValidada() => FormatarGridOcorrencia(ViewOccValidated);

    private void FormatarGridOcorrenciaProcessada() => FormatarGridOcorrencia(ViewOccProcessed);

    /// <summary>
    /// The return grids of the three tabs; the cost-centre and manual bank-debit columns are shown
    /// per contract (FormatarColunasCentroDeCusto, HabilitaDebitoNoBancoPorContrato).
    /// </summary>
    private static void FormatarGridRetorno(GridView view)
    {
        // The five profit-centre columns and the manual-debit columns are defined here for every
        // return grid. FormatarColunasCentroDeCusto and HabilitaDebitoNoBancoPorContrato later
        // decide per contract whether they are shown or editable.
        view.DefinirColunasCom<RetornoCobranca>()
            .IncluirCampo(r => r.Codigo, "Retorno Nº")
            .IncluirCampo(r => r.Descricao, "Descrição")
            .IncluirCampo(r => r.ContratoDescricao, "Contrato")
            .IncluirCampo(r => r.StatusDescricao, "Status")
            .IncluirCampo(r => r.DataArquivo, "Data do Arquivo").ComoData()
            .IncluirCampo(r => r.DataProcesso, "Data do Processo").ComoDataHora()
            .IncluirCampo(r => r.DebitoDoBanco, "Débito do Banco").ComoDecimal(2)
            .IncluirCampo(r => r.DefinirManual, "Definir Manual").ComoBooleano()
            .IncluirCampo(r => r.DebitoDoBancoManual, "Débito do Banco Manual").ComoDecimal(2)
            .IncluirCampo(r => r.CentroDeLucro, "Centro de Lucro")
            .IncluirCampo(r => r.CentroDeLucro2, "Centro de Lucro 2")
            .IncluirCampo(r => r.CentroDeLucro3, "Centro de Lucro 3")
            .IncluirCampo(r => r.CentroDeLucro4, "Centro de Lucro 4")
            .IncluirCampo(r => r.CentroDeLucro5, "Centro de Lucro 5")
            .IncluirCampo(r => r.UsuarioProcesso, "Usuário")
            .IncluirCampo(r => r.ErroProcessamento, "Erro no Processamento").ComoBooleano();
        // Export menu and colours are added after the columns, as in every format method here.
        view.CreateMenuExport();
        view.SetColors();
    }

    /// <summary>
    /// Occurrence grids get a footer with a row count on the occurrence code and two-decimal sums
    /// on each money column, plus a per-group ValorPago total.
    /// </summary>
    private void FormatarGridOcorrencia(GridView view)
    {
        view.DefinirColunasCom<RetornoCobrancaOcorrencia>()
            .ExibirRodape()
            .IncluirCampo(o => o.OcorrenciaCodigo, "Código Ocorrência").QuantidadeNoRodape()
            .IncluirCampo(o => o.OcorrenciaNome, "Ocorrência")
            .IncluirCampo(o => o.SituacaoDescricao, "Situação")
            .IncluirCampo(o => o.DataOcorrencia, "Data Ocorrência").ComoData()
            .IncluirCampo(o => o.DataCredito, "Data Crédito").ComoData()
            .IncluirCampo(o => o.NossoNumero, "Nosso Número")
            .IncluirCampo(o => o.Documento, "Documento")
            .IncluirCampo(o => o.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
            .IncluirCampo(o => o.ParceiroNome, "Nome Parceiro")
            .IncluirCampo(o => o.ValorDaParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.Desconto, "Desconto").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.Juros, "Juros").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.Multa, "Multa").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.TaxaBancaria, "Taxa Bancária").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.ValorPago, "Valor Pago").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.ValorCredito, "Valor Crédito").ComoDecimal(2).SomarNoRodape("{0:N2}")
            .IncluirCampo(o => o.Divergencia, "Divergência");
        // Runs after the column list is defined, because AddGroupSummary reads the ValorPago
        // column from view.Columns.
        AddGroupSummary(view, nameof(RetornoCobrancaOcorrencia.ValorPago));
        view.CreateMenuExport();
        view.SetColors();
    }

    /// <summary>
    /// Accounting entries of a processed return. Only the entry number is editable, and it carries
    /// the orange-arrow button that opens the journal entry.
    /// </summary>
    private void FormatarGridLancamentoContabil()
    {
        ViewAccounting.DefinirColunasCom<RetornoCobrancaLancamento>()
            .IncluirCampo(r => r.Codigo, "Código", false).NaoPermitirEdicao()
            .IncluirCampo(r => r.RetornoId, "Retorno Nº", false).NaoPermitirEdicao()
            .IncluirCampo(r => r.DataLancamento, "Data do Lançamento", false).NaoPermitirEdicao()
            .IncluirCampo(r => r.LancamentoContabilId, "Nº Lançamento", false).PermitirEdicao()
            .ComSetaLaranja(CriarSetaLaranjaParaLancamentoContabil, false)
            .IncluirCampo(r => r.TotalDebito, "Débito", false).NaoPermitirEdicao().ComoDecimal(2)
            .IncluirCampo(r => r.TotalCredito, "Crédito", false).NaoPermitirEdicao().ComoDecimal(2);

        // Code and return id stay bound but hidden, so their values remain on the row objects
        // without taking space.
        ViewAccounting.Columns[nameof(RetornoCobrancaLancamento.Codigo)].Visible = false;
        ViewAccounting.Columns[nameof(RetornoCobrancaLancamento.RetornoId)].Visible = false;

        ViewAccounting.CreateMenuExport();
        ViewAccounting.SetColors();

    }

    /// <summary>
    /// Opens the journal entry of the focused accounting row. The pressed ButtonEdit's parent is
    /// taken as the grid, and its first view gives the focused row.
    /// </summary>
    private void CriarSetaLaranjaParaLancamentoContabil(object sender, ButtonPressedEventArgs buttonPressedEventArgs)
    {
        try
        {
            // When the sender is not a ButtonEdit inside a GridControl, the chain yields null and
            // the handler returns without a message.
            GridControl gridControl = (sender as ButtonEdit)?.Parent as GridControl;
            GridView gridView = gridControl?.Views[0] as GridView;
            if (gridView is null)
            {
                return;
            }

            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle))
            {
                return;
            }

            RetornoCobrancaLancamento ocorrencia = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaLancamento;
            if (ocorrencia is null)
            {
                return;
            }

            // Despite the variable name, this holds the journal entry id taken from the row, not a
            // grid row handle.
            var rowHandle = ocorrencia.LancamentoContabilId;
            // The journal entry is shown only when the selected contract's company is the
            // logged-in database, because the link opens in the current company.
            EmpresaLocal empresa = _servicoDeEmpresaLocal.ObterPor(_contratoSelecionado.EmpresaId);
            // ObterPor is not null-checked; an unknown company id surfaces as an error on the
            // status bar.
            if (empresa.BancoDeDados != _empresaLocalLogada.BancoDeDados)
            {
                throw new Exception("A empresa do Lançamento contábil não é a empresa corrente.");
            }


            // The link carries a single value, the entry id, typed as a journal entry.
            LinkedButtonEventArgs linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.lf_JournalEntry,
                Values = new List<object> { rowHandle },
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception exception)
        {
            ApplicationSAP.GetInstance()
                .StatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }

    #endregion

    #region Controle

    /// <summary>
    /// Fires for user picks and also when PreencherComboContratos selects the first contract. It
    /// clears the grids, reloads the contract and rebuilds the modality combo.
    /// </summary>
    private void cboContrato_SelectedValueChanged(object sender, EventArgs e)
    {
        ValidValue? selecionado = (sender as ComboBox)?.Selected;
        // Grids are cleared before anything else so no data from the previous contract stays on
        // screen.
        LimparGrids();

        if (selecionado is null)
        {
            return;
        }

        // The selected value is decimal and is turned into the contract code; a null value becomes
        // zero.
        int codigoContrato = (selecionado.Value ?? decimal.Zero).To<int>();
        // The contract is fetched again by its code from the service instead of being taken from
        // _contatosBancarios, and it replaces _contratoSelecionado.
        _contratoSelecionado = _servicoDeContratoBancario.ObterPor(codigoContrato, true, false);
        FormatarComboModalidade();
    }

    /// <summary>
    /// Empties all seven grids, including the occurrence and accounting grids; the filter editors
    /// and combos keep their values.
    /// </summary>
    private void LimparGrids()
    {
        grdOpen.DataSource = null;
        grdOccOpen2.DataSource = null;
        grdValidated.DataSource = null;
        grdOccValidated.DataSource = null;
        grdProcessed.DataSource = null;
        grdOccProcessed.DataSource = null;
        grdLanctos.DataSource = null;
    }

    /// <summary>
    /// Lists only the boleto modalities the contract holds a licence for; when selecting a modality
    /// on return is not allowed, only the contract's own modality stays.
    /// </summary>
    private void FormatarComboModalidade()
    {
        // ToDictionary throws if two licences share a modality, so licences are expected to be
        // unique per modality.
        Dictionary<int, string> contractLicence = _contratoSelecionado.Licencas
            .ToDictionary(c => ((int?)c.ModalidadeId).To<int>(), c => c.ModalidadeId.ToString());

        if (!_configuracaoGeral.PermiteSelecionarModalidadeDaCarteiraNoRetorno)
        {
            contractLicence = _contratoSelecionado.Licencas.Where(c => c.ModalidadeId == _contratoSelecionado.ModalidadeId).ToList()
                .ToDictionary(c => ((int?)c.ModalidadeId).To<int>(), c => c.ModalidadeId.ToString());
        }

        // The enumerator list is filtered by those keys, so the combo follows the enumerator's
        // order, not the licence order.
        List<BaseParaEnumerador<ModalidadeDeBoletoEnum>>
            modalities = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>().Where(c => contractLicence.ContainsKey(c.ID.To<int>())).ToList();

        // Cleared before refilling, since this runs on every contract change and again right after
        // the first selection.
        cboModePortfolio.ValidValues.Clear();

        foreach (BaseParaEnumerador<ModalidadeDeBoletoEnum> modality in modalities)
        {
            cboModePortfolio.ValidValues.Add(modality.ID.To<int>(), modality.Description);
        }

        // Index 0 assumes at least one modality matched; an empty list would make this assignment
        // fail.
        cboModePortfolio.SelectedIndex = 0;
    }

    /// <summary>
    /// Outside a hosted environment errors open a message box; inside one they go to the
    /// application status bar. Most user-action handlers report through here.
    /// </summary>
    private void ShowMensagemOuStatusBarMensagem(Exception exception)
    {
        if (!Connection.Instance.ConnectionParameter.IsHostedEnvironment)
        {
            ShowMessageError(exception, true);
        }
        else
        {
            ApplicationSAP.GetInstance()
                .StatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }

    /// <summary>
    /// Used by the painting and editor handlers, so an error raised during painting writes to the
    /// status bar instead of opening a dialog.
    /// </summary>
    private void ShowMessageErrorInStatusBar(Exception exception)
    {
        SetTextOnStatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
    }

    /// <summary>
    /// Saves an edited return row through the service each time the grid commits the row. A row
    /// that is not a RetornoCobranca is ignored.
    /// </summary>
    private void pGridView_RowUpdated(object sender, RowObjectEventArgs e)
    {
        try
        {
            RetornoCobranca itemSelecionado = (sender as GridView)?.GetRow(e.RowHandle) as RetornoCobranca;
            if (itemSelecionado is null)
            {
                return;
            }

            _servicoDeRetornoDeCobranca.Atualizar(itemSelecionado);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Opens the business partner of the focused occurrence, but only when the partner's company
    /// uses the logged-in database.
    /// </summary>
    private void CriarSetaLaranjaParaParceiro(object sender, ButtonPressedEventArgs e)
    {
        try
        {
            GridControl gridControl = (sender as ButtonEdit)?.Parent as GridControl;
            GridView gridView = gridControl?.Views[0] as GridView;
            if (gridView is null)
            {
                return;
            }

            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle))
            {
                return;
            }

            RetornoCobrancaOcorrencia ocorrencia = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;
            if (ocorrencia is null)
            {
                return;
            }

            // Both values come from the occurrence itself, so the check below uses the
            // occurrence's company rather than the contract's.
            int empresaId = ocorrencia.EmpresaId;
            var parceiroId = ocorrencia.ParceiroCodigo;

            // A partner without a code or company is skipped without a message.
            if (parceiroId is null || empresaId == 0 || string.IsNullOrEmpty(parceiroId.To<string>()))
            {
                return;
            }

            EmpresaLocal empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
            // True when the partner's company uses the logged-in database; an unknown company
            // gives false and the link is refused.
            bool empresaDiferente = empresaLocal?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
            if (!empresaDiferente)
            {
                throw new Exception("Parceiro de negocio de base diferente da base logada!");
            }


            // The partner code is passed as a string, which is how the business-partner link is
            // keyed here.
            LinkedButtonEventArgs linkedButton = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.lf_BusinessPartner,
                Values = new List<object> { parceiroId.To<string>() }
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButton);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Opens the customer down payment of the focused occurrence. Occurrences without a company or
    /// advance code are skipped without a message.
    /// </summary>
    private void CriarSetaLaranjaParaOAdiantamento(object sender, ButtonPressedEventArgs buttonPressedEventArgs)
    {
        try
        {
            GridControl gridControl = (sender as ButtonEdit)?.Parent as GridControl;
            GridView gridView = gridControl?.Views[0] as GridView;
            if (gridView is null)
            {
                return;
            }

            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle))
            {
                return;
            }

            RetornoCobrancaOcorrencia ocorrencia = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;
            if (ocorrencia is null)
            {
                return;
            }

            var empresaId = ocorrencia.EmpresaId;
            // Holds the advance document code, not a grid handle; zero means the occurrence
            // produced no advance.
            var rowHandle = ocorrencia.CodigoAdiantamento;

            if (empresaId == 0 || rowHandle == 0)
            {
                return;
            }

            // Same database check as the partner link: a company missing from the cache also fails
            // and shows the message.
            EmpresaLocal empresa = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
            bool empresaDiferente = empresa?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
            if (!empresaDiferente)
            {
                throw new Exception("Lançamento de adiantamento de cliente é de base diferente da base logada!");
            }

            LinkedButtonEventArgs linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)Math.Abs((int)SAPbobsCOM.BoObjectTypes.oDownPayments),
                Values = new List<object> { rowHandle },
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Opens the manual journal entry recorded for notary expenses on the focused occurrence, under
    /// the same company and zero-code rules as the other links.
    /// </summary>
    private void CriarSetaLaranjaParaLcmDespesasCartorio(object sender, ButtonPressedEventArgs buttonPressedEventArgs)
    {
        try
        {
            GridControl gridControl = (sender as ButtonEdit)?.Parent as GridControl;
            GridView gridView = gridControl?.Views[0] as GridView;
            if (gridView is null)
            {
                return;
            }

            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle))
            {
                return;
            }

            RetornoCobrancaOcorrencia ocorrencia = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;
            if (ocorrencia is null)
            {
                return;
            }

            var empresaId = ocorrencia.EmpresaId;
            var rowHandle = ocorrencia.CodigoLcmDespesasCartorio;

            if (empresaId == 0 || rowHandle == 0)
            {
                return;
            }

            EmpresaLocal empresa = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
            bool empresaDiferente = empresa?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
            if (!empresaDiferente)
            {
                throw new Exception("Lançamento contábil manual é de base diferente da base logada!");
            }

            LinkedButtonEventArgs linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.lf_JournalEntry,
                Values = new List<object> { rowHandle },
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Opens the incoming payment recorded for the focused occurrence; the code is converted to int
    /// before it is passed.
    /// </summary>
    private void CriarSetaLaranjaParaContasAReceber(object sender, ButtonPressedEventArgs buttonPressedEventArgs)
    {
        try
        {
            GridControl gridControl = (sender as ButtonEdit)?.Parent as GridControl;
            GridView gridView = gridControl?.Views[0] as GridView;
            if (gridView is null)
            {
                return;
            }

            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle))
            {
                return;
            }

            RetornoCobrancaOcorrencia ocorrencia = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;
            if (ocorrencia is null)
            {
                return;
            }

            var empresaId = ocorrencia.EmpresaId;
            var rowHandle = ocorrencia.CodigoContaReceber;

            if (empresaId == 0 || rowHandle == 0)
            {
                return;
            }


            EmpresaLocal empresa = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
            bool empresaDiferente = empresa?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
            if (!empresaDiferente)
            {
                throw new Exception("Lançamento de contas a receber de base diferente da base logada!");
            }

            LinkedButtonEventArgs linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = BoLinkedObject.lf_IncomingPayments,
                Values = new List<object> { rowHandle.To<int>() },
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Opens the source document of the focused occurrence, typed by its TipoDeDocumento. One type
    /// value is refused outright, and zero company or document numbers are skipped.
    /// </summary>
    private void CriarSetaLaranjaParaODocumento(object sender, ButtonPressedEventArgs buttonPressedEventArgs)
    {
        try
        {
            GridControl gridControl = (sender as ButtonEdit)?.Parent as GridControl;
            GridView gridView = gridControl?.Views[0] as GridView;
            if (gridView is null)
            {
                return;
            }

            if (!gridView.IsValidRowHandle(gridView.FocusedRowHandle))
            {
                return;
            }

            RetornoCobrancaOcorrencia ocorrencia = gridView.GetRow(gridView.FocusedRowHandle) as RetornoCobrancaOcorrencia;
            if (ocorrencia is null)
            {
                return;
            }

            var empresaId = ocorrencia.EmpresaId;
            var numeroDocumento = ocorrencia.DocumentoId;

            // This document type has no source document, so the link is refused with a message.
            if (ocorrencia.TipoDeDocumento == 10000)
            {
                throw new Exception("Tipo de documento sem origem!");
            }

            // A zero company or document number is skipped without a message.
            if (empresaId == 0 || numeroDocumento.To<int>() == 0)
            {
                return;
            }

            EmpresaLocal empresa = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
            bool empresaDiferente = empresa?.BancoDeDados == _empresaLocalLogada.BancoDeDados;
            if (!empresaDiferente)
            {
                throw new Exception("O Documento é de base diferente da base logada!");
            }

            LinkedButtonEventArgs linkedButtonEventArgs = new LinkedButtonEventArgs
            {
                LinkedObjectType = (BoLinkedObject)ocorrencia.TipoDeDocumento,
                Values = new List<object> { numeroDocumento.To<int>() },
            };

            Obberel.UI.Application.GetInstance().PeformLinkedButton(this, linkedButtonEventArgs);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Applies the export menu and grid colours to one view, the same two steps that close each
    /// format method.
    /// </summary>
    private static void DefinirPadroesSap(GridView view)
    {
        view.CreateMenuExport();
        view.SetColors();
    }

    #endregion

    #region Colors

    /// <summary>
    /// Colours processed occurrences. OrangeRed marks a divergence, an unidentified title or a zero
    /// status; otherwise the colour follows StatusEnum. Example: an identified Liquidado occurrence
    /// with empty Divergencia is LightGreen, and a NaoLiquidado one on a closed instalment that
    /// produced an advance is Khaki.
    /// </summary>
    private void ViewOccProcessed_CustomDrawCell(object sender, RowCellCustomDrawEventArgs evento)
    {
        try
        {
            if (!grdOccProcessed.Visible)
            {
                return;
            }

            if (!ViewOccProcessed.IsValidRowHandle(evento.RowHandle))
            {
                return;
            }

            RetornoCobrancaOcorrencia containerSelecionado = ViewOccProcessed.GetRow(evento.RowHandle) as RetornoCobrancaOcorrencia;
            if (containerSelecionado is null)
            {
                return;
            }

            // Red takes priority: any divergence text, an unidentified title, or a zero status.
            if (!string.IsNullOrEmpty(containerSelecionado.Divergencia) || !containerSelecionado.Identificado ||
                containerSelecionado.StatusEnum == 0)
            {
                evento.Appearance.BackColor = Color.OrangeRed;
                return;
            }


            // Reached only for identified occurrences without divergence text and with a non-zero
            // status.
            switch (containerSelecionado.StatusEnum)
            {
                case StatusDeBoletoEnum.NaoLiquidado:
                    // An unsettled occurrence on a closed instalment is khaki when it produced an
                    // advance or customer credit, otherwise white; on an open instalment it is
                    // green.
                    if (containerSelecionado.ParcelaFechada)
                    {
                        if (containerSelecionado.GeraAdiantamentoParaCliente ||
                            containerSelecionado.GeraCreditoParaCliente)
                        {
                            evento.Appearance.BackColor = Color.Khaki;
                            break;
                        }
                        evento.Appearance.BackColor = Color.White;
                        break;
                    }
                    evento.Appearance.BackColor = Color.LightGreen;
                    break;
                // All five settled variants share one colour, including settlements marked
                // improper or made by other means.
                case StatusDeBoletoEnum.Liquidado:
                case StatusDeBoletoEnum.LiquidadoCartorio:
                case StatusDeBoletoEnum.LiquidadoIndevidamente:
                case StatusDeBoletoEnum.LiquidadoIndevidamenteCartorio:
                case StatusDeBoletoEnum.LiquidadoPorOutrosMeios:
                    evento.Appearance.BackColor = Color.LightGreen;
                    break;
                // Written-off statuses are Khaki, the same colour used for closed instalments that
                // produced an advance or credit.
                case StatusDeBoletoEnum.Baixado:
                case StatusDeBoletoEnum.BaixarAposPagamento:
                    evento.Appearance.BackColor = Color.Khaki;
                    break;
                default:
                    evento.Appearance.BackColor = Color.White;
                    break;
            }
        }
        catch (Exception excessao)
        {
            ShowMessageErrorInStatusBar(excessao);
        }
    }

    /// <summary>
    /// Colours validated occurrences with the same red rule as the processed grid. The only
    /// difference is in the NaoLiquidado branch, which never uses Khaki here.
    /// </summary>
    private void ViewOccValidated_CustomDrawCell(object sender, RowCellCustomDrawEventArgs evento)
    {
        try
        {
            if (!grdOccValidated.Visible)
            {
                return;
            }

            if (!ViewOccValidated.IsValidRowHandle(evento.RowHandle))
            {
                return;
            }

            RetornoCobrancaOcorrencia containerSelecionado = ViewOccValidated.GetRow(evento.RowHandle) as RetornoCobrancaOcorrencia;
            if (containerSelecionado is null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(containerSelecionado.Divergencia) || !containerSelecionado.Identificado ||
                containerSelecionado.StatusEnum == 0)
            {
                evento.Appearance.BackColor = Color.OrangeRed;
                return;
            }


            switch (containerSelecionado.StatusEnum)
            {
                case StatusDeBoletoEnum.NaoLiquidado:
                    // Validated rows have no advance or credit yet, so a closed instalment is
                    // always white here.
                    if (containerSelecionado.ParcelaFechada)
                    {
                        evento.Appearance.BackColor = Color.White;
                        break;
                    }
                    evento.Appearance.BackColor = Color.LightGreen;
                    break;

                case StatusDeBoletoEnum.Liquidado:
                case StatusDeBoletoEnum.LiquidadoCartorio:
                case StatusDeBoletoEnum.LiquidadoIndevidamente:
                case StatusDeBoletoEnum.LiquidadoIndevidamenteCartorio:
                case StatusDeBoletoEnum.LiquidadoPorOutrosMeios:
                    evento.Appearance.BackColor = Color.LightGreen;
                    break;
                case StatusDeBoletoEnum.Baixado:
                case StatusDeBoletoEnum.BaixarAposPagamento:
                    evento.Appearance.BackColor = Color.Khaki;
                    break;
                default:
                    evento.Appearance.BackColor = Color.White;
                    break;
            }
        }
        catch (Exception excessao)
        {
            ShowMessageErrorInStatusBar(excessao);
        }
    }

    /// <summary>
    /// Adds a two-decimal sum for the given field to each group footer.
    /// </summary>
    private void AddGroupSummary(GridView pGridView, string pFieldName)
    {
        pGridView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, pFieldName, pGridView.Columns[pFieldName],
            "{0:N2}");
    }

    #endregion

    #region Fill grid

    /// <summary>
    /// Lists one status of returns for the selected contract into the given view, newest first,
    /// bounded by the date editors when they hold text.
    /// </summary>
    private void PreencherRetorno(RetornoCobrancaStatusEnum statusEnum, GridView pView)
    {
        try
        {
            // Disabled here as well because this method is reached from RunWorkerCompleted and
            // from UI handlers alike.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Cleared first, so a null contract leaves the grid empty instead of showing another
            // contract's returns.
            pView.GridControl.DataSource = null;

            if (_contratoSelecionado is not null)
            {

                // The filter always carries the contract and the status; dates are added only when
                // their editors are not empty.
                var filtro = new FiltroRetornoCobranca
                {
                    ContratoId = _contratoSelecionado.Codigo,
                    StatusEnum = statusEnum,
                };

                // Dates come from the editor text; an empty box leaves that end of the range open.
                if (!string.IsNullOrEmpty(txtReturnDateStart.Text))
                    filtro.DataInicio = txtReturnDateStart.Text.To<DateTime>();

                if (!string.IsNullOrEmpty(txtReturnDateEnd.Text))
                    filtro.DataFinal = txtReturnDateEnd.Text.To<DateTime>();

                // Sorting is done here after the query, so the service's own order does not
                // matter.
                List<RetornoCobranca> listaDeRetornos = _servicoDeRetornoDeCobranca.ObterPor(filtro);
                // Newest returns first, by descending code.
                listaDeRetornos = listaDeRetornos.OrderByDescending(s => s.Codigo).ToList();
                pView.GridControl.DataSource = listaDeRetornos;
            }

            // Column widths are refitted after each load, including when the grid was left empty.
            pView.BestFitColumns();
        }
        finally
        {
            // Leaves no row focused after a refill, so the occurrence grid is not loaded until the
            // user picks a return.
            pView.FocusedRowHandle = -100;
        }
    }

    /// <summary>
    /// Fills the contract combo, selects the first contract and sets the modality combo. With no
    /// contracts it reports an error on the status bar and leaves the combo empty.
    /// </summary>
    private void PreencherComboContratos()
    {
        try
        {
            List<ContratoBancario> calendarios = _contatosBancarios;

            // With the branch filter on, contracts are reloaded by the user's company ids instead
            // of the cached list.
            if (_exibirSomenteTituloFilialUsuario)
            {
                FiltroContratoBancario filtroRecebimentosPagamentosContratoBancario = new FiltroContratoBancario
                {
                    EmpresasIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList(),
                };

                calendarios = _servicoDeContratoBancario.ObterPor(filtroRecebimentosPagamentosContratoBancario);
            }

            // An empty contract list is reported as an error, and the combos stay empty.
            if (!calendarios.Any())
            {
                throw new Exception("Não há nenhum contrato disponível!");
            }

            cboContrato.ValidValues.Clear();

            foreach (ContratoBancario calendario in calendarios)
            {
                // The contract code is the combo value, and cboContrato_SelectedValueChanged turns
                // it back into an int to reload the contract.
                cboContrato.ValidValues.Add(calendario.Codigo, calendario.Descricao);
            }

            // Picking the first contract fires SelectedValueChanged, which sets the selected
            // contract; FormatarComboModalidade then runs a second time.
            cboContrato.Select(calendarios.FirstOrDefault()?.Codigo);
            FormatarComboModalidade();

            // The label and the combo are hidden when selection is not allowed. The combo still
            // holds the contract's own modality, which the file-add path reads.
            staticModePortfolio.Visible = _configuracaoGeral.PermiteSelecionarModalidadeDaCarteiraNoRetorno;
            cboModePortfolio.Visible = _configuracaoGeral.PermiteSelecionarModalidadeDaCarteiraNoRetorno;
        }
        catch (Exception exception)
        {
            ApplicationSAP.GetInstance()
                .StatusBar(exception.Message, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
        }
    }

    private void PreencherComboStatus()
    {
        cboStatusRetorno.ValidValues.Clear();

        foreach (BaseParaEnumerador<RetornoCobrancaStatusEnum> enumerador in _statusRetornoCobranca)
        {
            // The enum id is cast to int, matching how AplicarFiltroRetorno converts the selected
            // value back to the enum.
            cboStatusRetorno.ValidValues.Add((int)enumerador.ID, enumerador.Description);
        }

        cboStatusRetorno.Select((int)RetornoCobrancaStatusEnum.Todos);
    }

    /// <summary>
    /// All five profit-centre columns are hidden first, so a contract without cost centres never
    /// shows stale columns from a previous contract.
    /// </summary>
    private void FormatarColunasCentroDeCusto(GridView pGridView, RetornoCobrancaStatusEnum status, ContratoBancario contratoBancario)
    {
        List<string> columns = new List<string>
        {
            nameof(RetornoCobranca.CentroDeLucro),
            nameof(RetornoCobranca.CentroDeLucro2),
            nameof(RetornoCobranca.CentroDeLucro3),
            nameof(RetornoCobranca.CentroDeLucro4),
            nameof(RetornoCobranca.CentroDeLucro5)
        };

        pGridView.SetVisible(columns, false);

        if (!contratoBancario.HabilitaCentroDeCusto)
        {
            return;
        }

        // Dimensions and centres are read for the contract's own company, not for the logged-in
        // one.
        EmpresaLocal empresaLocal = _empresasLocals.FirstOrDefault(e => e.Codigo == contratoBancario.EmpresaId);
        List<SboDimensao> dimensions = _servicoDeSboCentroDeCusto.ObterTodasDimensaoPor(empresaLocal);

        // One call per column: CentroDeLucro to CentroDeLucro5 are bound to dimensions DimensaoId1
        // to DimensaoId5 in that order.
        FormataColunaCentroDeCusto(pGridView, dimensions, nameof(RetornoCobranca.CentroDeLucro),
            _servicoDeSboCentroDeCusto.DimensaoId1, empresaLocal);
        FormataColunaCentroDeCusto(pGridView, dimensions, nameof(RetornoCobranca.CentroDeLucro2),
            _servicoDeSboCentroDeCusto.DimensaoId2, empresaLocal);
        FormataColunaCentroDeCusto(pGridView, dimensions, nameof(RetornoCobranca.CentroDeLucro3),
            _servicoDeSboCentroDeCusto.DimensaoId3, empresaLocal);
        FormataColunaCentroDeCusto(pGridView, dimensions, nameof(RetornoCobranca.CentroDeLucro4),
            _servicoDeSboCentroDeCusto.DimensaoId4, empresaLocal);
        FormataColunaCentroDeCusto(pGridView, dimensions, nameof(RetornoCobranca.CentroDeLucro5),
            _servicoDeSboCentroDeCusto.DimensaoId5, empresaLocal);

        // Cost centres can be edited only before processing and only when the contract allows
        // changes on the return document.
        bool permiteEditar = status != RetornoCobrancaStatusEnum.Processados

                             && contratoBancario.PermiteAlterarCentroDeCustoDocumentoRetorno;

        // Runs after FormataColunaCentroDeCusto, so it overrides the PermitirEdicao set there for
        // all five columns, including those hidden for inactive dimensions.
        pGridView.SetEditable(columns, permiteEditar);
    }

    /// <summary>
    /// Binds a profit-centre column to the centres of one dimension and takes its caption from that
    /// dimension's description.
    /// </summary>
    private void FormataColunaCentroDeCusto(GridView pGridView, List<SboDimensao> dimensions, string columnName,
        int dimensionId, EmpresaLocal empresaLocal)
    {
        // Key is the centre code stored on the return and Value is the text shown in the combo
        // editor.
        Dictionary<string, string> todosOsCodigosDeCustoPor =
            _servicoDeSboCentroDeCusto.ObterTodosCentroDeCustoPor(dimensionId, empresaLocal);
        GridColumn gridColumn = pGridView.Columns[columnName];
        if (gridColumn is null)
        {
            throw new Exception("Não foi encontrado coluna com o nome: " + columnName);
        }

        // The dictionary is turned into a list of pairs, and the combo binds Key as the value
        // member and Value as the display member.
        gridColumn.ComoCombo(nameof(KeyValuePair<string, string>.Key), nameof(KeyValuePair<string, string>.Value),
            todosOsCodigosDeCustoPor.ToList());
        // Single throws when the dimension is missing or duplicated in the company's dimension
        // list.
        SboDimensao dimension = dimensions.Single(p => p.Codigo == dimensionId);
        gridColumn.Caption = dimension.Descricao;
        // Inactive dimensions keep their lookup but stay hidden.
        gridColumn.Visible = dimension.EhAtivo;
        // Editing is turned on here without conditions; the caller's SetEditable call afterwards
        // decides the final state.
        gridColumn.PermitirEdicao();
    }

    /// <summary>
    /// Shows the manual bank-debit columns on the validated and processed grids, but allows editing
    /// only on the validated grid.
    /// </summary>
    private void HabilitaDebitoNoBancoPorContrato(ContratoBancario contratoBancario)
    {
        // With PermitirInformarDebitoDaContaDoBanco off, both columns are hidden on the validated
        // and processed grids and the validated ones are read-only.
        List<string> colums = new List<string>
        {
            nameof(RetornoCobranca.DefinirManual),
            nameof(RetornoCobranca.DebitoDoBancoManual),
        };
        ViewValidated.SetVisible(colums, contratoBancario.PermitirInformarDebitoDaContaDoBanco);
        ViewProcessed.SetVisible(colums, contratoBancario.PermitirInformarDebitoDaContaDoBanco);
        // The literal "DebitoDoBanco" matches the DebitoDoBanco field name; the processed grid
        // gets no SetEditable call here.
        ViewValidated.SetEditable(new List<string>
            {
                "DebitoDoBanco",
                nameof(RetornoCobranca.DebitoDoBancoManual),
            },
            contratoBancario.PermitirInformarDebitoDaContaDoBanco);
    }

    #endregion

    #region BackGrounds

    /// <summary>
    /// Completion handler shared by file add and import. BackgroundWorker raises it on the UI
    /// thread when the worker was started there.
    /// </summary>
    private void AddReturnBackGround_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        cmdAdd.Enabled = true;
        cmdRemove.Enabled = true;
        cmdValidade.Enabled = true;
        // The occurrence grid is cleared because its return may have changed or been removed.
        grdOccOpen2.DataSource = null;

        if (_contratoSelecionado is null)
        {
            return;
        }

        // Cost-centre columns are set up for all three grids before the open grid is refilled.
        FormatarColunasCentroDeCusto(ViewOpen, RetornoCobrancaStatusEnum.EmAberto, _contratoSelecionado);
        FormatarColunasCentroDeCusto(ViewValidated, RetornoCobrancaStatusEnum.Validados, _contratoSelecionado);
        FormatarColunasCentroDeCusto(ViewProcessed, RetornoCobrancaStatusEnum.Processados, _contratoSelecionado);
        // Only the open grid is refilled, since adding or importing creates open returns only.
        PreencherRetorno(RetornoCobrancaStatusEnum.EmAberto, ViewOpen);
    }
    

    /// <summary>
    /// Validates the focused open return after a confirmation, optionally with a new credit date,
    /// on a worker thread. A failure is flagged on the stored return in the finally block.
    /// </summary>
    private void cmdValidade_Click(object sender, EventArgs e)
    {
        // Stays zero unless the worker's catch records the return code, which is what the finally
        // block tests.
        var idRetornoErro = 0;
        try
        {
            _permissao.TemPermisssao(Seguranca.RetValidate, TipoDePermissaoEnum.Total, true);

            // Negative handles mean no data row is focused, for example the -100 left by
            // PreencherRetorno after a refill.
            if (ViewOpen.FocusedRowHandle < 0)
            {
                throw new Exception("Não há linha selecionada!");
            }

            if (MessageBox("Deseja validar o arquivo de retorno selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Stays null when the contract does not allow a credit date, when the user answers No,
            // or when the date form is not confirmed with OK.
            DateTime? dataDeCredito = null;

            if (_contratoSelecionado.PermitirDefinirDataCreditoNoRetorno)
            {
                if (MessageBox("Deseja alterar a data de Crédito das ocorrências do retorno?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    FormRetornoDataCredito confirDataDeCredito = this.Resolve<FormRetornoDataCredito>();
                    if (confirDataDeCredito.ShowDialog(this) == DialogResult.OK)
                        dataDeCredito = confirDataDeCredito.DataDeCredito;
                }
            }

            object rowSelecionado = ViewOpen.GetRow(ViewOpen.FocusedRowHandle);
            RetornoCobranca itemSelecionado = rowSelecionado as RetornoCobranca;

            if (itemSelecionado is null)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // The count only sizes the progress form. It is read from the open occurrence grid,
            // which shows the focused return.
            List<RetornoCobrancaOcorrencia> ocorrencias =
                ViewOccOpen2.DataSource as List<RetornoCobrancaOcorrencia> ??
                new List<RetornoCobrancaOcorrencia>();
            processReturnBackGround = new BackgroundWorker();
            FormBarraDeProgresso progressForm = new FormBarraDeProgresso(processReturnBackGround, ocorrencias.Count);
            processReturnBackGround.WorkerReportsProgress = true;
            processReturnBackGround.WorkerSupportsCancellation = true;

            // Add, Remove and Validate stay disabled until
            // ValidadeReturnBackGround_RunWorkerCompleted turns them back on.
            cmdAdd.Enabled = false;
            cmdRemove.Enabled = false;
            cmdValidade.Enabled = false;

            processReturnBackGround.RunWorkerCompleted += ValidadeReturnBackGround_RunWorkerCompleted;

            Exception excessao = null;
            processReturnBackGround.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    // The worker gets the row object itself and the chosen credit date; progress
                    // goes through AtualizarBarraDeProgresso.
                    _servicoDeRetornoDeCobranca.ValidarRetorno(itemSelecionado,
                        dataDeCredito, barraDeProgresso: (posicao, total, mensagem) => AtualizarBarraDeProgresso(posicao, total, mensagem));
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                catch (Exception exception)
                {
                    // The code is recorded here so the finally block on the UI thread can flag the
                    // return after the worker ends.
                    idRetornoErro = itemSelecionado.Codigo;
                    excessao = exception;
                }
            };

            processReturnBackGround.RunWorkerAsync();
            progressForm.ShowDialog(this);
            if (excessao is not null)
            {
                throw excessao;
            }
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
        finally
        {
            // Same recovery as processing, but a failed validation only sets ErroProcessamento and
            // does not count an attempt.
            if (idRetornoErro > 0)
            {
                RetornoCobranca retorno = _servicoDeRetornoDeCobranca.ObterPor(idRetornoErro);
                retorno.ErroProcessamento = true;
                _servicoDeRetornoDeCobranca.Atualizar(retorno);
            }

            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Validation moves a return from open to validated, so both lists are refilled.
    /// </summary>
    private void ValidadeReturnBackGround_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Both occurrence grids are cleared, since the validated return left the open tab and has
        // not been focused on the validated one yet.
        cmdAdd.Enabled = true;
        cmdRemove.Enabled = true;
        cmdValidade.Enabled = true;
        grdOccOpen2.DataSource = null;
        grdOccValidated.DataSource = null;

        if (_contratoSelecionado is null)
        {
            return;
        }

        PreencherRetorno(RetornoCobrancaStatusEnum.EmAberto, ViewOpen);
        PreencherRetorno(RetornoCobrancaStatusEnum.Validados, ViewValidated);
    }

    /// <summary>
    /// Processes the focused validated return. Depending on the contract's closed-instalment
    /// behaviour it first asks about advances, credits or divergences, and then runs
    /// ProcessarRetorno on a worker thread.
    /// </summary>
    private void cmdProcess_Click(object sender, EventArgs e)
    {
        var idRetornoErro = 0;
        try
        {
            _permissao.TemPermisssao(Seguranca.RetProcess, TipoDePermissaoEnum.Total, true);
            // Cross-thread checks are switched off for every control because the worker callbacks
            // touch the form from a background thread.
            CheckForIllegalCrossThreadCalls = false;

            // The worker is created before the row and dialog checks, so a cancelled run leaves an
            // unused instance in the field.
            processReturnBackGround = new BackgroundWorker();

            if (ViewValidated.FocusedRowHandle < 0)
            {
                throw new Exception("Não há linha selecionada!");
            }

            if (MessageBox("Realizar a confirmação dos processos de boletos irá atualizar todos os boletos e baixar as parcelas.Depois de realizado não poderá ser cancelado, deseja continuar ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                return;
            }

            object rowSelecionado = ViewValidated.GetRow(ViewValidated.FocusedRowHandle);
            RetornoCobranca itemSelecionado = rowSelecionado as RetornoCobranca;

            if (itemSelecionado is null)
            {
                return;
            }

            // The closed-instalment behaviour of the contract decides which confirmation runs
            // before processing: advance to customer, customer credit, or a plain divergence
            // review for any other value.
            if (_contratoSelecionado.ComportamentoDaParcelaFechadaEnum == ComportamentoDaParcelaFechadaEnum.AjustarParaReceber)
            {
                List<RetornoCobrancaOcorrencia> ocorrenciasComParcelasFechadas = ObterOcorrenciasComParcelasFechadas();
                if (ocorrenciasComParcelasFechadas.Any())
                {
                    FormRetornoDeCobrancaGerarAdiantamento formRetornoDeCobrancaGerarAdiantamento = new FormRetornoDeCobrancaGerarAdiantamento(ocorrenciasComParcelasFechadas);
                    // Cancelling this dialog aborts processing before the worker starts, so no
                    // instalment is settled.
                    if (formRetornoDeCobrancaGerarAdiantamento.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // The dialog splits the closed-instalment occurrences into selected and not
                    // selected, and returns one yes/no choice for generating advances.
                    bool gerarAdiantamento = formRetornoDeCobrancaGerarAdiantamento.GerarAdiantamento;
                    List<RetornoCobrancaOcorrencia> documentosSelecionados = formRetornoDeCobrancaGerarAdiantamento.DocumentosSelecionados;
                    List<RetornoCobrancaOcorrencia> documentosNaoSelecionados = formRetornoDeCobrancaGerarAdiantamento.DocumentosNaoSelecionados;

                    Cursor.Current = Cursors.WaitCursor;

                    // The advance choice is saved on the return before ProcessarRetorno runs, so
                    // processing sees which documents should get an advance.
                    _servicoDeRetornoDeCobranca.DefinirAdiantamentoParaCliente(itemSelecionado, gerarAdiantamento, documentosSelecionados, documentosNaoSelecionados);

                    if (gerarAdiantamento)
                    {
                        ShowSucessfullMessage("Adiantamento(s) gerado(s) com sucesso.");
                    }
                }
            }
            else if (_contratoSelecionado.ComportamentoDaParcelaFechadaEnum == ComportamentoDaParcelaFechadaEnum.GerarCredito)
            {
                List<RetornoCobrancaOcorrencia> ocorrenciasComParcelasFechadas = ObterOcorrenciasComParcelasFechadas();
                if (ocorrenciasComParcelasFechadas.Any())
                {
                    FormRetornoDeCobrancaGerarCredito formRetornoDeCobrancaGerarCredito =
                        new FormRetornoDeCobrancaGerarCredito(ocorrenciasComParcelasFechadas);
                    if (formRetornoDeCobrancaGerarCredito.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    // Only the yes/no credit choice is passed on; the occurrences themselves are
                    // not sent to the service here.
                    _servicoDeRetornoDeCobranca.DefinirCreditoParaCliente(itemSelecionado, formRetornoDeCobrancaGerarCredito.GerarCredito);
                }
            }
            else
            {
                List<RetornoCobrancaOcorrencia> ocorrenciaDivergencias = ObterOcorrenciasComDivergencias();

                if (ocorrenciaDivergencias.Any())
                {
                    FormRetornoDeCobrancaTituloComDivergenciaProcessamento divergenciaProcessamentoForm =
                        new FormRetornoDeCobrancaTituloComDivergenciaProcessamento(ocorrenciaDivergencias);
                    if (divergenciaProcessamentoForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            // The occurrence count only sizes the progress form; an unloaded occurrence grid gives
            // a count of zero.
            List<RetornoCobrancaOcorrencia> ocorrencias =
                ViewOccValidated.DataSource as List<RetornoCobrancaOcorrencia> ??
                new List<RetornoCobrancaOcorrencia>();
            // The total is the occurrence count of the validated occurrence grid, the same list
            // that ObterOcorrenciasComParcelasFechadas reads.
            FormBarraDeProgresso progressForm = new FormBarraDeProgresso(processReturnBackGround, ocorrencias.Count);
            processReturnBackGround.WorkerReportsProgress = true;
            processReturnBackGround.WorkerSupportsCancellation = true;

            // Only the validated tab's buttons are disabled;
            // processReturnBackGround_RunWorkerCompleted turns them back on.
            cmdProcess.Enabled = false;
            cmdCancelValidate.Enabled = false;
            processReturnBackGround.RunWorkerCompleted += processReturnBackGround_RunWorkerCompleted;
            Exception excessao = null;
            processReturnBackGround.DoWork += (workSender, workEvent) =>
            {
                try
                {
                    // Runs on the worker thread, so the success message and any progress callbacks
                    // are raised off the UI thread; exceptions are captured into excessao rather
                    // than thrown so they can be rethrown on the UI thread after the dialog
                    // closes.
                    _servicoDeRetornoDeCobranca.ProcessarRetorno(itemSelecionado, false,
                        AtualizarBarraDeProgresso);
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                }
                catch (Exception exception)
                {
                        idRetornoErro = itemSelecionado.Codigo;
                        excessao = exception;

                }
            };

            processReturnBackGround.RunWorkerAsync();

            // ShowDialog blocks until the progress form closes, so the check of excessao below
            // only runs after the worker has finished or the form was dismissed.
            progressForm.ShowDialog(this);
            if (excessao is not null)
            {
                throw excessao;
            }
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
        finally
        {
            // A failure during processing marks the return with ErroProcessamento and bumps the
            // attempt counter; the return is reloaded by its code so the flag is saved on a fresh
            // copy, not on the grid row.
            if (idRetornoErro > 0)
            {
                RetornoCobranca retorno = _servicoDeRetornoDeCobranca.ObterPor(idRetornoErro);
                retorno.ErroProcessamento = true;
                retorno.NrTentativaProcessamento++;
                _servicoDeRetornoDeCobranca.Atualizar(retorno);
            }

            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Forwards position, total and message unchanged to StepProgress on the current worker.
    /// </summary>
    private void AtualizarBarraDeProgresso(int posicao, int total, string mensagem)
    {
        // Called from the worker thread; the progress update goes through the current worker
        // instance.
        processReturnBackGround.StepProgress(posicao, total, mensagem);
    }

    /// <summary>
    /// Collects occurrences to show in the divergence dialog. Example: A has divergence text, B has
    /// empty text and a value mismatch, C has a mismatch but grouped instalments; the result is A
    /// and B, and B gets the generic text.
    /// </summary>
    private List<RetornoCobrancaOcorrencia> ObterOcorrenciasComDivergencias()
    {
        List<RetornoCobrancaOcorrencia> ocorrenciasDoRetorno = grdOccValidated.DataSource as List<RetornoCobrancaOcorrencia>;
        if (ocorrenciasDoRetorno is null)
        {
            // Returns null when no occurrences are loaded; the caller then calls Any() on the
            // result.
            return null;
        }

        // Divergencia is trimmed without a null check, so every occurrence must carry a non-null
        // Divergencia here.
        var divergencias = ocorrenciasDoRetorno.Where(c => !string.IsNullOrEmpty(c.Divergencia.Trim())).ToList();
        // Grouped instalments are left out of the value-mismatch check even when the amounts
        // differ.
        var valoresDivergentes = ocorrenciasDoRetorno.Where(c => c.ValorBoletoDivergenteRetorno && !c.ParcelasAgrupadas).ToList();

        // Only mismatches without their own text get the generic message, so an occurrence is
        // never added twice to the list.
        foreach (RetornoCobrancaOcorrencia retornoCobrancaOcorrencia in valoresDivergentes.Where(c => string.IsNullOrEmpty(c.Divergencia.Trim())))
        {
            // The text is written on the grid's own objects, so it stays visible in the validated
            // occurrence grid afterwards.
            retornoCobrancaOcorrencia.Divergencia = "Título com valor divergente no processamento";
            divergencias.Add(retornoCobrancaOcorrencia);
        }

        return divergencias;
    }

    /// <summary>
    /// Processing moves a return from validated to processed, so both lists are refilled.
    /// </summary>
    private void processReturnBackGround_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // The validated list and the open occurrence grid are cleared before both lists are
        // refilled.
        cmdProcess.Enabled = true;
        cmdCancelValidate.Enabled = true;
        grdValidated.DataSource = null;
        grdOccOpen2.DataSource = null;

        if (_contratoSelecionado is null)
        {
            return;
        }

        PreencherRetorno(RetornoCobrancaStatusEnum.Validados, ViewValidated);
        PreencherRetorno(RetornoCobrancaStatusEnum.Processados, ViewProcessed);
    }

    /// <summary>
    /// Returns the occurrences of the validated occurrence grid whose instalment is closed; it can
    /// be empty, in which case no dialog is shown.
    /// </summary>
    private List<RetornoCobrancaOcorrencia> ObterOcorrenciasComParcelasFechadas()
    {
        // Unlike the divergence lookup, a missing occurrence list here is an error, because the
        // advance and credit paths need the list.
        List<RetornoCobrancaOcorrencia> ocorrenciasDoRetorno = (grdOccValidated.DataSource as List<RetornoCobrancaOcorrencia>) ?? throw new Exception("Não foi possível determinar as ocorrências com parcelas fechadas");
        var parcelasFechadas = ocorrenciasDoRetorno.Where(o => o.ParcelaFechada).ToList();

        return parcelasFechadas;
    }

    #endregion

    /// <summary>
    /// Closes the form with DialogResult.OK; no pending state is saved here.
    /// </summary>
    private void cmdOK_Click(object sender, EventArgs e)
    {
        try
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Permanently removes the focused open return after a confirmation. Removal runs on the UI
    /// thread, without the worker and progress form.
    /// </summary>
    private void cmdRemove_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.RetDelete, TipoDePermissaoEnum.Total, true);

            if (ViewOpen.FocusedRowHandle < 0)
            {
                throw new Exception("Não há linha selecionada!");
            }

            if (MessageBox("Deseja remover permanentimente o registro selecionado?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                return;
            }

            object rowSelecionado = ViewOpen.GetRow(ViewOpen.FocusedRowHandle);
            RetornoCobranca itemSelecionado = rowSelecionado as RetornoCobranca;

            if (itemSelecionado is null)
            {
                return;
            }

            // The service receives the row object; on success the open list is refilled and focus
            // goes back to no row.
            _servicoDeRetornoDeCobranca.Remover(itemSelecionado);
            ShowSucessfullMessage("Operação realizada com sucesso.");

            // Only the open grid is refilled; removal applies only to open returns.
            PreencherRetorno(RetornoCobrancaStatusEnum.EmAberto, ViewOpen);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Cancels the validation of the focused validated return after a confirmation, on the UI
    /// thread.
    /// </summary>
    private void cmdCancelValidate_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.RetValidateCancel, TipoDePermissaoEnum.Total, true);

            if (ViewValidated.FocusedRowHandle < 0)
            {
                throw new Exception("Não há linha selecionada");
            }

            if (MessageBox("Deseja cancelar o arquivo de retorno selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                return;
            }

            object? rowSelecionado = ViewValidated.GetRow(ViewValidated.FocusedRowHandle);
            RetornoCobranca? itemSelecionado = rowSelecionado as RetornoCobranca;

            if (itemSelecionado is null)
            {
                return;
            }

            _servicoDeRetornoDeCobranca.CancelarValidacao(itemSelecionado);
            ShowSucessfullMessage("Operação realizada com sucesso.");

            PreencherRetorno(RetornoCobrancaStatusEnum.Validados, ViewValidated);
            // Cancelling validation sends the return back to open, so both grids are refilled.
            PreencherRetorno(RetornoCobrancaStatusEnum.EmAberto, ViewOpen);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    ///     Mostra os dados de ocorrencia na grid
    /// </summary>
    private void ViewProcessed_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        try
        {
            // Stays null when no valid row is focused, so both lower grids are cleared, for
            // example after PreencherRetorno sets the handle to -100.
            RetornoCobranca retornoCobranca = null;

            if (ViewProcessed.IsValidRowHandle(ViewProcessed.FocusedRowHandle))
            {
                retornoCobranca = ViewProcessed.GetRow(ViewProcessed.FocusedRowHandle) as RetornoCobranca;
            }


            // Occurrences and accounting entries follow the same focused processed return.
            PreencherOcorrencia(retornoCobranca, ViewOccProcessed);
            PreencherRetornoLancamento(retornoCobranca, ViewAccounting);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// The accounting grid is cleared first, so a null return leaves it empty.
    /// </summary>
    private void PreencherRetornoLancamento(RetornoCobranca retornoCobranca, GridView viewAccounting)
    {
        try
        {
            // BeginDataUpdate and EndDataUpdate are paired through try/finally, so the grid is not
            // left locked when the service throws.
            viewAccounting.BeginDataUpdate();
            viewAccounting.GridControl.DataSource = null;

            if (retornoCobranca is not null)
            {
                viewAccounting.GridControl.DataSource =
                    _servicoDeRetornoDeCobranca.ObterLancamentoContabil(retornoCobranca.Codigo);
            }
        }
        finally
        {
            viewAccounting.EndDataUpdate();
            viewAccounting.BestFitColumns();
            viewAccounting.ExpandAllGroups();
        }
    }

    /// <summary>
    ///     Mostra os dados de ocorrencia na grid
    /// </summary>
    private void ViewOpen_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        try
        {
            // A null return clears the open occurrence grid through PreencherOcorrencia.
            RetornoCobranca retornoCobranca = null;

            if (ViewOpen.IsValidRowHandle(ViewOpen.FocusedRowHandle))
            {
                retornoCobranca = ViewOpen.GetRow(ViewOpen.FocusedRowHandle) as RetornoCobranca;
            }


            PreencherOcorrencia(retornoCobranca, ViewOccOpen2);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }
    
    /// <summary>
    ///     Mostra os dados de ocorrencia na grid
    /// </summary>
    private void ViewValidated_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        try
        {
            // The validated occurrence grid loaded here is the list that the process and
            // divergence lookups read later.
            RetornoCobranca retornoCobranca = null;

            if (ViewValidated.IsValidRowHandle(ViewValidated.FocusedRowHandle))
            {
                retornoCobranca = ViewValidated.GetRow(ViewValidated.FocusedRowHandle) as RetornoCobranca;
            }


            PreencherOcorrencia(retornoCobranca, ViewOccValidated);
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    /// <summary>
    /// Replaces the given occurrence grid with the occurrences of one return and refits it; a null
    /// return leaves it empty.
    /// </summary>
    private void PreencherOcorrencia(RetornoCobranca retornoCobranca, GridView pView)
    {
        try
        {
            // The wait cursor is set on the form itself, and the finally block puts the default
            // back in every case.
            this.Cursor = Cursors.WaitCursor;
            pView.BeginDataUpdate();
            pView.GridControl.DataSource = null;

            // A null return leaves the grid empty; the finally block still ends the update and
            // restores the cursor.
            if (retornoCobranca is null)
            {
                return;
            }

            List<RetornoCobrancaOcorrencia> ocorrencias =
                _servicoDeRetornoDeCobranca.ObterOcorrencias(retornoCobranca.Codigo, false);
            pView.GridControl.DataSource = ocorrencias;
        }
        finally
        {
            pView.EndDataUpdate();
            pView.BestFitColumns();
            pView.ExpandAllGroups();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Opens the selected contract in view mode as a separate, non-modal form; nothing happens when
    /// no contract is selected.
    /// </summary>
    private void contractLinkedButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (_contratoSelecionado is null)
            {
                return;
            }

            FormContratoBancario contratoBancario = new FormContratoBancario(_contratoSelecionado, BoFormMode.fm_VIEW_MODE);
            contratoBancario.Show();
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
    }

    private void ViewValidated_ShowingEditor(object sender, CancelEventArgs e)
    {
        try
        {
            // Only the manual bank-debit cell is gated; every other column keeps the edit rules
            // set when the grid was formatted.
            if (ViewValidated.FocusedColumn.FieldName != nameof(RetornoCobranca.DebitoDoBancoManual))
            {
                return;
            }

            // The row is read from the focused handle; group rows give null and leave the editor
            // allowed.
            RetornoCobranca itemSelecionado = ViewValidated.GetRow(ViewValidated.FocusedRowHandle) as RetornoCobranca;
            if (itemSelecionado is null)
            {
                return;
            }

            var permitirEditarOValor = itemSelecionado.DefinirManual;
            // The cell opens for editing only when the row's DefinirManual flag is set.
            e.Cancel = !permitirEditarOValor;
        }
        catch (Exception excessao)
        {
            ShowMessageErrorInStatusBar(excessao);
        }
    }

    /// <summary>
    /// Runs the listing under a wait cursor and reports failures, including a missing contract,
    /// through the message box or status bar.
    /// </summary>
    private void cmdFilter_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            AplicarFiltroRetorno();
        }
        catch (Exception exception)
        {
            ShowMensagemOuStatusBarMensagem(exception);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Reads the status combo, clears the three return grids, switches tabs and refills one or all
    /// return grids for the selected contract.
    /// </summary>
    private void AplicarFiltroRetorno()
    {
        // A null combo value becomes zero before the cast, and zero then falls to the default case
        // of the switch.
        var status = (RetornoCobrancaStatusEnum)(cboStatusRetorno.Selected.Value ?? decimal.Zero).To<int>();

        grdOpen.DataSource = null;
        grdValidated.DataSource = null;
        grdProcessed.DataSource = null;

        if (_contratoSelecionado is null)
        {
            throw new Exception("Não há nenhum contrato selecionado!");
        }

        tabControl1.SelectedTabPageIndex = status == RetornoCobrancaStatusEnum.Todos
            ? tabControl1.SelectedTabPageIndex
            : status.To<int>() - 1;

        // Each case sets up the cost-centre columns before filling, so visibility and editing
        // match the contract being listed.
        switch (status)
        {
            case RetornoCobrancaStatusEnum.Todos:
                FormatarColunasCentroDeCusto(ViewOpen, RetornoCobrancaStatusEnum.EmAberto, _contratoSelecionado);
                FormatarColunasCentroDeCusto(ViewValidated, RetornoCobrancaStatusEnum.Validados, _contratoSelecionado);
                FormatarColunasCentroDeCusto(ViewProcessed, RetornoCobrancaStatusEnum.Processados, _contratoSelecionado);
                PreencherRetorno(RetornoCobrancaStatusEnum.EmAberto, ViewOpen);
                PreencherRetorno(RetornoCobrancaStatusEnum.Validados, ViewValidated);
                PreencherRetorno(RetornoCobrancaStatusEnum.Processados, ViewProcessed);
                break;
            case RetornoCobrancaStatusEnum.EmAberto:
                FormatarColunasCentroDeCusto(ViewOpen, RetornoCobrancaStatusEnum.EmAberto, _contratoSelecionado);
                PreencherRetorno(RetornoCobrancaStatusEnum.EmAberto, ViewOpen);
                break;
            case RetornoCobrancaStatusEnum.Validados:
                FormatarColunasCentroDeCusto(ViewValidated, RetornoCobrancaStatusEnum.Validados, _contratoSelecionado);
                PreencherRetorno(RetornoCobrancaStatusEnum.Validados, ViewValidated);
                break;
            case RetornoCobrancaStatusEnum.Processados:
                FormatarColunasCentroDeCusto(ViewProcessed, RetornoCobrancaStatusEnum.Processados, _contratoSelecionado);
                PreencherRetorno(RetornoCobrancaStatusEnum.Processados, ViewProcessed);
                break;
            default:
                // Any status outside the four handled values throws, which cmdFilter_Click then
                // reports.
                throw new ArgumentOutOfRangeException();
        }

        // Runs after the grids are filled so the bank-debit columns exist when their visibility
        // and editing are set.
        HabilitaDebitoNoBancoPorContrato(_contratoSelecionado);
    }

    private void cmdClear_Click(object sender, EventArgs e)
    {

        // Empty dates remove both bounds on the next listing.
        txtReturnDateEnd.EditValue = string.Empty ;
        txtReturnDateStart.EditValue = string.Empty ;

        cboStatusRetorno.Select((int)RetornoCobrancaStatusEnum.Todos);

        grdOpen.DataSource = null;
        grdValidated.DataSource = null;
        grdProcessed.DataSource = null;
    }

    #endregion

    #region GeradoPeloDesigner

    /// <summary>
    /// Disposes the designer component container when present, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: three tabs, each split into a return grid above and its occurrence grid
    /// below, with the accounting grid docked at the right of the processed tab. It also wires the
    /// open and validated focus handlers, ShowingEditor and the button clicks, but leaves Novo
    /// without a click handler.
    /// </summary>
    private void InitializeComponent()
    {
            this.ViewOccrReason = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdOccValidated = new Obberel.UI.DataGrid();
            this.ViewOccValidated = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabControl1 = new Obberel.UI.TabControl();
            this.tblOpened = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer2 = new Obberel.UI.SpliContainer();
            this.grdOpen = new Obberel.UI.DataGrid();
            this.ViewOpen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdRemove = new Obberel.UI.Button();
            this.cmdValidade = new Obberel.UI.Button();
            this.cmdAdd = new Obberel.UI.Button();
            this.grdOccOpen2 = new Obberel.UI.DataGrid();
            this.ViewOccOpen2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tblValidated = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.grdValidated = new Obberel.UI.DataGrid();
            this.ViewValidated = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdCancelValidate = new Obberel.UI.Button();
            this.cmdProcess = new Obberel.UI.Button();
            this.pnUpdate = new System.Windows.Forms.Panel();
            this.tblProcessed = new DevExpress.XtraTab.XtraTabPage();
            this.spliContainer3 = new Obberel.UI.SpliContainer();
            this.grdProcessed = new Obberel.UI.DataGrid();
            this.ViewProcessed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdLanctos = new Obberel.UI.DataGrid();
            this.ViewAccounting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdOccProcessed = new Obberel.UI.DataGrid();
            this.ViewOccProcessed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdOK = new Obberel.UI.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cboContrato = new Obberel.UI.ComboBox();
            this.lblContract = new Obberel.UI.StaticText();
            this.contractLinkedButton = new Obberel.UI.LinkedButton();
            this.processReturnBackGround = new System.ComponentModel.BackgroundWorker();
            this.cboModePortfolio = new Obberel.UI.ComboBox();
            this.staticModePortfolio = new Obberel.UI.StaticText();
            this.cmdClear = new Obberel.UI.Button();
            this.cmdFilter = new Obberel.UI.Button();
            this.txtReturnDateEnd = new Obberel.UI.EditDateTime();
            this.txtReturnDateStart = new Obberel.UI.EditDateTime();
            this.staticText7 = new Obberel.UI.StaticText();
            this.staticText8 = new Obberel.UI.StaticText();
            this.staticText1 = new Obberel.UI.StaticText();
            this.cboStatusRetorno = new Obberel.UI.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccrReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOccValidated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccValidated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tblOpened.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).BeginInit();
            this.spliContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOpen)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOccOpen2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccOpen2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tblValidated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            this.spliContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdValidated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewValidated)).BeginInit();
            this.panel2.SuspendLayout();
            this.tblProcessed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).BeginInit();
            this.spliContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLanctos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewAccounting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOccProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModePortfolio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatusRetorno.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ViewOccrReason
            // 
            this.ViewOccrReason.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccrReason.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccrReason.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccrReason.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccrReason.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccrReason.GridControl = this.grdOccValidated;
            this.ViewOccrReason.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOccrReason.Name = "ViewOccrReason";
            // 
            // grdOccValidated
            // 
            this.grdOccValidated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOccValidated.DontSavePosition = false;
            this.grdOccValidated.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOccValidated.Location = new System.Drawing.Point(0, 0);
            this.grdOccValidated.MainView = this.ViewOccValidated;
            this.grdOccValidated.Name = "grdOccValidated";
            this.grdOccValidated.Size = new System.Drawing.Size(1033, 234);
            this.grdOccValidated.TabIndex = 13;
            this.grdOccValidated.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewOccValidated,
            this.ViewOccrReason});
            // 
            // ViewOccValidated
            // 
            this.ViewOccValidated.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccValidated.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOccValidated.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccValidated.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccValidated.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccValidated.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccValidated.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccValidated.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccValidated.GridControl = this.grdOccValidated;
            this.ViewOccValidated.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOccValidated.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.ViewOccValidated.Name = "ViewOccValidated";
            this.ViewOccValidated.OptionsDetail.EnableMasterViewMode = false;
            this.ViewOccValidated.OptionsView.ColumnAutoWidth = false;
            this.ViewOccValidated.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.ViewOccValidated.OptionsView.ShowGroupPanel = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabControl1.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabControl1.Location = new System.Drawing.Point(10, 80);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tblOpened;
            this.tabControl1.Size = new System.Drawing.Size(1046, 456);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tblOpened,
            this.tblValidated,
            this.tblProcessed});
            this.tabControl1.TabPageWidth = 100;
            // 
            // tblOpened
            // 
            this.tblOpened.Controls.Add(this.spliContainer2);
            this.tblOpened.Name = "tblOpened";
            this.tblOpened.Padding = new System.Windows.Forms.Padding(3);
            this.tblOpened.Size = new System.Drawing.Size(1039, 429);
            this.tblOpened.Text = "Em Aberto";
            // 
            // spliContainer2
            // 
            this.spliContainer2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer2.Horizontal = false;
            this.spliContainer2.Location = new System.Drawing.Point(3, 3);
            this.spliContainer2.Name = "spliContainer2";
            // 
            // spliContainer2.Panel1
            // 
            this.spliContainer2.Panel1.Controls.Add(this.grdOpen);
            this.spliContainer2.Panel1.Controls.Add(this.panel1);
            this.spliContainer2.Panel1.Text = "Panel1";
            // 
            // spliContainer2.Panel2
            // 
            this.spliContainer2.Panel2.Controls.Add(this.grdOccOpen2);
            this.spliContainer2.Panel2.Text = "Panel2";
            this.spliContainer2.Size = new System.Drawing.Size(1033, 423);
            this.spliContainer2.SplitterPosition = 161;
            this.spliContainer2.TabIndex = 13;
            this.spliContainer2.Text = "spliContainer2";
            // 
            // grdOpen
            // 
            this.grdOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOpen.DontSavePosition = false;
            this.grdOpen.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOpen.Location = new System.Drawing.Point(0, 0);
            this.grdOpen.MainView = this.ViewOpen;
            this.grdOpen.Name = "grdOpen";
            this.grdOpen.Size = new System.Drawing.Size(1033, 130);
            this.grdOpen.TabIndex = 1;
            this.grdOpen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewOpen});
            // 
            // ViewOpen
            // 
            this.ViewOpen.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOpen.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOpen.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOpen.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOpen.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOpen.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOpen.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOpen.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOpen.GridControl = this.grdOpen;
            this.ViewOpen.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOpen.Name = "ViewOpen";
            this.ViewOpen.OptionsDetail.EnableMasterViewMode = false;
            this.ViewOpen.OptionsDetail.SmartDetailExpand = false;
            this.ViewOpen.OptionsView.ColumnAutoWidth = false;
            this.ViewOpen.OptionsView.ShowGroupPanel = false;
            this.ViewOpen.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewOpen_FocusedRowChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdRemove);
            this.panel1.Controls.Add(this.cmdValidade);
            this.panel1.Controls.Add(this.cmdAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1033, 31);
            this.panel1.TabIndex = 0;
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemove.Location = new System.Drawing.Point(873, 4);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.TabIndex = 5;
            this.cmdRemove.Text = "Remover";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdValidade
            // 
            this.cmdValidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdValidade.Location = new System.Drawing.Point(954, 4);
            this.cmdValidade.Name = "cmdValidade";
            this.cmdValidade.Size = new System.Drawing.Size(75, 23);
            this.cmdValidade.TabIndex = 4;
            this.cmdValidade.Text = "Validar";
            this.cmdValidade.Click += new System.EventHandler(this.cmdValidade_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.Location = new System.Drawing.Point(792, 4);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.Text = "Novo";
            // 
            // grdOccOpen2
            // 
            this.grdOccOpen2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOccOpen2.DontSavePosition = false;
            this.grdOccOpen2.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOccOpen2.Location = new System.Drawing.Point(0, 0);
            this.grdOccOpen2.MainView = this.ViewOccOpen2;
            this.grdOccOpen2.Name = "grdOccOpen2";
            this.grdOccOpen2.Size = new System.Drawing.Size(1033, 256);
            this.grdOccOpen2.TabIndex = 1;
            this.grdOccOpen2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewOccOpen2,
            this.gridView2});
            // 
            // ViewOccOpen2
            // 
            this.ViewOccOpen2.GridControl = this.grdOccOpen2;
            this.ViewOccOpen2.Name = "ViewOccOpen2";
            this.ViewOccOpen2.OptionsDetail.AllowZoomDetail = false;
            this.ViewOccOpen2.OptionsDetail.EnableMasterViewMode = false;
            this.ViewOccOpen2.OptionsDetail.ShowDetailTabs = false;
            this.ViewOccOpen2.OptionsDetail.SmartDetailExpand = false;
            this.ViewOccOpen2.OptionsSelection.MultiSelect = true;
            this.ViewOccOpen2.OptionsView.ColumnAutoWidth = false;
            this.ViewOccOpen2.OptionsView.ShowGroupPanel = false;
            this.ViewOccOpen2.OptionsView.ShowIndicator = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdOccOpen2;
            this.gridView2.Name = "gridView2";
            // 
            // tblValidated
            // 
            this.tblValidated.Controls.Add(this.spliContainer1);
            this.tblValidated.Name = "tblValidated";
            this.tblValidated.Padding = new System.Windows.Forms.Padding(3);
            this.tblValidated.Size = new System.Drawing.Size(1039, 429);
            this.tblValidated.Text = "Validados";
            // 
            // spliContainer1
            // 
            this.spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(3, 3);
            this.spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            this.spliContainer1.Panel1.Controls.Add(this.grdValidated);
            this.spliContainer1.Panel1.Controls.Add(this.panel2);
            this.spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            this.spliContainer1.Panel2.Controls.Add(this.grdOccValidated);
            this.spliContainer1.Panel2.Controls.Add(this.pnUpdate);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(1033, 423);
            this.spliContainer1.SplitterPosition = 156;
            this.spliContainer1.TabIndex = 5;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // grdValidated
            // 
            this.grdValidated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdValidated.DontSavePosition = false;
            this.grdValidated.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdValidated.Location = new System.Drawing.Point(0, 0);
            this.grdValidated.MainView = this.ViewValidated;
            this.grdValidated.Name = "grdValidated";
            this.grdValidated.Size = new System.Drawing.Size(1033, 129);
            this.grdValidated.TabIndex = 4;
            this.grdValidated.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewValidated});
            // 
            // ViewValidated
            // 
            this.ViewValidated.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidated.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewValidated.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidated.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidated.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidated.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidated.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewValidated.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewValidated.GridControl = this.grdValidated;
            this.ViewValidated.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewValidated.Name = "ViewValidated";
            this.ViewValidated.OptionsDetail.EnableMasterViewMode = false;
            this.ViewValidated.OptionsView.ColumnAutoWidth = false;
            this.ViewValidated.OptionsView.ShowGroupPanel = false;
            this.ViewValidated.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewValidated_FocusedRowChanged);
            this.ViewValidated.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ViewValidated_ShowingEditor);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdCancelValidate);
            this.panel2.Controls.Add(this.cmdProcess);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 129);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1033, 27);
            this.panel2.TabIndex = 0;
            // 
            // cmdCancelValidate
            // 
            this.cmdCancelValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelValidate.Location = new System.Drawing.Point(954, 2);
            this.cmdCancelValidate.Name = "cmdCancelValidate";
            this.cmdCancelValidate.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelValidate.TabIndex = 7;
            this.cmdCancelValidate.Text = "Cancelar";
            this.cmdCancelValidate.Click += new System.EventHandler(this.cmdCancelValidate_Click);
            // 
            // cmdProcess
            // 
            this.cmdProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcess.Location = new System.Drawing.Point(873, 2);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(75, 23);
            this.cmdProcess.TabIndex = 6;
            this.cmdProcess.Text = "Processar";
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // pnUpdate
            // 
            this.pnUpdate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnUpdate.Location = new System.Drawing.Point(0, 234);
            this.pnUpdate.Name = "pnUpdate";
            this.pnUpdate.Size = new System.Drawing.Size(1033, 27);
            this.pnUpdate.TabIndex = 14;
            // 
            // tblProcessed
            // 
            this.tblProcessed.Controls.Add(this.spliContainer3);
            this.tblProcessed.Name = "tblProcessed";
            this.tblProcessed.Size = new System.Drawing.Size(1039, 429);
            this.tblProcessed.Text = "Processados";
            // 
            // spliContainer3
            // 
            this.spliContainer3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spliContainer3.Horizontal = false;
            this.spliContainer3.Location = new System.Drawing.Point(0, 0);
            this.spliContainer3.Name = "spliContainer3";
            // 
            // spliContainer3.Panel1
            // 
            this.spliContainer3.Panel1.Controls.Add(this.grdProcessed);
            this.spliContainer3.Panel1.Controls.Add(this.grdLanctos);
            this.spliContainer3.Panel1.Text = "Panel1";
            // 
            // spliContainer3.Panel2
            // 
            this.spliContainer3.Panel2.Controls.Add(this.grdOccProcessed);
            this.spliContainer3.Panel2.Text = "Panel2";
            this.spliContainer3.Size = new System.Drawing.Size(1039, 429);
            this.spliContainer3.SplitterPosition = 147;
            this.spliContainer3.TabIndex = 17;
            this.spliContainer3.Text = "spliContainer3";
            // 
            // grdProcessed
            // 
            this.grdProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProcessed.DontSavePosition = false;
            this.grdProcessed.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdProcessed.Location = new System.Drawing.Point(0, 0);
            this.grdProcessed.MainView = this.ViewProcessed;
            this.grdProcessed.Name = "grdProcessed";
            this.grdProcessed.Size = new System.Drawing.Size(639, 147);
            this.grdProcessed.TabIndex = 16;
            this.grdProcessed.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewProcessed});
            // 
            // ViewProcessed
            // 
            this.ViewProcessed.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessed.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessed.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessed.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessed.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessed.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessed.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewProcessed.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewProcessed.GridControl = this.grdProcessed;
            this.ViewProcessed.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewProcessed.Name = "ViewProcessed";
            this.ViewProcessed.OptionsDetail.EnableMasterViewMode = false;
            this.ViewProcessed.OptionsView.ColumnAutoWidth = false;
            this.ViewProcessed.OptionsView.ShowGroupPanel = false;
            // 
            // grdLanctos
            // 
            this.grdLanctos.Dock = System.Windows.Forms.DockStyle.Right;
            this.grdLanctos.DontSavePosition = false;
            this.grdLanctos.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdLanctos.Location = new System.Drawing.Point(639, 0);
            this.grdLanctos.MainView = this.ViewAccounting;
            this.grdLanctos.Name = "grdLanctos";
            this.grdLanctos.Size = new System.Drawing.Size(400, 147);
            this.grdLanctos.TabIndex = 0;
            this.grdLanctos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewAccounting});
            // 
            // ViewAccounting
            // 
            this.ViewAccounting.GridControl = this.grdLanctos;
            this.ViewAccounting.Name = "ViewAccounting";
            this.ViewAccounting.OptionsDetail.EnableMasterViewMode = false;
            this.ViewAccounting.OptionsView.ShowGroupPanel = false;
            // 
            // grdOccProcessed
            // 
            this.grdOccProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOccProcessed.DontSavePosition = false;
            this.grdOccProcessed.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.grdOccProcessed.Location = new System.Drawing.Point(0, 0);
            this.grdOccProcessed.MainView = this.ViewOccProcessed;
            this.grdOccProcessed.Name = "grdOccProcessed";
            this.grdOccProcessed.Size = new System.Drawing.Size(1039, 276);
            this.grdOccProcessed.TabIndex = 13;
            this.grdOccProcessed.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewOccProcessed});
            // 
            // ViewOccProcessed
            // 
            this.ViewOccProcessed.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccProcessed.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewOccProcessed.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewOccProcessed.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewOccProcessed.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccProcessed.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccProcessed.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewOccProcessed.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewOccProcessed.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccProcessed.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccProcessed.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewOccProcessed.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewOccProcessed.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(231)))), ((int)(((byte)(156)))));
            this.ViewOccProcessed.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewOccProcessed.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ViewOccProcessed.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ViewOccProcessed.GridControl = this.grdOccProcessed;
            this.ViewOccProcessed.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewOccProcessed.Name = "ViewOccProcessed";
            this.ViewOccProcessed.OptionsDetail.EnableMasterViewMode = false;
            this.ViewOccProcessed.OptionsView.ColumnAutoWidth = false;
            this.ViewOccProcessed.OptionsView.ShowGroupPanel = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Location = new System.Drawing.Point(10, 542);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(762, 175);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Processados";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cboContrato
            // 
            this.cboContrato.DataSourceInformation = null;
            this.cboContrato.Location = new System.Drawing.Point(133, 6);
            this.cboContrato.Name = "cboContrato";
            this.cboContrato.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboContrato.Properties.Appearance.Options.UseFont = true;
            this.cboContrato.Properties.AutoHeight = false;
            this.cboContrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboContrato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboContrato.ShowTextCombo = Obberel.UI.eShowTextCombo.Description;
            this.cboContrato.Size = new System.Drawing.Size(362, 17);
            this.cboContrato.TabIndex = 9;
            this.cboContrato.ValueAlign = Obberel.UI.eValueAlign.ValueWithDescription;
            // 
            // lblContract
            // 
            this.lblContract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblContract.LinkedTo = this.cboContrato;
            this.lblContract.Location = new System.Drawing.Point(13, 6);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(120, 17);
            this.lblContract.TabIndex = 8;
            this.lblContract.Text = "Contrato Bancário";
            // 
            // contractLinkedButton
            // 
            this.contractLinkedButton.LinkedTo = null;
            this.contractLinkedButton.Location = new System.Drawing.Point(113, 7);
            this.contractLinkedButton.Name = "contractLinkedButton";
            this.contractLinkedButton.Size = new System.Drawing.Size(16, 12);
            this.contractLinkedButton.TabIndex = 10;
            this.contractLinkedButton.Text = "linkedButton1";
            this.contractLinkedButton.Click += new System.EventHandler(this.contractLinkedButton_Click);
            // 
            // cboModePortfolio
            // 
            this.cboModePortfolio.DataSourceInformation = null;
            this.cboModePortfolio.Location = new System.Drawing.Point(627, 6);
            this.cboModePortfolio.Name = "cboModePortfolio";
            this.cboModePortfolio.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboModePortfolio.Properties.Appearance.Options.UseFont = true;
            this.cboModePortfolio.Properties.AutoHeight = false;
            this.cboModePortfolio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboModePortfolio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboModePortfolio.ShowTextCombo = Obberel.UI.eShowTextCombo.Description;
            this.cboModePortfolio.Size = new System.Drawing.Size(223, 17);
            this.cboModePortfolio.TabIndex = 9;
            this.cboModePortfolio.ValueAlign = Obberel.UI.eValueAlign.ValueWithDescription;
            // 
            // staticModePortfolio
            // 
            this.staticModePortfolio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticModePortfolio.LinkedTo = null;
            this.staticModePortfolio.Location = new System.Drawing.Point(501, 6);
            this.staticModePortfolio.Name = "staticModePortfolio";
            this.staticModePortfolio.Size = new System.Drawing.Size(120, 17);
            this.staticModePortfolio.TabIndex = 8;
            this.staticModePortfolio.Text = "Modalidade da Carteira";
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(969, 39);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(75, 23);
            this.cmdClear.TabIndex = 22;
            this.cmdClear.Text = "Limpar";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdFilter
            // 
            this.cmdFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFilter.Location = new System.Drawing.Point(969, 12);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(75, 23);
            this.cmdFilter.TabIndex = 21;
            this.cmdFilter.Text = "Listar";
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // txtReturnDateEnd
            // 
            this.txtReturnDateEnd.DataSourceInformation = null;
            this.txtReturnDateEnd.EditValue = null;
            this.txtReturnDateEnd.Location = new System.Drawing.Point(300, 25);
            this.txtReturnDateEnd.Name = "txtReturnDateEnd";
            this.txtReturnDateEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReturnDateEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateEnd.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtReturnDateEnd.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateEnd.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtReturnDateEnd.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtReturnDateEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtReturnDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtReturnDateEnd.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtReturnDateEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReturnDateEnd.Properties.Mask.ShowPlaceHolders = false;
            this.txtReturnDateEnd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReturnDateEnd.Size = new System.Drawing.Size(131, 20);
            this.txtReturnDateEnd.TabIndex = 33;
            // 
            // txtReturnDateStart
            // 
            this.txtReturnDateStart.DataSourceInformation = null;
            this.txtReturnDateStart.EditValue = null;
            this.txtReturnDateStart.Location = new System.Drawing.Point(133, 25);
            this.txtReturnDateStart.Name = "txtReturnDateStart";
            this.txtReturnDateStart.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReturnDateStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateStart.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtReturnDateStart.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateStart.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtReturnDateStart.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtReturnDateStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtReturnDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtReturnDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtReturnDateStart.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.txtReturnDateStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReturnDateStart.Properties.Mask.ShowPlaceHolders = false;
            this.txtReturnDateStart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReturnDateStart.Size = new System.Drawing.Size(131, 20);
            this.txtReturnDateStart.TabIndex = 32;
            // 
            // staticText7
            // 
            this.staticText7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText7.LinkedTo = this.txtReturnDateEnd;
            this.staticText7.Location = new System.Drawing.Point(270, 25);
            this.staticText7.Name = "staticText7";
            this.staticText7.Size = new System.Drawing.Size(30, 20);
            this.staticText7.TabIndex = 31;
            this.staticText7.Text = "Até";
            // 
            // staticText8
            // 
            this.staticText8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText8.LinkedTo = this.txtReturnDateStart;
            this.staticText8.Location = new System.Drawing.Point(13, 25);
            this.staticText8.Name = "staticText8";
            this.staticText8.Size = new System.Drawing.Size(120, 20);
            this.staticText8.TabIndex = 30;
            this.staticText8.Text = "Data do Arquivo";
            // 
            // staticText1
            // 
            this.staticText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText1.LinkedTo = this.cboStatusRetorno;
            this.staticText1.Location = new System.Drawing.Point(13, 48);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(120, 17);
            this.staticText1.TabIndex = 8;
            this.staticText1.Text = "Status do Retorno";
            // 
            // cboStatusRetorno
            // 
            this.cboStatusRetorno.DataSourceInformation = null;
            this.cboStatusRetorno.Location = new System.Drawing.Point(133, 48);
            this.cboStatusRetorno.Name = "cboStatusRetorno";
            this.cboStatusRetorno.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.cboStatusRetorno.Properties.Appearance.Options.UseFont = true;
            this.cboStatusRetorno.Properties.AutoHeight = false;
            this.cboStatusRetorno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStatusRetorno.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboStatusRetorno.ShowTextCombo = Obberel.UI.eShowTextCombo.Description;
            this.cboStatusRetorno.Size = new System.Drawing.Size(298, 17);
            this.cboStatusRetorno.TabIndex = 9;
            this.cboStatusRetorno.ValueAlign = Obberel.UI.eValueAlign.ValueWithDescription;
            // 
            // FormRetornoDeCobranca
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 577);
            this.Controls.Add(this.txtReturnDateEnd);
            this.Controls.Add(this.txtReturnDateStart);
            this.Controls.Add(this.staticText7);
            this.Controls.Add(this.staticText8);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.cmdFilter);
            this.Controls.Add(this.contractLinkedButton);
            this.Controls.Add(this.cboModePortfolio);
            this.Controls.Add(this.cboStatusRetorno);
            this.Controls.Add(this.cboContrato);
            this.Controls.Add(this.staticText1);
            this.Controls.Add(this.staticModePortfolio);
            this.Controls.Add(this.lblContract);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormRetornoDeCobranca";
            this.Text = "Gerenciador de Retorno Bancário";
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccrReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOccValidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccValidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tblOpened.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).EndInit();
            this.spliContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOpen)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOccOpen2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccOpen2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tblValidated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdValidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewValidated)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tblProcessed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer3)).EndInit();
            this.spliContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLanctos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewAccounting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOccProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewOccProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModePortfolio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatusRetorno.Properties)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
