/*
 * Runs a Windows Forms dialog in which the user lists boletos, transfers between accounts and
 * transfers to suppliers, narrows them by due date, contract, supplier, situation, status and
 * payment type, and marks the rows to return. The constructor reads the general and payment
 * parameters, loads the user's branches when the branch limit is on, prepares the controls and
 * lists once. Each listing has three builders turn the current controls into up to three filters,
 * any of which may be null depending on the payment type; the payment service answers with one
 * mixed list that is bound to the grid. Selection changes keep the count and total label current,
 * and OK sorts the selected rows into the three public lists. The stored contract, the user's
 * branch list and one shared branch filter object are state that several methods read and
 * overwrite.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Tipos.Extensoes;
using Obberel.DI;
using Obberel.DI.B1.BusinessPartners;
using Obberel.UI.Helpers;
using Obberel.UI.Helpers.Extentions;
using Ninject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// Dialog that lists pending boletos, transfers between own accounts and transfers to suppliers
    /// for a payment order, filters them, keeps a running total of the selection and returns the
    /// confirmed rows through the three public lists.
    /// </summary>
    public class SelecaoDePagamentosForm : Obberel.UI.Form 
    {
        /// <summary>
        /// Payment-type catalog: it fills the type combo and gives the captions for the grid's type
        /// column.
        /// </summary>
        private readonly ITodosOsTiposDeMeioDePgto _todosOsTiposDeMeioPgto;
        /// <summary>
        /// Contract in force at start. It is not readonly because a choice in either contract pick
        /// list replaces it. SetContratoSelecionado reads its Codigo without a null check, so the
        /// caller must pass an instance.
        /// </summary>
        private ContratoBancarioDePagamento _contratoBancarioDePagamento;
        /// <summary>
        /// Fixed for the dialog's lifetime and read only in SetContratoSelecionado.
        /// </summary>
        private readonly bool _bloqueiaContrato;
        /// <summary>
        /// Mode text from the caller. It is compared with _processoConsultaPagamentoOnline to
        /// choose which situations the combo offers.
        /// </summary>
        private readonly string _pagamentoOnline;
        /// <summary>
        /// Exclusion-remittance mode. It changes both the situation choices offered and the boleto
        /// situation default used when none is checked.
        /// </summary>
        private readonly bool _ehRemessaExclusao;
        /// <summary>
        /// Contract service. It resolves typed codes, lists the contracts of the user's branches
        /// for the transfer filters and gives the code-to-description dictionary for the grid's
        /// contract column.
        /// </summary>
        private readonly IServicoDoContrato _servicoDoContrato;
        /// <summary>
        /// Status catalog shown through the grid's status combo column.
        /// </summary>
        private readonly ITodosOsBoletoStatus _todosOsBoletoStatus;
        /// <summary>
        /// Situation catalog shown through the grid's situation combo column.
        /// </summary>
        private readonly ITodasAsSituacoesDoBoleto _todasAsSituacoesDoBoleto;
        /// <summary>
        /// Payment service. It runs the listing query and converts the selected grid rows into
        /// boletos and the two transfer types.
        /// </summary>
        private readonly IServicoDePagamento _servicoDePagamento;
        /// <summary>
        /// Catalog of bank payment forms, shown through the grid's bank payment form column.
        /// </summary>
        private readonly ITodosOsTiposDeFormasDePagamentoBanco _todosOsTiposDeFormasDePagamentoBanco;
        /// <summary>
        /// Value of pagamentoOnline that switches the situation choices to the online-payment query
        /// set.
        /// </summary>
        private const string _processoConsultaPagamentoOnline = "CONSULTAR";
        /// <summary>
        /// One filter instance shared by the contract pick list and both transfer filter builders.
        /// Each of them writes CodigoFilial before using it.
        /// </summary>
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        /// <summary>
        /// Set in two steps in the constructor and never changed afterwards.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Connected user, resolved only when the branch limit is on. Its UserName keys the branch
        /// lookup.
        /// </summary>
        private IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Branches of the connected user. It stays null when the branch limit is off.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        /// <summary>
        /// Never null after the constructor. NaoUtilizarFuncionalidadeBoletosSap decides the link
        /// on the boleto key column, and ConsiderarValorMoedaDocumento decides the currency shown
        /// in the total label.
        /// </summary>
        private readonly Parametro _parametroDoPagamento;
        /// <summary>
        /// Company details kept for the currency symbol in the label. The value may be null, and
        /// the label code allows for that.
        /// </summary>
        private readonly DetalheDaEmpresa _detalhesDaEmpresa;

        /// <summary>
        /// Dependencies arrive from the caller, and the remaining services are taken from the
        /// container through Resolve. The constructor ends by listing once. An error raised while
        /// listing is shown as a message, while an error in the setup steps before it propagates to
        /// the caller.
        /// </summary>
        public SelecaoDePagamentosForm(ITodosOsTiposDeMeioDePgto todosOsTiposDeMeioPgto, 
            ContratoBancarioDePagamento contratoSelecionado, bool bloqueiaContrato, string pagamentoOnline, 
            bool ehRemessaExclusao, IServicoDoContrato servicoDoContrato, 
            ITodosOsBoletoStatus todosOsBoletoStatus, ITodasAsSituacoesDoBoleto todasAsSituacoesDoBoleto, 
            IServicoDePagamento servicoDePagamento, 
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco, 
            IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial, 
            ITodosOsParametros todosOsParametros)
        {
            _todosOsTiposDeMeioPgto = todosOsTiposDeMeioPgto;
            _contratoBancarioDePagamento = contratoSelecionado;
            _bloqueiaContrato = bloqueiaContrato;
            _pagamentoOnline = pagamentoOnline;
            _ehRemessaExclusao = ehRemessaExclusao;
            _servicoDoContrato = servicoDoContrato;
            _todosOsBoletoStatus = todosOsBoletoStatus;
            _todasAsSituacoesDoBoleto = todasAsSituacoesDoBoleto;
            _servicoDePagamento = servicoDePagamento;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            // InitializeComponent must run before PrepararTela, because every setup step writes to
            // controls that it creates.
            InitializeComponent();
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;

            // The general parameters may come back null, and the flag below allows for that.
            var paramGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // Listing is limited to the user's branches only when the general parameter asks for
            // it and the company has multiple branches enabled; a missing parameter or missing
            // company details turn the limit off.
            _exibirSomenteTituloFilialUsuario = paramGeral != null && paramGeral.ExibirSomenteTituloFilialUsuario;
            // These company details are used only to refine the branch flag. A second read below
            // is kept in a field.
            DetalheDaEmpresa detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
            _exibirSomenteTituloFilialUsuario = (_exibirSomenteTituloFilialUsuario && detalhesDaEmpresa != null &&
                                                    detalhesDaEmpresa.MultiplasFiliaisAtivada);

            // A missing payment parameter is replaced by a default instance, so later reads of its
            // flags never meet null.
            _parametroDoPagamento = todosOsParametros.Obter() ?? new Parametro();
            // Company details are fetched again for the label's currency. This copy may also be
            // null.
            _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();

            // The order matters: the user's branches must be loaded before PrepararTela and before
            // the first listing, since both use _filiaisUsuario when the branch limit is on.
            PreencherFilialDoUsuario();
            PrepararTela();
            // IniciarComportamentoDaTela is public, so a caller can run the listing again later
            // with whatever the controls then hold.
            IniciarComportamentoDaTela();
        }

        /// <summary>
        /// Loads the branches of the connected user, looked up by the user's login name.
        /// </summary>
        private void PreencherFilialDoUsuario()
        {
            // _usuarioConectado and _filiaisUsuario are filled only when the branch limit is on;
            // every reader of _filiaisUsuario checks the same flag first.
            if (!_exibirSomenteTituloFilialUsuario)
                return;

            _usuarioConectado = this.Resolve<IUsuarioConectado>();
            // The FilialCodigo values of this list feed both the contract branch filter and the
            // boleto filter's FilialIds.
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName); ;
        }

        /// <summary>
        /// Results of the dialog: the selected boletos and transfers, filled when the user
        /// confirms.
        /// </summary>
        public List<Boleto> Boletos { get; set; }
        /// <summary>
        /// Set together with the other two lists in PreencherTransacoesSelecionadas. It stays null
        /// until the user presses OK at least once.
        /// </summary>
        public List<TransferenciaEntreConta> TransferenciasEntreContas { get; set; }
        /// <summary>
        /// Like the other two lists, it is replaced on every press of OK, even when the dialog then
        /// stays open because nothing was selected.
        /// </summary>
        public List<TransferenciaParaCliente> TransferenciasParaClientes { get; set; }

        /// <summary>
        /// Passing buttonListar and empty EventArgs runs exactly the path of a click on Listar.
        /// </summary>
        public void IniciarComportamentoDaTela()
        {
            // The grid is filled once as the dialog opens, using the default filters built in
            // PrepararTela.
            listarPrevisaoButton_Click(buttonListar, new EventArgs());
        }

        /// <summary>
        /// Setup order: the contract pick lists and the starting contract come first, then the
        /// supplier pick list, payment types and grid columns. The situation and status combos are
        /// filled last, so their default checks exist when the first listing reads them.
        /// </summary>
        private void PrepararTela()
        {
            PrepararListaDeSelecaoDeContrato();
            SetContratoSelecionado();
            DefinaEscolhaParceiroDeNegocios();
            PreencherMeioPagamentos();
            // Besides the columns, this step attaches the total handler, so the label follows the
            // selection from the first listing on.
            FormatarListaDeBoletos();
            // The supplier link button stays hidden. The supplier is chosen through the pick list
            // on the code and name edits.
            fornecedorPrevisaoLinked.Visible = false;
            DefinirEscolhasParaComoboExibirSituacaoBoleto();
            DefinirEscolhasParaComoboDeStatusDoBoleto();
            // The label starts at zero selected items and a zero total.
            AtualizarLabelTitulosSelecionados(0.To<int>());
        }

        /// <summary>
        /// Both contract edits share one data source and the same two callbacks. They differ only
        /// in the field the pick list works on, Codigo or Descricao.
        /// </summary>
        private void PrepararListaDeSelecaoDeContrato()
        {
            var todosOsContratos = this.Resolve<ITodasListaDeSelecao<ContratoBancarioDePagamento>>();
            var listaDeSelecaoNumeroContrato = new ListaDeSelecaoParametroContratoDePagamento("Codigo");
            codigoDoContratoEdit.CriarListaDeSelecaoPara(this, todosOsContratos, listaDeSelecaoNumeroContrato, AntesDeSelecionarContrato, AposSelecionarUmContrato);

            var listaDeSelecaoDescricao = new ListaDeSelecaoParametroContratoDePagamento("Descricao");
            nomeDoContratoEdit.CriarListaDeSelecaoPara(this, todosOsContratos, listaDeSelecaoDescricao, AntesDeSelecionarContrato, AposSelecionarUmContrato);
        }

        /// <summary>
        /// Runs before a contract pick list opens. It may put conditions on the event args that
        /// narrow what the list offers.
        /// </summary>
        private void AntesDeSelecionarContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoArgs)
        {
            try
            {
                // A null args object leaves the pick list as it is.
                if (contratoArgs == null)
                    return;

                // Without the branch limit, the contract pick list is left without conditions and
                // shows every contract.
                if (!_exibirSomenteTituloFilialUsuario)
                    return;

                // _filiaisUsuario is filled whenever this line is reached, since the flag was
                // checked just above and the same flag guarded the load.
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial =
                    _filiaisUsuario.Select(x => x.FilialCodigo).ToList();

                var condicoes = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao()
                    {
                        Filtros = new List<object>()
                        {
                            _filtraContratoBancarioDePagamentoPorFilial
                        }
                    }
                };

                // The pick list receives one condition holding the branch filter, so only
                // contracts of the user's branches can be chosen.
                contratoArgs.CondicaoLista = condicoes;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of escaping from the pick-list callback.
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Runs after a choice in either contract pick list. It writes the chosen contract into
        /// both edits, so code and description stay in step whichever edit was used.
        /// </summary>
        private void AposSelecionarUmContrato(object arg1, ListaDeSelecaoEventArg<ContratoBancarioDePagamento> contratoEventArg)
        {
            try
            {
                // Closing the pick list without a choice keeps the contract that was already set.
                if (contratoEventArg.ObjetoSelecionado == null)
                    return;

                codigoDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = contratoEventArg.ObjetoSelecionado.DescricaoComContaEBanco;
                // The chosen contract is stored as well, so ObterContratoSelecionado returns it
                // without asking the service again.
                _contratoBancarioDePagamento = contratoEventArg.ObjetoSelecionado;
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Shows the contract passed to the constructor and applies the caller's lock.
        /// </summary>
        private void SetContratoSelecionado()
        {
            // A contract code of 0 or less means none was passed in, and the edits keep their
            // empty text.
            if (_contratoBancarioDePagamento.Codigo > 0)
            {
                // The code edit's text is compared with this code later in
                // ObterContratoSelecionado, to decide whether the stored contract is still the one
                // in force.
                codigoDoContratoEdit.EditValue = _contratoBancarioDePagamento.Codigo;
                nomeDoContratoEdit.EditValue = _contratoBancarioDePagamento.DescricaoComContaEBanco;
            }
            
            // When the caller locks the contract, both contract edits are disabled so the filter
            // cannot be changed.
            codigoDoContratoEdit.Enabled = nomeDoContratoEdit.Enabled = !_bloqueiaContrato;
        }

        /// <summary>
        /// The helper receives both supplier edits plus the CardCode and CardName columns. The
        /// filters read only the code edit's text.
        /// </summary>
        private void DefinaEscolhaParceiroDeNegocios()
        {
            // The supplier pick list only offers business partners whose card type is supplier.
            var businessPartner = new BusinessPartner(Program.GetCompanyDb());
            // TableQuery wraps the partner table, so a Where condition can be added before the
            // helper uses the query.
            TableQuery tableQuery = new TableQuery(businessPartner);
            tableQuery.Where.Add(new QueryParam(businessPartner.Collumns[BusinessPartner.FieldsName.CardType],
                CardTypeClass.ToStringEnum(eCardType.cSupplier)));

            new ChooseFromListHelper(codigoFornecedorPrevisaoEdit,
                nomeFornecedorPrevisaoEdit, tableQuery, BusinessPartner.FieldsName.CardCode,
                BusinessPartner.FieldsName.CardName, "Parceiros de Negócios");
        }

        /// <summary>
        /// Handler for Listar and for the first listing. Any error, including a contract code that
        /// cannot be parsed, ends the listing and is shown as a message, and the grid keeps its
        /// previous rows.
        /// </summary>
        private void listarPrevisaoButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each builder reads the payment-type combo for itself. All three see the same
                // value, because nothing changes it between the calls.
                FiltroBoletoPagamento filtroBoleto = ObterFiltrosParaBoletos();
                FiltroTransferenciaEntreConta filtroTransferenciaEntreConta = ObterFiltrosParaTransferenciaEntreContas();
                FiltroTransferenciaParaCliente filtroTransferenciaParaCliente = ObterFiltrosParaTransferenciaParaClientes();

                // The service returns a single list of PagamentoSelecao rows that mixes all kinds.
                // Both the grid and the highlight step use that list.
                var pagamentos = _servicoDePagamento.ObterPagamentosParaOrdemDePagamento(filtroBoleto, filtroTransferenciaEntreConta, filtroTransferenciaParaCliente);
                // Replacing the data source drops the rows of the previous listing.
                this.gridDePagamentoSelecao.DataSource = pagamentos;
                // Column widths are fitted again after each bind, because the content changes with
                // every listing.
                this.gridViewDePagamentoSelecao.BestFitColumns();
                // Highlighting runs after binding, because it needs both the new rows and the
                // grid's ContratoOrigem column.
                FormatarCoresPagamentosSemContrato(pagamentos);
            }
            catch(Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Builds the supplier-transfer filter. Example: with type 0, the contract field empty and
        /// the branch limit on for branches 1 and 2, ContratosCodigo holds every contract code the
        /// service returns for those two branches, and the situation and status lists fall back to
        /// Gerado when nothing is checked.
        /// </summary>
        private FiltroTransferenciaParaCliente ObterFiltrosParaTransferenciaParaClientes()
        {
            // The combo value 0 means no payment type chosen. With 0, all three filters are built
            // and all kinds are listed; with a specific type, only the filter for that kind is
            // returned and the others are null.
            TiposDeMeioPagamento MeioPagamento = (TiposDeMeioPagamento)this.tipoDePagamentoCombo.ObterCodigo<int>();
            if (MeioPagamento != TiposDeMeioPagamento.TransferenciaParaFornecedor && MeioPagamento != 0)
                return null;

            // Both ends of the due-date range come from the two date edits. The user may leave
            // either one empty, and Limpar Filtro sets both to null.
            FiltroTransferenciaParaCliente filtroTransferencia = new FiltroTransferenciaParaCliente
            {
                DataVencimentoDe = dataDaPrevisaDeEdit.DateTime.ObterNullIfDateMin(),
                DataVencimentoAte = dataPrevisaoAteEdit.DateTime.ObterNullIfDateMin(),
            };

            // When a contract is chosen, only that contract is used. When none is chosen and
            // listing is limited to the user's branches, the contract list becomes every contract
            // of those branches; otherwise no contract restriction is applied.
            var contratoCodigo = ObterContratoSelecionado().Codigo;
            // ObterContratoSelecionado may query the contract service, and it throws on
            // non-numeric text. Such an error stops the whole listing.
            if (contratoCodigo > 0)
            {
                filtroTransferencia.ContratosCodigo = new List<int> { contratoCodigo };
            }
            else
            {
                if (_exibirSomenteTituloFilialUsuario)
                {
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial =
                        _filiaisUsuario.Select(x => x.FilialCodigo).ToList();

                    // The shared branch filter object has its branch list overwritten before each
                    // use, so it always reflects the current user's branches.
                    List<ContratoBancarioDePagamento> contratoBancarioDePagamentos = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial });
                    // These codes become the only contract restriction of this filter for the
                    // current listing.
                    filtroTransferencia.ContratosCodigo = contratoBancarioDePagamentos.Select(x => x.Codigo).ToList();
                }
            }

            // The supplier code is passed as the typed text. An empty edit leaves the supplier
            // unrestricted.
            if (!string.IsNullOrEmpty(codigoFornecedorPrevisaoEdit.Text))
            {
                filtroTransferencia.CodigoCliente = codigoFornecedorPrevisaoEdit.Text;
            }

            // Transfers reuse the boleto situation and status combos. An empty selection falls
            // back to the "Gerado" situation and status, so the list never goes out without these
            // filters.
            var listaDeSituacao = checkedComboBoxEditSituacaoBoleto.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            if (!listaDeSituacao.Any())
                listaDeSituacao.Add((int)BoletoSituacao.Gerado);

            filtroTransferencia.ListaDeSituacao = listaDeSituacao;

            var listaDeStatus = checkedComboBoxEditBoletoStatus.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            if (!listaDeStatus.Any())
                listaDeStatus.Add((int)BoletoStatus.Gerado);

            filtroTransferencia.ListaDeStatus = listaDeStatus;

            return filtroTransferencia;
        }

        /// <summary>
        /// Reads the freshly bound list, so the highlight reflects only the rows of the current
        /// listing.
        /// </summary>
        private void FormatarCoresPagamentosSemContrato(List<PagamentoSelecao> pagamentos)
        {
            // When no row lacks a contract, every format condition on the view is cleared, so a
            // red highlight from an earlier listing does not carry over.
            if (!pagamentos.Exists(c => c.ContratoOrigem == 0))
            {
                gridViewDePagamentoSelecao.FormatConditions.Clear();
            }
            else
            {
                // The red back color applies to any row whose ContratoOrigem equals 0, which marks
                // payments that have no contract; the last argument applies the style to the whole
                // row rather than a single cell.
                var condition = new StyleFormatCondition(FormatConditionEnum.Equal, gridViewDePagamentoSelecao.Columns["ContratoOrigem"], null, 0, null, true) { Appearance = { BackColor = Color.Red } };
                gridViewDePagamentoSelecao.FormatConditions.Add(condition);
                gridViewDePagamentoSelecao.SetColors();
                // Rows whose ContratoOrigem is 0 cannot stay selected: as soon as the selection
                // changes, this handler walks the selected rows and unselects each of them, so
                // such rows never reach the total or the confirmed choice.
                gridViewDePagamentoSelecao.SelectionChanged += (s, e) =>
                {
                    // The handler works on the sender rather than on the field, and it does
                    // nothing when the sender is not a GridView.
                    var view = s as GridView;

                    if (view == null)
                        return;

                    var selection = view.GetSelectedRows();

                    foreach (var index in selection)
                    {
                        // GetRow returns the bound object for a row handle. The cast gives null
                        // for anything that is not a PagamentoSelecao, and such rows are left
                        // selected.
                        var pagamentoselecao = view.GetRow(index) as PagamentoSelecao;

                        if (pagamentoselecao != null)
                        {
                            if (pagamentoselecao.ContratoOrigem == 0)
                            {
                                view.UnselectRow(index);
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Builds the between-accounts filter. It follows the same rules as the supplier-transfer
        /// filter, except that no supplier code is set and the object is created before the type
        /// check.
        /// </summary>
        private FiltroTransferenciaEntreConta ObterFiltrosParaTransferenciaEntreContas()
        {
            TiposDeMeioPagamento MeioPagamento = (TiposDeMeioPagamento)this.tipoDePagamentoCombo.ObterCodigo<int>();

            // The instance is created even when the method then returns null, and in that case it
            // is discarded.
            var filtroTransferencia = new FiltroTransferenciaEntreConta();

            // Example: type TransferenciaParaFornecedor returns null here, so that listing covers
            // only supplier transfers and boletos.
            if (MeioPagamento != TiposDeMeioPagamento.TransferenciaEntreContas && MeioPagamento != 0)
                return null;

            filtroTransferencia.DataVencimentoDe = dataDaPrevisaDeEdit.DateTime.ObterNullIfDateMin();
            filtroTransferencia.DataVencimentoAte = dataPrevisaoAteEdit.DateTime.ObterNullIfDateMin();

            // The contract rules match the supplier-transfer filter: the one chosen contract, else
            // the contracts of the user's branches when the limit is on, else no contract
            // restriction.
            var contratoCodigo = ObterContratoSelecionado().Codigo;
            if (contratoCodigo > 0)
            {
                filtroTransferencia.ContratosCodigo = new List<int> { contratoCodigo };
            }
            else
            {
                if (_exibirSomenteTituloFilialUsuario)
                {
                    _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial =
                        _filiaisUsuario.Select(x => x.FilialCodigo).ToList();

                    List<ContratoBancarioDePagamento> contratoBancarioDePagamentos = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial });
                    filtroTransferencia.ContratosCodigo = contratoBancarioDePagamentos.Select(x => x.Codigo).ToList();
                }
            }

            // The situation and status defaults match the supplier-transfer filter. Unlike the
            // boleto filter, the exclusion-remittance mode does not change this default.
            var listaDeSituacao = checkedComboBoxEditSituacaoBoleto.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            if (!listaDeSituacao.Any())
            {
                listaDeSituacao.Add((int)BoletoSituacao.Gerado);
            }

            filtroTransferencia.ListaDeSituacao = listaDeSituacao;

            var listaDeStatus = checkedComboBoxEditBoletoStatus.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            if (!listaDeStatus.Any())
            {
                listaDeStatus.Add((int)BoletoStatus.Gerado);
            }

            filtroTransferencia.ListaDeStatus = listaDeStatus;

            return filtroTransferencia;
        }

        /// <summary>
        /// The codes in this combo are cast to TiposDeMeioPagamento by all three filter builders.
        /// </summary>
        private void PreencherMeioPagamentos()
        {
            tipoDePagamentoCombo.PreencherComboDeTiposDeMeioDePagamentos(_todosOsTiposDeMeioPgto);
        }

        /// <summary>
        /// Builds the boleto filter. Example: type 0, contract 12 chosen, nothing checked and no
        /// exclusion remittance give ContratoCodigo 12, SituacaoIds [Gerado], StatusIds [Gerado]
        /// and no TipoPagamento.
        /// </summary>
        private FiltroBoletoPagamento ObterFiltrosParaBoletos()
        {
            TiposDeMeioPagamento MeioPagamento = (TiposDeMeioPagamento)this.tipoDePagamentoCombo.ObterCodigo<int>();

            // Boletos are filtered out only when the type is a transfer between accounts. For a
            // transfer to a supplier a boleto filter is still returned, narrowed later by
            // TipoPagamento.
            if (MeioPagamento == TiposDeMeioPagamento.TransferenciaEntreContas)
                return null;

            FiltroBoletoPagamento filtroBoleto = new FiltroBoletoPagamento
            {
                VencimentoInicio = dataDaPrevisaDeEdit.DateTime.ObterNullIfDateMin(),
                VencimentoTermino = dataPrevisaoAteEdit.DateTime.ObterNullIfDateMin()
            };

            // Only one contract code is ever set here, and only when it is positive. The branch
            // contracts are not expanded for boletos.
            var contratoCodigo = ObterContratoSelecionado().Codigo;
            if (contratoCodigo > 0)
            {
                filtroBoleto.ContratoCodigo = contratoCodigo;
            }

            if (!string.IsNullOrEmpty(codigoFornecedorPrevisaoEdit.Text))
            {
                // The same supplier text feeds the supplier-transfer filter, so one supplier
                // narrows both kinds.
                filtroBoleto.ParceiroCodigo = codigoFornecedorPrevisaoEdit.Text;
            }

            // Boletos are restricted by branch id directly, unlike transfers, which are restricted
            // through the contracts of the branches.
            if (_exibirSomenteTituloFilialUsuario)
            {
                filtroBoleto.FilialIds = _filiaisUsuario.Select(x => x.FilialCodigo).ToList();
            }

            var listaSituacaoDoBoleto = checkedComboBoxEditSituacaoBoleto.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            // With no situation checked, the default depends on the mode: "EmTransferencia" when
            // the dialog serves an exclusion remittance, "Gerado" otherwise.
            if (listaSituacaoDoBoleto.Any())
            {
                // Checked situations are used as they are, whatever the mode.
                filtroBoleto.SituacaoIds = listaSituacaoDoBoleto;
            }
            else
            {
                // The two checks are complementary, so exactly one default list is set.
                if (!_ehRemessaExclusao)
                    filtroBoleto.SituacaoIds = new List<int>() { (int)BoletoSituacao.Gerado };

                if (_ehRemessaExclusao)
                    filtroBoleto.SituacaoIds = new List<int> { (int)BoletoSituacao.EmTransferencia };
            }

            var listaDeBoletoStatus = checkedComboBoxEditBoletoStatus.Properties.GetItems().GetCheckedValues().Cast<int>().ToList();
            // Status falls back to "Gerado" when nothing is checked, the same default as the
            // transfer filters.
            filtroBoleto.StatusIds = listaDeBoletoStatus.Any() ? listaDeBoletoStatus.ToList() : new List<int>() { (int)BoletoStatus.Gerado };

            // TipoPagamento is left unset when no type is chosen, so boletos of every payment type
            // are returned.
            if (Convert.ToInt32(MeioPagamento) == 0)
                return filtroBoleto;

            // Convert.ToInt32 gives the enum's numeric value, and that number is what
            // TipoPagamento receives.
            filtroBoleto.TipoPagamento = Convert.ToInt32(MeioPagamento);

            return filtroBoleto;
        }

        /// <summary>
        /// Fills the situation combo once. The candidate item sets are built as arrays, and only
        /// the last one chosen is added.
        /// </summary>
        private void DefinirEscolhasParaComoboExibirSituacaoBoleto()
        {
            // Default set: Gerado checked and Cancelado unchecked. With neither mode active, the
            // first listing filters on Gerado alone.
            var itensSituacaoBoleto = new[]
            {
                new CheckedListBoxItem
                {
                    CheckState = CheckState.Checked,
                    Description = BoletoSituacao.Gerado.GetDescription(),
                    Value = (int)BoletoSituacao.Gerado,
                    Enabled = true
                },
                new CheckedListBoxItem
                {
                    CheckState = CheckState.Unchecked,
                    Description = BoletoSituacao.Cancelado.GetDescription(),
                    Value = (int)BoletoSituacao.Cancelado,
                    Enabled = true
                }
            };

            // In the online-payment query mode the situation choices become "Pago" (checked) and
            // "EmTransferencia". The exclusion-remittance mode below wins over both and leaves
            // only "EmTransferencia", checked.
            if (!string.IsNullOrEmpty(_pagamentoOnline) && _pagamentoOnline == _processoConsultaPagamentoOnline)
            {
                itensSituacaoBoleto = new[]
                {
                    new CheckedListBoxItem
                    {
                        CheckState = CheckState.Checked,
                        Description = BoletoSituacao.Pago.GetDescription(),
                        Value = (int)BoletoSituacao.Pago,
                        Enabled = true
                    },
                    new CheckedListBoxItem
                    {
                        CheckState = CheckState.Unchecked,
                        Description = BoletoSituacao.EmTransferencia.GetDescription(),
                        Value = (int)BoletoSituacao.EmTransferencia,
                        Enabled = true
                    }
                };
            }

            if (_ehRemessaExclusao)
            {
                itensSituacaoBoleto = new[]
                {
                    new CheckedListBoxItem
                    {
                        CheckState = CheckState.Checked,
                        Description = BoletoSituacao.EmTransferencia.GetDescription(),
                        Value = (int)BoletoSituacao.EmTransferencia,
                        Enabled = true
                    }
                };
            }

            
            // Items are added once, as the dialog is built; the checked states here are the
            // defaults the filters read on the first listing.
            this.checkedComboBoxEditSituacaoBoleto.Properties.Items.AddRange(itensSituacaoBoleto);
        }

        /// <summary>
        /// Offers a single status, Gerado, checked by default. Its caption is a fixed string rather
        /// than an enum description like the situations use.
        /// </summary>
        private void DefinirEscolhasParaComoboDeStatusDoBoleto()
        {
            var statusBoleto = new[]
            {
                new CheckedListBoxItem
                {
                    CheckState = CheckState.Checked,
                    Description = "Gerado",
                    Value = (int)BoletoStatus.Gerado,
                    Enabled = true
                }
            };

            this.checkedComboBoxEditBoletoStatus.Properties.Items.AddRange(statusBoleto);
        }

        /// <summary>
        /// Decides which contract is in force from the stored contract and the code edit's text.
        /// Example: with stored contract 7 and the edit showing 7, the stored object is returned,
        /// but if the user typed 9 the service is asked for code 9.
        /// </summary>
        private ContratoBancarioDePagamento ObterContratoSelecionado()
        {
            // The stored contract wins when it has a positive code and the code field still shows
            // it. Otherwise the typed code is looked up; an empty field gives a blank contract,
            // whose code is not positive and so adds no contract filter.
            if (_contratoBancarioDePagamento?.Codigo > 0 &&
                codigoDoContratoEdit.Text == _contratoBancarioDePagamento.Codigo.ToString())
                return _contratoBancarioDePagamento;

            if (string.IsNullOrEmpty(codigoDoContratoEdit.Text))
                return new ContratoBancarioDePagamento();

            // Convert.ToInt32 throws on text that is not a whole number; the callers catch it and
            // show it as an error.
            return _servicoDoContrato.ObterPorCodigo(Convert.ToInt32(codigoDoContratoEdit.Text));
        }

        private void contratoLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The contract screen comes from the container, is focused on the current contract
                // and shown modeless, so this dialog stays open.
                var contratoForm = this.Resolve<ContratosBancariosForm>();
                // With no contract chosen, a blank contract object is passed to FocarNoContrato.
                var contratoSelecionado = ObterContratoSelecionado();
                contratoForm.FocarNoContrato(contratoSelecionado);
                contratoForm.Show();
                contratoForm.BringToFront();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Declares the grid's columns, links, formats and footer. It then attaches the total
        /// handler and drops the holder column when the parameter requires it.
        /// </summary>
        private void FormatarListaDeBoletos()
        {
            // Catalog and contract dictionaries are read once, while the dialog is built. They
            // feed the combo columns, which show descriptions for stored codes.
            var tiposDeMeioDePagamentoDicionario = _todosOsTiposDeMeioPgto.ObterTodos();
            var situacoesDoBoletoDicionario = _todasAsSituacoesDoBoleto.ObterTodos();
            var tipoDePagamentoBancoDicionario = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            var todosOsContratos = _servicoDoContrato.ObterDicionarioComTodosOsContratos();

            // Columns are declared explicitly, since automatic column creation is off for this
            // view. The third argument of each field is passed as false throughout.
            gridViewDePagamentoSelecao.DefinirColunasCom<PagamentoSelecao>()
                                .IncluirCampo(x => x.ChaveDoBoleto, "Nº Interno", false)
                                .IncluirCampo(x => x.NumeroBoleto, "Nº Pagamento", false)
                                .IncluirCampo(x => x.Status, "Status", false)
                                .ComoCombo(_todosOsBoletoStatus.ObterTodos(), c => c.Key, c => c.Value)
                                .IncluirCampo(x => x.Situacao, "Situação", false)
                                .ComoCombo(situacoesDoBoletoDicionario, c => c.Key, c => c.Value)

                                .IncluirCampo(x => x.NrTransferencia, "Nr.Transferência", false)
                                .IncluirCampo(x => x.ContratoOrigem, "Contrato", false)
                                .ComoCombo(todosOsContratos, c => c.Key, c => c.Value)
                                .IncluirCampo(x => x.Usuario, "Usuário", false)
                                .NaoPermitirEdicao()

                                .IncluirCampo(x => x.FavorecidoContaNome, "Conta Destino", false)
                                .IncluirCampo(x => x.CardCode, "N° do Parceiros", false)
                                .ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                                .IncluirCampo(x => x.CardName, "Nome do Parceiros", false)
                                .IncluirCampo(x => x.DataCriacao, "Data de Lançamento", false)
                                .ComoData()
                                .IncluirCampo(x => x.DataVencimento, "Vencimento", false)
                                .ComoData()
                                .IncluirCampo(x => x.DataVencimentoOriginal, "Vencimento Original", false)
                                .ComoData()
                                .IncluirCampo(x => x.TipoMeioPagamento, "Tipo de Pagamento", false)
                                .ComoCombo(tiposDeMeioDePagamentoDicionario, c => c.Key, c => c.Value)
                                .IncluirCampo(x => x.FavorecidoBanco, "Banco", false)
                                .IncluirCampo(x => x.FavorecidoAgencia, "Agência", false)
                                .IncluirCampo(x => x.FavorecidoConta, "Conta", false)
                                
                                .IncluirCampo(x => x.NumeroPagamento, "Contas a pagar", false)
                                .ComSetaLaranja(BoLinkedObject.lf_VendorPayment)
                                .IncluirCampo(x => x.TotalPagamento, "Total do Pagamento", false)
                                .ComoDecimal(2)
                                .SomarNoRodape("{0:N2}")
                                .IncluirCampo(x => x.FormaDePagamentoBanco, "Forma de Pagamento Banco", false)
                                .ComoCombo(tipoDePagamentoBancoDicionario, c => c.Key, c => c.Value)
                                .IncluirCampo(x => x.TotalPorExtenso, "Extenso", false)
                                .IncluirCampo(x => x.BeneficiarioPagamento, "Beneficiário", false)
                                .IncluirCampo(x => x.Observacoes, "Observações", false)

                                .IncluirCampo(x => x.Projeto, "Projeto", false)
                                .ComSetaLaranja(BoLinkedObject.lf_Project)

                                .IncluirCampo(x => x.ProtocoloPagamentoOnline, "Protocolo de Pagamento Online", false)
                                .IncluirCampo(x => x.DonoTitularNome, "Titular", false)

                                .IncluirCampo(x => x.PermitirRiscoSacado, "Permitir Risco Sacado", false)
                                .IncluirCampo(x => x.NomeDoTerceiro, "Nome do Terceiro", false)
                                .IncluirCampo(x => x.TipoInscricaoTerceiro, "Tipo de Inscrição Terceiro", false)
                                .IncluirCampo(x => x.InscricaoTerceiro, "Inscrição do Terceiro", false)
                                .MultiSelecaoComCheckBox()
                                .ExibirRodape();

            // The boleto key links to the boleto object only when the SAP boleto feature is in
            // use.
            if (!_parametroDoPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                // Runs after the column set is built, because the column must already exist to
                // receive the link.
                this.gridViewDePagamentoSelecao.Columns["ChaveDoBoleto"].ComoSetaLaranja(BoLinkedObject.lf_Boletos);
            }

            // Adds the export menu to the grid view.
            gridViewDePagamentoSelecao.CreateMenuExport();

			gridViewDePagamentoSelecao.ImprimirNumeroDeLinhas();

            // Attached once here. It recomputes the label on every selection change.
            gridViewDePagamentoSelecao.SelectionChanged += gridViewDePagamentoSelecao_SelectionChanged;

            // The holder column is removed unless the general parameter enables data ownership; a
            // missing parameter also removes it.
            RemoverColunasTitularSeNecessario();
        }

        /// <summary>
        /// Errors while totalling are shown instead of being thrown out of the grid event.
        /// </summary>
        private void gridViewDePagamentoSelecao_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                SomarTotalizador();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Reads the general parameters again, through a separate service from the one used in the
        /// constructor.
        /// </summary>
        private void RemoverColunasTitularSeNecessario()
        {
            var servico = this.Resolve<IServicoDeParametrosGerais>();
            var parametro = servico.Obter();
            // Columns["DonoTitularNome"] must exist at this point, so this runs after the column
            // set above is built.
            if (parametro != null && parametro.HabilitarPropriedadeDados) return;

            // The column is removed from the view's collection rather than hidden.
            gridViewDePagamentoSelecao.Columns.Remove(
                gridViewDePagamentoSelecao.Columns["DonoTitularNome"]);
        }

        /// <summary>
        /// Resets the filter controls to empty. The contract edits are not touched, so a chosen or
        /// locked contract stays in force.
        /// </summary>
        private void LimparFiltros(object sender, EventArgs e)
        {
            dataDaPrevisaDeEdit.EditValue = null;
            dataPrevisaoAteEdit.EditValue = null;
            codigoFornecedorPrevisaoEdit.EditValue = null;
            nomeFornecedorPrevisaoEdit.EditValue = null;
            checkedComboBoxEditSituacaoBoleto.EditValue = null;
            // RefreshEditValue is called after clearing the checked combos so their text matches
            // the cleared checks. The grid itself keeps its rows until the next listing.
            checkedComboBoxEditSituacaoBoleto.RefreshEditValue();
            checkedComboBoxEditBoletoStatus.EditValue = null;
            checkedComboBoxEditBoletoStatus.RefreshEditValue();
            // The next click on Listar reads these emptied controls, and each builder falls back
            // to its own defaults.
            tipoDePagamentoCombo.EditValue = null;
        }

        private void buttonLimparLista_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the data source empties the grid, and the label is reset by hand to
                // zero items and a zero total.
                gridDePagamentoSelecao.DataSource = null;
                AtualizarLabelTitulosSelecionados(0.To<int>());
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel closes without filling Boletos or the transfer lists, so the caller
                // should read them only after OK.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// The lists are filled before the check, so on the error path they hold the empty results
        /// of this attempt.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                PreencherTransacoesSelecionadas();

                // The dialog closes with OK only when at least one of the three lists has an item;
                // otherwise the message is shown and the dialog stays open.
                if (!Boletos.Any() && !TransferenciasEntreContas.Any() && !TransferenciasParaClientes.Any())
                {
                    // The exception is caught just below and shown as a message. That is how the
                    // dialog stays open without a selection.
                    throw new Exception("Não há nenhuma previsão de pagamento selecionada.");
                }
                
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                this.ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Sorts the selected rows into the three result lists and has the payment service convert
        /// each group.
        /// </summary>
        private void PreencherTransacoesSelecionadas()
        {
            // Rows whose cast fails are dropped, so the prefix and key checks below never see
            // null.
            var transacoesSelecionadas = gridViewDePagamentoSelecao
                                            .GetSelectedRows()
                                            .Select(rowHandle => gridViewDePagamentoSelecao.GetRow(rowHandle) as PagamentoSelecao)
                                            .Where(c => c != null)
                                            .ToList();
            
            // The kind of transfer is read from the prefix of NrTransferencia: "TEC" rows go
            // to transfers between accounts and "TPC" rows go to transfers to suppliers. A row
            // with any other prefix, or with no number, is not treated as a transfer.
            var pagamentoselecaoTransferenciaEntreContas = transacoesSelecionadas
                                            .Where(x => !string.IsNullOrEmpty(x.NrTransferencia) && x.NrTransferencia.StartsWith("TEC"))
                                            .ToList();

            var pagamentoselecaoTransferenciaParaClientes = transacoesSelecionadas
                                            .Where(x => !string.IsNullOrEmpty(x.NrTransferencia) && x.NrTransferencia.StartsWith("TPC"))
                                            .ToList();

            // The three public lists are replaced as a whole on each confirmation and are read
            // by the caller once the dialog closes with OK.
            TransferenciasEntreContas = _servicoDePagamento.ConvertPagamentoSelecaoEmTransferenciaEntreContas(pagamentoselecaoTransferenciaEntreContas).ToList();
            // This result is assigned as the service returns it, while the other two lists are
            // copied with ToList.
            TransferenciasParaClientes = _servicoDePagamento.ConvertPagamentoSelecaoEmTransferenciaParaClientes(pagamentoselecaoTransferenciaParaClientes);

            // Boletos are picked by a positive ChaveDoBoleto, not by prefix, so one row could
            // in principle feed both a transfer list and the boleto list if it carried both
            // values.
            var pagaamentoSelecaoBoleto = transacoesSelecionadas.Where(x => x.ChaveDoBoleto > 0).ToList();
            Boletos = _servicoDePagamento.ConvertPagamentoSelecaoEmBoleto(pagaamentoSelecaoBoleto).ToList();
        }

        /// <summary>
        /// Recomputes the count and sum in the label from the currently selected rows.
        /// </summary>
        private void SomarTotalizador()
        {
            // Collects the selected rows that are PagamentoSelecao. Rows that fail the cast fall
            // into the empty branch and are skipped.
            List<PagamentoSelecao> filtros = new List<PagamentoSelecao>();
            // GetSelectedRows is called again on every pass; it returns the row handles in
            // selection order, and index i picks the i-th of them.
            for (int i = 0; i < gridViewDePagamentoSelecao.SelectedRowsCount; i++)
            {
                var copiarLinha =
                    gridViewDePagamentoSelecao.GetRow(gridViewDePagamentoSelecao.GetSelectedRows()[i])
                        as PagamentoSelecao;
                if (copiarLinha == null)
                {

                }
                else
                    filtros.Add(copiarLinha);
            }

            // Distinct works on object references here, so the same row object counted twice is
            // summed once. Example: selecting rows of 100.00 and 250.50 gives "Títulos
            // Selecionados: 2 Total R$ : 350.50".
            decimal totalsum = filtros.Distinct().Sum(x => x.TotalPagamento);

            // Count and sum come from the same distinct set, so they always describe the same
            // rows.
            AtualizarLabelTitulosSelecionados(filtros.Distinct().Count(), totalsum);
        }

        /// <summary>
        /// Writes the label. sumTotal defaults to zero, which is how the calls that pass only a
        /// count reset the total. Example: 3 rows totalling 1200 show a count of 3 and the total
        /// with two decimals, grouped by the current culture.
        /// </summary>
        private void AtualizarLabelTitulosSelecionados(int totalDocSel, decimal sumTotal = 0.0m)
        {
            // The currency symbol comes from the company details, with "R$" when they are missing;
            // it is left blank when the parameter asks for values in the document currency
            // (ConsiderarValorMoedaDocumento == 1), because the total may then mix currencies.
            var moeda = this._detalhesDaEmpresa?.MoedaCorrente ?? "R$";
            if (this._parametroDoPagamento.ConsiderarValorMoedaDocumento == 1)
                moeda = string.Empty;
            this.lblSumDocTotal.Text = $"Títulos Selecionados: {totalDocSel} Total {moeda} :  {sumTotal:N2} ";
        }

        /// <summary>
        /// Releases the designer container, if one exists, before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Obberel.UI.Button buttonLimparLista;
        private Obberel.UI.Button buttonListar;
        private Obberel.UI.Button buttonLimparFiltro;
        private Obberel.UI.Button cmdCancelar;
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.DataGrid gridDePagamentoSelecao;
        /// <summary>
        /// The dialog's only grid view. MultiSelect is enabled in InitializeComponent, and the
        /// selection, total and row-blocking logic all work on this view.
        /// </summary>
        private GridView gridViewDePagamentoSelecao;
        private Obberel.UI.StaticText dataDaPrevisaoDeStatic;
        private Obberel.UI.EditDateTime dataDaPrevisaDeEdit;
        private Obberel.UI.StaticText dataPrevisaoAteStatic;
        private Obberel.UI.EditDateTime dataPrevisaoAteEdit;
        private Obberel.UI.LinkedButton contratoLinkedButton;
        private Obberel.UI.StaticText contratoStatic;
        private Obberel.UI.LinkedButton fornecedorPrevisaoLinked;
        private Obberel.UI.StaticText fornecedorPrevisaoStatic;
        /// <summary>
        /// Supplier code edit. Its Text is copied into both the boleto filter and the
        /// supplier-transfer filter.
        /// </summary>
        private Obberel.UI.EditText codigoFornecedorPrevisaoEdit;
        private Obberel.UI.EditTextButton nomeFornecedorPrevisaoEdit;
        /// <summary>
        /// Situation choices. The items depend on the mode, and all three filter builders read the
        /// checked values.
        /// </summary>
        private CheckedComboBoxEdit checkedComboBoxEditSituacaoBoleto;
        private Obberel.UI.StaticText situacaoBoleto;
        private CheckedComboBoxEdit checkedComboBoxEditBoletoStatus;
        private Obberel.UI.StaticText staticText5;
        private Obberel.UI.StaticText tipoDePagamentoStatic;
        /// <summary>
        /// Payment-type combo. Its code decides which of the three filters are built and whether
        /// boletos get a TipoPagamento.
        /// </summary>
        private Obberel.UI.ComboBoxSimple tipoDePagamentoCombo;
        /// <summary>
        /// Contract code edit. Its text is what ObterContratoSelecionado compares and parses.
        /// </summary>
        private Obberel.UI.EditTextButton codigoDoContratoEdit;
        private Obberel.UI.EditTextButton nomeDoContratoEdit;
        /// <summary>
        /// Changed after startup only through AtualizarLabelTitulosSelecionados.
        /// </summary>
        private Obberel.UI.StaticText lblSumDocTotal;
        private IContainer components = null;

        /// <summary>
        /// Designer-built layout. It creates each control, sets positions, masks and formats, wires
        /// the button and link click handlers and adds the controls to the form. No data is loaded
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonLimparLista = new Obberel.UI.Button();
            this.buttonListar = new Obberel.UI.Button();
            this.buttonLimparFiltro = new Obberel.UI.Button();
            this.cmdCancelar = new Obberel.UI.Button();
            this.cmdOk = new Obberel.UI.Button();
            this.gridDePagamentoSelecao = new Obberel.UI.DataGrid();
            this.gridViewDePagamentoSelecao = new GridView();
            this.dataDaPrevisaoDeStatic = new Obberel.UI.StaticText();
            this.dataDaPrevisaDeEdit = new Obberel.UI.EditDateTime();
            this.dataPrevisaoAteStatic = new Obberel.UI.StaticText();
            this.dataPrevisaoAteEdit = new Obberel.UI.EditDateTime();
            this.contratoLinkedButton = new Obberel.UI.LinkedButton();
            this.contratoStatic = new Obberel.UI.StaticText();
            this.fornecedorPrevisaoLinked = new Obberel.UI.LinkedButton();
            this.fornecedorPrevisaoStatic = new Obberel.UI.StaticText();
            this.codigoFornecedorPrevisaoEdit = new Obberel.UI.EditText();
            this.nomeFornecedorPrevisaoEdit = new Obberel.UI.EditTextButton();
            this.checkedComboBoxEditSituacaoBoleto = new CheckedComboBoxEdit();
            this.situacaoBoleto = new Obberel.UI.StaticText();
            this.checkedComboBoxEditBoletoStatus = new CheckedComboBoxEdit();
            this.staticText5 = new Obberel.UI.StaticText();
            this.tipoDePagamentoStatic = new Obberel.UI.StaticText();
            this.tipoDePagamentoCombo = new Obberel.UI.ComboBoxSimple();
            this.codigoDoContratoEdit = new Obberel.UI.EditTextButton();
            this.nomeDoContratoEdit = new Obberel.UI.EditTextButton();
            this.lblSumDocTotal = new Obberel.UI.StaticText();
            ((ISupportInitialize)(this.gridDePagamentoSelecao)).BeginInit();
            ((ISupportInitialize)(this.gridViewDePagamentoSelecao)).BeginInit();
            ((ISupportInitialize)(this.dataDaPrevisaDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dataDaPrevisaDeEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.dataPrevisaoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dataPrevisaoAteEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.codigoFornecedorPrevisaoEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.nomeFornecedorPrevisaoEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkedComboBoxEditSituacaoBoleto.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkedComboBoxEditBoletoStatus.Properties)).BeginInit();
            ((ISupportInitialize)(this.tipoDePagamentoCombo.Properties)).BeginInit();
            ((ISupportInitialize)(this.codigoDoContratoEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.nomeDoContratoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonLimparLista
            // 
            this.buttonLimparLista.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonLimparLista.Location = new Point(753, 31);
            this.buttonLimparLista.Name = "buttonLimparLista";
            this.buttonLimparLista.Size = new Size(78, 23);
            this.buttonLimparLista.TabIndex = 74;
            this.buttonLimparLista.Text = "Limpar Lista";
            this.buttonLimparLista.Click += new EventHandler(this.buttonLimparLista_Click);
            // 
            // buttonListar
            // 
            this.buttonListar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonListar.Location = new Point(753, 4);
            this.buttonListar.Name = "buttonListar";
            this.buttonListar.Size = new Size(78, 23);
            this.buttonListar.TabIndex = 73;
            this.buttonListar.Text = "Listar";
            this.buttonListar.Click += new EventHandler(this.listarPrevisaoButton_Click);
            // 
            // buttonLimparFiltro
            // 
            this.buttonLimparFiltro.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonLimparFiltro.Location = new Point(753, 60);
            this.buttonLimparFiltro.Name = "buttonLimparFiltro";
            this.buttonLimparFiltro.Size = new Size(78, 23);
            this.buttonLimparFiltro.TabIndex = 75;
            this.buttonLimparFiltro.Text = "Limpar Filtro";
            this.buttonLimparFiltro.Click += new EventHandler(this.LimparFiltros);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdCancelar.Location = new Point(88, 428);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new Size(75, 23);
            this.cmdCancelar.TabIndex = 93;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new EventHandler(this.cmdCancelar_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdOk.Location = new Point(7, 428);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 92;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            // 
            // gridDePagamentoSelecao
            // 
            this.gridDePagamentoSelecao.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridDePagamentoSelecao.DontSavePosition = false;
            this.gridDePagamentoSelecao.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.gridDePagamentoSelecao.Location = new Point(7, 89);
            this.gridDePagamentoSelecao.MainView = this.gridViewDePagamentoSelecao;
            this.gridDePagamentoSelecao.Name = "gridDePagamentoSelecao";
            this.gridDePagamentoSelecao.Size = new Size(824, 333);
            this.gridDePagamentoSelecao.TabIndex = 94;
            this.gridDePagamentoSelecao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDePagamentoSelecao});
            // 
            // gridViewDePagamentoSelecao
            // 
            this.gridViewDePagamentoSelecao.GridControl = this.gridDePagamentoSelecao;
            this.gridViewDePagamentoSelecao.Name = "gridViewDePagamentoSelecao";
            this.gridViewDePagamentoSelecao.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewDePagamentoSelecao.OptionsSelection.MultiSelect = true;
            this.gridViewDePagamentoSelecao.OptionsView.ColumnAutoWidth = false;
            this.gridViewDePagamentoSelecao.OptionsView.ShowGroupPanel = false;
            // 
            // dataDaPrevisaoDeStatic
            // 
            this.dataDaPrevisaoDeStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.dataDaPrevisaoDeStatic.LinkedTo = this.dataDaPrevisaDeEdit;
            this.dataDaPrevisaoDeStatic.Location = new Point(4, 4);
            this.dataDaPrevisaoDeStatic.Name = "dataDaPrevisaoDeStatic";
            this.dataDaPrevisaoDeStatic.Size = new Size(113, 20);
            this.dataDaPrevisaoDeStatic.TabIndex = 98;
            this.dataDaPrevisaoDeStatic.Text = "Vencimento";
            // 
            // dataDaPrevisaDeEdit
            // 
            this.dataDaPrevisaDeEdit.DataSourceInformation = null;
            this.dataDaPrevisaDeEdit.EditValue = null;
            this.dataDaPrevisaDeEdit.Location = new Point(117, 4);
            this.dataDaPrevisaDeEdit.Name = "dataDaPrevisaDeEdit";
            this.dataDaPrevisaDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDaPrevisaDeEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataDaPrevisaDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDaPrevisaDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataDaPrevisaDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDaPrevisaDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataDaPrevisaDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDaPrevisaDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataDaPrevisaDeEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataDaPrevisaDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataDaPrevisaDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDaPrevisaDeEdit.Properties.Mask.MaskType = MaskType.RegEx;
            this.dataDaPrevisaDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDaPrevisaDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDaPrevisaDeEdit.Size = new Size(108, 20);
            this.dataDaPrevisaDeEdit.TabIndex = 99;
            // 
            // dataPrevisaoAteStatic
            // 
            this.dataPrevisaoAteStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.dataPrevisaoAteStatic.LinkedTo = this.dataPrevisaoAteEdit;
            this.dataPrevisaoAteStatic.Location = new Point(227, 4);
            this.dataPrevisaoAteStatic.Name = "dataPrevisaoAteStatic";
            this.dataPrevisaoAteStatic.Size = new Size(56, 20);
            this.dataPrevisaoAteStatic.TabIndex = 101;
            this.dataPrevisaoAteStatic.Text = "até";
            // 
            // dataPrevisaoAteEdit
            // 
            this.dataPrevisaoAteEdit.DataSourceInformation = null;
            this.dataPrevisaoAteEdit.EditValue = null;
            this.dataPrevisaoAteEdit.Location = new Point(283, 4);
            this.dataPrevisaoAteEdit.Name = "dataPrevisaoAteEdit";
            this.dataPrevisaoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataPrevisaoAteEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataPrevisaoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataPrevisaoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataPrevisaoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataPrevisaoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataPrevisaoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataPrevisaoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.dataPrevisaoAteEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataPrevisaoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dataPrevisaoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataPrevisaoAteEdit.Properties.Mask.MaskType = MaskType.RegEx;
            this.dataPrevisaoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataPrevisaoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataPrevisaoAteEdit.Size = new Size(108, 20);
            this.dataPrevisaoAteEdit.TabIndex = 100;
            // 
            // contratoLinkedButton
            // 
            this.contratoLinkedButton.LinkedTo = null;
            this.contratoLinkedButton.Location = new Point(97, 24);
            this.contratoLinkedButton.Name = "contratoLinkedButton";
            this.contratoLinkedButton.Size = new Size(20, 14);
            this.contratoLinkedButton.TabIndex = 117;
            this.contratoLinkedButton.Text = "linkFornecedor";
            this.contratoLinkedButton.Click += new EventHandler(this.contratoLinkedButton_Click);
            // 
            // contratoStatic
            // 
            this.contratoStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.contratoStatic.LinkedTo = this.nomeDoContratoEdit;
            this.contratoStatic.Location = new Point(4, 24);
            this.contratoStatic.Name = "contratoStatic";
            this.contratoStatic.Size = new Size(222, 17);
            this.contratoStatic.TabIndex = 115;
            this.contratoStatic.Text = "Contratos";
            // 
            // fornecedorPrevisaoLinked
            // 
            this.fornecedorPrevisaoLinked.LinkedObjectType = BoLinkedObject.lf_PurchaseInvoice;
            this.fornecedorPrevisaoLinked.LinkedTo = null;
            this.fornecedorPrevisaoLinked.Location = new Point(97, 40);
            this.fornecedorPrevisaoLinked.Name = "fornecedorPrevisaoLinked";
            this.fornecedorPrevisaoLinked.Size = new Size(20, 14);
            this.fornecedorPrevisaoLinked.TabIndex = 121;
            // 
            // fornecedorPrevisaoStatic
            // 
            this.fornecedorPrevisaoStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.fornecedorPrevisaoStatic.ForeColor = Color.FromArgb(40, 40, 40);
            this.fornecedorPrevisaoStatic.LinkedTo = this.codigoFornecedorPrevisaoEdit;
            this.fornecedorPrevisaoStatic.Location = new Point(4, 41);
            this.fornecedorPrevisaoStatic.Name = "fornecedorPrevisaoStatic";
            this.fornecedorPrevisaoStatic.Size = new Size(113, 17);
            this.fornecedorPrevisaoStatic.TabIndex = 120;
            this.fornecedorPrevisaoStatic.Text = "Fornecedor";
            // 
            // codigoFornecedorPrevisaoEdit
            // 
            this.codigoFornecedorPrevisaoEdit.DataSourceInformation = null;
            this.codigoFornecedorPrevisaoEdit.Location = new Point(117, 41);
            this.codigoFornecedorPrevisaoEdit.Name = "codigoFornecedorPrevisaoEdit";
            this.codigoFornecedorPrevisaoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.codigoFornecedorPrevisaoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoFornecedorPrevisaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoFornecedorPrevisaoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoFornecedorPrevisaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoFornecedorPrevisaoEdit.Properties.AutoHeight = false;
            this.codigoFornecedorPrevisaoEdit.Properties.DisplayFormat.FormatString = "n0";
            this.codigoFornecedorPrevisaoEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.codigoFornecedorPrevisaoEdit.Properties.EditFormat.FormatString = "n0";
            this.codigoFornecedorPrevisaoEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.codigoFornecedorPrevisaoEdit.Size = new Size(108, 17);
            this.codigoFornecedorPrevisaoEdit.TabIndex = 118;
            // 
            // nomeFornecedorPrevisaoEdit
            // 
            this.nomeFornecedorPrevisaoEdit.DataSourceInformation = null;
            this.nomeFornecedorPrevisaoEdit.EditValue = "";
            this.nomeFornecedorPrevisaoEdit.Location = new Point(226, 41);
            this.nomeFornecedorPrevisaoEdit.Name = "nomeFornecedorPrevisaoEdit";
            this.nomeFornecedorPrevisaoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.nomeFornecedorPrevisaoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeFornecedorPrevisaoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeFornecedorPrevisaoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeFornecedorPrevisaoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeFornecedorPrevisaoEdit.Properties.AutoHeight = false;
            this.nomeFornecedorPrevisaoEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.nomeFornecedorPrevisaoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeFornecedorPrevisaoEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.nomeFornecedorPrevisaoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeFornecedorPrevisaoEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.nomeFornecedorPrevisaoEdit.Size = new Size(165, 17);
            this.nomeFornecedorPrevisaoEdit.TabIndex = 119;
            // 
            // checkedComboBoxEditSituacaoBoleto
            // 
            this.checkedComboBoxEditSituacaoBoleto.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkedComboBoxEditSituacaoBoleto.Location = new Point(504, 4);
            this.checkedComboBoxEditSituacaoBoleto.Name = "checkedComboBoxEditSituacaoBoleto";
            this.checkedComboBoxEditSituacaoBoleto.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.checkedComboBoxEditSituacaoBoleto.Size = new Size(171, 20);
            this.checkedComboBoxEditSituacaoBoleto.TabIndex = 123;
            // 
            // situacaoBoleto
            // 
            this.situacaoBoleto.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.situacaoBoleto.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.situacaoBoleto.LinkedTo = this.checkedComboBoxEditSituacaoBoleto;
            this.situacaoBoleto.Location = new Point(397, 4);
            this.situacaoBoleto.Name = "situacaoBoleto";
            this.situacaoBoleto.Size = new Size(107, 20);
            this.situacaoBoleto.TabIndex = 122;
            this.situacaoBoleto.Text = "Situação";
            // 
            // checkedComboBoxEditBoletoStatus
            // 
            this.checkedComboBoxEditBoletoStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkedComboBoxEditBoletoStatus.Location = new Point(504, 24);
            this.checkedComboBoxEditBoletoStatus.Name = "checkedComboBoxEditBoletoStatus";
            this.checkedComboBoxEditBoletoStatus.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.checkedComboBoxEditBoletoStatus.Size = new Size(171, 20);
            this.checkedComboBoxEditBoletoStatus.TabIndex = 125;
            // 
            // staticText5
            // 
            this.staticText5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.staticText5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.staticText5.LinkedTo = this.checkedComboBoxEditBoletoStatus;
            this.staticText5.Location = new Point(397, 24);
            this.staticText5.Name = "staticText5";
            this.staticText5.Size = new Size(107, 20);
            this.staticText5.TabIndex = 124;
            this.staticText5.Text = "Status";
            // 
            // tipoDePagamentoStatic
            // 
            this.tipoDePagamentoStatic.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tipoDePagamentoStatic.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.tipoDePagamentoStatic.LinkedTo = this.tipoDePagamentoCombo;
            this.tipoDePagamentoStatic.Location = new Point(397, 44);
            this.tipoDePagamentoStatic.Name = "tipoDePagamentoStatic";
            this.tipoDePagamentoStatic.Size = new Size(107, 17);
            this.tipoDePagamentoStatic.TabIndex = 126;
            this.tipoDePagamentoStatic.Text = "Tipo de Pagamento";
            // 
            // tipoDePagamentoCombo
            // 
            this.tipoDePagamentoCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tipoDePagamentoCombo.DataSourceInformation = null;
            this.tipoDePagamentoCombo.Location = new Point(504, 44);
            this.tipoDePagamentoCombo.Name = "tipoDePagamentoCombo";
            this.tipoDePagamentoCombo.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.tipoDePagamentoCombo.Properties.Appearance.Options.UseFont = true;
            this.tipoDePagamentoCombo.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.tipoDePagamentoCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.tipoDePagamentoCombo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.tipoDePagamentoCombo.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.tipoDePagamentoCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.tipoDePagamentoCombo.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.tipoDePagamentoCombo.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.tipoDePagamentoCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.tipoDePagamentoCombo.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.tipoDePagamentoCombo.Properties.AutoHeight = false;
            this.tipoDePagamentoCombo.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.tipoDePagamentoCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.tipoDePagamentoCombo.Size = new Size(171, 17);
            this.tipoDePagamentoCombo.TabIndex = 127;
            // 
            // codigoDoContratoEdit
            // 
            this.codigoDoContratoEdit.DataSourceInformation = null;
            this.codigoDoContratoEdit.EditValue = "";
            this.codigoDoContratoEdit.Location = new Point(117, 24);
            this.codigoDoContratoEdit.Name = "codigoDoContratoEdit";
            this.codigoDoContratoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.codigoDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.codigoDoContratoEdit.Properties.AutoHeight = false;
            this.codigoDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoDoContratoEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.codigoDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoDoContratoEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.codigoDoContratoEdit.Properties.ValidateOnEnterKey = true;
            this.codigoDoContratoEdit.Size = new Size(108, 17);
            this.codigoDoContratoEdit.TabIndex = 128;
            // 
            // nomeDoContratoEdit
            // 
            this.nomeDoContratoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nomeDoContratoEdit.DataSourceInformation = null;
            this.nomeDoContratoEdit.EditValue = "";
            this.nomeDoContratoEdit.Location = new Point(226, 24);
            this.nomeDoContratoEdit.Name = "nomeDoContratoEdit";
            this.nomeDoContratoEdit.Properties.Appearance.Font = new Font("Tahoma", 7.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeDoContratoEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(217, 229, 242);
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 243, 156);
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceFocused.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(217, 229, 242);
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeDoContratoEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Near;
            this.nomeDoContratoEdit.Properties.AutoHeight = false;
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.nomeDoContratoEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeDoContratoEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.nomeDoContratoEdit.Size = new Size(165, 17);
            this.nomeDoContratoEdit.TabIndex = 129;
            // 
            // lblSumDocTotal
            // 
            this.lblSumDocTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblSumDocTotal.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.lblSumDocTotal.ForeColor = Color.FromArgb(40, 40, 40);
            this.lblSumDocTotal.LinkedTo = null;
            this.lblSumDocTotal.Location = new Point(375, 425);
            this.lblSumDocTotal.Name = "lblSumDocTotal";
            this.lblSumDocTotal.Size = new Size(447, 17);
            this.lblSumDocTotal.TabIndex = 130;
            this.lblSumDocTotal.Text = "Títulos Selecionados : 0 Total R$ :";
            this.lblSumDocTotal.TextAlign = ContentAlignment.TopRight;
            // 
            // SelecaoDePagamentosForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(834, 461);
            this.Controls.Add(this.lblSumDocTotal);
            this.Controls.Add(this.codigoDoContratoEdit);
            this.Controls.Add(this.nomeDoContratoEdit);
            this.Controls.Add(this.tipoDePagamentoStatic);
            this.Controls.Add(this.tipoDePagamentoCombo);
            this.Controls.Add(this.checkedComboBoxEditBoletoStatus);
            this.Controls.Add(this.staticText5);
            this.Controls.Add(this.checkedComboBoxEditSituacaoBoleto);
            this.Controls.Add(this.situacaoBoleto);
            this.Controls.Add(this.fornecedorPrevisaoLinked);
            this.Controls.Add(this.fornecedorPrevisaoStatic);
            this.Controls.Add(this.codigoFornecedorPrevisaoEdit);
            this.Controls.Add(this.nomeFornecedorPrevisaoEdit);
            this.Controls.Add(this.contratoLinkedButton);
            this.Controls.Add(this.contratoStatic);
            this.Controls.Add(this.dataDaPrevisaoDeStatic);
            this.Controls.Add(this.dataDaPrevisaDeEdit);
            this.Controls.Add(this.dataPrevisaoAteStatic);
            this.Controls.Add(this.dataPrevisaoAteEdit);
            this.Controls.Add(this.gridDePagamentoSelecao);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.buttonLimparFiltro);
            this.Controls.Add(this.buttonLimparLista);
            this.Controls.Add(this.buttonListar);
            this.IconOptions.ShowIcon = false;
            this.Name = "SelecaoDePagamentosForm";
            this.Text = "Seleção de Previsões de Pagamento";
            ((ISupportInitialize)(this.gridDePagamentoSelecao)).EndInit();
            ((ISupportInitialize)(this.gridViewDePagamentoSelecao)).EndInit();
            ((ISupportInitialize)(this.dataDaPrevisaDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dataDaPrevisaDeEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.dataPrevisaoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dataPrevisaoAteEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.codigoFornecedorPrevisaoEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.nomeFornecedorPrevisaoEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.checkedComboBoxEditSituacaoBoleto.Properties)).EndInit();
            ((ISupportInitialize)(this.checkedComboBoxEditBoletoStatus.Properties)).EndInit();
            ((ISupportInitialize)(this.tipoDePagamentoCombo.Properties)).EndInit();
            ((ISupportInitialize)(this.codigoDoContratoEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.nomeDoContratoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
