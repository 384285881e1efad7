/*
 * Lists bank returns for payment orders across three tabs by status (open, validated, processed).
 * Users can import new returns from a chosen file or automatically for the selected contract, and
 * can filter the list by contract, date range and status. The constructor stores the injected
 * services, checks read permission and builds the controls. It then reads the general and payment
 * parameters that decide branch restriction and the layout of the processed tab, and calls
 * PreparaTela, which formats the grids, wires the handlers and runs the first query.
 * AplicarFiltros is the central path: it builds filter objects from the edit fields, queries the
 * return service once, splits the result among the three master grids by status, and fills the
 * detail grids of the current tab. The filter objects are held in fields and changed in place on
 * each query rather than created anew.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.UI.Pagamentos.Extensoes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using MeldeVel.UI.Properties;
using Obberel.UI;

namespace MeldeVel.UI.Pagamentos.OrdensDePagamento
{
    public partial class RetornoOrdemDePagamentoForm : Obberel.UI.Form
    {
        private readonly IServicoDeRetornoDePagamento _servicoDeRetornoDePagamento;
        private readonly ITodasAsOcorrenciasDeRetornoDePagamento _todasAsOcorrenciasDeRetornoDePagamento;
        private readonly ITodosOsTiposDeMeioDePgto _todosOsTiposDeMeioDePgto;
        private readonly ITodasAsSituacoesDoBoleto _todasAsSituacoesDoBoleto;
        private readonly ITodosOsContratos _todosOsContratos;

        private readonly IFiltraRetornoDeOrdemDePagamentoPorContrato _filtraRetornoDeOrdemDePagamentoPorContrato;
        private readonly IFiltraRetornoDeOrdemDePagamentoPorData _filtraRetornoDeOrdemDePagamentoPorData;
        private readonly IFiltraRetornoDeOrdemDePagamentoPorStatus _filtraRetornoDeOrdemDePagamentoPorStatus;
        private readonly ITodasAsFiliais _todasAsFiliais;
        /// <summary>
        /// Replaced by an empty ContratoBancarioDePagamento when the filter is cleared, so it is
        /// not null after that point.
        /// </summary>
        private ContratoBancarioDePagamento _contratoSelecionado;
        /// <summary>
        /// Tab indexes compared with SelectedTabPageIndex. AplicarFiltros also turns a status code
        /// n into tab index n - 1, so code 2 selects index 1, which is TabValidado.
        /// </summary>
        private const int TabAberta = 0;
        private const int TabValidado = 1;
        private const int TabProcessado = 2;
        /// <summary>
        /// Loaded once in the constructor from the contract service, as pairs of an integer key and
        /// text.
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _dicionarioDeTodosOsContratos;

        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly IServicoDoContrato _servicoDoContrato;

        /// <summary>
        /// True only when the general parameter asks for it and the company has multiple branches
        /// enabled. When true, a query without a typed contract is limited to the contracts of the
        /// user's branches.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Set to an empty list before anything else in PreencherFilialDoUsuario, so AplicarFiltros
        /// can project it without a null check. It holds entries only when the branch restriction
        /// is on.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private readonly IPermissao _permissao;
        /// <summary>
        /// Falls back to a new Parametro when none is stored, so later reads of its flags need no
        /// null check.
        /// </summary>
        private readonly Parametro _parametroPagamento;
        private readonly ITodosOsLancamentoPagamento _todosOsLancamentoPagamento;

        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tbcRetornoBancario;
        private DevExpress.XtraTab.XtraTabPage tblAbertos;
        private DevExpress.XtraTab.XtraTabPage tblValidados;
        private System.Windows.Forms.TabPage tabPage3;
        private DevExpress.XtraTab.XtraTabPage tblProcessados;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.DataGrid grdAbertos;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewAbertos;
        private Obberel.UI.Button cmdValidar;
        private Obberel.UI.Button cmdAdicionar;
        private Obberel.UI.DataGrid grdOccOpen;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewOcorrenciasAbertas;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdProcessar;
        private Obberel.UI.DataGrid grdValidados;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewValidados;
        private Obberel.UI.DataGrid grdOcorrenciasValidadas;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewOcorrenciasValidadas;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewRazaoDasOcorrencias;
        private Obberel.UI.Button cmdRemover;
        private Obberel.UI.Button cmdCancelarValidacao;
        private Obberel.UI.SpliContainer spliContainer1;
        private Obberel.UI.SpliContainer spliContainer2;
        private System.ComponentModel.BackgroundWorker ProcessarReturnoEmBackGround;
        private Obberel.UI.EditTextButton codigoDoContratoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        private Obberel.UI.Button buttonLimparFiltro;
        private Obberel.UI.Button buttonListar;
        private Obberel.UI.EditDateTime dataDoRetornoAteEdit;
        private Obberel.UI.EditDateTime dataDoRetornoDeEdit;
        private Obberel.UI.LinkedButton contractLinkedButton;
        private Obberel.UI.ComboBoxSimple statusDoRetornoCbo;
        private Obberel.UI.StaticText staticText2;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.StaticText lblContract;
        private Obberel.UI.SpliContainer spliContainer3;
        private Obberel.UI.DataGrid grdProcessados;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewProcessados;
        private Obberel.UI.SpliContainer spliContainer4;
        private Obberel.UI.DataGrid grdOcorrenciasProcessadas;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewOcorrenciasProcessadas;
        private Obberel.UI.DataGrid grdLancamentoPagamento;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewLancamentoPagamento;
        private System.ComponentModel.IContainer components = null;

        public RetornoOrdemDePagamentoForm(
            IServicoDeRetornoDePagamento servicoDeRetornoDePagamento,
            ITodasAsOcorrenciasDeRetornoDePagamento todasAsOcorrenciasDeRetornoDePagamento,
            ITodosOsTiposDeMeioDePgto todosOsTiposDeMeioDePgto,
            ITodasAsSituacoesDoBoleto todasAsSituacoesDoBoleto,
            IServicoDoContrato servicoDoContrato,
            ITodosOsContratos todosOsContratos,
            IFiltraRetornoDeOrdemDePagamentoPorContrato filtraRetornoDeOrdemDePagamentoPorContrato,
            IFiltraRetornoDeOrdemDePagamentoPorData filtraRetornoDeOrdemDePagamentoPorData,
            IFiltraRetornoDeOrdemDePagamentoPorStatus filtraRetornoDeOrdemDePagamentoPorStatus,
            ITodasAsFiliais todasAsFiliais,
            IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial,
            ITodosOsParametros todosOsParametros,
            ITodosOsLancamentoPagamento todosOsLancamentoPagamento)
        {
            _servicoDeRetornoDePagamento = servicoDeRetornoDePagamento;
            _todasAsOcorrenciasDeRetornoDePagamento = todasAsOcorrenciasDeRetornoDePagamento;
            _todosOsTiposDeMeioDePgto = todosOsTiposDeMeioDePgto;
            _todasAsSituacoesDoBoleto = todasAsSituacoesDoBoleto;
            _todosOsContratos = todosOsContratos;
            _filtraRetornoDeOrdemDePagamentoPorContrato = filtraRetornoDeOrdemDePagamentoPorContrato;
            _filtraRetornoDeOrdemDePagamentoPorData = filtraRetornoDeOrdemDePagamentoPorData;
            _filtraRetornoDeOrdemDePagamentoPorStatus = filtraRetornoDeOrdemDePagamentoPorStatus;
            _todasAsFiliais = todasAsFiliais;
            _todosOsLancamentoPagamento = todosOsLancamentoPagamento;

            // Resolved from the form's container rather than injected, and kept for the write
            // checks done by the import menu items.
            _permissao = this.Resolve<IPermissao>();

            // Read permission for this screen is checked before any control is built.
            _permissao.TemPermisssao(Seguranca.PagamentoRetOrdemPagamento, TipoDePermissaoEnum.Leitura);

            // Every control referenced below, such as cmdOK, tbcRetornoBancario and the grids, is
            // created here, so the following lines must stay after this call.
            InitializeComponent();

            cmdOK.Click += (sender, args) =>
            {
                try
                {
                    Close();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };

            _dicionarioDeTodosOsContratos = servicoDoContrato.ObterDicionarioComTodosOsContratos();

            tbcRetornoBancario.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            _servicoDoContrato = servicoDoContrato;
            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // A missing general parameter counts as false, so the branch restriction stays off.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;

            // The company details are asked for with a null argument.
            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter(null);

            // Both conditions must hold. For example, if the parameter is true but
            // MultiplasFiliaisAtivada is false, the flag ends false and the user's branches are
            // never loaded.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null &&
                                                detalheDaEmpresa.MultiplasFiliaisAtivada;

            // Must run after the flag above reaches its final value, because it decides whether
            // the user's branches are loaded.
            PreencherFilialDoUsuario();

            _parametroPagamento = todosOsParametros.Obter() ?? new Parametro();
            // When NaoUtilizarFuncionalidadeBoletosSap is false, the payment entry grid and its
            // split container are hidden. The processed-occurrences grid is then moved into the
            // second panel of spliContainer3, since adding a control to another collection
            // re-parents it.
            if (!_parametroPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                grdLancamentoPagamento.Visible = spliContainer4.Visible = false;
                spliContainer3.Panel2.Controls.Add(grdOcorrenciasProcessadas);
            }

            tbcRetornoBancario.Click += tbcRetornoBancario_Click;
            // PreparaTela runs the first query through CarregarFiltrosIniciais, which reads
            // _exibirSomenteTituloFilialUsuario and _filiaisUsuario. It therefore has to stay
            // after both are set.
            PreparaTela();
            CriarMenusParaNovosRetornoDeOrdemDePagamento();
        }

        /// <summary>
        /// Clicking the tab control clears the selection in the master grid of the chosen tab and
        /// focuses its first row again.
        /// </summary>
        private void tbcRetornoBancario_Click(object sender, EventArgs e)
        {
            try
            {
                switch (tbcRetornoBancario.SelectedTabPageIndex)
                {
                    case TabAberta:
                        ViewAbertos.ClearSelection();
                        // Moving focus to row 1 and then to row 0 makes the focused row really
                        // change before it settles on the first row. Focus-change handling
                        // therefore runs again even when row 0 was already focused.
                        ViewAbertos.FocusedRowHandle = 1;
                        ViewAbertos.FocusedRowHandle = 0;
                        break;
                    case TabValidado:
                        ViewValidados.ClearSelection();
                        ViewValidados.FocusedRowHandle = 1;
                        ViewValidados.FocusedRowHandle = 0;
                        break;
                    case TabProcessado:
                        ViewProcessados.ClearSelection();
                        ViewProcessados.FocusedRowHandle = 1;
                        ViewProcessados.FocusedRowHandle = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void PreencherFilialDoUsuario()
        {
            _filiaisUsuario = new List<FilialUsuario>();

            // With the restriction off, the list stays empty and the connected user is not
            // resolved.
            if (!_exibirSomenteTituloFilialUsuario) return;

            _usuarioConectado = this.Resolve<IUsuarioConectado>();

            // Branches are looked up by the connected user's UserName.
            _filiaisUsuario =
                this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        }

        private void CriarMenusParaNovosRetornoDeOrdemDePagamento()
        {
            // Clicking the add button shows this menu at the mouse position instead of acting
            // directly. Its two items lead to the file-import and automatic-import handlers below.
            var contextMenu = new ContextMenuStrip();
            cmdAdicionar.ContextMenuStrip = contextMenu;
            var contextoAdicionar = cmdAdicionar.ContextMenuStrip;
            var itemSelecionarArquivo =
                contextoAdicionar.Items.Add("Selecionar Arquivo", Resources.Text);
            itemSelecionarArquivo.Click += menuItemSelecionarArquivo_Click;

            var itemProcessarAutomatico =
                contextoAdicionar.Items.Add("Importar Todos", Resources.PrintPreviewHS);
            itemProcessarAutomatico.Click += menuItemProcessarAutomatico_Click;

            cmdAdicionar.ContextMenuStrip = contextoAdicionar;
            cmdAdicionar.Click += (sender, args) =>
                cmdAdicionar.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Automatic import for the selected contract. It checks write permission, rejects the
        /// operation for an inactive contract, runs the service, then queries again and refocuses
        /// the open grid.
        /// </summary>
        private void menuItemProcessarAutomatico_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.PagamentoRetOrdemPagamentoAdd, TipoDePermissaoEnum.Escrita);
                var contrato = ObterContratoSelecionado();
                // Only an inactive contract with a positive code is refused. A contract with code
                // 0, such as the empty one set by clearing the filter, passes this check.
                if (contrato.Inativo && contrato.Codigo > 0)
                    throw new Exception("Contrato inativo não permitido essa operação!");
                Cursor.Current = Cursors.WaitCursor;

                _servicoDeRetornoDePagamento.ProcessarRetornoAutomatico(contrato);

                ShowSucessfullMessage("Operação realizada com sucesso.");
                // The list is queried again so the returns just imported appear in the open tab,
                // subject to the current filters.
                AplicarFiltros();
                ViewAbertos.GridControl.Refresh();
                ViewAbertos.FocusedRowHandle = 1;
                ViewAbertos.FocusedRowHandle = 0;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The user sees the inner exception's message when there is one, so errors wrapped
                // by the service show their own text. The original exception type and stack are
                // not passed on.
                var erro = ex.InnerException?.Message ?? ex.Message;
                ShowMessageError(new Exception(erro));
            }
        }

        /// <summary>
        /// Imports a single return file for the selected contract, using the same permission and
        /// inactive-contract rules as the automatic import.
        /// </summary>
        private void menuItemSelecionarArquivo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.PagamentoRetOrdemPagamentoAdd, TipoDePermissaoEnum.Escrita);
                var openFileDialog = new OpenFileDialog();
                // Cancelling the dialog returns before the contract is read, so no contract check
                // or message happens.
                if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;

                var arquivo = openFileDialog.FileName;
                var contrato = ObterContratoSelecionado();
                if (contrato.Inativo && contrato.Codigo > 0)
                    throw new Exception("Contrato inativo não permitido essa operação!");

                Cursor.Current = Cursors.WaitCursor;
                // The service receives the contract and the full path of the chosen file.
                _servicoDeRetornoDePagamento.Aberto(contrato, arquivo);

                ShowSucessfullMessage("Operação realizada com sucesso.");
                AplicarFiltros();
                ViewAbertos.GridControl.Refresh();
                ViewAbertos.FocusedRowHandle = 1;
                ViewAbertos.FocusedRowHandle = 0;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                var erro = ex.InnerException?.Message ?? ex.Message;
                ShowMessageError(new Exception(erro));
            }
        }

        /// <summary>
        /// Grids are formatted, the contract list and the status combo are filled before
        /// CarregarFiltrosIniciais runs the first query. The handlers are wired afterwards.
        /// </summary>
        private void PreparaTela()
        {
            FormataGrid();
            PrepararListaDeSelecaoDeContrato();
            PreencherComboDeStatus();
            CarregarFiltrosIniciais();
            buttonLimparFiltro.Click += ButtonLimparFiltro_Click;
            buttonListar.Click += ButtonListar_Click;
            // KeyPreview lets the form see Escape before the focused control does, so Escape
            // closes the form from any field.
            KeyPreview = true;
            KeyPress += (sender, args) =>
            {
                try
                {
                    if (args.KeyChar != (char)Keys.Escape) return;
                    Close();
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };

            dataDoRetornoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataDoRetornoDeEdit.KeyDown += LimparCampoData_KeyDown;
        }

        private void LimparCampoData_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace blanks a date field. A blank start date drops the date filter
            // entirely, and a blank end date leaves the end unset.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) ((EditDateTime)sender).EditValue = default;
        }

        private void ButtonListar_Click(object sender, EventArgs e)
        {
            try
            {
                AplicarFiltros();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        private void ButtonLimparFiltro_Click(object sender, EventArgs e)
        {
            try
            {
                // Filters are reset and all three grids are emptied without querying the service.
                // Nothing is listed again until Listar is pressed or an import runs.
                statusDoRetornoCbo.SelectedIndex = 0;
                codigoDoContratoEdit.EditValue = default;
                nomeDoContratoEdit.EditValue = default;
                dataDoRetornoAteEdit.EditValue = default;
                dataDoRetornoDeEdit.EditValue = default;
                _contratoSelecionado = new ContratoBancarioDePagamento();
                var retornoDeOrdemDePagamento = new List<RetornoDeOrdemDePagamento>();
                // The same empty list is passed for all three statuses. Each grid still gets its
                // own new list from the filtering in AtualizaGridComOrdensDePagamentos.
                AtualizaGridComOrdensDePagamentos(ViewAbertos, retornoDeOrdemDePagamento, StatusDoRetornoDeOrdemDePagamento.Aberto);
                AtualizaGridComOrdensDePagamentos(ViewValidados, retornoDeOrdemDePagamento, StatusDoRetornoDeOrdemDePagamento.Validado);
                AtualizaGridComOrdensDePagamentos(ViewProcessados, retornoDeOrdemDePagamento, StatusDoRetornoDeOrdemDePagamento.Processado);
                codigoDoContratoEdit.Focus();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Each master grid is formatted together with its occurrences grid, then each occurrences
        /// grid and the payment entry grid get their own column layout.
        /// </summary>
        private void FormataGrid()
        {
            FormataGridRetornoPagamento(ViewAbertos, ViewOcorrenciasAbertas);
            FormataGridRetornoPagamento(ViewValidados, ViewOcorrenciasValidadas);
            FormataGridRetornoPagamento(ViewProcessados, ViewOcorrenciasProcessadas);
            FormataGridOcorrenciaAbertas(ViewOcorrenciasAbertas);
            FormataGridOcorrenciaValidadas(ViewOcorrenciasValidadas);
            FormataGridOcorrenciaProcessadas(ViewOcorrenciasProcessadas);
            FormataGridLancamentoPagamento(ViewLancamentoPagamento);
        }

        private void CarregarFiltrosIniciais()
        {
            SetContratoPadrao();
            // The default window runs from yesterday to today. Opening the form on the 10th fills
            // the dates with the 9th and the 10th before the first query.
            dataDoRetornoDeEdit.DateTime = DateTime.Today.AddDays(-1);
            dataDoRetornoAteEdit.DateTime = DateTime.Today;
            AplicarFiltros();
        }

        private void AplicarFiltros()
        {
            // Filters are collected only for the fields that have values. An empty array asks the
            // service for returns with no restriction.
            var filtros = new List<IFiltraRetornoDeOrdemDePagamento>();

            // A typed contract code always wins and filters by that single contract, even when the
            // branch restriction is on.
            if (!string.IsNullOrEmpty(codigoDoContratoEdit.Text))
            {
                _filtraRetornoDeOrdemDePagamentoPorContrato.ContratosCodigo =
                    new List<int> { ObterContratoSelecionado().Codigo };
                filtros.Add(_filtraRetornoDeOrdemDePagamentoPorContrato);
            }
            else
            {
                if (_exibirSomenteTituloFilialUsuario)
                {
                    // With no contract typed and the restriction on, every contract of the user's
                    // branches is looked up and the returns are limited to those codes.
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo)
                        .ToList();
                    var contratos = _servicoDoContrato.ObterPor(new[] { _filtraContratoBancarioDePagamentoPorFilial });
                    _filtraRetornoDeOrdemDePagamentoPorContrato.ContratosCodigo = contratos.Select(x => x.Codigo).ToList();
                    filtros.Add(_filtraRetornoDeOrdemDePagamentoPorContrato);
                }
            }

            // The date filter depends on the start date only. An end date without a start date is
            // ignored, and an empty end date sets DataDeTermino to default(DateTime).
            if (!string.IsNullOrEmpty(dataDoRetornoDeEdit.Text))
            {
                _filtraRetornoDeOrdemDePagamentoPorData.DataDeInicio =
                    Convert.ToDateTime(dataDoRetornoDeEdit.EditValue);

                if (!string.IsNullOrEmpty(dataDoRetornoAteEdit.Text))
                    _filtraRetornoDeOrdemDePagamentoPorData.DataDeTermino = Convert.ToDateTime(dataDoRetornoAteEdit.EditValue);
                else
                    _filtraRetornoDeOrdemDePagamentoPorData.DataDeTermino = default;

                filtros.Add(_filtraRetornoDeOrdemDePagamentoPorData);
            }

            // ObterCodigo is given 0 as the fallback. A code of 0 means no status filter, so all
            // three statuses are fetched.
            var statusDoRetorno = statusDoRetornoCbo.ObterCodigo(0);

            if (statusDoRetorno != 0)
            {
                _filtraRetornoDeOrdemDePagamentoPorStatus.ListaDeStatus = new List<int> { statusDoRetorno };
                filtros.Add(_filtraRetornoDeOrdemDePagamentoPorStatus);
            }

            // One query fills all three tabs, and the result is split by status below.
            var retornoDeOrdemDePagamento = _servicoDeRetornoDePagamento.ObterPor(filtros.ToArray());

            AtualizaGridComOrdensDePagamentos(ViewAbertos, retornoDeOrdemDePagamento, StatusDoRetornoDeOrdemDePagamento.Aberto);
            AtualizaGridComOrdensDePagamentos(ViewValidados, retornoDeOrdemDePagamento, StatusDoRetornoDeOrdemDePagamento.Validado);
            AtualizaGridComOrdensDePagamentos(ViewProcessados, retornoDeOrdemDePagamento, StatusDoRetornoDeOrdemDePagamento.Processado);
            // A chosen status moves to its tab, for example code 3 to index 2, TabProcessado. With
            // no status chosen the current tab is kept.
            tbcRetornoBancario.SelectedTabPageIndex = statusDoRetorno == 0 ? tbcRetornoBancario.SelectedTabPageIndex : statusDoRetorno - 1;

            // Only the current tab's occurrence grid and the shared payment entry grid are filled
            // here. The details of other tabs are left as they were.
            switch (tbcRetornoBancario.SelectedTabPageIndex)
            {
                case TabAberta:
                    PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(ViewAbertos, ViewOcorrenciasAbertas);
                    PreencheGridLancamentoPagamento(ViewOcorrenciasAbertas, ViewLancamentoPagamento);
                    break;
                case TabValidado:
                    PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(ViewValidados, ViewOcorrenciasValidadas);
                    PreencheGridLancamentoPagamento(ViewOcorrenciasValidadas, ViewLancamentoPagamento);
                    break;
                case TabProcessado:
                    PreencheGridOcorrenciasRetornoDePagamentoELancamentoPagamento(ViewProcessados, ViewOcorrenciasProcessadas);
                    PreencheGridLancamentoPagamento(ViewOcorrenciasProcessadas, ViewLancamentoPagamento);
                    break;
            }
        }

        /// <summary>
        /// Shows only the returns of one status in the given grid, highest Codigo first. Columns
        /// are then resized to fit their contents.
        /// </summary>
        private void AtualizaGridComOrdensDePagamentos(GridView gridView,
            List<RetornoDeOrdemDePagamento> retornoDeOrdemDePagamento,
            StatusDoRetornoDeOrdemDePagamento statusDoRetorno)
        {
            // ToList gives each grid its own new list, so the three grids never share one
            // collection, even when they are fed the same source.
            gridView.GridControl.DataSource =
                retornoDeOrdemDePagamento.Where(x => x.StatusEnum == statusDoRetorno).OrderByDescending(x => x.Codigo)
                    .ToList();

            gridView.BestFitColumns();
        }
    }
}
