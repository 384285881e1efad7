/*
 * Manages cheque custody batches for one bank contract at a time, split into an open tab and a
 * processed tab. The constructor checks access, loads the contracts, banks and branch filter the
 * screen needs, and then prepares the screen. That last step subscribes events, formats the grids
 * and fills the contract combo, and selecting the first contract binds both batch grids. Focusing
 * a batch row loads that batch's cheques into the grid below it. _contratoSelecionado is set by
 * the combo and read by the add-batch and contract-link buttons. Most button actions first check
 * their own permission code, and errors go to the status bar or to an error message.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.UI.Comum;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques.Remessas
{
    public partial class FormRemessaCustodiaCheque : Obberel.UI.Form
    {
        /// <summary>
        /// Permission checker used by the constructor and by each action button, each with its own
        /// security code.
        /// </summary>
        private readonly IPermissao _permissao;
        private ITodosOsContratoBancarioParametroCustodiaDeCheque _todosOsContratoBancarioParametroCustodiaDeCheque;
        /// <summary>
        /// Custody parameter records. Their ContratoId values are matched against contract Codigo
        /// values both when loading contracts and when applying the branch filter.
        /// </summary>
        private List<ContratoBancarioParametroCustodiaDeCheque> _paremetrosCustodiacheque;
        private IServicoCustodiaCheque _servicoCustodiaCheque;
        private IServicoDeContratoBancario _servicoDeContratoBancario;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        private IEmpresaLocalLogada _empresaLocalLogada;
        private IServicoCustodiaDeChequeRemessa _servicoCustodiaDeChequeRemessa;
        private IServicoDeConfiguracoesGerais _servicoDeConfiguracoesGerais;
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Combined branch-filter flag, fixed once in CarregarDadosAuxiliares. It decides whether
        /// PreencherFilialUsuario loads anything and whether PreencherContratos queries contracts
        /// by company.
        /// </summary>
        private bool _exibirSomenteTituloFilialUsuario;
        List<BaseParaEnumerador<CustodiaDeChequeStatusEnum>> _statusCustodiaCheque;
        /// <summary>
        /// Banks that have a cheque layout. Used to drop contracts of other banks and, under the
        /// branch filter, as the BancosIds of the contract filter.
        /// </summary>
        private List<Banco> _bancosLayoutCheque;
        /// <summary>
        /// Contract list built at load time. The combo shows it unless the branch filter replaces
        /// it.
        /// </summary>
        private List<ContratoBancario> _contatosBancarios;
        /// <summary>
        /// Empty unless the branch filter is on, in which case it holds the connected user's
        /// branches.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        /// <summary>
        /// Companies of the user's branches plus an extra entry with code 0. It stays empty when
        /// the branch filter is off.
        /// </summary>
        private List<EmpresaLocal> _empresasLocalUsuario;
        /// <summary>
        /// Null until the combo first changes, then replaced on every selection. cmdAdd_Click and
        /// contractLinkedButton_Click depend on it.
        /// </summary>
        private ContratoBancario _contratoSelecionado;

        /// <summary>
        /// Runs in a fixed order: controls first, then the access check, the data load and the
        /// screen setup. An exception skips the remaining steps, but the form object is still
        /// returned to whoever constructed it.
        /// </summary>
        public FormRemessaCustodiaCheque(IPermissao permissao)
        {
            try
            {
                InitializeComponent();
                _permissao = permissao;
                // Checked before any data is loaded. If it throws, the catch shows the message in
                // the status bar and the form is left without loaded data or events.
                _permissao.TemPermisssao(Seguranca.ChequeRem, TipoDePermissaoEnum.Acessar);
                // Must run before PrepararTela, because PreencherContratos reads
                // _contatosBancarios, _empresasLocalUsuario and _bancosLayoutCheque, which this
                // call fills.
                CarregarDadosAuxiliares();
                PrepararTela();
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Resolves every service from the container and caches the lookup lists. The rest of the
        /// form reads these fields instead of resolving services again.
        /// </summary>
        private void CarregarDadosAuxiliares()
        {
            _todosOsContratoBancarioParametroCustodiaDeCheque = this.Resolve<ITodosOsContratoBancarioParametroCustodiaDeCheque>();
            // Loaded before the contract query, because the contract filter below derives its
            // codes from these parameters.
            _paremetrosCustodiacheque = _todosOsContratoBancarioParametroCustodiaDeCheque.ObterTodos();
            _servicoCustodiaCheque = this.Resolve<IServicoCustodiaCheque>();
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            _todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
            _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
            _servicoCustodiaDeChequeRemessa = this.Resolve<IServicoCustodiaDeChequeRemessa>();
            _servicoDeConfiguracoesGerais = this.Resolve<IServicoDeConfiguracoesGerais>();
            var configuracaoGeral = _servicoDeConfiguracoesGerais.Obter();
            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // The flag is true only when the general parameter exists and enables it.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;
            var detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            // The same flag also requires company details with multiple branches enabled, so both
            // settings must be on.
            _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario && detalhesDaEmpresa != null && detalhesDaEmpresa.MultiplasFiliaisAtivada;
            _statusCustodiaCheque = _todosOsEnumeradores.ObterTodos<CustodiaDeChequeStatusEnum>();
            // Example: parameters with ContratoId 3 and 7 give [3, 7], so a contract with Codigo 5
            // is dropped even if its bank has a cheque layout.
            var contratoIdsCustodiaCheque = _paremetrosCustodiacheque.Select(c => c.ContratoId).ToList();
            _bancosLayoutCheque = _servicoCustodiaCheque.ObterBancosLayoutCheque();
            // A contract is offered only if its bank has a cheque layout and a custody parameter
            // exists for its code. The general setting decides whether contracts come from the
            // logged database or from all databases.
            _contatosBancarios = configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada
                ? _servicoDeContratoBancario.ObterPor(_empresaLocalLogada.BancoDeDados, false).Where(c => _bancosLayoutCheque.Exists(b => b.Id == c.BancoId) && contratoIdsCustodiaCheque.Contains(c.Codigo)).ToList()
                : _servicoDeContratoBancario.ObterTodos(false).Where(c => _bancosLayoutCheque.Exists(b => b.Id == c.BancoId) && contratoIdsCustodiaCheque.Contains(c.Codigo)).ToList();

            // This call must follow the flag computation above, because it reads
            // _exibirSomenteTituloFilialUsuario.
            PreencherFilialUsuario();
        }

        /// <summary>
        /// Grid formatting runs before PrepararFiltros, so the batch grids already have their
        /// columns and focus handlers when the first contract selection binds them.
        /// </summary>
        private void PrepararTela()
        {
            AssinarEventos();
            FormatarControles();
            PrepararFiltros();
        }

        /// <summary>
        /// Only the combo and tab events are subscribed here. The grid focus handlers are attached
        /// in the formatting methods, and button clicks are wired in InitializeComponent.
        /// </summary>
        private void AssinarEventos()
        {
            cboContrato.SelectedValueChanged += CboContrato_SelectedValueChanged;
            tabRemessa.SelectedPageChanged += TabRemessa_SelectedPageChanged;
        }

        private void TabRemessa_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Tab pages map to batch statuses by position. Page index 0 plus 1 casts to Aberto and
            // index 1 to Processado, so the tab order and the enum values must stay aligned.
            var opcaoSelcionada = (CustodiaDeChequeRemessaStatusEnum)(tabRemessa.SelectedTabPageIndex + 1);
            // Both cheque grids are emptied on every tab change. If the early return below is
            // taken, they stay empty until a batch row gets focus.
            LimparGridsCheques();
            switch (opcaoSelcionada)
            {
                case CustodiaDeChequeRemessaStatusEnum.Aberto:
                    {
                        // Re-read the focused batch before the rebind, because PreencherRemessa
                        // resets focus. FocarNaRemessa then restores it by code.
                        var remessa = ObterRemessaFocada(viewRemessaAberta);
                        // With no batch focused, for example on an empty grid, the batch list of
                        // that tab is not reloaded.
                        if (remessa is null) return;
                        PreencherRemessa(remessa.ContratoId, opcaoSelcionada, viewRemessaAberta);
                        FocarNaRemessa(remessa.Codigo, viewRemessaAberta);
                        break;
                    }
                case CustodiaDeChequeRemessaStatusEnum.Processado:
                    {
                        var remessa = ObterRemessaFocada(viewRemessaProcessada);
                        if (remessa is null) return;
                        PreencherRemessa(remessa.ContratoId, opcaoSelcionada, viewRemessaProcessada);
                        FocarNaRemessa(remessa.Codigo, viewRemessaProcessada);
                        break;
                    }
            }
        }

        /// <summary>
        /// Clears the cheque grids of both tabs, whichever tab is active.
        /// </summary>
        private void LimparGridsCheques()
        {
            grdChequeAberto.DataSource = null;
            grdChequeProcessado.DataSource = null;
        }

        /// <summary>
        /// The as cast yields null for any row that is not a batch, and callers treat that as
        /// nothing focused.
        /// </summary>
        private CustodiaDeChequeRemessa ObterRemessaFocada(DevExpress.XtraGrid.Views.Grid.GridView pView)
        {
            return pView.GetFocusedRow() as CustodiaDeChequeRemessa;
        }

        private void CboContrato_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var combo = sender as Obberel.UI.ComboBox;
                // A missing combo or empty selection yields contract id 0.
                int contratoId = (combo?.Selected.Value ?? decimal.Zero).To<int>();
                // The selected contract is kept for adding batches and for opening the contract
                // form.
                _contratoSelecionado = _servicoDeContratoBancario.ObterPor(contratoId, true, false);
                // Both status lists are reloaded for the new contract, so switching contracts
                // never leaves batches of the previous contract on either tab.
                PreencherRemessa(contratoId, CustodiaDeChequeRemessaStatusEnum.Aberto, viewRemessaAberta);
                PreencherRemessa(contratoId, CustodiaDeChequeRemessaStatusEnum.Processado, viewRemessaProcessada);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Loads the batches of one status for a contract and binds them to the given view.
        /// Example: batches with codes 4, 9 and 6 are shown as 9, 6, 4.
        /// </summary>
        private void PreencherRemessa(int contratoId, CustodiaDeChequeRemessaStatusEnum statusEnum, DevExpress.XtraGrid.Views.Grid.GridView pView)
        {
            // There is no catch here, so service errors reach the handler of the calling event,
            // which reports them.
            try
            {
                // Cheque grids are cleared first so they never show cheques of a batch that is no
                // longer in the rebound list.
                LimparGridsCheques();
                var remessas = _servicoCustodiaDeChequeRemessa.ObterPor(contratoId, statusEnum);
                // Newest batches come first, ordered by descending code.
                var remessasOrdenadas = remessas.OrderByDescending(r => r.Codigo).ToList();
                // BeginDataUpdate is paired with EndDataUpdate in the finally block, so the view
                // resumes updating even if binding fails.
                pView.BeginDataUpdate();
                pView.GridControl.DataSource = null;
                pView.GridControl.DataSource = remessasOrdenadas;
                pView.BestFitColumns();
            }
            finally
            {
                pView.EndDataUpdate();
                // Focus is reset after every rebind, even if loading failed. Callers that need a
                // row focused call FocarNaRemessa after this method returns.
                pView.FocusedRowHandle = -100;
            }
        }

        private void FormatarControles()
        {
            FormatarGrids();
        }

        private void FormatarGrids()
        {
            FormatarGridRmessaAberto();
            FormatarGridRmessaProcesados();
        }

        /// <summary>
        /// The handler named after the cheque view is attached to the open batch view. Focusing a
        /// batch therefore fills viewChequeAberto.
        /// </summary>
        private void FormatarGridRmessaAberto()
        {
            FormatarGridRemessa(viewRemessaAberta);
            FormatarGridCheques(viewChequeAberto);
            viewRemessaAberta.FocusedRowChanged += ViewChequeAberto_FocusedRowChanged;
        }

        /// <summary>
        /// Same wiring for the processed tab: focus changes on viewRemessaProcessada fill
        /// viewChequeProcessado.
        /// </summary>
        private void FormatarGridRmessaProcesados()
        {
            FormatarGridRemessa(viewRemessaProcessada);
            FormatarGridCheques(viewChequeProcessado);
            viewRemessaProcessada.FocusedRowChanged += ViewChequeProcessado_FocusedRowChanged;
        }

        /// <summary>
        /// One column layout serves both the open and the processed batch grids, so a change here
        /// affects both tabs.
        /// </summary>
        private static void FormatarGridRemessa(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            view
                .DefinirColunasCom<CustodiaDeChequeRemessa>()
                .IncluirCampo(r => r.Codigo, "Remessa Nº")
                .IncluirCampo(r => r.SequenciaRemessa, "Sequência")
                .IncluirCampo(r => r.Descricao, "Descrição")
                .IncluirCampo(r => r.Data, "Data")
                .ComoData()
                .IncluirCampo(r => r.AgenciaEntrega, "Agência de Entrega")
                .IncluirCampo(r => r.Usuario, "Usuário");
            view.CreateMenuExport();
            view.SetColors();
        }

        /// <summary>
        /// Shared by both cheque grids. The value column is summed in the footer with the N2 format
        /// string, so cheques of 100.5 and 20 show a total of 120.50 with two decimals.
        /// </summary>
        private static void FormatarGridCheques(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            view
                .DefinirColunasCom<CustodiaDeChequeRemessaCheque>()
                .ExibirRodape()
                .IncluirCampo(c => c.NumeroCheque, "Número Cheque")
                .QuantidadeNoRodape()
                .IncluirCampo(c => c.DataCheque, "Data Cheque")
                .ComoData()
                .IncluirCampo(c => c.NumeroBanco, "Banco")
                .IncluirCampo(c => c.Agencia, "Agência")
                .IncluirCampo(c => c.Conta, "Conta")
                .IncluirCampo(c => c.CodigoParceiro, "Código Parceiro")
                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(c => c.NomeParceiro, "Nome Parceiro")
                .IncluirCampo(c => c.EhPreDatado, "Pré-datado")
                .ComoBooleano()
                .IncluirCampo(c => c.ValorCheque, "Valor Cheque")
                .ComoDecimal(2)
                .SomarNoRodape("{0:N2}");
            view.CreateMenuExport();
            view.SetColors();
        }

        /// <summary>
        /// Reloads the cheques of the newly focused processed batch. It returns without action when
        /// the sender is not a GridView or no batch row is focused, and errors go only to the
        /// status bar.
        /// </summary>
        private void ViewChequeProcessado_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view is null) return;
                if (view.GetFocusedRow() is not CustodiaDeChequeRemessa remessa) return; ;
                PreencherCheques(remessa.Codigo, viewChequeProcessado);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Counterpart for the open tab. The same silent returns apply, and a failed load shows in
        /// the status bar instead of a message box.
        /// </summary>
        private void ViewChequeAberto_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view is null) return;
                if (view.GetFocusedRow() is not CustodiaDeChequeRemessa remessa) return; ;
                PreencherCheques(remessa.Codigo, viewChequeAberto);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Loads the cheques of one batch and binds them. Every call site passes the batch's Codigo
        /// as remessaId. There is no catch, so callers report any error.
        /// </summary>
        private void PreencherCheques(int remessaId, DevExpress.XtraGrid.Views.Grid.GridView pView)
        {
            try
            {
                pView.BeginDataUpdate();
                var cheques = _servicoCustodiaDeChequeRemessa.ObterRemessaChequesPor(remessaId);
                pView.GridControl.DataSource = null;
                pView.GridControl.DataSource = cheques;
                pView.RefreshData();
                pView.BestFitColumns();
            }
            finally
            {
                pView.EndDataUpdate();
            }

        }

        private void PrepararFiltros()
        {
            PreencherContratos();
        }

        /// <summary>
        /// Starts from the list built at load time and replaces it with a company-filtered service
        /// query when the branch filter is on.
        /// </summary>
        private void PreencherContratos()
        {
            try
            {
                // Same contract-code list as in CarregarDadosAuxiliares, rebuilt for the
                // branch-filter query.
                var contratoIdsCustodiaCheque = _paremetrosCustodiacheque.Select(c => c.ContratoId).ToList();
                var contratos = _contatosBancarios;
                // When the flag is set, PreencherFilialUsuario has always added the code 0 entry,
                // so Any() is true and this branch runs whenever _exibirSomenteTituloFilialUsuario
                // is true.
                if (_exibirSomenteTituloFilialUsuario && _empresasLocalUsuario.Any())
                {
                    // In this branch the list loaded in CarregarDadosAuxiliares is not used, so
                    // ListarTituloEContratosSomenteDaBaseLogada does not affect which contracts
                    // appear.
                    var filtro = new FiltroContratoBancario()
                    {
                        EmpresasIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList(),
                        BancosIds = _bancosLayoutCheque.Select(c => c.Id).ToList()
                    };
                    // The service filter already restricts by company and cheque-layout bank. The
                    // custody-parameter check is reapplied here because the filter does not carry
                    // it.
                    contratos = _servicoDeContratoBancario.ObterPor(filtro).Where(c => contratoIdsCustodiaCheque.Contains(c.Codigo)).ToList();
                }
                // This exception is caught below and only reaches the status bar. The combo is
                // then left without values and no contract is selected.
                if (!contratos.Any()) throw new Exception("Não há nenhum contrato disponível!");
                // Cleared first so that calling this method again would not duplicate combo
                // entries.
                cboContrato.ValidValues.Clear();
                foreach (var contrato in contratos)
                {
                    // Codigo is the combo value read back in CboContrato_SelectedValueChanged, and
                    // Descricao is the text the combo displays.
                    cboContrato.ValidValues.Add(contrato.Codigo, contrato.Descricao);
                }
                // Selecting the first contract raises SelectedValueChanged. AssinarEventos runs
                // before PrepararFiltros so that this first selection already loads both batch
                // grids.
                cboContrato.Select(contratos.FirstOrDefault()?.Codigo);
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        /// <summary>
        /// Fills the branch and company lists used by the contract filter. Example: branches with
        /// codes 1 and 2 give CodigosDeFilial [1, 2], and the companies returned for them get the
        /// code 0 entry appended.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            _filiaisUsuario = new List<FilialUsuario>();
            _empresasLocalUsuario = new List<EmpresaLocal>();
            // Both lists are left empty rather than null when the branch filter is off, so later
            // Any() and Select calls are valid.
            if (!_exibirSomenteTituloFilialUsuario) return;
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
            var filtroEmpresaLocal = new FiltroEmpresaLocal()
            {
                CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList()
            };
            _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtroEmpresaLocal);
            // The entry with code 0 puts 0 into the company filter, so the filter in
            // PreencherContratos also takes code 0 and not only the user's companies.
            _empresasLocalUsuario.Add(new EmpresaLocal() { Codigo = 0, NomeDaEmpresa = "Empresa sem cadastro para filtro de empresa do usuário" });
        }

        /// <summary>
        /// Opens the contract form for the contract last chosen in the combo. Show, unlike
        /// ShowDialog, leaves this form usable while the contract form is open.
        /// </summary>
        private void contractLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing opens until a contract has been loaded from the combo.
                if (_contratoSelecionado is null) return;
                var frm = new FormContratoBancario(_contratoSelecionado);
                frm.Show();
            }
            catch (Exception ex)
            {
                ApplicationSAP.GetInstance().StatusBar(ex.Message);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so a caller using ShowDialog sees OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The same ChequeRemAdd code also gates adding cheques to an existing batch.
                _permissao.TemPermisssao(Seguranca.ChequeRemAdd, TipoDePermissaoEnum.Acessar);
                // Adding a batch requires a selected contract whose code is neither null nor 0.
                if (_contratoSelecionado?.Codigo is null || _contratoSelecionado?.Codigo == 0) throw new Exception("Nenhum contrato selecionado!");
                // The batch is created and shown before cheques are chosen. If the search dialog
                // is cancelled, the new batch stays open with no cheques.
                var remessa = _servicoCustodiaDeChequeRemessa.AdicionarRemessa(_contratoSelecionado);
                // The rebind resets focus, so FocarNaRemessa is needed to highlight the new batch
                // so that its cheques appear under it.
                PreencherRemessa(_contratoSelecionado.Codigo, CustodiaDeChequeRemessaStatusEnum.Aberto, viewRemessaAberta);
                FocarNaRemessa(remessa.Codigo, viewRemessaAberta);
                AdicionarChequesNaRemessa(remessa.Codigo);
                // Reload the cheques from the service so the grid shows what was actually stored.
                PreencherCheques(remessa.Codigo, viewChequeAberto);
                // The success message also appears when the cheque dialog was cancelled, because
                // AdicionarChequesNaRemessa then returns without error.
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Reads the batch again by code and passes it, with the cheques the dialog returns, to the
        /// service.
        /// </summary>
        private void AdicionarChequesNaRemessa(int remessaId)
        {
            var remessa = _servicoCustodiaDeChequeRemessa.ObterPor(remessaId, false);
            // A new search dialog is created on every call, so no earlier selection carries over.
            var frmPesquisarCheque = new FormRemessaCustodiaChequeAberto();
            // Cheques are stored only when the search dialog returns OK.
            if (frmPesquisarCheque.ShowDialog(this) != DialogResult.OK) return;
            _servicoCustodiaDeChequeRemessa.AdicionarChequesRemessa(remessa, frmPesquisarCheque.RemessaCheques);
        }

        private void FocarNaRemessa(int remessaId, DevExpress.XtraGrid.Views.Grid.GridView pView)
        {
            // The cast relies on PreencherRemessa having bound a List<CustodiaDeChequeRemessa> to
            // this grid. Any other data source type throws here.
            var remessas = (List<CustodiaDeChequeRemessa>)pView.GridControl.DataSource;
            // Example: for the list [9, 6, 4] and remessaId 6, index 1 is converted with
            // GetRowHandle. This matters because the row handle can differ from the list index
            // once the user sorts the view. If no batch matches, focus stays where
            // PreencherRemessa left it.
            var remessa = remessas.FirstOrDefault(p => p.Codigo == remessaId);
            if (remessa != null)
                pView.FocusedRowHandle = pView.GetRowHandle(remessas.IndexOf(remessa));
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRemDelete, TipoDePermissaoEnum.Acessar);
                // Checking the row handle first lets an empty grid give a message instead of
                // failing silently. The type check after the confirmation still returns without a
                // message if the row is not a batch.
                if (!viewRemessaAberta.IsValidRowHandle(viewRemessaAberta.FocusedRowHandle)) throw new Exception("Não há remessa selecionada!");
                var msgConfirmar = $"Deseja excluir a remessa selecionada?";
                if (MessageBox(msgConfirmar, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (viewRemessaAberta.GetRow(viewRemessaAberta.FocusedRowHandle) is not CustodiaDeChequeRemessa remessa) return;
                // The service receives the row object taken from the grid, not a fresh copy read
                // by code.
                _servicoCustodiaDeChequeRemessa.Remover(remessa);
                // The removed batch's cheques must not stay visible.
                LimparGridsCheques();
                // Only the open list is reloaded, because an open batch never appears on the
                // processed tab.
                PreencherRemessa(remessa.ContratoId, CustodiaDeChequeRemessaStatusEnum.Aberto, viewRemessaAberta);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdProcess_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRemProcess, TipoDePermissaoEnum.Acessar);
                if (!viewRemessaAberta.IsValidRowHandle(viewRemessaAberta.FocusedRowHandle)) throw new Exception("Não há remessa selecionada!");
                var msgConfirmar = $"Deseja processar a remessa selecionada?";
                if (MessageBox(msgConfirmar, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (viewRemessaAberta.GetRow(viewRemessaAberta.FocusedRowHandle) is not CustodiaDeChequeRemessa remessa) return;
                // Stays false if Processar returns false or throws. In the false case the grids
                // are still reloaded, but no success message is shown.
                var processado = false;
                var worker = new BackgroundWorker();
                // Processing runs on a BackgroundWorker while the progress form is shown modally.
                // The service callback forwards progress through StepProgress.
                var frm = new FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                Exception excessao = null;
                var antes = DateTime.Now;

                worker.DoWork += delegate
                {
                    try
                    {
                        processado = _servicoCustodiaDeChequeRemessa.Processar(remessa, null, null , (progresso, totalProgresso, msg) =>
                        {
                            worker.StepProgress(progresso, totalProgresso, msg);
                        });
                    }
                    catch (Exception ex)
                    {
                        // The exception is captured inside the worker, because an exception thrown
                        // on the background thread would not reach this handler's catch.
                        excessao = ex;
                    }
                };
                // The worker is started before ShowDialog, since ShowDialog blocks until the
                // progress form closes.
                worker.RunWorkerAsync();
                frm.ShowDialog(this);
                // After the dialog closes, a captured exception is rethrown on the UI thread so
                // ShowMessageError reports it.
                if (excessao is not null)
                    throw excessao;
                // Both grids are reloaded because a processed batch moves from the open list to
                // the processed list.
                PreencherRemessa(remessa.ContratoId, CustodiaDeChequeRemessaStatusEnum.Aberto, viewRemessaAberta);
                // The success message sits between the two reloads, so it appears after the open
                // list is refreshed and before the processed list is.
                if (processado)
                    ShowSucessfullMessage("Operação realizada com sucesso.");
                PreencherRemessa(remessa.ContratoId, CustodiaDeChequeRemessaStatusEnum.Processado, viewRemessaProcessada);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Adds cheques to the focused open batch without a confirmation prompt. As in
        /// cmdAdd_Click, a cancelled search dialog still leads to the success message.
        /// </summary>
        private void cmdAddCheque_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRemAdd, TipoDePermissaoEnum.Acessar);
                if (!viewRemessaAberta.IsValidRowHandle(viewRemessaAberta.FocusedRowHandle)) throw new Exception("Não há remessa selecionada!");
                if (viewRemessaAberta.GetRow(viewRemessaAberta.FocusedRowHandle) is not CustodiaDeChequeRemessa remessa) return;
                AdicionarChequesNaRemessa(remessa.Codigo);
                // Only the cheque grid of this batch is reloaded, and the batch list keeps its
                // focus.
                PreencherCheques(remessa.Codigo, viewChequeAberto);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdRemoveBoe_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRemDelete, TipoDePermissaoEnum.Acessar);
                if (!viewRemessaAberta.IsValidRowHandle(viewRemessaAberta.FocusedRowHandle)) throw new Exception("Não há remessa selecionada!");
                if (!viewChequeAberto.IsValidRowHandle(viewChequeAberto.FocusedRowHandle)) throw new Exception("Não há cheque selecionado!");
                var msgConfirmar = $"Deseja excluir o cheque selecionado da remessa?";
                if (MessageBox(msgConfirmar, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (viewRemessaAberta.GetRow(viewRemessaAberta.FocusedRowHandle) is not CustodiaDeChequeRemessa remessa) return;
                // The cheque view allows multi-select, so every selected row is removed, not just
                // the focused one. The focused-row check above only ensures something is selected.
                var remessaCheques = viewChequeAberto.GetSelectedRows().Select(row => viewChequeAberto.GetRow(row) as CustodiaDeChequeRemessaCheque).ToList();
                _servicoCustodiaDeChequeRemessa.RemoverRemessaCheques(remessaCheques);
                // Reloads the cheques of the same batch, so the removed rows disappear while the
                // batch stays focused.
                PreencherCheques(remessa.Codigo, viewChequeAberto);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRemCancel, TipoDePermissaoEnum.Acessar);
                // Works on the processed tab, so its focused row, not the open one, is validated.
                if (!viewRemessaProcessada.IsValidRowHandle(viewRemessaProcessada.FocusedRowHandle)) throw new Exception("Não há linha selecionada!");
                var msgConfirmar = $"Deseja cancelar a remessa processada?";
                if (MessageBox(msgConfirmar, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                if (viewRemessaProcessada.GetRow(viewRemessaProcessada.FocusedRowHandle) is not CustodiaDeChequeRemessa remessa) return;
                // When Cancelar returns false, nothing is refreshed and no message is shown.
                if (!_servicoCustodiaDeChequeRemessa.Cancelar(remessa))
                    return;
                // Cheque grids are cleared because the cancelled batch can leave the processed
                // list.
                LimparGridsCheques();
                // Both status grids are reloaded because cancelling changes the batch's status.
                PreencherRemessa(remessa.ContratoId, CustodiaDeChequeRemessaStatusEnum.Aberto, viewRemessaAberta);
                PreencherRemessa(remessa.ContratoId, CustodiaDeChequeRemessaStatusEnum.Processado, viewRemessaProcessada);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Requires a focused processed batch and a chosen folder. There is no confirmation prompt,
        /// and closing the folder dialog without OK ends the action quietly.
        /// </summary>
        private void cmdSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ChequeRemSaveFile, TipoDePermissaoEnum.Acessar);
                if (!viewRemessaProcessada.IsValidRowHandle(viewRemessaProcessada.FocusedRowHandle)) throw new Exception("Não há linha selecionada!");
                if (viewRemessaProcessada.GetRow(viewRemessaProcessada.FocusedRowHandle) is not CustodiaDeChequeRemessa remessa) return;
                var saveFile = new FolderBrowserDialog();
                if (saveFile.ShowDialog() != DialogResult.OK) return;
                // The file is written into the chosen folder.
                _servicoCustodiaDeChequeRemessa.SalvarArquivo(remessa, saveFile.SelectedPath);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Designer-created controls. Each DataGrid has a matching GridView as its MainView, and
        /// the code binds data and reads rows through those views.
        /// </summary>
        private Obberel.UI.LinkedButton contractLinkedButton;
        private Obberel.UI.ComboBox cboContrato;
        private Obberel.UI.Button cmdOK;
        private Obberel.UI.TabControl tabRemessa;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private System.Windows.Forms.SplitContainer splitOpen;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.Button cmdProcess;
        private Obberel.UI.Button cmdAdd;
        private Obberel.UI.Button cmdRemove;
        private Obberel.UI.DataGrid grdChequeAberto;
        private DevExpress.XtraGrid.Views.Grid.GridView viewChequeAberto;
        private System.Windows.Forms.Panel panel3;
        private Obberel.UI.Button cmdAddBoe;
        private Obberel.UI.Button cmdRemoveBoe;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitProcessed;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.Button cmdCancel;
        private Obberel.UI.Button cmdSaveFile;
        private Obberel.UI.DataGrid grdChequeProcessado;
        private DevExpress.XtraGrid.Views.Grid.GridView viewChequeProcessado;
        private Obberel.UI.StaticText lblContract;
        private Obberel.UI.DataGrid grdRemessaAberta;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRemessaAberta;
        private Obberel.UI.DataGrid grdRemessaProcessada;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRemessaProcessada;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form dispose its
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
        /// Builds the layout: a contract combo row at the top, then the tab control with "Em
        /// Aberto" and "Processadas" pages. Each page is split into a batch grid above a cheque
        /// grid, with button panels. The page order here gives the index mapping used in
        /// TabRemessa_SelectedPageChanged. Only viewChequeAberto has MultiSelect enabled, which
        /// cmdRemoveBoe_Click relies on. cmdAddBoe's click is wired to cmdAddCheque_Click.
        /// </summary>
        private void InitializeComponent()
        {
            contractLinkedButton = new Obberel.UI.LinkedButton();
            cboContrato = new Obberel.UI.ComboBox();
            cmdOK = new Obberel.UI.Button();
            tabRemessa = new Obberel.UI.TabControl();
            tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            splitOpen = new System.Windows.Forms.SplitContainer();
            grdRemessaAberta = new Obberel.UI.DataGrid();
            viewRemessaAberta = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel1 = new System.Windows.Forms.Panel();
            cmdProcess = new Obberel.UI.Button();
            cmdAdd = new Obberel.UI.Button();
            cmdRemove = new Obberel.UI.Button();
            grdChequeAberto = new Obberel.UI.DataGrid();
            viewChequeAberto = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel3 = new System.Windows.Forms.Panel();
            cmdAddBoe = new Obberel.UI.Button();
            cmdRemoveBoe = new Obberel.UI.Button();
            tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            splitProcessed = new System.Windows.Forms.SplitContainer();
            grdRemessaProcessada = new Obberel.UI.DataGrid();
            viewRemessaProcessada = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel2 = new System.Windows.Forms.Panel();
            cmdCancel = new Obberel.UI.Button();
            cmdSaveFile = new Obberel.UI.Button();
            grdChequeProcessado = new Obberel.UI.DataGrid();
            viewChequeProcessado = new DevExpress.XtraGrid.Views.Grid.GridView();
            lblContract = new Obberel.UI.StaticText();
            ((ISupportInitialize)cboContrato.Properties).BeginInit();
            ((ISupportInitialize)tabRemessa).BeginInit();
            tabRemessa.SuspendLayout();
            tabPage1.SuspendLayout();
            ((ISupportInitialize)splitOpen).BeginInit();
            splitOpen.Panel1.SuspendLayout();
            splitOpen.Panel2.SuspendLayout();
            splitOpen.SuspendLayout();
            ((ISupportInitialize)grdRemessaAberta).BeginInit();
            ((ISupportInitialize)viewRemessaAberta).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)grdChequeAberto).BeginInit();
            ((ISupportInitialize)viewChequeAberto).BeginInit();
            panel3.SuspendLayout();
            tabPage2.SuspendLayout();
            ((ISupportInitialize)splitProcessed).BeginInit();
            splitProcessed.Panel1.SuspendLayout();
            splitProcessed.Panel2.SuspendLayout();
            splitProcessed.SuspendLayout();
            ((ISupportInitialize)grdRemessaProcessada).BeginInit();
            ((ISupportInitialize)viewRemessaProcessada).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)grdChequeProcessado).BeginInit();
            ((ISupportInitialize)viewChequeProcessado).BeginInit();
            SuspendLayout();
            // 
            // contractLinkedButton
            // 
            contractLinkedButton.LinkedTo = null;
            contractLinkedButton.Location = new System.Drawing.Point(120, 11);
            contractLinkedButton.Name = "contractLinkedButton";
            contractLinkedButton.Size = new System.Drawing.Size(16, 11);
            contractLinkedButton.TabIndex = 16;
            contractLinkedButton.Text = "linkedButton1";
            contractLinkedButton.Click += new System.EventHandler(contractLinkedButton_Click);
            // 
            // cboContrato
            // 
            cboContrato.DataSourceInformation = null;
            cboContrato.Location = new System.Drawing.Point(160, 11);
            cboContrato.Name = "cboContrato";
            cboContrato.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboContrato.Properties.Appearance.Options.UseFont = true;
            cboContrato.Properties.AutoHeight = false;
            cboContrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cboContrato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboContrato.ShowTextCombo = Obberel.UI.eShowTextCombo.Description;
            cboContrato.Size = new System.Drawing.Size(319, 16);
            cboContrato.TabIndex = 15;
            cboContrato.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cmdOK
            // 
            cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmdOK.Location = new System.Drawing.Point(12, 501);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 21);
            cmdOK.TabIndex = 14;
            cmdOK.Text = "Fechar";
            cmdOK.Click += new System.EventHandler(cmdOK_Click);
            // 
            // tabRemessa
            // 
            tabRemessa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabRemessa.AppearancePage.Header.Options.UseTextOptions = true;
            tabRemessa.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabRemessa.Location = new System.Drawing.Point(11, 34);
            tabRemessa.Name = "tabRemessa";
            tabRemessa.SelectedTabPage = tabPage1;
            tabRemessa.Size = new System.Drawing.Size(778, 462);
            tabRemessa.TabIndex = 13;
            tabRemessa.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPage1, tabPage2 });
            tabRemessa.TabPageWidth = 100;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(splitOpen);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(771, 435);
            tabPage1.Text = "Em Aberto";
            // 
            // splitOpen
            // 
            splitOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            splitOpen.Location = new System.Drawing.Point(3, 3);
            splitOpen.Name = "splitOpen";
            splitOpen.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitOpen.Panel1.Controls.Add(grdRemessaAberta);
            splitOpen.Panel1.Controls.Add(panel1);
            splitOpen.Panel2.Controls.Add(grdChequeAberto);
            splitOpen.Panel2.Controls.Add(panel3);
            splitOpen.Size = new System.Drawing.Size(765, 429);
            splitOpen.SplitterDistance = 208;
            splitOpen.TabIndex = 35;
            // 
            // grdRemessaAberta
            // 
            grdRemessaAberta.Dock = System.Windows.Forms.DockStyle.Fill;
            grdRemessaAberta.DontSavePosition = false;
            grdRemessaAberta.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdRemessaAberta.Location = new System.Drawing.Point(0, 0);
            grdRemessaAberta.MainView = viewRemessaAberta;
            grdRemessaAberta.Name = "grdRemessaAberta";
            grdRemessaAberta.Size = new System.Drawing.Size(765, 179);
            grdRemessaAberta.TabIndex = 1;
            grdRemessaAberta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewRemessaAberta });
            // 
            // viewRemessaAberta
            // 
            viewRemessaAberta.GridControl = grdRemessaAberta;
            viewRemessaAberta.Name = "viewRemessaAberta";
            // 
            // panel1
            // 
            panel1.Controls.Add(cmdProcess);
            panel1.Controls.Add(cmdAdd);
            panel1.Controls.Add(cmdRemove);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 179);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(765, 29);
            panel1.TabIndex = 0;
            // 
            // cmdProcess
            // 
            cmdProcess.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdProcess.Location = new System.Drawing.Point(686, 3);
            cmdProcess.Name = "cmdProcess";
            cmdProcess.Size = new System.Drawing.Size(74, 21);
            cmdProcess.TabIndex = 35;
            cmdProcess.Text = "Processar";
            cmdProcess.Click += new System.EventHandler(cmdProcess_Click);
            // 
            // cmdAdd
            // 
            cmdAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdAdd.Location = new System.Drawing.Point(527, 3);
            cmdAdd.Name = "cmdAdd";
            cmdAdd.Size = new System.Drawing.Size(75, 21);
            cmdAdd.TabIndex = 34;
            cmdAdd.Text = "Nova";
            cmdAdd.Click += new System.EventHandler(cmdAdd_Click);
            // 
            // cmdRemove
            // 
            cmdRemove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdRemove.Location = new System.Drawing.Point(606, 3);
            cmdRemove.Name = "cmdRemove";
            cmdRemove.Size = new System.Drawing.Size(75, 21);
            cmdRemove.TabIndex = 32;
            cmdRemove.Text = "Remover";
            cmdRemove.Click += new System.EventHandler(cmdRemove_Click);
            // 
            // grdChequeAberto
            // 
            grdChequeAberto.Dock = System.Windows.Forms.DockStyle.Fill;
            grdChequeAberto.DontSavePosition = false;
            grdChequeAberto.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdChequeAberto.Location = new System.Drawing.Point(0, 0);
            grdChequeAberto.MainView = viewChequeAberto;
            grdChequeAberto.Name = "grdChequeAberto";
            grdChequeAberto.Size = new System.Drawing.Size(765, 188);
            grdChequeAberto.TabIndex = 37;
            grdChequeAberto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewChequeAberto });
            // 
            // viewChequeAberto
            // 
            viewChequeAberto.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewChequeAberto.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewChequeAberto.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewChequeAberto.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewChequeAberto.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewChequeAberto.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewChequeAberto.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewChequeAberto.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewChequeAberto.DetailHeight = 323;
            viewChequeAberto.GridControl = grdChequeAberto;
            viewChequeAberto.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewChequeAberto.Name = "viewChequeAberto";
            viewChequeAberto.OptionsSelection.EnableAppearanceFocusedCell = false;
            viewChequeAberto.OptionsSelection.MultiSelect = true;
            viewChequeAberto.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            viewChequeAberto.OptionsView.ColumnAutoWidth = false;
            viewChequeAberto.OptionsView.ShowFooter = true;
            viewChequeAberto.OptionsView.ShowGroupPanel = false;
            // 
            // panel3
            // 
            panel3.Controls.Add(cmdAddBoe);
            panel3.Controls.Add(cmdRemoveBoe);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 188);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(765, 29);
            panel3.TabIndex = 36;
            // 
            // cmdAddBoe
            // 
            cmdAddBoe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdAddBoe.Location = new System.Drawing.Point(606, 3);
            cmdAddBoe.Name = "cmdAddBoe";
            cmdAddBoe.Size = new System.Drawing.Size(75, 21);
            cmdAddBoe.TabIndex = 34;
            cmdAddBoe.Text = "Adicionar";
            cmdAddBoe.Click += new System.EventHandler(cmdAddCheque_Click);
            // 
            // cmdRemoveBoe
            // 
            cmdRemoveBoe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmdRemoveBoe.Location = new System.Drawing.Point(686, 3);
            cmdRemoveBoe.Name = "cmdRemoveBoe";
            cmdRemoveBoe.Size = new System.Drawing.Size(76, 21);
            cmdRemoveBoe.TabIndex = 32;
            cmdRemoveBoe.Text = "Remover";
            cmdRemoveBoe.Click += new System.EventHandler(cmdRemoveBoe_Click);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(splitProcessed);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(771, 435);
            tabPage2.Text = "Processadas";
            // 
            // splitProcessed
            // 
            splitProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            splitProcessed.Location = new System.Drawing.Point(3, 3);
            splitProcessed.Name = "splitProcessed";
            splitProcessed.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitProcessed.Panel1.Controls.Add(grdRemessaProcessada);
            splitProcessed.Panel1.Controls.Add(panel2);
            splitProcessed.Panel2.Controls.Add(grdChequeProcessado);
            splitProcessed.Size = new System.Drawing.Size(765, 429);
            splitProcessed.SplitterDistance = 210;
            splitProcessed.TabIndex = 32;
            // 
            // grdRemessaProcessada
            // 
            grdRemessaProcessada.Dock = System.Windows.Forms.DockStyle.Fill;
            grdRemessaProcessada.DontSavePosition = false;
            grdRemessaProcessada.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdRemessaProcessada.Location = new System.Drawing.Point(0, 0);
            grdRemessaProcessada.MainView = viewRemessaProcessada;
            grdRemessaProcessada.Name = "grdRemessaProcessada";
            grdRemessaProcessada.Size = new System.Drawing.Size(765, 184);
            grdRemessaProcessada.TabIndex = 2;
            grdRemessaProcessada.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewRemessaProcessada });
            // 
            // viewRemessaProcessada
            // 
            viewRemessaProcessada.GridControl = grdRemessaProcessada;
            viewRemessaProcessada.Name = "viewRemessaProcessada";
            // 
            // panel2
            // 
            panel2.Controls.Add(cmdCancel);
            panel2.Controls.Add(cmdSaveFile);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 184);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(765, 26);
            panel2.TabIndex = 0;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            cmdCancel.Location = new System.Drawing.Point(585, 2);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(85, 21);
            cmdCancel.TabIndex = 32;
            cmdCancel.Text = "Cancelar";
            cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
            // 
            // cmdSaveFile
            // 
            cmdSaveFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            cmdSaveFile.Location = new System.Drawing.Point(676, 2);
            cmdSaveFile.Name = "cmdSaveFile";
            cmdSaveFile.Size = new System.Drawing.Size(85, 21);
            cmdSaveFile.TabIndex = 31;
            cmdSaveFile.Text = "Salvar arquivo";
            cmdSaveFile.Click += new System.EventHandler(cmdSaveFile_Click);
            // 
            // grdChequeProcessado
            // 
            grdChequeProcessado.Dock = System.Windows.Forms.DockStyle.Fill;
            grdChequeProcessado.DontSavePosition = false;
            grdChequeProcessado.Font = new System.Drawing.Font("Tahoma", 7.25F);
            grdChequeProcessado.Location = new System.Drawing.Point(0, 0);
            grdChequeProcessado.MainView = viewChequeProcessado;
            grdChequeProcessado.Name = "grdChequeProcessado";
            grdChequeProcessado.Size = new System.Drawing.Size(765, 215);
            grdChequeProcessado.TabIndex = 32;
            grdChequeProcessado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { viewChequeProcessado });
            // 
            // viewChequeProcessado
            // 
            viewChequeProcessado.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewChequeProcessado.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            viewChequeProcessado.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewChequeProcessado.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            viewChequeProcessado.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewChequeProcessado.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            viewChequeProcessado.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            viewChequeProcessado.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            viewChequeProcessado.DetailHeight = 323;
            viewChequeProcessado.GridControl = grdChequeProcessado;
            viewChequeProcessado.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            viewChequeProcessado.Name = "viewChequeProcessado";
            viewChequeProcessado.OptionsSelection.EnableAppearanceFocusedCell = false;
            viewChequeProcessado.OptionsView.ColumnAutoWidth = false;
            viewChequeProcessado.OptionsView.ShowFooter = true;
            viewChequeProcessado.OptionsView.ShowGroupPanel = false;
            // 
            // lblContract
            // 
            lblContract.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblContract.LinkedTo = cboContrato;
            lblContract.Location = new System.Drawing.Point(11, 11);
            lblContract.Name = "lblContract";
            lblContract.Size = new System.Drawing.Size(149, 16);
            lblContract.TabIndex = 12;
            lblContract.Text = "Contrato Bancário";
            // 
            // FormRemessaCustodiaCheque
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 534);
            Controls.Add(contractLinkedButton);
            Controls.Add(cboContrato);
            Controls.Add(cmdOK);
            Controls.Add(tabRemessa);
            Controls.Add(lblContract);
            IconOptions.ShowIcon = false;
            Name = "FormRemessaCustodiaCheque";
            Text = "Remessa Custódia Cheque";
            ((ISupportInitialize)cboContrato.Properties).EndInit();
            ((ISupportInitialize)tabRemessa).EndInit();
            tabRemessa.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            splitOpen.Panel1.ResumeLayout(false);
            splitOpen.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitOpen).EndInit();
            splitOpen.ResumeLayout(false);
            ((ISupportInitialize)grdRemessaAberta).EndInit();
            ((ISupportInitialize)viewRemessaAberta).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)grdChequeAberto).EndInit();
            ((ISupportInitialize)viewChequeAberto).EndInit();
            panel3.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            splitProcessed.Panel1.ResumeLayout(false);
            splitProcessed.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitProcessed).EndInit();
            splitProcessed.ResumeLayout(false);
            ((ISupportInitialize)grdRemessaProcessada).EndInit();
            ((ISupportInitialize)viewRemessaProcessada).EndInit();
            panel2.ResumeLayout(false);
            ((ISupportInitialize)grdChequeProcessado).EndInit();
            ((ISupportInitialize)viewChequeProcessado).EndInit();
            ResumeLayout(false);
        }
    }
}
