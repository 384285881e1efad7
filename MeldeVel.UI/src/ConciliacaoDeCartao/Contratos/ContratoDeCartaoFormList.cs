/*
 * Shows card aggregators in the top grid and, for the focused one, its credit card contracts in
 * the bottom grid, whose contracts are those with a matching ConsolidadorCodigo. The constructor
 * checks the view permission, builds the columns of both grids, loads the aggregators and moves
 * focus off them. From then on ViewConsolidador_FocusedRowChanged rebuilds and refills the
 * contract grid. Add, Edit and Duplicate open ContratoDeCartaoForm as a modal dialog and, on OK,
 * run the same format-then-fill pair for the same aggregator. Remove calls the service directly.
 * The state shared across handlers is the focused row of each grid view, which the action handlers
 * read to find what to act on.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.TiposDeComunicacao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ConciliacaoDeCartao.TiposDeAutenticacao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.UI.LogsCadastro;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Button = Obberel.UI.Button;
using Form = Obberel.UI.Form;
using GroupBox = Obberel.UI.GroupBox;
using GridControl = DevExpress.XtraGrid.GridControl;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using SpliContainer = Obberel.UI.SpliContainer;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.ConciliacaoDeCartao.Contratos
{
    /// <summary>
    /// Lists card aggregators in the top grid and, for the focused one, its credit card contracts
    /// in the bottom grid. Every action handler catches its own exceptions and shows them as an
    /// error message, so a failed check or service call never leaves the form.
    /// </summary>
    public class ContratoDeCartaoFormList : Form
    {
        /// <summary>
        /// Lookup and repository dependencies. Every one is injected, stored unchanged and only
        /// read through its ObterTodos or ObterTodas call.
        /// </summary>
        private readonly ITodosOsContratosDeCartaoDeCredito _todosOsContratosDeCartaoDeCredito;
        private readonly ITodasAsOperadoras _todasAsOperadoras;
        private readonly ITodosStatusDoContratoDeCartao _todosStatusDoContratoDeCartao;
        private readonly ITodasOrigemContaContabilCartao _todasOrigemContaContabilCartao;
        /// <summary>
        /// Used only for Remover and Duplicar. Adding and editing go through ContratoDeCartaoForm
        /// instead.
        /// </summary>
        private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
        private readonly ITodosTipoDeIdenticadorDeComprovante _todosTipoDeIdenticadorDeComprovante;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private readonly ITodosTipoDeConsolidadorDeCartao _todosTipoDeConsolidadorDeCartao;
        private readonly ITodosTipoDeComunicacao _todosTipoDeComunicacao;
        private readonly ITodosTipoDeAutenticacao _todosTipoDeAutenticacao;
        /// <summary>
        /// Supplies CompanyDb, which VisualizarLog uses as the Ambiente of the log filter.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Resolved from the container rather than passed in. The Add, Update, Remove and Duplicate
        /// handlers each call TemPermisssao on it before reading any selection.
        /// </summary>
        private readonly IPermissao _permissao;

        private Button cmdOK;
        private Button cmdAdd;
        private Button cmdUpdate;
        private Button cmdRemove;
        private GridControl grdConsolidador;
        /// <summary>
        /// Its focused row is the aggregator that every contract action and the contract grid's
        /// filter work on.
        /// </summary>
        private GridView ViewConsolidador;
        private GridControl grdContrato;
        /// <summary>
        /// Its columns are cleared and rebuilt each time the aggregator changes or a contract
        /// action completes.
        /// </summary>
        private GridView ViewContrato;
        private Button cmdDuplicar;
        private Button cmdLog;
        private GroupBox groupBox1;
        private GroupBox gbConsolidadores;
        private SpliContainer spliContainer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Building the form does all its loading here, so constructing it queries each lookup
        /// list, the operators and the aggregators once.
        /// </summary>
        public ContratoDeCartaoFormList(ITodosOsContratosDeCartaoDeCredito todosOsContratosDeCartaoDeCredito,
            ITodasAsOperadoras todasAsOperadoras,
            ITodosStatusDoContratoDeCartao todosStatusDoContratoDeCartao,
            ITodasOrigemContaContabilCartao todasOrigemContaContabilCartao,
            IServicoDeContratoDeCartaoDeCredito servicoDeContratoDeCartaoDeCredito,
            ITodosTipoDeIdenticadorDeComprovante todosTipoDeIdenticadorDeComprovante,
            ITodosConsolidadorDeCartao todosConsolidadorDeCartao,
            ITodosTipoDeConsolidadorDeCartao todosTipoDeConsolidadorDeCartao,
            ITodosTipoDeComunicacao todosTipoDeComunicacao,
            ITodosTipoDeAutenticacao todosTipoDeAutenticacao,
            IEmpresaLogada empresaLogada)
        {
            _todosOsContratosDeCartaoDeCredito = todosOsContratosDeCartaoDeCredito;
            _todasAsOperadoras = todasAsOperadoras;
            _todosStatusDoContratoDeCartao = todosStatusDoContratoDeCartao;
            _todasOrigemContaContabilCartao = todasOrigemContaContabilCartao;
            _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
            _todosTipoDeIdenticadorDeComprovante = todosTipoDeIdenticadorDeComprovante;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _todosTipoDeConsolidadorDeCartao = todosTipoDeConsolidadorDeCartao;
            _todosTipoDeComunicacao = todosTipoDeComunicacao;
            _todosTipoDeAutenticacao = todosTipoDeAutenticacao;
            _empresaLogada = empresaLogada;
            _permissao = this.Resolve<IPermissao>();
            // The view-permission check runs before InitializeComponent, so if it throws, no
            // controls or grids are built.
            _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContrato, TipoDePermissaoEnum.Visualizar);
            InitializeComponent();

            // Set after InitializeComponent, so it replaces whatever anchoring the designer code
            // gave this grid.
            grdConsolidador.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            // Order matters: the aggregator columns and the FocusedRowChanged subscription must
            // exist before the data is loaded. The contract columns are first built with no
            // aggregator filter, so every operator is listed.
            FormatConsolidadorDeCartao();
            FormatContratoDeCartao();
            // The aggregator grid's combo lookups are loaded only by this constructor path, so new
            // lookup values appear only after the form is reopened.
            FillConsolidadorDeCartao();

            // The Log button is wired here, not in InitializeComponent like the other buttons;
            // wiring it again there would open the log twice per click.
            cmdLog.Click += cmdLog_Click;
        }

        private ContratoDeCartaoDeCredito ObterContratoSelecionado()
        {
            // Throws when no contract row is focused, so callers never get a result for an empty
            // or unfocused grid. The result can still be null if the focused row is not a
            // ContratoDeCartaoDeCredito.
            VerificaSeTemContratoSelecionado();
            // GetRow returns the object bound to that row, and the as-cast gives null instead of
            // throwing for any other type.
            return ViewContrato.GetRow(ViewContrato.FocusedRowHandle) as ContratoDeCartaoDeCredito;
        }

        private ConsolidadorDeCartao ObterConsolidadorSelecionado()
        {
            // Same rule as ObterContratoSelecionado: throws without a focused row, and returns
            // null only for a row of another type.
            VerificaSeTemConsolidadorSelecionado();
            return ViewConsolidador.GetRow(ViewConsolidador.FocusedRowHandle) as ConsolidadorDeCartao;
        }

        /// <summary>
        /// Throws a plain Exception carrying a user-facing message. Each caller's catch block shows
        /// that text through ShowMessageError.
        /// </summary>
        private void VerificaSeTemConsolidadorSelecionado()
        {
            // Fails when the grid is empty or no row is focused, for example right after loading,
            // while focus is still off the rows.
            if (!ViewConsolidador.IsValidRowHandle(ViewConsolidador.FocusedRowHandle))
                throw new Exception("Por favor, selecione um Consolidador.");
        }

        private void VerificaSeTemContratoSelecionado()
        {
            if (!ViewContrato.IsValidRowHandle(ViewContrato.FocusedRowHandle))
                throw new Exception("Por favor, selecione um contrato.");
        }

        /// <summary>
        /// Closes without setting a DialogResult and saves nothing itself.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Opens a blank ContratoDeCartaoDeCredito in Add mode for the focused aggregator. Only the
        /// aggregator must be selected, so this works on an empty contract grid.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Each action checks its own permission, separate from the view permission checked
                // in the constructor.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContratoAdd, TipoDePermissaoEnum.Executar);
                var consolidador = ObterConsolidadorSelecionado();
                // The named pairs are keyed by consolidadorDeCartao, contratoDeCartao and
                // formMode. The Update and Duplicate handlers pass the same three keys.
                var contratoDeCartaoForm = this.Resolve<Contratos.ContratoDeCartaoForm>
                    (new("consolidadorDeCartao", consolidador),
                        new("contratoDeCartao", new ContratoDeCartaoDeCredito()),
                        new("formMode", BoFormMode.Add));

                // A cancelled dialog leaves the grid as it is and shows no success message.
                if (contratoDeCartaoForm.ShowDialog(this) != DialogResult.OK) return;

                // Columns are rebuilt before the data, because the Operadora combo is filtered by
                // the current aggregator's code.
                FormatContratoDeCartao(consolidador);
                FillContratoDeCartao(consolidador);

                // Reached only when the dialog returned OK and both grid steps succeeded.
                this.ShowSucessfullMessage();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Sends the contract object taken from the grid to the dialog in Update mode. Both
        /// selections are required, and a missing one throws before any dialog opens.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContratoUpdate, TipoDePermissaoEnum.Executar);
                var consolidador = ObterConsolidadorSelecionado();
                // Checked after the aggregator, so when nothing is selected the user sees the
                // aggregator message first.
                var contrato = ObterContratoSelecionado();

                var contratoDeCartaoForm = this.Resolve<Contratos.ContratoDeCartaoForm>
                    (new("consolidadorDeCartao", consolidador),
                        new("contratoDeCartao", contrato),
                        new("formMode", BoFormMode.Update));

                if (contratoDeCartaoForm.ShowDialog(this) != DialogResult.OK) return;

                FormatContratoDeCartao(consolidador);
                FillContratoDeCartao(consolidador);

                this.ShowSucessfullMessage();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Steps run in this order: permission, aggregator, contract, confirmation, null guard,
        /// removal, refresh. The user is asked to confirm only once every earlier check has passed.
        /// </summary>
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContratoDelete, TipoDePermissaoEnum.Executar);
                var consolidador = ObterConsolidadorSelecionado();
                var contrato = ObterContratoSelecionado();
                // The selection is checked before asking, so the user is never asked to confirm
                // when nothing is selected.
                if (MessageBox("Deseja excluir permanentimente o contrato selecionados?",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes) return;

                // Covers a focused row that is not a contract; the selection check alone lets such
                // a row through as null.
                if (contrato == null)
                    return;

                // If Remover throws, the catch block shows the error and the grid is not
                // refreshed, so the contract stays listed.
                _servicoDeContratoDeCartaoDeCredito.Remover(contrato);

                FormatContratoDeCartao(consolidador);
                FillContratoDeCartao(consolidador);

                this.ShowSucessfullMessage();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Lists every aggregator without filtering. Only the constructor calls this, so
        /// aggregators are not reloaded after contract changes.
        /// </summary>
        private void FillConsolidadorDeCartao()
        {
            grdConsolidador.DataSource = _todosConsolidadorDeCartao.ObterTodos();
            // Runs after DataSource is set, so column widths fit the values just loaded.
            ViewConsolidador.BestFitColumns();
            // Moves focus off the rows just loaded, so the contracts grid stays empty until the
            // user picks an aggregator. The FocusedRowChanged handler returns early for any handle
            // IsValidRowHandle rejects.
            ViewConsolidador.FocusedRowHandle = -100;
        }

        /// <summary>
        /// The filter reads currentRow.Codigo inside the lambda, which runs only when the grid
        /// enumerates the query. For example, with aggregator Codigo 3 and contracts whose
        /// ConsolidadorCodigo values are 3, 3 and 5, the grid shows two rows.
        /// </summary>
        private void FillContratoDeCartao(ConsolidadorDeCartao currentRow)
        {
            // Loads every contract and filters in memory by aggregator code. The grid receives the
            // deferred query, not a materialised list.
            var contratosFiltrados = _todosOsContratosDeCartaoDeCredito.ObterTodos().Where(x =>
                x.ConsolidadorCodigo == currentRow.Codigo);
            grdContrato.DataSource = contratosFiltrados;
            // Forces the deferred query to run now, so that column widths fit the filtered rows.
            ViewContrato.BestFitColumns();
        }

        /// <summary>
        /// Builds the aggregator grid's columns. Each ComoCombo applies to the field added just
        /// before it, showing the text selector's value for the stored key.
        /// </summary>
        private void FormatConsolidadorDeCartao()
        {
            var todosTipoDeConsolidadorDeCartao = _todosTipoDeConsolidadorDeCartao.ObterTodos();
            var todosTipoDeComunicacao = _todosTipoDeComunicacao.ObterTodos();
            // Each list is fetched once and handed to its combo column.
            var todosTipoDeAutenticacao = _todosTipoDeAutenticacao.ObterTodos();
            // Convert.ToInt32 maps true to 1 and false to 0, so the TemLayout flag can use an
            // int-keyed combo showing "Sim" or "Não".
            var todosDeTemLayout = new Dictionary<int, string>()
            {
                {Convert.ToInt32(true), "Sim"},
                {Convert.ToInt32(false), "Não"},
            }.ToList();

            // Codigo carries the orange-arrow button, which opens the read-only aggregator details
            // in AoClicarNaSetaLaranja.
            ViewConsolidador
                .DefinirColunasCom<ConsolidadorDeCartao>()
                    .IncluirCampo(x => x.Codigo, nameof(ConsolidadorDeCartao.Codigo), false)
                    .ComSetaLaranja(AoClicarNaSetaLaranja)
                    .IncluirCampo(x => x.Nome, nameof(ConsolidadorDeCartao.Nome), false)
                    .IncluirCampo(x => x.Tipo, nameof(ConsolidadorDeCartao.Tipo), false)
                    .ComoCombo(todosTipoDeConsolidadorDeCartao, c => c.Key, c => c.Value)
                    .IncluirCampo(x => x.TemLayout, "Layout Proprio?", false)
                    .ComoCombo(todosDeTemLayout, c => c.Key, c => c.Value)
                    .IncluirCampo(x => x.TipoDeComunicacao, "Tipo De Comunicação", false)
                    .ComoCombo(todosTipoDeComunicacao, c => c.Codigo, c => c.Descricao)
                    .IncluirCampo(x => x.TipoDeAutenticacao, "Tipo De Autenticação", false)
                    .ComoCombo(todosTipoDeAutenticacao, c => c.Codigo, c => c.Descricao)
                ;

            ViewConsolidador.CreateMenuExport();
            // Subscribed here, so calling this method a second time would subscribe the handler
            // twice.
            ViewConsolidador.FocusedRowChanged += ViewConsolidador_FocusedRowChanged;
        }

        /// <summary>
        /// Button handler on the Codigo column of the aggregator grid. It reads the view's focused
        /// row rather than the row that holds the pressed button.
        /// </summary>
        private void AoClicarNaSetaLaranja(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Returns silently instead of throwing, unlike the button actions, because the
                // arrow can be pressed without a valid focused row.
                if (!ViewConsolidador.IsValidRowHandle(ViewConsolidador.FocusedRowHandle)) return;
                // A row that is not a ConsolidadorDeCartao ends the handler quietly, with no
                // message.
                if (!(ViewConsolidador.GetRow(ViewConsolidador.FocusedRowHandle) is ConsolidadorDeCartao consolidador)) return;

                // Opened in Ok mode, and the result is ignored: the grids are not refreshed
                // afterwards.
                var consolidadorDeCartaoForm = this.Resolve<ConsolidadorDeCartaoForm>
                    (new("consolidadorDeCartao", consolidador),
                        new("formMode", BoFormMode.Ok));

                // Any exception from building or showing the dialog is caught below and shown as
                // an error.
                consolidadorDeCartaoForm.ShowDialog(this);
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// The only place where the contract grid follows the aggregator selection. It reads the
        /// row from the event's new handle, not from the view's property.
        /// </summary>
        private void ViewConsolidador_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                var gridView = sender as GridView;
                // When sender is not a GridView, the null-conditional GetRow below yields null and
                // the handler returns.
                if (gridView != null
                    && !gridView.IsValidRowHandle(e.FocusedRowHandle)) return;

                // Pattern-matches and casts in one step. A null gridView or a row of another type
                // leaves the contract grid as it was.
                if (!(gridView?.GetRow(e.FocusedRowHandle) is ConsolidadorDeCartao consolidador)) return;

                // Columns come first, so the Operadora combo is already narrowed to this
                // aggregator's operators when the rows bind.
                FormatContratoDeCartao(consolidador);
                FillContratoDeCartao(consolidador);
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// With no aggregator, all operators go into the combo; with one, only operators whose
        /// ConsolidadorCodigo matches it.
        /// </summary>
        private void FormatContratoDeCartao(ConsolidadorDeCartao consolidador = null)
        {
            // Operators are fetched fresh on every call, which means on every focus change and
            // after every contract action.
            var todasOperadoras = _todasAsOperadoras.ObterTodas();
            // For example, with aggregator Codigo 7 and operators whose ConsolidadorCodigo values
            // are 7, 7 and 2, the combo lists two operators. A contract pointing at the third
            // operator then has no matching combo entry.
            if (consolidador != null)
                todasOperadoras = todasOperadoras
                    .Where(o => o.ConsolidadorCodigo == consolidador.Codigo).ToList();
            var todosDeStatus = _todosStatusDoContratoDeCartao.ObterTodos();
            var todosDeOrigemContaContabil = _todasOrigemContaContabilCartao.ObterTodas();
            // These three lookup lists are also refetched on every call, unlike the aggregator
            // grid's lookups.
            var todosTiposDeIdentificadorDeComprovante = _todosTipoDeIdenticadorDeComprovante.ObterTodos();

            // Clearing first lets this method run on every selection change without piling up
            // duplicate columns.
            ViewContrato.Columns.Clear();

            // Columns are added in display order. Codigo is marked numeric, and each ComoCombo
            // maps the stored code of the field just added to its text.
            ViewContrato
                .DefinirColunasCom<ContratoDeCartaoDeCredito>()
                    .IncluirCampo(x => x.Codigo, nameof(ContratoDeCartaoDeCredito.Codigo), false)
                    .ComoNumerico()
                    .IncluirCampo(x => x.NumeroDoContrato, "N° do Contrato", false)
                    .IncluirCampo(x => x.Descricao, "Descrição", false)
                    .IncluirCampo(x => x.OperadoraCodigo, "Operadora", false)
                    .ComoCombo(todasOperadoras, c => c.Codigo, c => c.Nome)
                    .IncluirCampo(x => x.DataInicio, "Data do Contrato", false)
                    .IncluirCampo(x => x.Status, "Status", false)
                    .ComoCombo(todosDeStatus, c => c.Key, c => c.Value)
                    .IncluirCampo(x => x.OrigemConta, "Origem das Contas", false)
                    .ComoCombo(todosDeOrigemContaContabil, c => c.Key, c => c.Value)
                    .IncluirCampo(x => x.IdentificarComprovantePor, "Identificar Comprovante por", false)
                    .ComoCombo(todosTiposDeIdentificadorDeComprovante, c => c.Key, c => c.Value);

            // The grid is read-only; contracts change only through ContratoDeCartaoForm.
            ViewContrato.SetAllEditable(false);
            // Runs on every rebuild, right after the columns are recreated.
            ViewContrato.CreateMenuExport();
        }

        /// <summary>
        /// Asks the service for a copy of the focused contract and opens it in Add mode for the
        /// focused aggregator.
        /// </summary>
        private void cmdDuplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Duplicating is gated by the Update permission, not the Add permission.
                _permissao.TemPermisssao(Seguranca.ConciliacaoDeCartaoContratoUpdate, TipoDePermissaoEnum.Executar);
                // Read before the contract, so a missing aggregator is reported ahead of a missing
                // contract.
                var consolidador = ObterConsolidadorSelecionado();
                // The copy comes from the service and opens in Add mode, so accepting the dialog
                // goes through the same path as a new contract.
                var contrato = _servicoDeContratoDeCartaoDeCredito.Duplicar(ObterContratoSelecionado());

                var contratoDeCartaoForm = this.Resolve<Contratos.ContratoDeCartaoForm>
                    (new("consolidadorDeCartao", consolidador),
                        new("contratoDeCartao", contrato),
                        new("formMode", BoFormMode.Add));

                // A cancelled dialog skips the refresh and the success message.
                if (contratoDeCartaoForm.ShowDialog(this) != DialogResult.OK) return;

                FormatContratoDeCartao(consolidador);
                // Refreshes the same aggregator's contracts, so the accepted copy appears when its
                // ConsolidadorCodigo matches that aggregator.
                FillContratoDeCartao(consolidador);

                this.ShowSucessfullMessage();
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Unlike the other contract actions, no permission check runs here. Only an aggregator
        /// selection is needed.
        /// </summary>
        private void cmdLog_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing selection throws before this point, so the null check only catches a
                // focused row that is not a ConsolidadorDeCartao.
                var consolidador = ObterConsolidadorSelecionado();
                if (consolidador == null)
                    return;

                // The log covers the aggregator, not the focused contract.
                VisualizarLog(consolidador);
            }
            catch (Exception exception)
            {
                this.ShowMessageError(exception);
            }
        }
        /// <summary>
        /// Builds the log filter for one aggregator and shows the matching log list as a modal
        /// dialog.
        /// </summary>
        private void VisualizarLog(ConsolidadorDeCartao consolidadorDeCartao)
        {
            // Entries are matched by company database, class name and aggregator code. Origem is
            // only the caption shown in the log screen.
            var filtroLogCadastro = new FiltroLogCadastro()
            {
                Ambiente = _empresaLogada.CompanyDb,
                Classe = "ConsolidadorDeCartao",
                Objeto = consolidadorDeCartao.Codigo,
                Origem = $"Configurações do Consolidador : {consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}"

            };

            // The parameter name passed to Resolve comes from nameof, so renaming the local
            // variable also changes the argument name the log form receives.
            var listLog = this.Resolve<FormLogCadastroList>
                (new KeyValuePair<string, object>(nameof(filtroLogCadastro), filtroLogCadastro));

            // Blocks until the log list is closed. Nothing on this form is refreshed afterwards.
            listLog.ShowDialog(this);
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a vertical split: aggregators in the 175-pixel top panel and contracts below,
        /// with the action buttons anchored along the bottom edge. Both grid views use the same
        /// highlight colour for focused and selected rows. The Log button's click handler is
        /// attached in the constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new Button();
            this.cmdAdd = new Button();
            this.cmdUpdate = new Button();
            this.cmdRemove = new Button();
            this.spliContainer1 = new SpliContainer();
            this.gbConsolidadores = new GroupBox();
            this.grdConsolidador = new GridControl();
            this.ViewConsolidador = new GridView();
            this.groupBox1 = new GroupBox();
            this.grdContrato = new GridControl();
            this.ViewContrato = new GridView();
            this.cmdDuplicar = new Button();
            this.cmdLog = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            this.spliContainer1.SuspendLayout();
            this.gbConsolidadores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdConsolidador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewConsolidador)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewContrato)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdOK.Location = new Point(10, 449);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 34;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdAdd.Location = new Point(461, 449);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new Size(75, 23);
            this.cmdAdd.TabIndex = 33;
            this.cmdAdd.Text = "Novo";
            this.cmdAdd.Click += new EventHandler(this.cmdAdd_Click);
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdUpdate.Location = new Point(541, 449);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new Size(75, 23);
            this.cmdUpdate.TabIndex = 32;
            this.cmdUpdate.Text = "Editar";
            this.cmdUpdate.Click += new EventHandler(this.cmdUpdate_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdRemove.Location = new Point(621, 449);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new Size(75, 23);
            this.cmdRemove.TabIndex = 31;
            this.cmdRemove.Text = "Remover";
            this.cmdRemove.Click += new EventHandler(this.cmdRemove_Click);
            // 
            // spliContainer1
            // 
            this.spliContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new Point(0, 2);
            this.spliContainer1.Name = "spliContainer1";
            this.spliContainer1.Panel1.Controls.Add(this.gbConsolidadores);
            this.spliContainer1.Panel1.Text = "Panel1";
            this.spliContainer1.Panel2.Controls.Add(this.groupBox1);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new Size(779, 422);
            this.spliContainer1.SplitterPosition = 175;
            this.spliContainer1.TabIndex = 35;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // gbConsolidadores
            // 
            this.gbConsolidadores.Controls.Add(this.grdConsolidador);
            this.gbConsolidadores.Dock = DockStyle.Fill;
            this.gbConsolidadores.Location = new Point(0, 0);
            this.gbConsolidadores.Name = "gbConsolidadores";
            this.gbConsolidadores.Size = new Size(779, 175);
            this.gbConsolidadores.TabIndex = 1;
            this.gbConsolidadores.TabStop = false;
            this.gbConsolidadores.Text = "Consolidadores";
            // 
            // grdConsolidador
            // 
            this.grdConsolidador.Dock = DockStyle.Fill;
            this.grdConsolidador.Font = new Font("Tahoma", 7.25F);
            this.grdConsolidador.Location = new Point(3, 17);
            this.grdConsolidador.MainView = this.ViewConsolidador;
            this.grdConsolidador.Name = "grdConsolidador";
            this.grdConsolidador.Size = new Size(773, 155);
            this.grdConsolidador.TabIndex = 2;
            this.grdConsolidador.ViewCollection.AddRange(new BaseView[] {
            this.ViewConsolidador});
            // 
            // ViewConsolidador
            // 
            this.ViewConsolidador.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewConsolidador.Appearance.FocusedCell.ForeColor = Color.Black;
            this.ViewConsolidador.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewConsolidador.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewConsolidador.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewConsolidador.Appearance.FocusedRow.ForeColor = Color.Black;
            this.ViewConsolidador.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewConsolidador.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewConsolidador.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewConsolidador.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.ViewConsolidador.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewConsolidador.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewConsolidador.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewConsolidador.Appearance.SelectedRow.ForeColor = Color.Black;
            this.ViewConsolidador.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ViewConsolidador.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ViewConsolidador.GridControl = this.grdConsolidador;
            this.ViewConsolidador.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewConsolidador.Name = "ViewConsolidador";
            this.ViewConsolidador.OptionsDetail.EnableMasterViewMode = false;
            this.ViewConsolidador.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewConsolidador.OptionsView.ColumnAutoWidth = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdContrato);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(779, 241);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contratos Configurados";
            // 
            // grdContrato
            // 
            this.grdContrato.Dock = DockStyle.Fill;
            this.grdContrato.Font = new Font("Tahoma", 7.25F);
            this.grdContrato.Location = new Point(3, 17);
            this.grdContrato.MainView = this.ViewContrato;
            this.grdContrato.Name = "grdContrato";
            this.grdContrato.Size = new Size(773, 221);
            this.grdContrato.TabIndex = 3;
            this.grdContrato.ViewCollection.AddRange(new BaseView[] {
            this.ViewContrato});
            // 
            // ViewContrato
            // 
            this.ViewContrato.Appearance.FocusedCell.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewContrato.Appearance.FocusedCell.ForeColor = Color.Black;
            this.ViewContrato.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewContrato.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewContrato.Appearance.FocusedRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewContrato.Appearance.FocusedRow.ForeColor = Color.Black;
            this.ViewContrato.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewContrato.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewContrato.Appearance.HideSelectionRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewContrato.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.ViewContrato.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewContrato.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewContrato.Appearance.SelectedRow.BackColor = Color.FromArgb(244, 231, 156);
            this.ViewContrato.Appearance.SelectedRow.ForeColor = Color.Black;
            this.ViewContrato.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ViewContrato.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ViewContrato.GridControl = this.grdContrato;
            this.ViewContrato.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            this.ViewContrato.Name = "ViewContrato";
            this.ViewContrato.OptionsDetail.EnableMasterViewMode = false;
            this.ViewContrato.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewContrato.OptionsView.ColumnAutoWidth = false;
            // 
            // cmdDuplicar
            // 
            this.cmdDuplicar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdDuplicar.Location = new Point(701, 449);
            this.cmdDuplicar.Name = "cmdDuplicar";
            this.cmdDuplicar.Size = new Size(75, 23);
            this.cmdDuplicar.TabIndex = 36;
            this.cmdDuplicar.Text = "Duplicar";
            this.cmdDuplicar.Click += new EventHandler(this.cmdDuplicar_Click);
            // 
            // cmdLog
            // 
            this.cmdLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdLog.Location = new Point(91, 449);
            this.cmdLog.Name = "cmdLog";
            this.cmdLog.Size = new Size(75, 23);
            this.cmdLog.TabIndex = 116;
            this.cmdLog.Text = "Log";
            // 
            // ContratoDeCartaoFormList
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 484);
            this.Controls.Add(this.cmdLog);
            this.Controls.Add(this.cmdDuplicar);
            this.Controls.Add(this.spliContainer1);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.cmdRemove);
            this.Name = "ContratoDeCartaoFormList";
            this.Text = "Administração de Consolidadores";
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            this.gbConsolidadores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdConsolidador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewConsolidador)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewContrato)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
