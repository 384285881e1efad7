/*
 * A Windows Forms screen built on DevExpress grids where a user approves or rejects payment
 * documents of three origins, one per tab: payment forecasts, transfers between accounts and
 * transfers to customers. The constructor checks access and works out whether listings are limited
 * to the user's branches. It then formats the controls, loads the selected tab and wires the
 * events, in that order. The filter controls above the tabs are shared: ObterFiltrosAprovacao
 * reads them and tags each request with the tab's origin before calling the approval service's
 * ObterDisponiveisAprovacao. Each tab has its own grid view with checkbox selection, a
 * selected-total label and Aprovar/Reprovar buttons. Those buttons check a permission, keep only
 * awaiting-approval rows, confirm, call the service with the user's name and reload that tab's
 * grid in a finally block.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.UI.Sbo;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using Obberel.UI.Helpers.Extentions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Parceiros;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
    /// <summary>
    /// MessageBox, ShowSucessfullMessage, SetTextOnStatusBar and ShowMessageError are called
    /// unqualified, so they come from the Obberel.UI.Form base; MessageBox here is that base
    /// method, not the WinForms class.
    /// </summary>
    public class AprovacaoDePrevisoesPagamentosForm : Obberel.UI.Form
    {
        /// <summary>
        /// A single injected filter object that AntesDeSelecionarContrato refills with the user's
        /// branch codes before each contract lookup, so its contents always come from the latest
        /// lookup.
        /// </summary>
        readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        /// <summary>
        /// The one service this form calls for listing (ObterDisponiveisAprovacao), approving
        /// (AprovarDocumentos) and rejecting (ReprovarDocumentos) documents on all three tabs.
        /// </summary>
        readonly IServicoAprovacaoPagamento _servicoAprovacaoPagamento;
        /// <summary>
        /// Combined flag fixed in the constructor; it decides both whether the listing filter
        /// carries FilialIds and whether contract lookups are narrowed to the user's branches.
        /// </summary>
        readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Its UserName goes into every filter, is used to look up the user's branches, and is
        /// passed as the acting user on approve and reject.
        /// </summary>
        readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Resolved in the constructor and checked again on every approve or reject click with the
        /// matching Seguranca value.
        /// </summary>
        private readonly IPermissao _permissao;
        /// <summary>
        /// Starts as an empty list so readers never see null; it is replaced only by
        /// PreencherFilialDoUsuario when branch filtering is on.
        /// </summary>
        List<FilialUsuario> _filiaisUsuario = new List<FilialUsuario>();
        /// <summary>
        /// Read only by FormatarGridBoletos, to decide whether the internal-number column links to
        /// the SAP bill of exchange.
        /// </summary>
        readonly Parametro _parametroDoPagamento;
        /// <summary>
        /// These indexes must match the order of pages added to tabAprovacoes and the cases in
        /// PrecheGridVew.
        /// </summary>
        const int PagPrevisoes = 0;
        /// <summary>
        /// Second page in the AddRange call in InitializeComponent; PrecheGridVew sends index 1 to
        /// the between-accounts loader.
        /// </summary>
        const int PagTransferencia = 1;
        /// <summary>
        /// Third page; index 2 loads the transfers-to-customers grid.
        /// </summary>
        const int PagTransferenciaCliente = 2;

        /// <summary>
        /// Lookup box whose text is the contract code put into the filter; its partner box
        /// nomeDoContratoPrevisaoEdit is display only.
        /// </summary>
        private Obberel.UI.EditTextButton codigoDoContratoPrevisaoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoPrevisaoEdit;
        /// <summary>
        /// Status picker; the checked item values become SituacaoIds in the filter.
        /// </summary>
        private CheckedComboBoxEdit checkedComboBoxEditSituacaoBoleto;
        private Obberel.UI.Button listarPrevisaoButton;
        private Obberel.UI.Button limparPrevisaoButton;
        private Obberel.UI.StaticText contratoStatic;
        private Obberel.UI.StaticText fornecedorPrevisaoStatic;
        private Obberel.UI.StaticText situacaoBoleto;
        private Obberel.UI.StaticText dataDaPrevisaoDeStatic;
        /// <summary>
        /// Lower due-date bound, set to now in PreencherControles and cleared by LimparControles.
        /// </summary>
        private Obberel.UI.EditDateTime dataDaPrevisaDeEdit;
        private Obberel.UI.StaticText dataPrevisaoAteStatic;
        /// <summary>
        /// Upper due-date bound, three days after the lower one by default.
        /// </summary>
        private Obberel.UI.EditDateTime dataPrevisaoAteEdit;
        /// <summary>
        /// OK and Cancel close the form with the matching DialogResult for the caller.
        /// </summary>
        private Obberel.UI.Button buttonOk;
        private Obberel.UI.Button buttonCancelar;
        /// <summary>
        /// Distinct from viewDeBoletos, which is the view gridDeBoletos actually shows.
        /// </summary>
        private GridView gridViewDeBoletos;
        /// <summary>
        /// Partner code box; its text is the only partner value the filter reads.
        /// </summary>
        private Obberel.UI.EditTextButton codigoParceiroNegocioEdit;
        private Obberel.UI.EditTextButton nomeParceiroNegocioEdit;
        /// <summary>
        /// Holds the three pages; its Selected event reloads the newly shown page's grid.
        /// </summary>
        private Obberel.UI.TabControl tabAprovacoes;
        private DevExpress.XtraTab.XtraTabPage pagPrevisoesPagamentos;
        private DevExpress.XtraTab.XtraTabPage pagTranferencia;
        private Obberel.UI.DataGrid gridTransferencia;
        private GridView viewTransferencia;
        private Obberel.UI.Button btReprovarTranferencia;
        private Obberel.UI.Button btAprovarTranferencia;
        private Obberel.UI.DataGrid gridDeBoletos;
        private GridView viewDeBoletos;
        private Obberel.UI.Button buttonReprovarPrevisoes;
        private Obberel.UI.Button buttonAprovarPrevisoes;
        /// <summary>
        /// Selected-total label of the forecast tab, hidden whenever nothing is selected or the
        /// grid reloads.
        /// </summary>
        private Obberel.UI.StaticText totalSelecionadoTxt;
        /// <summary>
        /// Selected-total label of the transfers-between-accounts tab.
        /// </summary>
        private Obberel.UI.StaticText txtTotalTransferencia;
        private DevExpress.XtraTab.XtraTabPage pagTransferenciaCliente;
        /// <summary>
        /// Selected-total label of the transfers-to-customers tab.
        /// </summary>
        private Obberel.UI.StaticText txtTotalSelecionadoTransferenciaCliente;
        private Obberel.UI.DataGrid gridTransferenciaCliente;
        private GridView viewTransferenciaCliente;
        private Obberel.UI.Button btReprovarTransferenciaCliente;
        private Obberel.UI.Button btAprovarTransferenciaCliente;
        /// <summary>
        /// Stays null in the shown code, so Dispose skips it unless something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Two services and the connected user are injected; the other lookups are obtained through
        /// Resolve inside the constructor.
        /// </summary>
        public AprovacaoDePrevisoesPagamentosForm(IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial,
            IServicoAprovacaoPagamento servicoAprovacaoPagamento, IUsuarioConectado usuarioConectado, ITodosOsParametros todosOsParametros)
        {
            // Creates and lays out every control first, because the permission check, branch logic
            // and formatting below all touch these fields.
            InitializeComponent();
            // Resolved here, before the injected fields are stored, so the access check can run
            // before any other setup.
            _permissao = this.Resolve<IPermissao>();
            // Checked before anything else is set up, so a user without access to this screen is
            // stopped during construction.
            _permissao.TemPermisssao(Seguranca.PagamentoAdmAprovacaoPrevisao);
            // Storing the injected dependencies; nothing below null-checks them, so a null
            // _usuarioConectado would fail at the first UserName read.
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            _servicoAprovacaoPagamento = servicoAprovacaoPagamento;
            _usuarioConectado = usuarioConectado;

            // First half of the branch rule: the general parameter's flag.
            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // A null general parameter is treated as false rather than raising.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;
            // Second half: the company detail's multiple-branch flag.
            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // Branch filtering applies only when both the general parameter asks for it and the
            // company has multiple branches enabled; a missing parameter or company detail turns
            // it off.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;
            // A missing payment parameter falls back to a default Parametro, so later reads such
            // as NaoUtilizarFuncionalidadeBoletosSap never hit null.
            _parametroDoPagamento = todosOsParametros.Obter() ?? new Parametro();
            // Must run before InicializarFormulario, because the first grid load builds its filter
            // from _filiaisUsuario.
            PreencherFilialDoUsuario();
            // Formatting, first load and event wiring, in that order.
            InicializarFormulario();
        }

        /// <summary>
        /// Fills _filiaisUsuario once per form; later branch changes for the user are not seen
        /// until the form is reopened.
        /// </summary>
        private void PreencherFilialDoUsuario()
        {
            // With branch filtering off the list stays empty and is never used, since both readers
            // check _exibirSomenteTituloFilialUsuario first.
            if (!_exibirSomenteTituloFilialUsuario) return;
            // Looked up by user name, so the result depends on UserName matching what
            // ITodasFilialUsuario expects.
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
        }

        /// <summary>
        /// The order is needed: the grids' columns and the status list must exist before the first
        /// load, and the handlers are attached after it.
        /// </summary>
        private void InicializarFormulario()
        {
            // Sets up lookups, status items, grid columns and the per-grid selection handlers.
            FormatarControles();
            // Sets default dates and loads the tab selected at startup.
            PreencherControles();

            // The tab's Selected event is attached only after the first load, so the initial data
            // comes from PreencherControles alone.
            AssinarEventos();
        }

        /// <summary>
        /// Listar, Limpar, OK and Cancel are wired in InitializeComponent; only the tab switch and
        /// the six approve/reject buttons are wired here.
        /// </summary>
        private void AssinarEventos()
        {
            // Switching tabs reloads that tab's grid with the current filter values, so each page
            // shows fresh data when shown.
            tabAprovacoes.Selected += (s,e) => PrecheGridVew(e.PageIndex);
            // Forecast tab buttons.
            buttonAprovarPrevisoes.Click += buttonAprovarPrevisoes_Click;
            buttonReprovarPrevisoes.Click += buttonReprovarPrevisoes_Click;
            
            // Transfers-between-accounts tab buttons.
            btAprovarTranferencia.Click += btAprovarTranferencia_Click;
            btReprovarTranferencia.Click += btReprovarTranferencia_Click;

            // Transfers-to-customers tab buttons.
            btAprovarTransferenciaCliente.Click += BtAprovarTransferenciaCliente_Click;
            btReprovarTransferenciaCliente.Click += BtReprovarTransferenciaCliente_Click;
        }

        /// <summary>
        /// Rejects the checked awaiting-approval rows of the transfers-to-customers tab after a
        /// warning and a reason dialog, then reloads that tab.
        /// </summary>
        private void BtReprovarTransferenciaCliente_Click(object sender, EventArgs e)
        {
            // Any exception below, including one from the permission check or the service, ends up
            // on the status bar.
            try
            {
                // Uses the reject permission, which is separate from the approve permission
                // checked in the Aprovar handlers.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmReprovarPrevisao);
                // Only items still awaiting approval are acted on; selected items in any other
                // state are dropped without notice.
                var listaDosBoletosSelecionados = ObterTranferenciaParaClienteSeleciondas()
                    .Where(c => c.SituacaoEnum == BoletoSituacao.AguardandoAprovacao)
                    .ToList();
                // Raises when nothing eligible is left; the catch turns this into a status bar
                // message.
                if (!listaDosBoletosSelecionados.Any())
                    throw new Exception("Somente transferência aguardando aprovação podem ser reprovadas!");
                // Warning text shown before the reason dialog.
                const string Texto = "Deseja Reprovar as Transferência Seleciondas as mesmas serão Canceladas!";
                // Only an explicit Yes continues; closing the box counts as No.
                var resultado = MessageBox(Texto, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (resultado != DialogResult.Yes) return;
                // Rejection needs two consents: the Yes on the warning and OK on the reason
                // dialog; declining either leaves the items untouched.
                var reprovacaoForm = new MotivoReprovacaoForm();
                // The form is shown modally with this screen as owner; its Motivo is read only
                // after OK.
                if (reprovacaoForm.ShowDialog(this) != DialogResult.OK) return;
                // The reason typed in the dialog is recorded along with the current user's name.
                _servicoAprovacaoPagamento.ReprovarDocumentos(listaDosBoletosSelecionados, _usuarioConectado.UserName, reprovacaoForm.Motivo);
                // Shown only when the service call returned without throwing.
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                // Long-duration error message; the finally block still reloads the grid
                // afterwards.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
            finally
            {
                // Runs on success, failure and cancellation alike, so the grid always reflects the
                // server state after the attempt.
                PreencherGridTranferenciaCliente();
            }
        }

        /// <summary>
        /// Approves the checked awaiting-approval rows of the transfers-to-customers tab after one
        /// confirmation, then reloads that tab.
        /// </summary>
        private void BtAprovarTransferenciaCliente_Click(object sender, EventArgs e)
        {
            // Exceptions from the permission check, the empty check or the service are all routed
            // to the status bar.
            try
            {
                // Approval and rejection are guarded by separate permissions, checked on every
                // click rather than once at startup.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmAprovarPrevisao);
                // Rows in any other state are dropped silently, e.g. checking three rows of which
                // one is awaiting approval sends just that one.
                var transferencias = ObterTranferenciaParaClienteSeleciondas()
                    .Where(c => c.SituacaoEnum == BoletoSituacao.AguardandoAprovacao).ToList();

                // The thrown message becomes the status bar text via the catch.
                if (!transferencias.Any()) throw new Exception("Somente transferência aguardando aprovação podem ser Aprovadas!");

                // Confirmation text for approving transfers.
                const string texto = "Deseja Aprovar as Transferências Seleciondas!";
                // Anything but Yes returns, and the finally block still reloads the grid.
                var resposta = MessageBox(texto, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (resposta != DialogResult.Yes) return;
                // Approval asks only for confirmation; no reason is collected.
                _servicoAprovacaoPagamento.AprovarDocumentos(transferencias, _usuarioConectado.UserName);
                // Reached only after AprovarDocumentos returns.
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                // Same long error display as the other action handlers.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
            finally
            {
                // Reload runs even after a cancelled confirmation, which also clears the current
                // selection and hides the total.
                PreencherGridTranferenciaCliente();
            }
        }

        /// <summary>
        /// Called once from InicializarFormulario; fills default filter values before the first
        /// load so it uses them.
        /// </summary>
        private void PreencherControles()
        {
            // Both defaults come from DateTime.Now, so they carry the current time of day until
            // the filter converts them.
            dataDaPrevisaDeEdit.DateTime = DateTime.Now;
            // Default due-date window runs from today through three days ahead, e.g. opened on the
            // 10th it lists items due from the 10th to the 13th.
            dataPrevisaoAteEdit.DateTime = DateTime.Now.AddDays(3);
            // Loads only the tab selected at startup; the others load when their tab is selected.
            PrecheGridVew(tabAprovacoes.SelectedTabPageIndex);
        }

        /// <summary>
        /// Maps a page index to its loader; any index other than 0, 1 or 2 does nothing.
        /// </summary>
        void PrecheGridVew(int paginaAprovacoesSelecionado)
        {
            // The cases use the literal indexes in the same order as the pages in tabAprovacoes.
            switch (paginaAprovacoesSelecionado)
            {
                // Forecast page.
                case 0 : PreencherGridBoletos(); break;
                // Transfers-between-accounts page.
                case 1 : PreencherGridTranferencia(); break;
                // Transfers-to-customers page.
                case 2 : PreencherGridTranferenciaCliente(); break;
            }
        }

        /// <summary>
        /// Reloads the transfers-to-customers grid from the current filters.
        /// </summary>
        private void PreencherGridTranferenciaCliente()
        {
            // The origin value is what makes the service return customer transfers instead of
            // forecasts or account transfers.
            var filtro = ObterFiltrosAprovacao(EnumOrigemAprovacaoPagamento.TransferenciaParaCliente);

            // Clearing the source first makes the grid rebind even when the service returns the
            // same list instance.
            gridTransferenciaCliente.DataSource = null;
            // Whatever the service returns is bound as is; no further filtering happens on the
            // client.
            gridTransferenciaCliente.DataSource = _servicoAprovacaoPagamento.ObterDisponiveisAprovacao(filtro);
            // Column widths are fixed (ColumnAutoWidth is off), so they are resized to fit the
            // newly loaded data.
            viewTransferenciaCliente.BestFitColumns();
            // A reload clears the selection, so the selected-total label is hidden until rows are
            // picked again.
            txtTotalSelecionadoTransferenciaCliente.Visible = false;
        }

        /// <summary>
        /// Reloads the transfers-between-accounts grid; it has no catch of its own, so a service
        /// error reaches its caller.
        /// </summary>
        private void PreencherGridTranferencia()
        {
            // Same filter as the other tabs, differing only in origin.
            var filtro = ObterFiltrosAprovacao(EnumOrigemAprovacaoPagamento.Transferencia);

            // Cleared before rebinding, as in the customer-transfer loader.
            gridTransferencia.DataSource = null;
            // Bound straight from the service result.
            gridTransferencia.DataSource = _servicoAprovacaoPagamento.ObterDisponiveisAprovacao(filtro);
            // Refits column widths to the new rows.
            viewTransferencia.BestFitColumns();
            // The selection is gone after rebinding, so the total is hidden.
            txtTotalTransferencia.Visible = false;
        }

        /// <summary>
        /// Reloads the forecast grid; unlike the transfer loaders it does not clear DataSource
        /// first or refit columns.
        /// </summary>
        private void PreencherGridBoletos()
        {
            // Wraps both filter building and the service call.
            try
            {
                // Forecast origin.
                var filtro = ObterFiltrosAprovacao(EnumOrigemAprovacaoPagamento.PrevisaoPagamento);

                // The service result is bound directly to the grid.
                var dataSource = _servicoAprovacaoPagamento.ObterDisponiveisAprovacao(filtro);
                // A failure before this line leaves the previous rows in the grid.
                gridDeBoletos.DataSource = dataSource;
                // Same reason as the other grids: the old selected total no longer matches the
                // reloaded rows.
                totalSelecionadoTxt.Visible = false;
            }
            catch (Exception exception)
            {
                // Load errors go to the status bar so tab switching and button refreshes never
                // throw out of the handler.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Builds the listing filter from the shared controls. With the defaults it carries today
        /// and today plus three days as bounds, the given origin, the user name, no partner or
        /// contract code, and SituacaoIds holding the single awaiting-approval value.
        /// </summary>
        FiltroAprovacaoPagamento ObterFiltrosAprovacao(EnumOrigemAprovacaoPagamento origemAprovacao)
        {
            // Both date bounds go through the same FirstHour and ObterNullIfDateMin calls; this
            // code does not move the end bound to the end of its day.
            var filtroDoBoleto = new FiltroAprovacaoPagamento
            {
                DataDeInicio = dataDaPrevisaDeEdit?.DateTime.FirstHour().ObterNullIfDateMin(),
                DataDeTermino = dataPrevisaoAteEdit?.DateTime.FirstHour().ObterNullIfDateMin(),
                OrigemAprovacao = origemAprovacao,
                Usuario = _usuarioConectado.UserName
            };
            // A blank partner code leaves the partner unrestricted; only the code box is read, the
            // name box is not used for filtering.
            if (!string.IsNullOrWhiteSpace(codigoParceiroNegocioEdit.Text))
            {
                // Passed as typed, without trimming.
                filtroDoBoleto.ParceiroCodigo = codigoParceiroNegocioEdit.Text;
            }
            // Checked on Text, so a contract shown only in the description box does not restrict
            // the listing.
            if (!string.IsNullOrWhiteSpace(codigoDoContratoPrevisaoEdit.Text))
            {
                // The contract code box holds the numeric contract code, converted to int for the
                // filter.
                filtroDoBoleto.ContratoCodigo = codigoDoContratoPrevisaoEdit.Text.To<int>();
            }
            // Only when branch filtering is on; otherwise FilialIds is left as the filter type
            // sets it.
            if (_exibirSomenteTituloFilialUsuario)
            {
                // Restricts the listing to the user's own branches; an empty branch list for the
                // user is passed as is.
                filtroDoBoleto.FilialIds = _filiaisUsuario.Select(f => f.FilialCodigo).ToList();
            }
            // Only the checked items' values are sent; each value is the int of a
            // BoletoSituacao member, so Cast<int> holds as long as items are built with int
            // values.
            var resultado = checkedComboBoxEditSituacaoBoleto.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            // Set first from the checked values and replaced just below when none are checked.
            filtroDoBoleto.SituacaoIds = resultado;
            // With only one status item offered, this branch is taken exactly when the user
            // unchecks it.
            if (!resultado.Any())
            {
                // When no status is checked the filter gets the single id -1 instead of an empty
                // list, so an empty status choice never turns into "no status restriction"; there
                // is no status value -1 in the list built by
                // ObterBoletoSituacaoParaCheckedListBox.
                filtroDoBoleto.SituacaoIds = new List<int> { -1 };
            }
            // A new filter object is built on every call, so no state carries over between
            // listings.
            return filtroDoBoleto;
        }

        /// <summary>
        /// Runs once during construction, before any data is loaded.
        /// </summary>
        private void FormatarControles()
        {
            // All selected-total labels start hidden because no rows are selected yet.
            txtTotalTransferencia.Visible = totalSelecionadoTxt.Visible = txtTotalSelecionadoTransferenciaCliente.Visible = false;
            // Lookups, status list and grid columns are set up before PreencherControles loads
            // data, so the first filter and first bind find them ready.
            PrepararListaDeSelecaoDeContrato();
            // Partner lookups for the code and name boxes.
            PrepararListaDeSelecaoParceiros();
            // Adds the status items, whose checked state drives the first listing.
            PrepararListaDeSituacaoPrevisao();
            // Each Formatar call defines its grid's columns and attaches that grid's selection
            // handler.
            FormatarGridBoletos();
            // Transfers-between-accounts columns.
            FormatarGridTranferencia();
            // Transfers-to-customers columns.
            FormatarGridTranferenciaCliente();
        }

        /// <summary>
        /// Defines the transfers-to-customers columns; partner code and SAP transfer code get link
        /// arrows to the business partner and vendor payment.
        /// </summary>
        private void FormatarGridTranferenciaCliente()
        {
            // Column set for transfers to customers; the footer sums the transfer value and rows
            // are chosen by checkbox.
            viewTransferenciaCliente.DefinirColunasCom<DocumentoAprovacaoPagamento>()
                .IncluirCampo(c => c.CodigoChave, "Código", false)
                .IncluirCampo(c => c.Numero, "Nº Transferência", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.ContratoOrigem, "Conta Origem", false)
                .IncluirCampo(c => c.Usuario, "Usuário", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.ParceiroCodigo, "Código Cliente", false).ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.ParceiroNome, "Nome Cliente", false)
                .IncluirCampo(c => c.Assinaturas, "Quantidade de Assinaturas", false).ComoNumerico().NaoPermitirEdicao()
                .IncluirCampo(c => c.Status, "Status", false)
                .IncluirCampo(c => c.Situacao, "Situação", false)
                .IncluirCampo(c => c.DataVencimento, "Vencimento", false).ComoData().NaoPermitirEdicao()
                .IncluirCampo(c => c.DataLancamento, "Lançamento", false).ComoData().NaoPermitirEdicao()
                .IncluirCampo(c => c.DataPagamento, "Data Pagamento", false).ComoData()
                .IncluirCampo(c => c.TotalPagamento, "Valor da Transferência", false)
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}").NaoPermitirEdicao()
                .IncluirCampo(c => c.TipoTransferencia, "Tipo de Transferência", false)
                .IncluirCampo(c => c.FormaPagamentoBanco, "Forma de Pagamento Banco", false)
                .IncluirCampo(c => c.ContasPagar, "Código Transferência SAP", false).ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_VendorPayment)
                .IncluirCampo(c => c.Observacao, "Observação", false)
                .MultiSelecaoComCheckBox().ExibirRodape();
            // Adds an export menu to the view.
            viewTransferenciaCliente.CreateMenuExport();
            // Of the three grids, only this one gets row numbers.
            viewTransferenciaCliente.ImprimirNumeroDeLinhas();
            // Keeps the selected total in step with the checkbox selection.
            viewTransferenciaCliente.SelectionChanged += ViewTransferenciaCliente_SelectionChanged;
        }

        /// <summary>
        /// Recomputes the customer-transfer selected total on every selection change.
        /// </summary>
        private void ViewTransferenciaCliente_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The sum covers every selected row whatever its status, so it may include rows that
            // approve or reject would skip.
            var listaDaGrade = ObterTranferenciaParaClienteSeleciondas();
            // An empty selection hides the label rather than showing a zero total.
            if (listaDaGrade.Count == 0)
            {
                // Hidden when the last checkbox is cleared.
                txtTotalSelecionadoTransferenciaCliente.Visible = false;
                // Leaves the old text in place; it is replaced the next time rows are picked.
                return;
            }
            // Shown again as soon as at least one row is checked.
            txtTotalSelecionadoTransferenciaCliente.Visible = true;
            // Formatted with two decimals and group separators, e.g. 1500 and 250.5 selected show
            // "Total Selecionado: 1,750.50" in an en-US culture.
            txtTotalSelecionadoTransferenciaCliente.Text = "Total Selecionado: " + listaDaGrade.Sum(x => x.TotalPagamento).ToString("N2");
        }

        /// <summary>
        /// Defines the transfers-between-accounts columns; here the amount column's footer is set
        /// up through ExibirRodape in the middle of the chain rather than at its end.
        /// </summary>
        private void FormatarGridTranferencia()
        {
            // Column set for transfers between accounts; shows the destination account instead of
            // the customer columns.
            viewTransferencia.DefinirColunasCom<DocumentoAprovacaoPagamento>()
                .IncluirCampo(c => c.CodigoChave, "Código", false)
                .IncluirCampo(c => c.Numero, "Nº Transferencia", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.ContratoOrigem, "Conta Origem", false)
                .IncluirCampo(c => c.Usuario, "Usuário", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.NumeroDaContaNome, "Conta Destino", false)
                .IncluirCampo(c => c.Assinaturas, "Quantidade de Assinaturas", false).ComoNumerico().NaoPermitirEdicao()
                .IncluirCampo(c => c.Status, "Status", false)
                .IncluirCampo(c => c.Situacao, "Situação", false)
                .IncluirCampo(c => c.DataVencimento, "Vencimento", false).ComoData().NaoPermitirEdicao()
                .IncluirCampo(c => c.DataLancamento, "Lançamento", false).ComoData().NaoPermitirEdicao()
                .IncluirCampo(c => c.TotalPagamento, "Valor da Transferência", false)
                .SomarNoRodape("{0:N2}")
                .ExibirRodape().ComoDecimal(2).NaoPermitirEdicao()
                .IncluirCampo(c => c.TipoTransferencia, "Tipo De Transferência", false)
                .IncluirCampo(c => c.FormaPagamentoBanco, "Forma de Pagamento Banco", false)
                .IncluirCampo(c => c.ContasPagar, "Contas a pagar", false)
                .IncluirCampo(c => c.Observacao, "Observação", false)
                .MultiSelecaoComCheckBox();
            // Keeps txtTotalTransferencia in step with the checkboxes.
            viewTransferencia.SelectionChanged += ViewTransferencia_SelectionChanged;
            // Adds the export menu; no row numbers are printed on this grid.
            viewTransferencia.CreateMenuExport();
        }

        /// <summary>
        /// Same rule as the other total handlers, applied to the between-accounts view.
        /// </summary>
        private void ViewTransferencia_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Reads the between-accounts view only.
            var listaDaGrade = ObterTranferenciaEntreContasSeleciondas();
            // Zero checked rows hides the label.
            if (listaDaGrade.Count == 0)
            {
                // Hidden on empty selection.
                txtTotalTransferencia.Visible = false;
                // Skips the sum for an empty list.
                return;
            }
            // Shown once at least one row is checked.
            txtTotalTransferencia.Visible = true;
            // Sums TotalPagamento over all checked rows, e.g. 100 and 200.25 give "Total
            // Selecionado: 300.25" in an en-US culture.
            txtTotalTransferencia.Text = "Total Selecionado: " + listaDaGrade.Sum(x => x.TotalPagamento).ToString("N2");
        }

        /// <summary>
        /// Defines the forecast grid: a wide column set covering banking, PIX, third-party, tax and
        /// barcode fields, with a footer sum on the total.
        /// </summary>
        private void FormatarGridBoletos()
        {
            // Column set for payment forecasts; the value columns are read-only and the footer
            // sums the forecast total.
            viewDeBoletos.DefinirColunasCom<DocumentoAprovacaoPagamento>()
                .IncluirCampo(c => c.CodigoChave, "Nº Interno", false).PermitirEdicao()
                .IncluirCampo(c => c.Numero, "Nº Pagamento", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.ContratoOrigem, "Contrato de Pagamento", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.Usuario, "Usuário", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.Status, "Status", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.Situacao, "Situação", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.Assinaturas, "Quantidade de Assinaturas", false).ComoNumerico().NaoPermitirEdicao()
                .IncluirCampo(c => c.DataVencimento, "Vencimento", false).ComoData().NaoPermitirEdicao()
                .IncluirCampo(c => c.MeioDePagamento, "Tipo de Pagamento", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.TotalPagamento, "Total boleto", false).ComoDecimal(2).SomarNoRodape("{0:N2}").ExibirRodape().NaoPermitirEdicao()
                .IncluirCampo(c => c.BancoCodigo, "Banco", false)
                .IncluirCampo(c => c.NumeroAgencia, "Agência", false)
                .IncluirCampo(c => c.NumeroDaConta, "Conta", false)
                .IncluirCampo(c => c.ChavePix, "Chave PIX", false)
                .IncluirCampo(c => c.NomeTerceiro, "Nome do terceiro", false)
                .IncluirCampo(c => c.InscricaoTerceiro, "CPF/CNPJ Terceiro", false)
                .IncluirCampo(c => c.CodigoBeneficiario, "Código do Beneficiário", false)
                .IncluirCampo(c => c.ParceiroCodigo, "Codigo do PN", false).ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_BusinessPartner).PermitirEdicao()
                .IncluirCampo(c => c.ParceiroNome, "Nome do Parceiro", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.DataGeracao, "Data de Lançamento", false).ComoData().NaoPermitirEdicao()
                .IncluirCampo(c => c.ContasPagar, "Contas a pagar", false).ComSetaLaranja(Obberel.UI.BoLinkedObject.lf_VendorPayment).PermitirEdicao()
                .IncluirCampo(c => c.ValorExtenso, "Extenso", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.CodigoBarras, "Codigo de Barras", false).PermitirEdicao()
                .IncluirCampo(c => c.LinhaDigitavel, "Linha Digitável", false).PermitirEdicao()
                .IncluirCampo(c => c.SegmentoBoleto, "Segmento do Boleto", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.TipoTransferencia, "Tipo de Transferência", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.FormaPagamentoBanco, "Forma de Pagamento Banco", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.CodigoReceita, "Codigo da Receita", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.IdentificadorFgts, "Identificacor do Fgts", false).NaoPermitirEdicao()
                .IncluirCampo(c => c.ValorPrincipal, "Valor Principal", false).ComoDecimal(2).NaoPermitirEdicao()
                .IncluirCampo(c => c.ValorMulta, "Valor de Multas", false).ComoDecimal(2).NaoPermitirEdicao()
                .IncluirCampo(c => c.ValorJuros, "Valor de Juros", false).ComoDecimal(2).NaoPermitirEdicao()
                .IncluirCampo(c => c.Filial, "Filial", false).NaoPermitirEdicao().NaoPermitirEdicao()
                .IncluirCampo(c => c.CentrosDeCusto, "Centros de Custo", false)
                .IncluirCampo(c => c.Observacao, "Observação", false)
                .IncluirCampo(c => c.DonoTitularNome, "Titular", false);
            // The internal number only links to the SAP bill of exchange when the SAP boleto
            // feature is in use.
            if (!_parametroDoPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                // Looked up by the property name, so the CodigoChave column must already exist
                // from the chain above.
                viewDeBoletos.Columns["CodigoChave"].ComoSetaLaranja(Obberel.UI.BoLinkedObject.lf_BillOfExchange);
            }
            // Handler names differ but this one drives the forecast tab's total label.
            viewDeBoletos.SelectionChanged += GridViewDeParcelas_SelectionChanged;
            // Paints rows yellow or orange by third party and charges.
            viewDeBoletos.CustomDrawCell += ViewDeBoletos_CustomDrawCell;
            // Checkbox multi-select is turned on through a separate call on the view here, not
            // inside the column chain as on the transfer grids.
            viewDeBoletos.MultiSelecaoComCheckoBox();
            // Export menu for the forecast grid.
            viewDeBoletos.CreateMenuExport();
            // Must run after the columns are defined, because it looks up the DonoTitularNome
            // column by name.
            RemoverColunasTitularSeNecessario();
        }

        /// <summary>
        /// Drops the holder column unless the general parameter enables it.
        /// </summary>
        private void RemoverColunasTitularSeNecessario()
        {
            // Resolved from IServicoDeParametrosGerais, a different source from the
            // ITodosOsParametrosGerais read in the constructor.
            var parametroGeral = this.Resolve<IServicoDeParametrosGerais>().Obter();
            // The holder column stays only when the general parameter enables it; a missing
            // parameter removes it.
            if (parametroGeral != null && parametroGeral.HabilitarPropriedadeDados) return;
            // The column is found by name; it exists because FormatarGridBoletos adds
            // DonoTitularNome before calling this.
            viewDeBoletos.Columns.Remove(viewDeBoletos.Columns["DonoTitularNome"]);
        }

        /// <summary>
        /// Colours whole rows: a third-party tax id gives yellow, interest or fine gives orange.
        /// </summary>
        private void ViewDeBoletos_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Called for every painted cell, so the work per call is kept to two field checks.
            try
            {
                // Rows that are not DocumentoAprovacaoPagamento, such as group or filter rows, are
                // left with default colours.
                if (!(sender is GridView grid)) return;
                // GetRow by the cell's row handle; a null or other type stops here.
                if (!(grid.GetRow(e.RowHandle) is DocumentoAprovacaoPagamento boleto)) return;
                // Any non-empty tax id counts, whatever its content.
                if (!string.IsNullOrEmpty(boleto.InscricaoTerceiro))
                {
                    // Each cell of the row gets the same colour because every cell's paint call
                    // applies the same rule.
                    e.Appearance.BackColor = System.Drawing.Color.Yellow;
                }
                // Checked after the yellow rule so orange wins when a row has both a third party
                // and interest or fine.
                if (boleto.ValorJuros > 0 || boleto.ValorMulta > 0)
                {
                    // A positive interest or fine value; zero or negative values leave the row as
                    // it was.
                    e.Appearance.BackColor = System.Drawing.Color.Orange;
                }
            }
            catch (Exception exception)
            {
                // Paint errors are reported instead of thrown so one bad row does not break
                // drawing the grid.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Forecast-tab total handler, attached in FormatarGridBoletos.
        /// </summary>
        private void GridViewDeParcelas_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Checked forecast rows in any status.
            var listaDaGrade = ObterPrevisoesDePagamentosSeleciondas();
            // Nothing checked hides the label.
            if (listaDaGrade.Count == 0)
            {
                // Hidden on empty selection.
                totalSelecionadoTxt.Visible = false;
                // Skips the sum for an empty list.
                return;
            }
            // Shown once a row is checked.
            totalSelecionadoTxt.Visible = true;
            // Two-decimal sum of TotalPagamento over the checked forecast rows.
            totalSelecionadoTxt.Text = "Total Selecionado: " + listaDaGrade.Sum(x => x.TotalPagamento).ToString("N2");
        }

        /// <summary>
        /// Fills the status picker once during formatting.
        /// </summary>
        private void PrepararListaDeSituacaoPrevisao()
        {
            // A fresh array is built on each call.
            var listaDoCheckedItem = ObterBoletoSituacaoParaCheckedListBox();
            // Appends to any existing items, so calling this twice would list the status twice.
            checkedComboBoxEditSituacaoBoleto.Properties.Items.AddRange(listaDoCheckedItem);
        }

        /// <summary>
        /// Only "awaiting approval" is offered and it starts checked, so the first load lists
        /// pending items by default.
        /// </summary>
        static CheckedListBoxItem[] ObterBoletoSituacaoParaCheckedListBox()
        {
            // The array holds a single item.
            var lista = new[]
            {
                new CheckedListBoxItem
                {
                    // Starting checked is what makes the first filter carry this status instead of
                    // the -1 placeholder.
                    CheckState = CheckState.Checked,
                    Description = "Aguardando Aprovação",
                    Enabled = true,
                    Value = (int)BoletoSituacao.AguardandoAprovacao
                }
            };
            // Returned to PrepararListaDeSituacaoPrevisao.
            return lista;
        }

        /// <summary>
        /// Connects both partner boxes to one partner lookup source.
        /// </summary>
        private void PrepararListaDeSelecaoParceiros()
        {
            // The lookup source for Parceiro records.
            var listaDeSelecao = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            // The column name each box searches by: code for one box, name for the other.
            var parametroCodigo = new ListaDeSelecaoParametroParceiro("Codigo");
            var parametroNome = new ListaDeSelecaoParametroParceiro("Nome");

            // Code and name boxes share the same list and after-select handler, so picking from
            // either fills both.
            codigoParceiroNegocioEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, parametroCodigo, null, AposSelecionarUmParceiro);
            // No before-select handler is passed, so partner lookups are never narrowed by branch.
            nomeParceiroNegocioEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, parametroNome, null, AposSelecionarUmParceiro);
        }

        /// <summary>
        /// Fills both partner boxes from the chosen record.
        /// </summary>
        private void AposSelecionarUmParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiro)
        {
            // A null event or selection means nothing was picked; the boxes keep their values.
            if (parceiro?.ObjetoSelecionado == null) return;
            // The code box is the one the filter reads.
            codigoParceiroNegocioEdit.EditValue = parceiro.ObjetoSelecionado.Codigo;
            // The name box gets RazaoSocial, for display only.
            nomeParceiroNegocioEdit.EditValue = parceiro.ObjetoSelecionado.RazaoSocial;
        }

        /// <summary>
        /// Connects both contract boxes to the contract lookup, with branch narrowing applied
        /// before each search.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato()
        {
            // Lookup source for ContratoBancarioDePagamento.
            var listaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            // One box searches by code and the other by description.
            var parametroCodigo = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            var parametroDescricao = new ListaDeSelecaoParametroContratoDePagamento("Descricao");

            // Both boxes share the before and after handlers, so narrowing and filling behave the
            // same from either box.
            codigoDoContratoPrevisaoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, parametroCodigo, AntesDeSelecionarContrato, AposSelecionarUmContrato);
            nomeDoContratoPrevisaoEdit.CriarListaDeSelecaoPara(this, listaDeSelecao, parametroDescricao, AntesDeSelecionarContrato, AposSelecionarUmContrato);
        }

        /// <summary>
        /// Adds a branch condition to the contract lookup just before it opens.
        /// </summary>
        private void AntesDeSelecionarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoArgs)
        {
            // Failures are shown with ShowMessageError rather than on the status bar.
            try
            {
                // A null argument means nothing to condition.
                if (contratoArgs == null) return;
                // Without branch filtering the contract lookup is left unconditioned and shows
                // every contract.
                if (!_exibirSomenteTituloFilialUsuario) return;
                // The shared filter object is refreshed with the user's branches before each
                // lookup, then attached as the lookup's only condition.
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
                // The condition list replaces any the lookup already had.
                var listaDeCondicoes = new List<CondicaoListaDeSelecao>
                {
                    new CondicaoListaDeSelecao
                    {
                        // The filter object itself is passed, holding the branch codes set just
                        // above.
                        Filtros = new List<object> { _filtraContratoBancarioDePagamentoPorFilial }
                    }
                };
                // The lookup reads this to limit which contracts it offers.
                contratoArgs.CondicaoLista = listaDeCondicoes;
            }
            catch (Exception ex)
            {
                // Shown as an error message; the lookup then proceeds without the branch
                // condition.
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Copies the chosen contract into both contract boxes.
        /// </summary>
        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            // A null argument throws at the next line and is caught below.
            try
            {
                // Closing the lookup without a choice leaves the contract boxes as they were.
                if (contratoEventArg.ObjetoSelecionado == null) return;
                // The code goes to the box the filter reads.
                codigoDoContratoPrevisaoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                // The name box shows the description with account and bank, not just the contract
                // name.
                nomeDoContratoPrevisaoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
            }
            catch (Exception ex)
            {
                // Errors while filling the boxes are shown in a message.
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Wired to the Limpar button in InitializeComponent.
        /// </summary>
        private void limparPrevisaoButton_Click(object sender, EventArgs e)
        {
            // Clears filters and grids without reloading anything.
            LimparControles();
        }

        /// <summary>
        /// Resets every filter box except the status picker, which keeps its checked items.
        /// </summary>
        void LimparControles()
        {
            // Cleared dates send no due-date bounds on the next listing.
            dataDaPrevisaDeEdit.EditValue = null;
            // Both bounds cleared, not reset to the defaults.
            dataPrevisaoAteEdit.EditValue = null;
            // The contract code box the filter reads.
            codigoDoContratoPrevisaoEdit.EditValue = null;
            // Partner name box.
            nomeParceiroNegocioEdit.EditValue = null;
            // Partner code box, the one read by the filter.
            codigoParceiroNegocioEdit.EditValue = null;
            // Clears the contract code box.
            codigoDoContratoPrevisaoEdit.EditValue = null;
            // Contract description box.
            nomeDoContratoPrevisaoEdit.EditValue = null;
            // Grids are emptied rather than reloaded; the next Listar or tab switch fetches data
            // with the cleared filter.
            gridDeBoletos.DataSource = null;
            // Transfers-between-accounts grid emptied.
            gridTransferencia.DataSource = null;
            // Transfers-to-customers grid emptied.
            gridTransferenciaCliente.DataSource = null;
            // With the grids empty, all three totals are hidden.
            txtTotalSelecionadoTransferenciaCliente.Visible = txtTotalTransferencia.Visible = totalSelecionadoTxt.Visible = false;
        }

        /// <summary>
        /// Wired to the Listar button in InitializeComponent.
        /// </summary>
        private void listarPrevisaoButton_Click(object sender, EventArgs e)
        {
            // Catches errors from the two transfer loaders, which have no catch of their own.
            try
            {
                // Lists only the tab currently shown; the other tabs refresh when selected.
                PrecheGridVew(tabAprovacoes.SelectedTabPageIndex);
            }
            catch (Exception exception)
            {
                // Listing errors go to the status bar.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Closes the screen reporting OK to whoever opened it.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before Close so the caller of ShowDialog sees OK.
                DialogResult = DialogResult.OK;
                // Closes after the result is set.
                Close();
            }
            catch (Exception exception)
            {
                // A failure while closing is reported, not thrown.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Closes the screen reporting Cancel.
        /// </summary>
        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before Close, like the OK button.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                // Close errors go to the status bar.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Used by both the forecast total handler and the forecast approve/reject buttons.
        /// </summary>
        List<DocumentoAprovacaoPagamento> ObterPrevisoesDePagamentosSeleciondas()
        {
            // Returns the rows checked in the forecast grid, in the shape the approval service
            // takes.
            return viewDeBoletos.GetRowsSelected<DocumentoAprovacaoPagamento>();
        }

        /// <summary>
        /// Approves the checked awaiting-approval forecasts after one confirmation, then reloads
        /// the forecast grid.
        /// </summary>
        private void buttonAprovarPrevisoes_Click(object sender, EventArgs e)
        {
            // Permission, empty-selection and service errors all end on the status bar.
            try
            {
                // Uses the same approve permission as the transfer tabs.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmAprovarPrevisao);
                // Non-awaiting rows are dropped without notice.
                var boletos = ObterPrevisoesDePagamentosSeleciondas()
                    .Where(c => c.SituacaoEnum == BoletoSituacao.AguardandoAprovacao).ToList();

                // Nothing eligible after filtering raises this message.
                if (!boletos.Any()) throw new Exception("Somente previsões aguardando aprovação podem ser Aprovadas!");

                // Confirmation text.
                const string texto = "Deseja aprovar as previsões selecionadas?";
                // Only Yes continues.
                var resposta = MessageBox(texto, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // A No still triggers the reload in finally.
                if (resposta != DialogResult.Yes) return;
                // Sends the eligible forecasts with the acting user name.
                _servicoAprovacaoPagamento.AprovarDocumentos(boletos, _usuarioConectado.UserName);
                // Only after the service call returns.
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                // Long error on the status bar.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
            finally
            {
                // Forecast grid reload; its own catch keeps a load error out of this finally.
                PreencherGridBoletos();
            }
        }

        /// <summary>
        /// Rejects the checked awaiting-approval forecasts after a warning and a reason, then
        /// reloads the forecast grid.
        /// </summary>
        private void buttonReprovarPrevisoes_Click(object sender, EventArgs e)
        {
            // Errors below go to the status bar.
            try
            {
                // The reject permission, separate from the approve permission.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmReprovarPrevisao);
                // Only forecasts still awaiting approval are kept.
                var listaDosBoletosSelecionados = ObterPrevisoesDePagamentosSeleciondas()
                    .Where(c => c.SituacaoEnum == BoletoSituacao.AguardandoAprovacao)
                    .ToList();
                // An empty eligible list raises the message shown on the status bar.
                if (!listaDosBoletosSelecionados.Any())
                    throw new Exception("Somente previsões de pagamentos aguardando aprovação podem ser reprovadas!");
                // The warning states that rejected forecasts are cancelled in SAP, so the
                // confirmation comes before the reason dialog.
                const string Texto = "Deseja reprovar as previsões de pagamentos selecionadas? Atenção: As mesmas serão canceladas no SAP.";
                // Only Yes continues.
                var resultado = MessageBox(Texto, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Anything else ends here; the finally still reloads.
                if (resultado != DialogResult.Yes) return;
                // A new reason dialog each time, so no reason carries over between rejections.
                var reprovacaoForm = new MotivoReprovacaoForm();
                // Cancelling the reason leaves the forecasts untouched.
                if (reprovacaoForm.ShowDialog(this) != DialogResult.OK) return;
                // The typed reason goes to the service with the eligible rows and user name.
                _servicoAprovacaoPagamento.ReprovarDocumentos(listaDosBoletosSelecionados, _usuarioConectado.UserName, reprovacaoForm.Motivo);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                // Long error on the status bar.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
            finally
            {
                // Forecast reload after every attempt.
                PreencherGridBoletos();
            }
        }

        /// <summary>
        /// Rejects the checked awaiting-approval transfers between accounts, with warning and
        /// reason, then reloads that tab.
        /// </summary>
        private void btReprovarTranferencia_Click(object sender, EventArgs e)
        {
            // Errors go to the status bar; a reload error in finally is not caught here.
            try
            {
                // The reject permission.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmReprovarPrevisao);
                // Reads the between-accounts view only.
                var listaDosBoletosSelecionados = ObterTranferenciaEntreContasSeleciondas()
                    .Where(c => c.SituacaoEnum == BoletoSituacao.AguardandoAprovacao)
                    .ToList();
                // Empty eligible list raises the status bar message.
                if (!listaDosBoletosSelecionados.Any())
                    throw new Exception("Somente transferência aguardando aprovação podem ser reprovadas!");
                // Warning text, the same as on the customer-transfer tab.
                const string Texto = "Deseja Reprovar as Transferência Seleciondas as mesmas serão Canceladas!";
                // Only Yes continues.
                var resultado = MessageBox(Texto, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Otherwise stop; the finally still reloads.
                if (resultado != DialogResult.Yes) return;
                // Fresh reason dialog.
                var reprovacaoForm = new MotivoReprovacaoForm();
                // Cancelling the reason aborts without changes.
                if (reprovacaoForm.ShowDialog(this) != DialogResult.OK) return;
                // Sends eligible transfers with user and reason.
                _servicoAprovacaoPagamento.ReprovarDocumentos(listaDosBoletosSelecionados, _usuarioConectado.UserName, reprovacaoForm.Motivo);
                // Only after the service returns.
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                // Long error on the status bar.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
            finally
            {
                // Reloads the between-accounts grid.
                PreencherGridTranferencia();
            }
        }

        /// <summary>
        /// Each tab reads its own view, so a selection on one tab never affects actions on another.
        /// </summary>
        List<DocumentoAprovacaoPagamento> ObterTranferenciaEntreContasSeleciondas() => viewTransferencia.GetRowsSelected<DocumentoAprovacaoPagamento>();
        /// <summary>
        /// Checked rows of the customer-transfer view, in any status.
        /// </summary>
        List<DocumentoAprovacaoPagamento> ObterTranferenciaParaClienteSeleciondas() => viewTransferenciaCliente.GetRowsSelected<DocumentoAprovacaoPagamento>();

        /// <summary>
        /// Approves the checked awaiting-approval transfers between accounts after one
        /// confirmation, then reloads that tab.
        /// </summary>
        private void btAprovarTranferencia_Click(object sender, EventArgs e)
        {
            // Errors go to the status bar.
            try
            {
                // The approve permission.
                _permissao.TemPermisssao(Seguranca.PagamentoAdmAprovarPrevisao);
                // Keeps only awaiting-approval transfers.
                var transferencias = ObterTranferenciaEntreContasSeleciondas()
                    .Where(c => c.SituacaoEnum == BoletoSituacao.AguardandoAprovacao).ToList();

                // Nothing eligible raises the message.
                if (!transferencias.Any()) throw new Exception("Somente transferência aguardando aprovação podem ser Aprovadas!");

                // Confirmation text.
                const string texto = "Deseja Aprovar as Transferências Seleciondas!";
                // Only Yes continues.
                var resposta = MessageBox(texto, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // The finally still reloads on No.
                if (resposta != DialogResult.Yes) return;
                // Sends eligible transfers with the user name.
                _servicoAprovacaoPagamento.AprovarDocumentos(transferencias, _usuarioConectado.UserName);
                // Only after success.
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                // Long error on the status bar.
                SetTextOnStatusBar(exception.Message, Obberel.UI.BoMessageTime.bmt_Long, Obberel.UI.BoStatusBarMessageType.smt_Error);
            }
            finally
            {
                // Reloads the between-accounts grid.
                PreencherGridTranferencia();
            }
        }

        /// <summary>
        /// Only the designer container is disposed here; the base form handles its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed disposal happens only when called with true and after a container was
            // created.
            if (disposing && components != null)
            {
                // Disposes whatever was registered in the container.
                components.Dispose();
            }
            // The base form is disposed in both the managed and finalizer paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared look for lookup boxes: small font, left alignment and distinct colours when
        /// disabled, focused or read-only.
        /// </summary>
        private static void FormatarEditTextButton(Obberel.UI.EditTextButton edit)
        {
            // Detaches any data source so the box holds only typed or looked-up text.
            edit.DataSourceInformation = null;
            // Starts as an empty string, so the filter's blank checks skip partner and contract
            // until something is chosen.
            edit.EditValue = "";
            // All appearance settings below go on the editor's Properties.
            var propriedades = edit.Properties;
            // A fixed font for the box content.
            propriedades.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            // Without the Use flag the font set above would be ignored.
            propriedades.Appearance.Options.UseFont = true;
            // Enables the text options so the alignment below applies.
            propriedades.Appearance.Options.UseTextOptions = true;
            // Left alignment in the normal state.
            propriedades.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Fixed background colour for the disabled state.
            propriedades.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            // Enables that background.
            propriedades.AppearanceDisabled.Options.UseBackColor = true;
            // Enables the disabled foreground option.
            propriedades.AppearanceDisabled.Options.UseForeColor = true;
            // Enables disabled text options.
            propriedades.AppearanceDisabled.Options.UseTextOptions = true;
            // Left alignment when disabled.
            propriedades.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // A separate fixed colour marks the focused box.
            propriedades.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            // Enables the focused background.
            propriedades.AppearanceFocused.Options.UseBackColor = true;
            // Enables the focused foreground option.
            propriedades.AppearanceFocused.Options.UseForeColor = true;
            // Enables focused text options.
            propriedades.AppearanceFocused.Options.UseTextOptions = true;
            // Left alignment when focused.
            propriedades.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Read-only uses the same colour as disabled.
            propriedades.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            // Enables the read-only background.
            propriedades.AppearanceReadOnly.Options.UseBackColor = true;
            // Enables the read-only foreground option.
            propriedades.AppearanceReadOnly.Options.UseForeColor = true;
            // Enables read-only text options.
            propriedades.AppearanceReadOnly.Options.UseTextOptions = true;
            // Left alignment when read-only.
            propriedades.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Lets the designer heights of 17 take effect instead of a height computed from the
            // font.
            propriedades.AutoHeight = false;
            // Numeric format with no decimals for display and editing.
            propriedades.DisplayFormat.FormatString = "f0";
            // Numeric display format.
            propriedades.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // The same format while editing.
            propriedades.EditFormat.FormatString = "f0";
            // Numeric edit type.
            propriedades.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        }

        /// <summary>
        /// Shared setup for the two due-date edits: empty start, left alignment and a regex date
        /// mask.
        /// </summary>
        private static void FormatarEditDateTime(Obberel.UI.EditDateTime edit)
        {
            // Detaches any data source.
            edit.DataSourceInformation = null;
            // Starts empty; PreencherControles later sets the default dates.
            edit.EditValue = null;
            // Settings below go on Properties.
            var propriedades = edit.Properties;
            // Enables normal-state text options.
            propriedades.Appearance.Options.UseTextOptions = true;
            // Left alignment in the normal state.
            propriedades.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Enables disabled text options.
            propriedades.AppearanceDisabled.Options.UseTextOptions = true;
            // Left alignment when disabled.
            propriedades.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Enables focused text options.
            propriedades.AppearanceFocused.Options.UseTextOptions = true;
            // Left alignment when focused.
            propriedades.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Enables read-only text options.
            propriedades.AppearanceReadOnly.Options.UseTextOptions = true;
            // Left alignment when read-only.
            propriedades.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Adds the drop-down button that opens the calendar.
            propriedades.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Same drop-down button inside the calendar's time editor.
            propriedades.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            // Accepts day/month/year with two- or four-digit years, e.g. 5/3/24 or 05/03/2024.
            propriedades.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            // The mask is checked as a regular expression.
            propriedades.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // No placeholder characters while typing.
            propriedades.Mask.ShowPlaceHolders = false;
            // The mask also drives display, so typed and shown dates look the same.
            propriedades.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Common view options for the three approval grids.
        /// </summary>
        private static void FormatarViewDaGrade(GridView view)
        {
            // Columns are never generated from the bound type; only those declared in the Formatar
            // methods appear.
            view.OptionsBehavior.AutoPopulateColumns = false;
            // No master-detail expansion.
            view.OptionsDetail.EnableMasterViewMode = false;
            // No automatic detail expansion.
            view.OptionsDetail.SmartDetailExpand = false;
            // Fixed column widths, so horizontal scrolling appears when columns exceed the grid.
            view.OptionsView.ColumnAutoWidth = false;
            // Grouping panel hidden and widths fixed, which BestFitColumns then sizes after each
            // load.
            view.OptionsView.ShowGroupPanel = false;
        }

        /// <summary>
        /// Creates the controls and sets layout inside BeginInit/SuspendLayout and
        /// EndInit/ResumeLayout pairs, so properties apply as one batch. The order of the pages in
        /// TabPages.AddRange fixes the indexes PrecheGridVew expects. Listar, Limpar, OK and Cancel
        /// clicks are wired here, and the shared Formatar helpers style the edits and views as they
        /// are created.
        /// </summary>
        private void InitializeComponent()
        {
            codigoDoContratoPrevisaoEdit = new Obberel.UI.EditTextButton();
            nomeDoContratoPrevisaoEdit = new Obberel.UI.EditTextButton();
            checkedComboBoxEditSituacaoBoleto = new CheckedComboBoxEdit();
            listarPrevisaoButton = new Obberel.UI.Button();
            limparPrevisaoButton = new Obberel.UI.Button();
            contratoStatic = new Obberel.UI.StaticText();
            fornecedorPrevisaoStatic = new Obberel.UI.StaticText();
            codigoParceiroNegocioEdit = new Obberel.UI.EditTextButton();
            situacaoBoleto = new Obberel.UI.StaticText();
            dataDaPrevisaoDeStatic = new Obberel.UI.StaticText();
            dataDaPrevisaDeEdit = new Obberel.UI.EditDateTime();
            dataPrevisaoAteStatic = new Obberel.UI.StaticText();
            dataPrevisaoAteEdit = new Obberel.UI.EditDateTime();
            buttonOk = new Obberel.UI.Button();
            buttonCancelar = new Obberel.UI.Button();
            gridViewDeBoletos = new GridView();
            nomeParceiroNegocioEdit = new Obberel.UI.EditTextButton();
            tabAprovacoes = new Obberel.UI.TabControl();
            pagPrevisoesPagamentos = new DevExpress.XtraTab.XtraTabPage();
            totalSelecionadoTxt = new Obberel.UI.StaticText();
            gridDeBoletos = new Obberel.UI.DataGrid();
            viewDeBoletos = new GridView();
            buttonReprovarPrevisoes = new Obberel.UI.Button();
            buttonAprovarPrevisoes = new Obberel.UI.Button();
            pagTranferencia = new DevExpress.XtraTab.XtraTabPage();
            txtTotalTransferencia = new Obberel.UI.StaticText();
            gridTransferencia = new Obberel.UI.DataGrid();
            viewTransferencia = new GridView();
            btReprovarTranferencia = new Obberel.UI.Button();
            btAprovarTranferencia = new Obberel.UI.Button();
            pagTransferenciaCliente = new DevExpress.XtraTab.XtraTabPage();
            txtTotalSelecionadoTransferenciaCliente = new Obberel.UI.StaticText();
            gridTransferenciaCliente = new Obberel.UI.DataGrid();
            viewTransferenciaCliente = new GridView();
            btReprovarTransferenciaCliente = new Obberel.UI.Button();
            btAprovarTransferenciaCliente = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)codigoDoContratoPrevisaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoContratoPrevisaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditSituacaoBoleto.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoParceiroNegocioEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataDaPrevisaDeEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataDaPrevisaDeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataPrevisaoAteEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataPrevisaoAteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewDeBoletos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeParceiroNegocioEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabAprovacoes).BeginInit();
            tabAprovacoes.SuspendLayout();
            pagPrevisoesPagamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDeBoletos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewDeBoletos).BeginInit();
            pagTranferencia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridTransferencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewTransferencia).BeginInit();
            pagTransferenciaCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridTransferenciaCliente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewTransferenciaCliente).BeginInit();
            SuspendLayout();

            FormatarEditTextButton(codigoDoContratoPrevisaoEdit);
            codigoDoContratoPrevisaoEdit.Location = new Point(129, 10);
            codigoDoContratoPrevisaoEdit.Name = "codigoDoContratoPrevisaoEdit";
            codigoDoContratoPrevisaoEdit.Properties.ValidateOnEnterKey = true;
            codigoDoContratoPrevisaoEdit.Size = new Size(96, 17);
            codigoDoContratoPrevisaoEdit.TabIndex = 27;

            FormatarEditTextButton(nomeDoContratoPrevisaoEdit);
            nomeDoContratoPrevisaoEdit.Location = new Point(227, 10);
            nomeDoContratoPrevisaoEdit.Name = "nomeDoContratoPrevisaoEdit";
            nomeDoContratoPrevisaoEdit.Size = new Size(251, 17);
            nomeDoContratoPrevisaoEdit.TabIndex = 28;

            checkedComboBoxEditSituacaoBoleto.Location = new Point(129, 67);
            checkedComboBoxEditSituacaoBoleto.Name = "checkedComboBoxEditSituacaoBoleto";
            checkedComboBoxEditSituacaoBoleto.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            checkedComboBoxEditSituacaoBoleto.Size = new Size(243, 20);
            checkedComboBoxEditSituacaoBoleto.TabIndex = 25;

            listarPrevisaoButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            listarPrevisaoButton.Location = new Point(723, 7);
            listarPrevisaoButton.Name = "listarPrevisaoButton";
            listarPrevisaoButton.Size = new Size(69, 23);
            listarPrevisaoButton.TabIndex = 32;
            listarPrevisaoButton.Text = "Listar";
            listarPrevisaoButton.Click += listarPrevisaoButton_Click;

            limparPrevisaoButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            limparPrevisaoButton.Location = new Point(723, 31);
            limparPrevisaoButton.Name = "limparPrevisaoButton";
            limparPrevisaoButton.Size = new Size(69, 23);
            limparPrevisaoButton.TabIndex = 33;
            limparPrevisaoButton.Text = "Limpar";
            limparPrevisaoButton.Click += limparPrevisaoButton_Click;

            contratoStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            contratoStatic.LinkedTo = codigoDoContratoPrevisaoEdit;
            contratoStatic.Location = new Point(5, 10);
            contratoStatic.Name = "contratoStatic";
            contratoStatic.Size = new Size(124, 17);
            contratoStatic.TabIndex = 26;
            contratoStatic.Text = "Contrato";

            fornecedorPrevisaoStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            fornecedorPrevisaoStatic.ForeColor = Color.FromArgb(40, 40, 40);
            fornecedorPrevisaoStatic.LinkedTo = codigoParceiroNegocioEdit;
            fornecedorPrevisaoStatic.Location = new Point(5, 28);
            fornecedorPrevisaoStatic.Name = "fornecedorPrevisaoStatic";
            fornecedorPrevisaoStatic.Size = new Size(124, 17);
            fornecedorPrevisaoStatic.TabIndex = 29;
            fornecedorPrevisaoStatic.Text = "Parceiro de Negócio";

            FormatarEditTextButton(codigoParceiroNegocioEdit);
            codigoParceiroNegocioEdit.Location = new Point(129, 28);
            codigoParceiroNegocioEdit.Name = "codigoParceiroNegocioEdit";
            codigoParceiroNegocioEdit.Properties.ValidateOnEnterKey = true;
            codigoParceiroNegocioEdit.Size = new Size(96, 17);
            codigoParceiroNegocioEdit.TabIndex = 64;

            situacaoBoleto.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            situacaoBoleto.LinkedTo = checkedComboBoxEditSituacaoBoleto;
            situacaoBoleto.Location = new Point(4, 67);
            situacaoBoleto.Name = "situacaoBoleto";
            situacaoBoleto.Size = new Size(125, 20);
            situacaoBoleto.TabIndex = 24;
            situacaoBoleto.Text = "Situação";

            dataDaPrevisaoDeStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataDaPrevisaoDeStatic.LinkedTo = dataDaPrevisaDeEdit;
            dataDaPrevisaoDeStatic.Location = new Point(6, 46);
            dataDaPrevisaoDeStatic.Name = "dataDaPrevisaoDeStatic";
            dataDaPrevisaoDeStatic.Size = new Size(123, 20);
            dataDaPrevisaoDeStatic.TabIndex = 20;
            dataDaPrevisaoDeStatic.Text = "Vencimento";

            FormatarEditDateTime(dataDaPrevisaDeEdit);
            dataDaPrevisaDeEdit.Location = new Point(129, 46);
            dataDaPrevisaDeEdit.Name = "dataDaPrevisaDeEdit";
            dataDaPrevisaDeEdit.Size = new Size(96, 20);
            dataDaPrevisaDeEdit.TabIndex = 21;

            dataPrevisaoAteStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataPrevisaoAteStatic.LinkedTo = dataPrevisaoAteEdit;
            dataPrevisaoAteStatic.Location = new Point(233, 45);
            dataPrevisaoAteStatic.Name = "dataPrevisaoAteStatic";
            dataPrevisaoAteStatic.Size = new Size(31, 20);
            dataPrevisaoAteStatic.TabIndex = 22;
            dataPrevisaoAteStatic.Text = "até";

            FormatarEditDateTime(dataPrevisaoAteEdit);
            dataPrevisaoAteEdit.Location = new Point(264, 45);
            dataPrevisaoAteEdit.Name = "dataPrevisaoAteEdit";
            dataPrevisaoAteEdit.Size = new Size(108, 20);
            dataPrevisaoAteEdit.TabIndex = 23;

            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOk.Location = new Point(3, 466);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(69, 23);
            buttonOk.TabIndex = 62;
            buttonOk.Text = "OK";
            buttonOk.Click += buttonOk_Click;

            buttonCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonCancelar.Location = new Point(78, 466);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(69, 23);
            buttonCancelar.TabIndex = 63;
            buttonCancelar.Text = "Cancelar";
            buttonCancelar.Click += buttonCancelar_Click;

            gridViewDeBoletos.Name = "gridViewDeBoletos";
            gridViewDeBoletos.OptionsBehavior.AutoPopulateColumns = false;
            gridViewDeBoletos.OptionsView.ColumnAutoWidth = false;
            gridViewDeBoletos.OptionsView.ShowGroupPanel = false;

            FormatarEditTextButton(nomeParceiroNegocioEdit);
            nomeParceiroNegocioEdit.Location = new Point(227, 28);
            nomeParceiroNegocioEdit.Name = "nomeParceiroNegocioEdit";
            nomeParceiroNegocioEdit.Size = new Size(251, 17);
            nomeParceiroNegocioEdit.TabIndex = 65;

            tabAprovacoes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabAprovacoes.Location = new Point(7, 106);
            tabAprovacoes.Name = "tabAprovacoes";
            tabAprovacoes.SelectedTabPage = pagPrevisoesPagamentos;
            tabAprovacoes.Size = new Size(793, 352);
            tabAprovacoes.TabIndex = 66;
            tabAprovacoes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { pagPrevisoesPagamentos, pagTranferencia, pagTransferenciaCliente });

            pagPrevisoesPagamentos.Controls.Add(totalSelecionadoTxt);
            pagPrevisoesPagamentos.Controls.Add(gridDeBoletos);
            pagPrevisoesPagamentos.Controls.Add(buttonReprovarPrevisoes);
            pagPrevisoesPagamentos.Controls.Add(buttonAprovarPrevisoes);
            pagPrevisoesPagamentos.Name = "pagPrevisoesPagamentos";
            pagPrevisoesPagamentos.Size = new Size(786, 325);
            pagPrevisoesPagamentos.Text = "Previsões / Pagamentos";

            totalSelecionadoTxt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            totalSelecionadoTxt.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            totalSelecionadoTxt.LinkedTo = null;
            totalSelecionadoTxt.Location = new Point(15, 288);
            totalSelecionadoTxt.Name = "totalSelecionadoTxt";
            totalSelecionadoTxt.Size = new Size(413, 23);
            totalSelecionadoTxt.TabIndex = 69;
            totalSelecionadoTxt.Text = "Total Selecionado:                                           ";

            gridDeBoletos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridDeBoletos.DontSavePosition = false;
            gridDeBoletos.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            gridDeBoletos.Location = new Point(4, 3);
            gridDeBoletos.MainView = viewDeBoletos;
            gridDeBoletos.Name = "gridDeBoletos";
            gridDeBoletos.Size = new Size(778, 268);
            gridDeBoletos.TabIndex = 68;
            gridDeBoletos.ViewCollection.AddRange(new BaseView[] { viewDeBoletos });

            viewDeBoletos.GridControl = gridDeBoletos;
            viewDeBoletos.Name = "viewDeBoletos";
            FormatarViewDaGrade(viewDeBoletos);

            buttonReprovarPrevisoes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonReprovarPrevisoes.Location = new Point(635, 288);
            buttonReprovarPrevisoes.Name = "buttonReprovarPrevisoes";
            buttonReprovarPrevisoes.Size = new Size(69, 23);
            buttonReprovarPrevisoes.TabIndex = 67;
            buttonReprovarPrevisoes.Text = "Reprovar";

            buttonAprovarPrevisoes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonAprovarPrevisoes.Location = new Point(710, 288);
            buttonAprovarPrevisoes.Name = "buttonAprovarPrevisoes";
            buttonAprovarPrevisoes.Size = new Size(69, 23);
            buttonAprovarPrevisoes.TabIndex = 66;
            buttonAprovarPrevisoes.Text = "Aprovar";

            pagTranferencia.Controls.Add(txtTotalTransferencia);
            pagTranferencia.Controls.Add(gridTransferencia);
            pagTranferencia.Controls.Add(btReprovarTranferencia);
            pagTranferencia.Controls.Add(btAprovarTranferencia);
            pagTranferencia.Name = "pagTranferencia";
            pagTranferencia.Size = new Size(786, 325);
            pagTranferencia.Text = "Transferências entre Contas";

            txtTotalTransferencia.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtTotalTransferencia.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            txtTotalTransferencia.LinkedTo = null;
            txtTotalTransferencia.Location = new Point(15, 288);
            txtTotalTransferencia.Name = "txtTotalTransferencia";
            txtTotalTransferencia.Size = new Size(393, 23);
            txtTotalTransferencia.TabIndex = 69;
            txtTotalTransferencia.Text = "Total Selecionado:                                           ";

            gridTransferencia.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridTransferencia.DontSavePosition = false;
            gridTransferencia.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            gridTransferencia.Location = new Point(3, 3);
            gridTransferencia.MainView = viewTransferencia;
            gridTransferencia.Name = "gridTransferencia";
            gridTransferencia.Size = new Size(780, 268);
            gridTransferencia.TabIndex = 68;
            gridTransferencia.ViewCollection.AddRange(new BaseView[] { viewTransferencia });

            viewTransferencia.GridControl = gridTransferencia;
            viewTransferencia.Name = "viewTransferencia";
            FormatarViewDaGrade(viewTransferencia);

            btReprovarTranferencia.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btReprovarTranferencia.Location = new Point(635, 288);
            btReprovarTranferencia.Name = "btReprovarTranferencia";
            btReprovarTranferencia.Size = new Size(69, 23);
            btReprovarTranferencia.TabIndex = 67;
            btReprovarTranferencia.Text = "Reprovar";

            btAprovarTranferencia.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAprovarTranferencia.Location = new Point(710, 288);
            btAprovarTranferencia.Name = "btAprovarTranferencia";
            btAprovarTranferencia.Size = new Size(69, 23);
            btAprovarTranferencia.TabIndex = 66;
            btAprovarTranferencia.Text = "Aprovar";

            pagTransferenciaCliente.Controls.Add(txtTotalSelecionadoTransferenciaCliente);
            pagTransferenciaCliente.Controls.Add(gridTransferenciaCliente);
            pagTransferenciaCliente.Controls.Add(btReprovarTransferenciaCliente);
            pagTransferenciaCliente.Controls.Add(btAprovarTransferenciaCliente);
            pagTransferenciaCliente.Name = "pagTransferenciaCliente";
            pagTransferenciaCliente.Size = new Size(786, 325);
            pagTransferenciaCliente.Text = "Transferência para Cliente";

            txtTotalSelecionadoTransferenciaCliente.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtTotalSelecionadoTransferenciaCliente.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            txtTotalSelecionadoTransferenciaCliente.LinkedTo = null;
            txtTotalSelecionadoTransferenciaCliente.Location = new Point(15, 288);
            txtTotalSelecionadoTransferenciaCliente.Name = "txtTotalSelecionadoTransferenciaCliente";
            txtTotalSelecionadoTransferenciaCliente.Size = new Size(454, 23);
            txtTotalSelecionadoTransferenciaCliente.TabIndex = 73;
            txtTotalSelecionadoTransferenciaCliente.Text = "Total Selecionado:                                           ";

            gridTransferenciaCliente.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridTransferenciaCliente.DontSavePosition = false;
            gridTransferenciaCliente.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            gridTransferenciaCliente.Location = new Point(5, 5);
            gridTransferenciaCliente.MainView = viewTransferenciaCliente;
            gridTransferenciaCliente.Name = "gridTransferenciaCliente";
            gridTransferenciaCliente.Size = new Size(780, 268);
            gridTransferenciaCliente.TabIndex = 72;
            gridTransferenciaCliente.ViewCollection.AddRange(new BaseView[] { viewTransferenciaCliente });

            viewTransferenciaCliente.GridControl = gridTransferenciaCliente;
            viewTransferenciaCliente.Name = "viewTransferenciaCliente";
            FormatarViewDaGrade(viewTransferenciaCliente);

            btReprovarTransferenciaCliente.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btReprovarTransferenciaCliente.Location = new Point(635, 288);
            btReprovarTransferenciaCliente.Name = "btReprovarTransferenciaCliente";
            btReprovarTransferenciaCliente.Size = new Size(69, 23);
            btReprovarTransferenciaCliente.TabIndex = 71;
            btReprovarTransferenciaCliente.Text = "Reprovar";

            btAprovarTransferenciaCliente.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAprovarTransferenciaCliente.Location = new Point(710, 288);
            btAprovarTransferenciaCliente.Name = "btAprovarTransferenciaCliente";
            btAprovarTransferenciaCliente.Size = new Size(69, 23);
            btAprovarTransferenciaCliente.TabIndex = 70;
            btAprovarTransferenciaCliente.Text = "Aprovar";

            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(804, 501);
            Controls.Add(tabAprovacoes);
            Controls.Add(nomeParceiroNegocioEdit);
            Controls.Add(codigoParceiroNegocioEdit);
            Controls.Add(buttonCancelar);
            Controls.Add(buttonOk);
            Controls.Add(codigoDoContratoPrevisaoEdit);
            Controls.Add(nomeDoContratoPrevisaoEdit);
            Controls.Add(checkedComboBoxEditSituacaoBoleto);
            Controls.Add(listarPrevisaoButton);
            Controls.Add(limparPrevisaoButton);
            Controls.Add(contratoStatic);
            Controls.Add(fornecedorPrevisaoStatic);
            Controls.Add(situacaoBoleto);
            Controls.Add(dataDaPrevisaoDeStatic);
            Controls.Add(dataDaPrevisaDeEdit);
            Controls.Add(dataPrevisaoAteStatic);
            Controls.Add(dataPrevisaoAteEdit);
            IconOptions.ShowIcon = false;
            Name = "AprovacaoDePrevisoesPagamentosForm";
            Text = "Aprovação de Previsões de Pagamentos";

            ((System.ComponentModel.ISupportInitialize)codigoDoContratoPrevisaoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoContratoPrevisaoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditSituacaoBoleto.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)codigoParceiroNegocioEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataDaPrevisaDeEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataDaPrevisaDeEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataPrevisaoAteEdit.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataPrevisaoAteEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewDeBoletos).EndInit();
            ((System.ComponentModel.ISupportInitialize)nomeParceiroNegocioEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabAprovacoes).EndInit();
            tabAprovacoes.ResumeLayout(false);
            pagPrevisoesPagamentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridDeBoletos).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewDeBoletos).EndInit();
            pagTranferencia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridTransferencia).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewTransferencia).EndInit();
            pagTransferenciaCliente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridTransferenciaCliente).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewTransferenciaCliente).EndInit();
            ResumeLayout(false);
        }
    }
}
