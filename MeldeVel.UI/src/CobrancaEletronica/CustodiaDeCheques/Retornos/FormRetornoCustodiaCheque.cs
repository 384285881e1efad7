/*
 * Drives the screen for cheque custody return files: the user picks a bank contract, lists its
 * returns by status into three tabs, and moves a return through adding or importing, validation,
 * processing, cancelling validation and removal. At construction it resolves its services with
 * Resolve, loads the contracts the user may pick, sets up the grids and fills the two combos. The
 * return selected in the contract combo is stored in _contratoSelecionado, which the listing,
 * import and contract-view actions read. Focusing a return in any tab loads its occurrences into
 * the grid below it, and focusing a processed return also loads its journal entries into
 * grdLancamento. Validation and processing run in a BackgroundWorker behind a modal progress form,
 * and errors go to a dialog or to the status bar depending on whether the environment is hosted.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using Obberel.DI;
using MeldeVel.Dominio.CobrancaBancaria;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.CobrancaEletronica.RertornosBancario.RetornosDeCobranca;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using System;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Form = Obberel.UI.Form;
using MeldeVel.UI.Properties;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques.Retornos
{
    public partial class FormRetornoCustodiaCheque : Obberel.UI.Form
    {
        /// <summary>
        /// Checked at the start of each action against a Seguranca key: ChequeRet in the
        /// constructor, ChequeRetAdd in both add menu items, and ChequeRetDelete,
        /// ChequeRetValidate, ChequeRetProcess and ChequeRetValidateCancel in the buttons; every
        /// check here passes TipoDePermissaoEnum.Visualizar.
        /// </summary>
        private readonly IPermissao _permissao;

        /// <summary>
        /// These services are not constructor parameters; they stay null until
        /// CarregarDadosAuxiliares resolves them, so nothing may use them before that call.
        /// </summary>
        private IServicoCustodiaCheque _servicoCustodiaCheque;
        private IServicoCustodiaDeChequeRetorno _servicoCustodiaDeChequeRetorno;
        private IServicoDeContratoBancario _servicoDeContratoBancario;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        private IEmpresaLocalLogada _empresaLocalLogada;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Every status of CustodiaDeChequeRetornoStatusEnum with its description, loaded once and
        /// used to fill cboStatusRetorno.
        /// </summary>
        private System.Collections.Generic.List<BaseParaEnumerador<CustodiaDeChequeRetornoStatusEnum>> _statusRetorno;
        /// <summary>
        /// Its ListarTituloEContratosSomenteDaBaseLogada flag decides whether contracts come only
        /// from the logged database or from all databases.
        /// </summary>
        private ConfiguracaoGeral _configuracaoGeral;
        /// <summary>
        /// All local companies; the import menu item looks up the selected contract's company here
        /// by EmpresaId.
        /// </summary>
        private System.Collections.Generic.List<EmpresaLocal> _empresasLocals;
        
        /// <summary>
        /// True only when the general parameter asks for it and the company has multiple branches
        /// enabled; it switches the contract list to a branch-filtered query.
        /// </summary>
        private bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Banks returned by ObterBancosLayoutCheque; a contract is offered only if its BancoId is
        /// one of these banks' Id.
        /// </summary>
        private System.Collections.Generic.List<Banco> _bancosLayoutCheque;
        /// <summary>
        /// Contracts offered when no branch filtering applies, already narrowed by bank layout and
        /// custody parameters.
        /// </summary>
        private System.Collections.Generic.List<ContratoBancario> _contatosBancarios;
        /// <summary>
        /// Both lists stay empty unless _exibirSomenteTituloFilialUsuario is true, because
        /// PreencherFilialUsuario returns right after creating them.
        /// </summary>
        private System.Collections.Generic.List<FilialUsuario> _filiaisUsuario;
        private System.Collections.Generic.List<EmpresaLocal> _empresasLocalUsuario;
        /// <summary>
        /// Set only by CboContrato_SelectedValueChanged from the combo's value; stays null until a
        /// contract is selected.
        /// </summary>
        private ContratoBancario _contratoSelecionado;
        private ITodosOsContratoBancarioParametroCustodiaDeCheque _todosOsContratoBancarioParametroCustodiaDeCheque;
        /// <summary>
        /// Custody parameters of every contract; their ContratoId values are the contract codes
        /// allowed on this screen.
        /// </summary>
        private System.Collections.Generic.List<ContratoBancarioParametroCustodiaDeCheque> _paremetrosCustodiacheque;


        /// <summary>
        /// Any exception during setup, including one thrown by the permission check, is caught
        /// here, so the remaining steps are skipped and the form opens with only what was set up
        /// before the failure.
        /// </summary>
        public FormRetornoCustodiaCheque(IPermissao permissao)
        {
            try
            {
                // Must run first because every later step fills or configures the controls it
                // creates.
                InitializeComponent();
                _permissao = permissao;
                _permissao.TemPermisssao(Seguranca.ChequeRet, TipoDePermissaoEnum.Visualizar);
                CarregarDadosAuxiliares();
                PrepararTela();
            }
            catch (System.Exception exception)
            {
                // Setup errors always go to the status bar here, whatever the hosting environment,
                // unlike ShowMensagemOuStatusBarMensagem.
                ApplicationSAP.GetInstance().StatusBar(exception.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }
        /// <summary>
        /// Resolves the services and loads every list the screen needs, ending with the branch
        /// lists; later steps rely on all of these fields being set.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            _todosOsContratoBancarioParametroCustodiaDeCheque = this.Resolve<ITodosOsContratoBancarioParametroCustodiaDeCheque>();
            // Loaded before anything else that needs it, because the contract codes taken from it
            // decide which contracts are offered.
            _paremetrosCustodiacheque = _todosOsContratoBancarioParametroCustodiaDeCheque.ObterTodos();
            _servicoCustodiaCheque = this.Resolve<IServicoCustodiaCheque>();
            _servicoCustodiaDeChequeRetorno = this.Resolve<IServicoCustodiaDeChequeRetorno>();
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            _statusRetorno = _todosOsEnumeradores.ObterTodos<CustodiaDeChequeRetornoStatusEnum>();

            IServicoDeConfiguracoesGerais servicoConfiguracoes = this.Resolve<IServicoDeConfiguracoesGerais>();
            _configuracaoGeral = servicoConfiguracoes.Obter();
            _empresasLocals = _servicoDeEmpresaLocal.ObterTodas();

            Dominio.ParametroGerais.ParametroGeral parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // A missing general parameter counts as false.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null ? parametroGeral.ExibirSomenteTituloFilialUsuario : false;
            DetalheDaEmpresa detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // The flag survives only if the company detail exists and has multiple branches: a
            // parameter set to true with MultiplasFiliaisAtivada false ends as false.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;

            // Contract codes that have cheque custody parameters; a contract must have its Codigo
            // in this list to be offered.
            System.Collections.Generic.List<int> contratoIdsCustodiaCheque = (from c in _paremetrosCustodiacheque
                                                                               select c.ContratoId).ToList();
            _bancosLayoutCheque = _servicoCustodiaCheque.ObterBancosLayoutCheque();

            // For example, with the flag on and a contract of the logged database whose bank has a
            // cheque layout and whose code has a custody parameter, it is kept; a contract from
            // another database is dropped before the other tests.
            _contatosBancarios = _configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada ?
                                    _servicoDeContratoBancario.ObterPor(_empresaLocalLogada.BancoDeDados).Where(c => _bancosLayoutCheque.Exists(b => b.Id == c.BancoId) && contratoIdsCustodiaCheque.Contains(c.Codigo)).ToList() :
                                    _servicoDeContratoBancario.ObterTodos().Where(c => _bancosLayoutCheque.Exists(b => b.Id == c.BancoId) && contratoIdsCustodiaCheque.Contains(c.Codigo)).ToList();

            // Runs last because it reads _exibirSomenteTituloFilialUsuario, computed above.
            PreencherFilialUsuario();
        }

        /// <summary>
        /// Builds the user's branches and their local companies, which PreencherComboContratos
        /// turns into the EmpresasIds of its contract filter.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            _filiaisUsuario = new System.Collections.Generic.List<FilialUsuario>();
            _empresasLocalUsuario = new System.Collections.Generic.List<EmpresaLocal>();
            // Leaves both lists empty when branch filtering is off; PreencherComboContratos does
            // not read them in that case.
            if (!_exibirSomenteTituloFilialUsuario) return;

            // The user's branches are looked up by the connected user's UserName, and their
            // FilialCodigo values select the local companies.
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
            FiltroEmpresaLocal filtroEmpresaLocal = new FiltroEmpresaLocal()
            {
                CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList()
            };

            _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtroEmpresaLocal);
            // Adds a company with code 0 so that code 0 is part of EmpresasIds in the contract
            // filter.
            _empresasLocalUsuario.Add(new EmpresaLocal() { Codigo = 0, NomeDaEmpresa = "Empresa sem cadastro para filtro de empresa do usuário" });
        }

        /// <summary>
        /// FormatarControles attaches the grids' focus handlers before any data arrives, and
        /// AssinarEventos attaches the contract combo handler before PreencherControles fills that
        /// combo, so any change event raised while filling reaches
        /// CboContrato_SelectedValueChanged.
        /// </summary>
        private void PrepararTela()
        {
            FormatarControles();
            AssinarEventos();
            PreencherControles();
            CriacaoDeMenus();
        }
        
        private void CriacaoDeMenus()
        {
            CriarMenusParaNovosRetornoCheque();
        }

        /// <summary>
        /// Gives cmdAdd a menu with the two ways of adding returns; a left click on cmdAdd opens it
        /// at the mouse position.
        /// </summary>
        private void CriarMenusParaNovosRetornoCheque()
        {
            var myMenu = new ContextMenuStrip();

            cmdAdd.ContextMenuStrip = myMenu;
            ContextMenuStrip menuNovo = cmdAdd.ContextMenuStrip;
            menuNovo.Items.Add("Selecionar Arquivo", Resources.Text).Click += menuItemSelecionarArquivo_Click;
            menuNovo.Items.Add("Importar Todos", Resources.PrintPreviewHS).Click += menuItemImportacaoAutomatica_Click;
            cmdAdd.ContextMenuStrip = menuNovo;
            cmdAdd.Click += delegate
            {
                cmdAdd.ContextMenuStrip.Show(Cursor.Position);
            };

        }

        /// <summary>
        /// Imports every available return for the selected contract in one call; the service
        /// reports problems through the callback instead of throwing.
        /// </summary>
        private void menuItemImportacaoAutomatica_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRetAdd, TipoDePermissaoEnum.Visualizar);
                Cursor.Current = Cursors.WaitCursor;
                // The three action buttons of the open tab are disabled during the import and
                // re-enabled in finally, whatever the outcome.
                cmdValidade.Enabled = false;
                cmdRemove.Enabled = false;
                cmdAdd.Enabled = false;
                Exception excessao = null;
                string logDeErros = string.Empty;

                // If no contract is selected, reading EmpresaId throws and the catch shows that
                // message; a company not found is passed on as null.
                var empresa = _empresasLocals.FirstOrDefault(x => x.Codigo == _contratoSelecionado.EmpresaId);
                // Each message from the service is appended to logDeErros with no separator, so
                // several messages are joined into one string.
                _servicoCustodiaDeChequeRetorno.ImportacaoRetorno(_contratoSelecionado, empresa, mensagem => { logDeErros += mensagem; });

                // Any collected message turns the operation into an error, and the success message
                // is then not shown.
                if (!string.IsNullOrEmpty(logDeErros)) throw new Exception(logDeErros);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                if (excessao != null) throw excessao;
            }
            catch (System.Exception exception)
            {
                // Prefers the inner exception's message, so a wrapped service error is shown by
                // its own text.
                string errorMessage = exception.InnerException?.Message ?? exception.Message;
                ShowMensagemOuStatusBarMensagem(new System.Exception(errorMessage));
            }
            finally
            {
                cmdValidade.Enabled = true;
                cmdRemove.Enabled = true;
                cmdAdd.Enabled = true;
            }
        }

        /// <summary>
        /// Adds one return file chosen by the user to the selected contract and then reloads the
        /// lists with the current filters.
        /// </summary>
        private void menuItemSelecionarArquivo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRetAdd, TipoDePermissaoEnum.Visualizar);
                var contrato = _contratoSelecionado;
                // A null contract or one with code 0 stops here with an error dialog before the
                // file dialog opens.
                if (contrato == null || contrato.Codigo == 0) throw new System.Exception("Nenhum contrato selecionado!");

                var oOpenDialog = new OpenFileDialog();

                // Cancelling the file dialog leaves the method with nothing added.
                if (oOpenDialog.ShowDialog(this) != DialogResult.OK) return;
                var arquivoRetorno = oOpenDialog.FileName;

                Cursor.Current = Cursors.WaitCursor;
                _servicoCustodiaDeChequeRetorno.AdicionarRetorno(contrato, arquivoRetorno);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                // Reloads with the current status and date filters, so the new return appears only
                // if it matches them.
                AplicarFiltroRetorno();
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        private void PreencherControles()
        {
            PreencherComboContratos();
            PreencherComboStatus();
        }

        /// <summary>
        /// Each status becomes a combo entry keyed by its integer value; NaoEspecificado is
        /// selected by default, which AplicarFiltroRetorno treats as loading all three tabs.
        /// </summary>
        private void PreencherComboStatus()
        {
            cboStatusRetorno.ValidValues.Clear();
            foreach (var item in _statusRetorno)
            {
                cboStatusRetorno.ValidValues.Add(item.ID.To<int>(), item.Description);
            }

            cboStatusRetorno.Select(CustodiaDeChequeRetornoStatusEnum.NaoEspecificado.To<int>(), BoSearchKey.psk_ByValue);
        }

        /// <summary>
        /// Fills the contract combo from _contatosBancarios, or from a fresh branch-filtered query
        /// when _exibirSomenteTituloFilialUsuario is true.
        /// </summary>
        private void PreencherComboContratos()
        {
            try
            {
                System.Collections.Generic.List<int> contratoIdsCustodiaCheque = (from c in _paremetrosCustodiacheque
                                                                                  select c.ContratoId).ToList();
                System.Collections.Generic.List<ContratoBancario> contratos = _contatosBancarios;
                // The branch query repeats the bank and custody-code rules and adds the user's
                // companies, including the code 0 entry added in PreencherFilialUsuario.
                if (_exibirSomenteTituloFilialUsuario)
                {
                    FiltroContratoBancario filtro = new FiltroContratoBancario()
                    {
                        EmpresasIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList(),
                        BancosIds = _bancosLayoutCheque.Select(b => b.Id).ToList(),
                        Codigos = contratoIdsCustodiaCheque
                    };

                    contratos = _servicoDeContratoBancario.ObterPor(filtro);
                }

                // An empty result stops here with the message on the status bar and leaves the
                // combo as it was.
                if (!contratos.Any()) throw new System.Exception("Não há nenhum contrato disponível!");

                cboContrato.ValidValues.Clear();

                foreach (var item in contratos)
                {
                    cboContrato.ValidValues.Add(item.Codigo, item.Descricao);

                }
                // Selects the first contract so a contract is chosen when the form opens.
                cboContrato.Select(contratos.FirstOrDefault()?.Codigo, BoSearchKey.psk_ByValue);
            }
            catch (System.Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Each return grid is paired with the occurrence grid below it, so focusing a return fills
        /// that occurrence grid.
        /// </summary>
        private void FormatarControles()
        {
            FormatarGridRetorno(ViewOpen, ViewOccOpen2);
            FormatarGridRetorno(ViewValidated, ViewOccValidated);
            FormatarGridRetorno(ViewProcessed, ViewOccProcessed);

            // Occurrence columns are set up after the return grids; the open tab's occurrence view
            // gets no row colouring, which FormataGridRetornoOcorrencias decides by view name.
            FormataGridRetornoOcorrencias(ViewOccOpen2);
            FormataGridRetornoOcorrencias(ViewOccValidated);
            FormataGridRetornoOcorrencias(ViewOccProcessed);
            FormataGridRetornoLancametos(viewLancamento);
        }

        /// <summary>
        /// Builds the return columns through the fluent builder, where ComoData and ComoBooleano
        /// apply to the field added just before them, and links the view to its occurrence view.
        /// </summary>
        private void FormatarGridRetorno(GridView view, GridView viewOcorrencia)
        {
            view
                .DefinirColunasCom<CustodiaDeChequeRetorno>()
                .IncluirCampo(r => r.Codigo, "Retorno Nº")
                .IncluirCampo(r => r.Descricao, "Descrição")
                .IncluirCampo(r => r.DataArquivo, "Data do Arquivo")
                .ComoData()
                .IncluirCampo(r => r.DataArquivoRetorno, "Data do Retorno")
                .ComoData()
                .IncluirCampo(r => r.UsuarioProcesso, "Usuário")
                .IncluirCampo(r => r.ErroProcessamento, "Erro no Processamento")
                .ComoBooleano();
            view.CreateMenuExport();
            view.SetColors();
            // Each return grid shows the occurrences of its focused return in its paired grid.
            view.FocusedRowChanged += (sender, e) => PreencheGridRetornoOcorrencia(view, viewOcorrencia);
        }

        /// <summary>
        /// Columns for the journal entries of a processed return; Nº Lançamento gets a link arrow
        /// to the journal posting.
        /// </summary>
        private void FormataGridRetornoLancametos(GridView view)
        {
            view
                .DefinirColunasCom<CustodiaDeChequeRetornoLancamento>()
                .IncluirCampo(r => r.Codigo, "Código", false)
                .NaoPermitirEdicao()
                .IncluirCampo(r => r.RetornoId, "Retorno Nº", false)
                .NaoPermitirEdicao()
                .IncluirCampo(c => c.LancamentoContabilId, "Nº Lançamento", false)
                .ComSetaLaranja(BoLinkedObject.lf_JournalPosting)
                .IncluirCampo(r => r.TotalCredito, "Valor", false)
                .NaoPermitirEdicao()
                .ComoDecimal(2)
                .IncluirCampo(c => c.DataLancamento, "Data do Lançamento", false);
            // These lookups use the property names the builder used as column names, so renaming
            // Codigo or RetornoId on the entity must be matched here.
            view.Columns["Codigo"].Visible = false;
            view.Columns["RetornoId"].Visible = false;
            view.CreateMenuExport();
            view.SetColors();
        }

        /// <summary>
        /// ViewProcessed also has the occurrence handler from FormatarGridRetorno, so focusing a
        /// processed return fills both its occurrence grid and its journal entry grid.
        /// </summary>
        private void AssinarEventos()
        {
            cboContrato.SelectedValueChanged += CboContrato_SelectedValueChanged;
            ViewProcessed.FocusedRowChanged += ViewProcessed_FocusedRowChanged;
            ViewProcessed.FocusedRowLoaded += ViewProcessed_FocusedRowLoaded;
        }

        /// <summary>
        /// Fills the journal entry grid when the focused row finishes loading, with the same steps
        /// as the focus change handler below.
        /// </summary>
        private void ViewProcessed_FocusedRowLoaded(object sender, EventArgs e)
        {
            var view = sender as GridView;
            if (view == null) return;
            var retorno = view.GetFocusedRow() as CustodiaDeChequeRetorno;
            if (retorno == null) return;
            PreencherRetornoLancamento(retorno, viewLancamento);
        }

        private void ViewProcessed_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var view = sender as GridView;
            if (view == null) return;
            var retorno = view.GetFocusedRow() as CustodiaDeChequeRetorno;
            if (retorno == null) return;
            PreencherRetornoLancamento(retorno, viewLancamento);
        }

        /// <summary>
        /// Clears the grid before the query, so if ObterLancamentoContabil throws the grid stays
        /// empty and the exception leaves the event handler.
        /// </summary>
        private void PreencherRetornoLancamento(CustodiaDeChequeRetorno custodiaDeChequeRetorno, GridView view)
        {
            try
            {
                view.BeginDataUpdate();
                view.GridControl.DataSource = null;
                if (custodiaDeChequeRetorno != null) view.GridControl.DataSource = _servicoCustodiaDeChequeRetorno.ObterLancamentoContabil(custodiaDeChequeRetorno.Codigo);
            }
            finally
            {
                // Both callers pass viewLancamento, so this closes the data update opened on the
                // view parameter.
                viewLancamento.EndDataUpdate();
                viewLancamento.BestFitColumns();
                viewLancamento.ExpandAllGroups();
             }
        }

        /// <summary>
        /// Clears every list before reading the new value, so returns of the previous contract are
        /// never shown under the new one.
        /// </summary>
        private void CboContrato_SelectedValueChanged(object sender, System.EventArgs e)
        {
            var valor = (sender as Obberel.UI.ComboBox)?.Selected;
            LimparGrids();

            if (valor == null) return;
            // A null value becomes 0 and ObterPor(0, true) is called; a value of 15 loads contract
            // 15.
            var contrato = ((object)valor.Value ?? 0m).To<int>();
            _contratoSelecionado = _servicoDeContratoBancario.ObterPor(contrato, true);
        }

        /// <summary>
        /// Clears grdOpen, grdValidated, grdProcessed and grdLancamento, then calls
        /// LimparGridsOcorrencia.
        /// </summary>
        private void LimparGrids()
        {
            grdOpen.DataSource = null;
            grdValidated.DataSource = null;
            grdProcessed.DataSource = null;
            grdLancamento.DataSource = null;

            LimparGridsOcorrencia();
        }

        /// <summary>
        /// Defines the occurrence columns, with totals in the footer for the four amounts and a
        /// count for Código; PermitirEdicao follows Data Crédito, the one field set editable here.
        /// </summary>
        private void FormataGridRetornoOcorrencias(GridView pViewOcorrencia)
        {
            pViewOcorrencia
                .DefinirColunasCom<CustodiaDeChequeRetornoOcorrencia>()
                .IncluirCampo(o => o.Codigo, "Código", false)
                .ExibirRodape()
                .QuantidadeNoRodape()
                .IncluirCampo(o => o.OcorrenciaCodigo, "Código Ocorrência")
                .IncluirCampo(o => o.OcorrenciaNome, "Ocorrência")
                .IncluirCampo(o => o.DataOcorrencia, "Data Ocorrência")
                .ComoData()
                .IncluirCampo(o => o.DataCheque, "Data Cheque")
                .ComoData()
                .IncluirCampo(o => o.DataCredito, "Data Crédito")
                .ComoData()
                .PermitirEdicao()
                .IncluirCampo(o => o.EhPreDatado, "Pré-datado")
                .ComoBooleano()
                .IncluirCampo(o => o.ChequeId, "Cheque Id", false)
                .IncluirCampo(o => o.CodigoCheque, "Código Cheque", false)
                .IncluirCampo(o => o.NumeroDoCheque, "Número Cheque")
                .IncluirCampo(o => o.Banco, "Banco")
                .IncluirCampo(o => o.Agencia, "Agência")
                .IncluirCampo(o => o.ContaBancaria, "Conta Bancária")
                .IncluirCampo(o => o.ParceiroCodigo, "Código Parceiro")
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(o => o.ParceiroNome, "Nome Parceiro")
                .IncluirCampo(o => o.ValorCheque, "Valor Cheque")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorIof, "Valor IOF")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorJuros, "Valor Juros")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.ValorOutrasTaxas, "Valor Outras Taxas")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}")
                .IncluirCampo(o => o.Identificado, "Identificado")
                .ComoBooleano()
                .IncluirCampo(o => o.Processado, "Processado")
                .ComoBooleano()
                .IncluirCampo(o => o.DepositoId, "Código Depósito", false)
                .ComSetaLaranja(BoLinkedObject.lf_Deposit)
                .IncluirCampo(o => o.LogDoProcessamento, "Log");

            // Views are told apart by Name, so only the validated and processed occurrence views
            // get row colours.
            if (pViewOcorrencia.Name != ViewOccOpen2.Name)
            {
                pViewOcorrencia.CustomDrawCell += delegate (object s, RowCellCustomDrawEventArgs e)
                {
                    var view = s as GridView;
                    if (view == null) return;
                    if (!view.IsValidRowHandle(e.RowHandle)) return;
                    var row = view.GetRow(e.RowHandle) as CustodiaDeChequeRetornoOcorrencia;
                    if (row == null) return;
                    // A row that is not identified or has any log text is painted OrangeRed; only
                    // an identified row with an empty log is painted LightGreen.
                    if (row.Identificado ==false || !string.IsNullOrEmpty(row.LogDoProcessamento))
                    {
                        e.Appearance.BackColor = Color.OrangeRed;
                    }
                    else
                    {
                        if (row.Identificado)
                            e.Appearance.BackColor = Color.LightGreen;
                    }
                };
            }

            // Every cell edit in an occurrence view is saved at once through
            // pGridView_ValueChanged.
            pViewOcorrencia.CellValueChanged += pGridView_ValueChanged;
            pViewOcorrencia.CreateMenuExport();
            pViewOcorrencia.ImprimirNumeroDeLinhas();

        }

        /// <summary>
        /// Records the edit on the cheque as an occurrence whose text holds the new DataCredito,
        /// then saves the occurrence row.
        /// </summary>
        private void pGridView_ValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                var custodiaDeChequeOcorrencia = (sender as GridView)?.GetRow(e.RowHandle) as CustodiaDeChequeRetornoOcorrencia;
                if (custodiaDeChequeOcorrencia == null) return;
                // Loads the cheque by ChequeId; if none is found, neither the cheque occurrence
                // nor the row update is written.
                var cheque = _servicoCustodiaCheque.ObterPor(custodiaDeChequeOcorrencia.ChequeId);
                var ocorrencia = $"Data de crédito alterada para {custodiaDeChequeOcorrencia.DataCredito}";
                if (cheque == null) return;
                var cheques = new System.Collections.Generic.List<CustodiaDeCheque>() {cheque};
                _servicoCustodiaCheque.GerarOcorrencia(cheques, ocorrencia);

                var ocorrencias = new System.Collections.Generic.List<CustodiaDeChequeRetornoOcorrencia>() { custodiaDeChequeOcorrencia };
                // The edited row is saved as a one-item list after the cheque occurrence is
                // generated.
                _servicoCustodiaDeChequeRetorno.AtualizarOcorrencias(ocorrencias);
            }
            catch (System.Exception exception)
            {
                ShowMensagemOuStatusBarMensagem(exception);
            }
        }

        /// <summary>
        /// Fills an occurrence grid with the occurrences of the return focused in the paired return
        /// grid.
        /// </summary>
        private void PreencheGridRetornoOcorrencia(GridView pViewRetorno, GridView pViewOcorrencia)
        {

            // Starts with an empty list, so an invalid focus or a row that is not a return leaves
            // an empty grid rather than the previous return's occurrences.
            pViewOcorrencia.GridControl.DataSource = new System.Collections.Generic.List<CustodiaDeChequeRetornoOcorrencia>();

            if (!pViewRetorno.IsValidRowHandle(pViewRetorno.FocusedRowHandle)) return;
            var retorno = pViewRetorno.GetFocusedRow() as CustodiaDeChequeRetorno;

            if (retorno == null) return;
            pViewOcorrencia.GridControl.DataSource = _servicoCustodiaDeChequeRetorno.ObterOcorrencias(retorno.Codigo);
            pViewOcorrencia.BestFitColumns();
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception exception)
            {
                ShowMensagemOuStatusBarMensagem(exception);
            }
        }

        /// <summary>
        /// A non-hosted environment shows an error dialog; a hosted one writes the message to the
        /// status bar.
        /// </summary>
        private void ShowMensagemOuStatusBarMensagem(System.Exception exception)
        {
            if (!Connection.Instance.ConnectionParameter.IsHostedEnvironment)
            {
                ShowMessageError(exception, false);
            }
            else
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message, BoMessageTime.bmt_Long, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Also called with null arguments from cmdProcess_Click to reload the lists after
        /// processing; the wait cursor is reset in finally in every case.
        /// </summary>
        private void cmdFilter_Click(object sender, System.EventArgs e)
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
        /// Reads the status filter, clears the three return grids and loads the tab or tabs for
        /// that status for the selected contract.
        /// </summary>
        private void AplicarFiltroRetorno()
        {
            // A null selected value maps to 0 before the cast to the status enum.
            var status = (CustodiaDeChequeRetornoStatusEnum) ((object)cboStatusRetorno.Selected.Value ?? 0m).To<int>();
            LimparGridsOcorrencia();
            // The throw comes after the grids are cleared, so without a contract the lists stay
            // empty and the caller shows the message.
            if (_contratoSelecionado == null) throw new System.Exception("Não há nenhum contrato selecionado!");
            // A status whose numeric value is n selects tab index n - 1, relying on the enum
            // values running one above the tab order Em Aberto, Validados, Processados;
            // NaoEspecificado keeps the current tab.
            tabControl1.SelectedTabPageIndex = status == CustodiaDeChequeRetornoStatusEnum.NaoEspecificado ? tabControl1.SelectedTabPageIndex : status.To<int>() - 1;

            switch (status)
            {
                // With no specific status all three tabs are reloaded, each with its own status.
                case CustodiaDeChequeRetornoStatusEnum.NaoEspecificado:
                    PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Aberto, ViewOpen);
                    PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Validado, ViewValidated);
                    PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Processado, ViewProcessed);
                    break;
                case CustodiaDeChequeRetornoStatusEnum.Aberto:
                    PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Aberto, ViewOpen);
                    break;
                case CustodiaDeChequeRetornoStatusEnum.Validado:
                    PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Validado, ViewValidated);
                    break;
                case CustodiaDeChequeRetornoStatusEnum.Processado:
                    PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Processado, ViewProcessed);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Replaces one return grid's data with the returns of the selected contract in the given
        /// status, within the optional date range.
        /// </summary>
        private void PreencherRetorno(CustodiaDeChequeRetornoStatusEnum statusEnum, GridView pView)
        {
            try
            {
                // This is a static setting, so once it runs it stays off for every control in the
                // process.
                Control.CheckForIllegalCrossThreadCalls = false;

                pView.GridControl.DataSource = null;
                if (_contratoSelecionado != null)
                {
                    FiltroCustodiaDeChequeRetorno filtro = new FiltroCustodiaDeChequeRetorno()
                    {
                        ContratoId = _contratoSelecionado.Codigo,
                        StatusEnum = statusEnum
                    };

                    // A date box counts as set only when its DateTime differs from
                    // DateTime.MinValue; the bound is then parsed from the box's text, which the
                    // mask keeps in day/month/year form.
                    if (txtReturnDateStart.DateTime != System.DateTime.MinValue) filtro.DataArquivoDe = txtReturnDateStart.Text.To<System.DateTime>();
                    if (txtReturnDateEnd.DateTime != System.DateTime.MinValue) filtro.DataArquivoAte = txtReturnDateEnd.Text.To<System.DateTime>();

                    var retornos = _servicoCustodiaDeChequeRetorno.ObterPor(filtro);
                    // Sorted by Codigo descending, so the return with the highest code is listed
                    // first.
                    retornos = retornos.OrderByDescending(s => s.Codigo).ToList();
                    pView.GridControl.DataSource = retornos;
                }
                pView.BestFitColumns();
            }
            finally
            {
                // Runs even when the query throws, and sets a negative handle so the < 0 checks in
                // cmdRemove_Click, cmdValidade_Click and cmdCancelValidate_Click reject the grid
                // until the user focuses a row.
                pView.FocusedRowHandle = -100;
            }
        }

        /// <summary>
        /// Clears the data of the three return grids grdOpen, grdValidated and grdProcessed.
        /// </summary>
        private void LimparGridsOcorrencia()
        {
            grdOpen.DataSource = null;
            grdValidated.DataSource = null;
            grdProcessed.DataSource = null;
        }

        /// <summary>
        /// Resets the date range and status filter and clears the lists; the selected contract is
        /// kept.
        /// </summary>
        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtReturnDateEnd.EditValue = string.Empty;
                txtReturnDateStart.EditValue = string.Empty;
                cboStatusRetorno.Select(CustodiaDeChequeRetornoStatusEnum.NaoEspecificado.To<int>(), BoSearchKey.psk_ByValue);
                LimparGrids();
            }
            catch (System.Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Opens the selected contract's form in OK mode without blocking this form; with no
        /// contract selected nothing happens.
        /// </summary>
        private void contractLinkedButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_contratoSelecionado == null) return;
                FormContratoBancario form = new FormContratoBancario(_contratoSelecionado, BoFormMode.fm_OK_MODE);
                form.Show();

            }
            catch (System.Exception exception)
            {
                ShowMensagemOuStatusBarMensagem(exception);
            }
        }

        /// <summary>
        /// Deletes the focused open return after confirmation and reloads only the open tab.
        /// </summary>
        private void cmdRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRetDelete, TipoDePermissaoEnum.Visualizar);
                // Fails when no row is focused, which includes the state PreencherRetorno leaves
                // after every reload.
                if (ViewOpen.FocusedRowHandle < 0) throw new System.Exception("Não há linha selecionada!");

                if (MessageBox("Deseja remover permanentimente o registro selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                var returnOfBank = ViewOpen.GetRow(ViewOpen.FocusedRowHandle) as CustodiaDeChequeRetorno;
                if (returnOfBank == null) return;
                _servicoCustodiaDeChequeRetorno.Remover(returnOfBank);
                ShowSucessfullMessage("Operação realizada com sucesso.");

                PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Aberto, ViewOpen);
            }
            catch (System.Exception exception)
            {
                ShowMensagemOuStatusBarMensagem(exception);
            }
        }

        /// <summary>
        /// Validates the focused open return on a BackgroundWorker while a modal progress form
        /// shows its steps.
        /// </summary>
        private void cmdValidade_Click(object sender, System.EventArgs e)
        {
            // Set inside the worker when validation fails, and read in finally to flag that
            // return.
            int idRetornoErro = 0;

            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRetValidate, TipoDePermissaoEnum.Visualizar);
                if (ViewOpen.FocusedRowHandle < 0) throw new System.Exception("Não há linha selecionada!");
                if (MessageBox("Deseja validar o arquivo de retorno selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                Cursor.Current = Cursors.WaitCursor;
                var row = ViewOpen.GetRow(ViewOpen.FocusedRowHandle);
                var retorno = row as CustodiaDeChequeRetorno;
                if (retorno == null) return;
                Cursor.Current = Cursors.WaitCursor;
                // The occurrences shown below are used only to size the progress form; an empty or
                // missing list gives a count of 0.
                var ocorrencias = ViewOccOpen2.DataSource as System.Collections.Generic.List<CustodiaDeChequeRetornoOcorrencia> ??
                                  new System.Collections.Generic.List<CustodiaDeChequeRetornoOcorrencia>();
                var processReturnBackGround = new BackgroundWorker();
                var progress = new FormBarraDeProgresso(processReturnBackGround, ocorrencias.Count);
                processReturnBackGround.WorkerReportsProgress = true;
                processReturnBackGround.WorkerSupportsCancellation = true;
                cmdAdd.Enabled = false;
                cmdRemove.Enabled = false;
                cmdValidade.Enabled = false;
                processReturnBackGround.RunWorkerCompleted += ValidadeReturnBackGround_RunWorkerCompleted;
                Exception excessao = null;
                // The worker reports each step through StepProgress and keeps any exception
                // instead of letting it escape the worker thread.
                processReturnBackGround.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoCustodiaDeChequeRetorno.ValidarRetorno(retorno,
                            (posicao, total, mensagem) => { processReturnBackGround.StepProgress(posicao, total, mensagem); });
                        ShowSucessfullMessage("Operação realizada com sucesso.");
                    }
                    catch (Exception exception)
                    {
                        idRetornoErro = retorno.Codigo;
                        excessao = exception;
                    }
                };
                processReturnBackGround.RunWorkerAsync();
                // The dialog is modal, so the lines after it run once the progress form closes.
                progress.ShowDialog(this);
                // Rethrows the worker's exception so the shared catch shows it the same way as any
                // other error.
                if (excessao != null) throw excessao;
            }
            catch (System.Exception exception)
            {
                ShowMensagemOuStatusBarMensagem(exception);
            }
            finally
            {
                // A failed validation reloads the return by its code and saves it with
                // ErroProcessamento set, which the Erro no Processamento column shows; for example
                // a failure on return 42 flags return 42.
                if (idRetornoErro > 0)
                {
                    var retornoErro = _servicoCustodiaDeChequeRetorno.ObterPor(idRetornoErro);
                    retornoErro.ErroProcessamento = true;
                    _servicoCustodiaDeChequeRetorno.Atualizar(retornoErro);
                }
                Cursor.Current = Cursors.Default;
                cmdAdd.Enabled = true;
                cmdRemove.Enabled = true;
                cmdValidade.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the thread that started the worker, re-enables the buttons, clears both
        /// occurrence grids and reloads the open and validated lists.
        /// </summary>
        private void ValidadeReturnBackGround_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cmdAdd.Enabled = true;
            cmdRemove.Enabled = true;
            cmdValidade.Enabled = true;
            grdOccOpen2.DataSource = null;
            grdOccValidated.DataSource = null;
            if (_contratoSelecionado == null) return;
            PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Aberto, ViewOpen);
            PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Validado, ViewValidated);
        }

        /// <summary>
        /// Processes the focused validated return on a BackgroundWorker behind a modal progress
        /// form, after a confirmation that warns the step cannot be undone.
        /// </summary>
        private void cmdProcess_Click(object sender, System.EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRetProcess, TipoDePermissaoEnum.Visualizar);
                if (MessageBox("Realizar a confirmação dos processos de cheques. Depois de realizado não poderá ser cancelado, deseja continuar ?", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No) return;
                Cursor.Current = Cursors.WaitCursor;
                // There is no focus check before this line; when no row is focused the call gives
                // no return and the method leaves before starting the worker.
                var row = ViewValidated.GetRow(ViewValidated.FocusedRowHandle);
                var retorno = row as CustodiaDeChequeRetorno;
                if (retorno == null) return;
                var processReturnBackGround = new BackgroundWorker();
                // The validated occurrences only size the progress form, as in cmdValidade_Click.
                var ocorrencias = ViewOccValidated.DataSource as System.Collections.Generic.List<CustodiaDeChequeRetornoOcorrencia> ??
                                  new System.Collections.Generic.List<CustodiaDeChequeRetornoOcorrencia>();
                var progress = new FormBarraDeProgresso(processReturnBackGround, ocorrencias.Count);
                processReturnBackGround.WorkerReportsProgress = true;
                processReturnBackGround.WorkerSupportsCancellation = true;
                cmdProcess.Enabled = false;
                cmdCancelValidate.Enabled = false;
                processReturnBackGround.RunWorkerCompleted += processReturnBackGround_RunWorkerCompleted;
                Exception excessao = null;

                processReturnBackGround.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        _servicoCustodiaDeChequeRetorno.ProcessarRetorno(retorno,
                            (posicao, total, mensagem) => { processReturnBackGround.StepProgress(posicao, total, mensagem); });

                        ShowSucessfullMessage("Operação realizada com sucesso.");
                    }
                    catch (Exception exception)
                    {
                        excessao = exception;
                    }
                };
                processReturnBackGround.RunWorkerAsync();
                progress.ShowDialog(this);
                // Rethrows the worker's failure so the shared catch shows it; a failure here
                // leaves the return's ErroProcessamento unchanged.
                if (excessao != null) throw excessao;
            }
            catch (System.Exception exception)
            {
                ShowMensagemOuStatusBarMensagem(exception);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Runs on every exit, even after No or a missing row, so the lists are reloaded
                // with the current filters each time.
                cmdFilter_Click(null, null);
            }
        }

        /// <summary>
        /// Re-enables the validated tab buttons, clears grdValidated and grdOccOpen2 and reloads
        /// the validated and processed lists.
        /// </summary>
        private void processReturnBackGround_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cmdProcess.Enabled = true;
            cmdCancelValidate.Enabled = true;
            grdValidated.DataSource = null;
            grdOccOpen2.DataSource = null;
            if (_contratoSelecionado == null) return;
            PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Validado, ViewValidated);
            PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Processado, ViewProcessed);
        }

        /// <summary>
        /// Cancels validation of the focused validated return after confirmation, then reloads the
        /// validated and open lists.
        /// </summary>
        private void cmdCancelValidate_Click(object sender, System.EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRetValidateCancel, TipoDePermissaoEnum.Visualizar);
                if (ViewValidated.FocusedRowHandle < 0) throw new System.Exception("Não há linha selecionada");
                if (MessageBox("Deseja cancelar o arquivo de retorno selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                var retorno = ViewValidated.GetRow(ViewValidated.FocusedRowHandle) as CustodiaDeChequeRetorno;
                if (retorno == null) return;
                _servicoCustodiaDeChequeRetorno.CancelarValidacao(retorno);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                // Both lists are reloaded because the cancelled return leaves the validated query
                // and is expected in the open one.
                PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Validado, ViewValidated);
                PreencherRetorno(CustodiaDeChequeRetornoStatusEnum.Aberto, ViewOpen);
            }
            catch (System.Exception exception)
            {
                ShowMensagemOuStatusBarMensagem(exception);
            }
        }
    }
}
