/*
 * Lists receivable slips from the migration data service and lets the user pick some of them to
 * send through a migration process. The constructor loads configuration and services, picks a
 * default company and builds the lookups, status combo and grid. "Listar" turns the company,
 * branch, date, status and wallet inputs into a FiltroBoletoB1Bank and binds the result to
 * docView. Selected rows are the bound objects themselves, so trimming NumeroControle or assigning
 * a contract changes the grid rows directly. "Processar" checks permission, asks for confirmation,
 * then runs the service on a BackgroundWorker behind a progress dialog, offers any failed slips,
 * and reloads the list.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.BoletosBancarios;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Application = Obberel.UI.Application;
using Button = Obberel.UI.Button;
using CheckBox = Obberel.UI.CheckBox;
using ComboBox = Obberel.UI.ComboBox;
using DataGrid = Obberel.UI.DataGrid;
using Form = Obberel.UI.Form;
using TabControl = Obberel.UI.TabControl;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.ProcessosDeMigracao.BoletosB1Bank
{
    public partial class FormMigracaoBoletoB1Bank : Form
    {
        /// <summary>
        /// The process handed to the constructor. It is passed unchanged to ProcessarBoletoB1Bank,
        /// and its Descricao, Processo and OrigemEnum appear in the confirmation prompt and in the
        /// failed-slips window title.
        /// </summary>
        private readonly ProcessoDeMigracao? _processoDeMigracao;
        private readonly ConfiguracaoGeral? _configuracaoGeral;
        /// <summary>
        /// Holds the company chosen by default, from the company lookup, or from LimparFiltros.
        /// PreencherDocumentos refuses to list while it is null. The linked buttons compare its
        /// BancoDeDados with the logged database.
        /// </summary>
        private EmpresaLocal? _empresaLocalSelecionada;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        /// <summary>
        /// Every local company, loaded once in the constructor. It supplies the default company and
        /// lets txtCodCompany_EditValueChanged turn a typed code back into a company.
        /// </summary>
        private readonly List<EmpresaLocal> _empresasLocals;
        private readonly DetalheDaEmpresa? _detalhesDaEmpresa;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly List<BaseParaEnumerador<TipoDeDocumentoDeBoletoEnum>> _tipoDeDocumentoDeBoleto;
        private readonly IServicoDeMigracaoDeDados _servicoDeMigracaoDeDados;
        /// <summary>
        /// Computed once in the constructor and never changed afterwards. It decides whether the
        /// user's branches narrow the contract lookup, the branch combo and the branch filter sent
        /// when listing.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Holds the connected user's branches. It stays an empty list when the branch restriction
        /// is off, so the Select calls over it never see null.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Holds the open statuses left after PreencherStatusBoletoEmAberto removes its excluded
        /// IDs. It is read both to build the status combo items and as the fallback when no status
        /// is checked.
        /// </summary>
        private List<BaseParaEnumerador<StatusDeBoletoEnum>> _statusBoletos;
        /// <summary>
        /// Assigned only in AposSelecionarUmContratoBancario. LimparFiltros leaves it and the
        /// contract fields untouched, so a picked contract stays in force for every later
        /// "Processar".
        /// </summary>
        private ContratoBancario? _contratoSelecionado;
        /// <summary>
        /// Holds the companies tied to the user's branches, plus the Codigo 0 entry. The contract
        /// lookup reads it to build its company-ID filter.
        /// </summary>
        private List<EmpresaLocal> _empresasLocalUsuario;
        /// <summary>
        /// Rebuilt from scratch on each FormatarComboFilial call and holds the branches currently
        /// offered in cboBplId.
        /// </summary>
        private List<Filial> _listaDeFilial = new();
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        /// <summary>
        /// Resolved again on every "Processar" click, just before the permission check.
        /// </summary>
        private IPermissao _permissao;
        private TabControl tabSetting;
        private DevExpress.XtraTab.XtraTabPage tabDocumentos;
        private EditTextButton txtCompanyName;
        private StaticText lblCompany;
        private DataGrid docGrid;
        private GridView docView;
        private GridView gridView2;
        private StaticText staticText3;
        private ComboBox cboBplId;
        private StaticText staticText4;
        private StaticText staticText1;
        private StaticText lblDocDate;
        private StaticText staticText15;
        private EditDateTime txtVencimentoIni;
        private EditDateTime txtVencimentoFin;
        private EditDateTime txtDataDocIni;
        private EditDateTime txtDataDocFin;
        private StaticText staticText5;
        private StaticText staticText2;
        /// <summary>
        /// Each item's Value is the status ID as an int. PreencherDocumentos relies on this when it
        /// casts the checked values to int.
        /// </summary>
        private CheckedComboBoxEdit chkComboStatus;
        private StaticText lblSumDocTotal;
        private StaticText staticText6;
        private Button cmdProcessar;
        private IContainer components = null;
        private Button cmdList;
        private Button cmdClearList;
        private Button cmdClearFilter;
        private Button cmdOk;
        private EditTextButton txtCodCompany;
        private EditTextButton txtCarteira;
        private EditTextButton txtCarteiraDescricao;
        private EditTextButton txtContrato;
        private StaticText staticText7;
        private EditTextButton txtContratoNome;
        /// <summary>
        /// Set to checked in the constructor. While checked, NumeroControle is trimmed both at
        /// listing and when selected rows are gathered.
        /// </summary>
        private CheckBox chkRemoverZeroControle;

        /// <summary>
        /// The order of the calls below matters, because later steps read fields and controls set
        /// by earlier ones. Any exception is reported on the status bar instead of escaping, so the
        /// form can open partly initialised.
        /// </summary>
        public FormMigracaoBoletoB1Bank(ProcessoDeMigracao processoDeMigracao)
        {
            // This must run first, because every control touched below is created here. It also
            // wires txtCodCompany_EditValueChanged, which fires as soon as the company code is
            // prefilled.
            InitializeComponent();
            try
            {
                _processoDeMigracao = processoDeMigracao;
                var servicoConfiguracaoGeral = this.Resolve<IServicoDeConfiguracoesGerais>();
                _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
                var servicoDeEmpresalocal = this.Resolve<IServicoDeEmpresaLocal>();
                // Uses a local service instance to load the companies. The _servicoDeEmpresaLocal
                // field is only assigned further down, and PreencherFilialUsuario, which uses that
                // field, runs after it.
                _empresasLocals = servicoDeEmpresalocal.ObterTodas();
                _usuarioConectado = this.Resolve<IUsuarioConectado>();

                // An empty company list stops construction at once. Control jumps to the catch,
                // and the rest of the fields stay unassigned.
                if (!_empresasLocals.Any())
                    throw new Exception("Nenhuma empresa cadastrada no cadastro de empresas");

                // When several local companies share the logged database, the one with the lowest
                // Codigo is chosen, so the default company does not depend on the order ObterTodas
                // returns.
                _empresaLocalSelecionada = _empresasLocals.OrderBy(x => x.Codigo).FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);
                // Only companies whose BancoDeDados equals the logged database are eligible. If
                // none match, the remaining setup is skipped.
                if (_empresaLocalSelecionada is null)
                    throw new Exception($"Nenhuma empresa cadastrada para o banco de dados [{_empresaLocalLogada.BancoDeDados}] no cadastro de empresas");

                // FormatarListaDeSelecaoDeEmpresa and AntesDeSelecionarContratoBancario read this
                // configuration without a null check, so it has to be loaded before them.
                _configuracaoGeral = servicoConfiguracaoGeral.Obter();
                _detalhesDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
                // This is resolved before FormatarListaDeSelecaoDeEmpresa runs. Prefilling the
                // company code there can reach FormatarComboFilial, which lists branches through
                // this field.
                _todasAsFiliais = this.Resolve<ITodasAsFiliais>();
                _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
                var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();
                _tipoDeDocumentoDeBoleto = todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
                _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
                _servicoDeMigracaoDeDados = this.Resolve<IServicoDeMigracaoDeDados>();
                var parametroGeralDocumentos = this.Resolve<ITodosOsParametrosGerais>().Obter();

                // A missing parameter record counts as false, so no branch restriction applies.
                _exibirSomenteTituloFilialUsuario = parametroGeralDocumentos !=  null && parametroGeralDocumentos.ExibirSomenteTituloFilialUsuario;
                // Limiting to the user's branches only applies when the general parameter asks for
                // it and the company has multiple branches enabled. If either is missing, every
                // branch-related filter below stays open.
                _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario &&
                                                        _detalhesDaEmpresa is not null && _detalhesDaEmpresa.MultiplasFiliaisAtivada;

                // Checked from the start, so the first listing already trims leading zeros from
                // NumeroControle.
                chkRemoverZeroControle.Checked = true;
                // This must run before FormatarComboStatus, which builds the status items from
                // _statusBoletos.
                PreencherStatusBoletoEmAberto();
                // This must run before the contract lookup can open, because
                // AntesDeSelecionarContratoBancario reads _empresasLocalUsuario. The method also
                // leaves both lists empty rather than null when the restriction is off.
                PreencherFilialUsuario();
                // Blanks the four date fields so that no date range is sent until the user types
                // one.
                PreencherFiltros();
                // Sets up the company lookup and, when documents are limited to the logged
                // database, prefills the company. That prefill fills the branch combo, so the
                // branch scope from PreencherFilialUsuario must already be loaded.
                FormatarListaDeSelecaoDeEmpresa();
                FormatarListaDeSelecaoDeCarteiraB1Bank();
                FormatarComboStatus();
                // The grid columns are defined after the lookups. Their linked-button handlers
                // depend on _empresaLocalSelecionada being set by then.
                FormatarGridDocumento();
                FormatarListaDeSelecaoDeContratoBancario();

                // A null company-details record counts as false, so the branch combo is disabled
                // and listing never sends a single branch.
                cboBplId.Enabled = _detalhesDaEmpresa?.MultiplasFiliaisAtivada ?? false;
            }
            catch (Exception exception)
            {
                // A failure anywhere above only reaches the status bar and the form is still
                // created. Fields assigned after the failing step stay null, and the handlers can
                // hit them later.
                ApplicationSAP.GetInstance().StatusBar(exception.Message, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Error);
            }
        }

        /// <summary>
        /// Both contract fields share one list source and the same before and after handlers.
        /// Picking from either field therefore fills both.
        /// </summary>
        private void FormatarListaDeSelecaoDeContratoBancario()
        {
            var contratoListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContratoBancario>>();
            var contratoCodigo = new ListaDeSelecaoParametroContratoBancario(nameof(ContratoBancario.Codigo));
            var contratoDescricao = new ListaDeSelecaoParametroContratoBancario(nameof(ContratoBancario.Descricao));

            txtContrato.CriarListaDeSelecaoPara(this, contratoListaDeSelecao, contratoCodigo, AntesDeSelecionarContratoBancario, AposSelecionarUmContratoBancario);
            txtContratoNome.CriarListaDeSelecaoPara(this, contratoListaDeSelecao, contratoDescricao, AntesDeSelecionarContratoBancario, AposSelecionarUmContratoBancario);
        }

        /// <summary>
        /// Runs after a contract is picked in either field. A null selection returns early and
        /// keeps any previously chosen contract.
        /// </summary>
        private void AposSelecionarUmContratoBancario(object arg1, ListaDeSelecaoEventArg<ContratoBancario> contratoArg)
        {
            try
            {
                if (contratoArg.ObjetoSelecionado == null) return;
                // The contract is reloaded from the service by its Codigo instead of taking the
                // row object. A null result would make the next line throw, which the catch
                // reports.
                _contratoSelecionado = _servicoDeContratoBancario.ObterPor(contratoArg.ObjetoSelecionado.Codigo, true, false);
                txtContrato.EditValue = _contratoSelecionado.Codigo.ToString();
                txtContratoNome.EditValue =  _contratoSelecionado.Descricao;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Runs before each opening of the contract lookup. It sets the database and the company
        /// filter on the event argument that the lookup then uses.
        /// </summary>
        private void AntesDeSelecionarContratoBancario(object arg1, ListaDeSelecaoEventArg<ContratoBancario> contratoArg)
        {
            try
            {
                // Reset on every opening so a database set during an earlier lookup does not carry
                // over once the setting is off.
                contratoArg.BancoDeDados = null;
                // When the setting is on, the lookup uses the database of the currently selected
                // company. That company may be one picked by the user rather than the logged one.
                if (_configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada)
                {
                    contratoArg.BancoDeDados = _empresaLocalSelecionada?.BancoDeDados;
                }

                // With the restriction off, no company filter is added, and CondicaoLista stays as
                // the event argument already carries it.
                if (!_exibirSomenteTituloFilialUsuario) return;

                // A new filter object is resolved on each opening, so company IDs from an earlier
                // opening are not reused.
                var filtro = this.Resolve<IFiltroContratoBancarioPorEmpresaIds>();
                // This list also holds the placeholder company with Codigo 0 added in
                // PreencherFilialUsuario, so contracts tied to code 0 still pass the filter.
                filtro.EmpresaIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList();
                // Assigning a new list replaces any condition already on the argument instead of
                // adding to it.
                contratoArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao()
                    {
                        Filtros = new List<object>() { filtro }
                    }
                };
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Runs once from the constructor, before FormatarComboStatus.
        /// </summary>
        private void PreencherStatusBoletoEmAberto()
        {
            // These status IDs are dropped, and whatever remains is what this screen treats as
            // open. Both the status combo and the "nothing checked" fallback in
            // PreencherDocumentos use the filtered list.
            var naoAbertos = new List<int>() { 4, 5, 11, 9, 10, 0, 12, 8, 6 };
            
            // Each enumerator ID is converted to int before the membership test, so the excluded
            // list is compared with int values.
            _statusBoletos = this.Resolve<ITodosOsEnumeradores>().ObterTodos<StatusDeBoletoEnum>()
                .Where(x => !naoAbertos.Contains(x.ID.To<int>()))
                .ToList();
        }

        /// <summary>
        /// The code and description fields share one wallet source and the same handlers. Picking a
        /// wallet in either field fills both.
        /// </summary>
        private void FormatarListaDeSelecaoDeCarteiraB1Bank()
        {
            var carteiraBaseFina = this.Resolve<ITodasListaDeSelecao<CarteiraB1Bank>>();
            var carteiraCodigo = new ListaDeSelecaoParametroCarteiraB1Bank(nameof(CarteiraB1Bank.Codigo));
            var carteiraDescricao = new ListaDeSelecaoParametroCarteiraB1Bank(nameof(CarteiraB1Bank.Descricao));

            txtCarteira.CriarListaDeSelecaoPara(this, carteiraBaseFina, carteiraCodigo, AntesDeSelecionarUmaCarteira, AposSelecionarUmaCarteira);
            txtCarteiraDescricao.CriarListaDeSelecaoPara(this, carteiraBaseFina, carteiraDescricao, AntesDeSelecionarUmaCarteira, AposSelecionarUmaCarteira);
        }

        private void AntesDeSelecionarUmaCarteira(object arg1, ListaDeSelecaoEventArg<CarteiraB1Bank> carteiraArgs)
        {
            try
            {
                // Only wallets whose TipoCarteira equals 2 are offered. The condition is rebuilt
                // on every lookup, not added to an earlier one.
                carteiraArgs.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao () { Propriedade = "TipoCarteira", ValorDaPropriedade = 2, Operacao = CondicaoOperacaoEnum.Igual }
                };
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// A null selection leaves both wallet fields unchanged.
        /// </summary>
        private void AposSelecionarUmaCarteira(object arg1, ListaDeSelecaoEventArg<CarteiraB1Bank> carteiraB1BankArg)
        {
            try
            {

                if (carteiraB1BankArg.ObjetoSelecionado == null) return;
                // PreencherDocumentos later reads the Text of this field, trimmed, as the wallet
                // filter.
                txtCarteira.EditValue = carteiraB1BankArg.ObjetoSelecionado.Codigo;
                txtCarteiraDescricao.EditValue = carteiraB1BankArg.ObjetoSelecionado.Descricao;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Loads the branch scope of the connected user. It always leaves both lists non-null.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            _filiaisUsuario = new List<FilialUsuario>();
            _empresasLocalUsuario = new List<EmpresaLocal>();
            if (!_exibirSomenteTituloFilialUsuario) return;

            // Looks up the user's branches by the connected user name.
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
            // Companies are found through the branch codes of the user's branches.
            var filtro = new FiltroEmpresaLocal()
            {
                CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList()
            };

            // The returned list is changed in place by the Add below, so it must be a list the
            // form can modify.
            _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtro);
            // A Codigo 0 entry is always added after the real companies, so the company-ID filter
            // for contracts is never empty when the restriction is on.
            _empresasLocalUsuario.Add(new EmpresaLocal()
            {
                Codigo = 0,
                NomeDaEmpresa = "Empresa sem cadastro para filtro de empresa do usuário"
            });
        }

        /// <summary>
        /// Clears the four date fields only. The wallet, status and branch inputs keep whatever
        /// they hold.
        /// </summary>
        private void PreencherFiltros()
        {
            txtDataDocIni.Text = "";
            txtDataDocFin.Text = "";
            txtVencimentoIni.Text = "";
            txtVencimentoFin.Text = "";
        }

        /// <summary>
        /// Unlike the contract and wallet lookups, this one gets no before-handler, so no database
        /// or company condition is applied.
        /// </summary>
        private void FormatarListaDeSelecaoDeEmpresa()
        {
            var empresaListaDeSelecao = this.Resolve<ITodasListaDeSelecao<EmpresaLocal>>();
            var empresaCodigo = new ListaDeSelecaoParametroEmpresaLocal(nameof(EmpresaLocal.Codigo));
            var empresaNomeDaEmpresa = new ListaDeSelecaoParametroEmpresaLocal(nameof(EmpresaLocal.NomeDaEmpresa));

            // Passing null as the before-handler leaves the lookup's query unchanged. Only the
            // after-handler reacts to a pick.
            txtCodCompany.CriarListaDeSelecaoPara(this, empresaListaDeSelecao, empresaCodigo, null, AposSelecionarUmaEmpresa);
            txtCompanyName.CriarListaDeSelecaoPara(this, empresaListaDeSelecao, empresaNomeDaEmpresa, null, AposSelecionarUmaEmpresa);
            // When documents must come only from the logged database, both company fields are
            // locked and prefilled. Setting txtCodCompany.EditValue raises
            // txtCodCompany_EditValueChanged, which fills the branch combo for that company.
            if (!_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada) return;

            // These lines are reached only when the setting is true, so both company fields end up
            // disabled.
            txtCodCompany.Enabled = !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada;
            txtCompanyName.Enabled = !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada;
            txtCompanyName.EditValue = _empresaLocalSelecionada.NomeDaEmpresa;
            // The code is set as text because txtCodCompany_EditValueChanged reads the control's
            // Text and converts it to an int.
            txtCodCompany.EditValue = _empresaLocalSelecionada.Codigo.ToString();
        }

        /// <summary>
        /// Stores the picked company, then fills both fields. Setting the code raises
        /// txtCodCompany_EditValueChanged, which refills the branch combo for that company.
        /// </summary>
        private void AposSelecionarUmaEmpresa(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> empresaArg)
        {
            try
            {
                if (empresaArg.ObjetoSelecionado == null) return;
                _empresaLocalSelecionada = empresaArg.ObjetoSelecionado;
                // Here the code is assigned as an int, not a string. The change handler still
                // reads it through Text.
                txtCodCompany.EditValue = empresaArg.ObjetoSelecionado.Codigo;
                txtCompanyName.EditValue = empresaArg.ObjetoSelecionado.NomeDaEmpresa;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }


        /// <summary>
        /// Builds the columns through the fluent builder, with checkbox multi-selection and a
        /// footer. The footer counts NossoNumero and sums ValorParcela, whereas the selection label
        /// sums ValorDocumento.
        /// </summary>
        private void FormatarGridDocumento()
        {
            docView.DefinirColunasCom<BoletoB1Bank>()
                .MultiSelecaoComCheckBox()
                .ExibirRodape()
                .IncluirCampo(b => b.NossoNumero, "Nosso Número").QuantidadeNoRodape()
                .IncluirCampo(b => b.NumeroControle, "Número de Controle")
                .IncluirCampo(b => b.CodCarteira, "Carteira")
                .IncluirCampo(b => b.TipoDocumento, "Tipo de Documento")
                .IncluirCampo(b => b.DocumentoId, "Documento").ComSetaLaranja(ViewDocDocumentoIdLinkedClick)
                .IncluirCampo(b => b.SerialNf, "Nota")
                .IncluirCampo(b => b.ParceiroCodigo, "Código Parceiro").ComSetaLaranja(ViewDocParceiroCodigoLinkedClick)
                .IncluirCampo(b => b.Especie, "Espécie")
                .IncluirCampo(b => b.DataLancamento, "Data Lançamento").ComoData()
                .IncluirCampo(b => b.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(b => b.ValorParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(b => b.ValorDocumento, "Valor do Documento").ComoDecimal(2)
                .IncluirCampo(b => b.LinhaDigitavel, "Linha Digitável");
            // Adds the export menu to the view.
            docView.CreateMenuExport();
            // The selected rows' total is shown as the selection changes.
            docView.SelectionChanged += DocView_SelectionChanged;
        }

        /// <summary>
        /// Errors while totalling are shown in a message and do not stop the selection.
        /// </summary>
        private void DocView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                SomarTotalizador();
            }
            catch (Exception erro)
            {
                ShowMessageError(erro, false);
            }
        }

        /// <summary>
        /// Opens the business partner of the clicked cell through the application's linked-object
        /// mechanism.
        /// </summary>
        private void ViewDocParceiroCodigoLinkedClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {

                // Linked buttons open objects in the current SAP session, so they are refused when
                // the listed company belongs to another database.
                if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados) throw new Exception("A empresa do documento não é a empresa corrente!");
                // The sender is the cell's button editor, not the grid view, so the value is read
                // from the editor.
                var view = (ButtonEdit)sender;
                // The value comes from OldEditValue, meaning the cell content as it was before any
                // edit in the button editor.
                var cardCode = view.OldEditValue.ToString();
                // A blank partner code does nothing. No error is shown.
                if (string.IsNullOrEmpty(cardCode)) return;

                int objetoType = (int)BoLinkedObject.lf_BusinessPartner;

                var args = new LinkedButtonEventArgs()
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(objetoType),
                    Values = new List<object>() { cardCode }
                };
                // Hands the form and the argument object to the application to open the partner.
                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Unlike the partner link, this handler reads the focused row rather than the editor
        /// value. It builds the object type from the row's TipoDocumento.
        /// </summary>
        private void ViewDocDocumentoIdLinkedClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {

                if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados) throw new Exception("A empresa do documento não é a empresa corrente!");
                // Returns when no valid row has focus.
                if (!docView.IsValidRowHandle(docView.FocusedRowHandle)) return;
                var row = docView.GetRow(docView.FocusedRowHandle) as BoletoB1Bank;

                // Returns when the focused row is not a slip.
                if (row == null) return;
                int documentoId = row.DocumentoId;
                // TipoDocumento holds the SAP object type as text. A null or blank value becomes
                // 0, and non-numeric text makes Convert throw, which the catch below reports.
                // Math.Abs turns a negative code into its positive object type.
                int objetoType = System.Convert.ToInt32(row.TipoDocumento?.Trim() ?? "0");

                var args = new LinkedButtonEventArgs()
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(objetoType),
                    Values = new List<object>() { documentoId }
                };
                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// The list is cleared before the query runs. If building the filter or the query fails,
        /// the grid stays empty, and the wait cursor is restored in finally.
        /// </summary>
        private void cmdList_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                LimparLista();
                PreencherDocumentos();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
            finally { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Builds the query filter field by field from the screen. Empty inputs add no condition.
        /// The result is bound to the grid and replaces whatever was listed before.
        /// </summary>
        private void PreencherDocumentos()
        {
            // A null company stops the listing. This can happen when construction failed before
            // the company was set.
            if (_empresaLocalSelecionada == null) throw new Exception("Selecione a empresa");
            var filtro = new FiltroBoletoB1Bank();

            // IsNullOrEmpty lets a spaces-only wallet through, and Trim then sends an empty code.
            if (!string.IsNullOrEmpty(txtCarteira.Text))
            {
                filtro.CarteiraCodigo = txtCarteira.Text.Trim();
            }

            if (!string.IsNullOrEmpty(txtDataDocIni.Text))
            {
                // Convert.ToDateTime parses with the current culture, so the day/month/year mask
                // on these fields only parses as intended under a culture that reads dates in that
                // order.
                DateTime dataDocIni = Convert.ToDateTime(txtDataDocIni.Text);
                // The start date is moved to the first hour and the end date to the last hour, so
                // a range like 05/03 to 05/03 covers that whole day.
                filtro.DataDocumentoInicial = dataDocIni.FirstHour();
            }

            if (!string.IsNullOrEmpty(txtDataDocFin.Text))
            {
                // The end date gets LastHour, so its whole day is included.
                DateTime dataDocFin = Convert.ToDateTime(txtDataDocFin.Text);
                filtro.DataDocumentoFinal = dataDocFin.LastHour();
            }

            if (!string.IsNullOrEmpty(txtVencimentoIni.Text))
            {
                // The due-date range follows the same first-hour and last-hour rule as the
                // document dates.
                DateTime dataVencIni = Convert.ToDateTime(txtVencimentoIni.Text);
                filtro.VencimentoInicial = dataVencIni.FirstHour();
            }

            if (!string.IsNullOrEmpty(txtVencimentoFin.Text))
            {
                DateTime dataVencFin = Convert.ToDateTime(txtVencimentoFin.Text);
                filtro.VencimentoFinal = dataVencFin.LastHour();
            }

            // The cast to int works because ObterBoletoStatusCheckedListBox stores each Value as
            // an int.
            var lstStatusSelecionados = chkComboStatus.Properties.GetItems().GetCheckedValues().Cast<int>()
                .ToList();

            // Unchecking every status does not mean "no status". It falls back to all open
            // statuses, so the filter never goes to the service empty.
            if (!lstStatusSelecionados.Any())
            {
                lstStatusSelecionados.AddRange(_statusBoletos.Select(x => x.ID.To<int>()));
            }

            // StatusIds is added to, not replaced, on the new filter.
            filtro.StatusIds.AddRange(lstStatusSelecionados);


            // The "Todas Filiais" entry has an empty value, which converts to 0. That selects no
            // single branch, so either every branch is used or only the user's branches when the
            // restriction is on.
            var filialId = cboBplId.Selected?.Value.To<int>() ?? decimal.Zero;

            // For example, a branch entry whose value is "3" gives 3, and only branch 3 is sent.
            if (filialId is > decimal.Zero)
            {
                filtro.FilialIds.Add((int)filialId);
            }
            else
            {
                if (_exibirSomenteTituloFilialUsuario)
                {
                    // This replaces the whole FilialIds list with the user's branch codes.
                    filtro.FilialIds = _filiaisUsuario.Select(f => f.FilialCodigo).ToList();
                }
            }

            // The service receives the finished filter and returns the list that is bound to the
            // grid.
            var lstBoletosB1 = _servicoDeMigracaoDeDados.ObterBoletosReceberB1Bank(filtro);

            // For example, "000123" becomes "123". The list is trimmed before binding, so the grid
            // shows the trimmed values.
            if (chkRemoverZeroControle.Checked)
            {
                // This overwrites NumeroControle on the objects bound to the grid. A number made
                // only of zeros becomes an empty string.
                lstBoletosB1.ForEach(b => { b.NumeroControle = b.NumeroControle.TrimStart('0'); });
            }

            // Clearing the source first makes the grid rebind even if the service returns the same
            // list instance.
            docGrid.DataSource = null;
            // The returned list object itself becomes the data source. Later changes to its items
            // show in the grid.
            docGrid.DataSource = lstBoletosB1;
            // Column widths are fitted to the new content.
            docView.BestFitColumns();
            // A fresh bind leaves no rows selected, so the totals label is reset to zero.
            AtualizarLabelDocumentosSelecionados(0);

            // An empty result still binds, leaving the grid empty, and adds a warning on the
            // status bar.
            if (lstBoletosB1.Count == 0)
                SetTextOnStatusBar("Não encontrado registros!", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Warning);
        }

        /// <summary>
        /// When called with only a count, the total shows as zero.
        /// </summary>
        private void AtualizarLabelDocumentosSelecionados(int totalDocSel, decimal sumTotal = decimal.Zero)
        {
            // N2 follows the current culture. For example, 1234.5 shows as "1.234,50" under pt-BR.
            lblSumDocTotal.Text = $"Boletos Selecionados: {totalDocSel} Total R$ :  {sumTotal:N2} ";
        }

        /// <summary>
        /// Clearing and rebuilding the items resets every status to checked.
        /// </summary>
        private void FormatarComboStatus()
        {
            try
            {
                chkComboStatus.Properties.Items.Clear();
                var checkBoxItems = ObterBoletoStatusCheckedListBox();
                chkComboStatus.Properties.Items.AddRange(checkBoxItems);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Builds one checked, enabled item per entry in _statusBoletos, in that list's order.
        /// </summary>
        private CheckedListBoxItem[] ObterBoletoStatusCheckedListBox()
        {
            var checkItens = new List<CheckedListBoxItem>();
            foreach (var status in _statusBoletos)
            {
                // Every status starts checked, so the first listing and every listing after
                // "Limpar Filtros" includes all open statuses.
                var itemDeFatura = new CheckedListBoxItem
                {
                    CheckState = CheckState.Checked,
                    Description = status.Description,
                    Enabled = true,
                    Value = status.ID.To<int>()
                };
                checkItens.Add(itemDeFatura);
            }

            return checkItens.ToArray();
        }

        /// <summary>
        /// Closes the form with an OK result. No processing happens here.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Only unbinds the grid. The totals label keeps its last text.
        /// </summary>
        private void cmdClearList_Click(object sender, EventArgs e)
        {
            try
            {
                LimparLista();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Setting the source to null empties the grid and drops the current selection.
        /// </summary>
        private void LimparLista()
        {
            docGrid.DataSource = null;
        }

        /// <summary>
        /// Resets the filter inputs and the list, and shows any error in a message.
        /// </summary>
        private void cmdClearFilter_Click(object sender, EventArgs e)
        {
            try
            {
                LimparFiltros();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// The contract fields and the leading-zero box are not touched here.
        /// </summary>
        private void LimparFiltros()
        {
            // The company fields are kept when the screen is locked to the logged database. In
            // that case they were prefilled and disabled.
            if (_configuracaoGeral is not null && !_configuracaoGeral.ListarDocumentoSomenteDaBaseLogada)
            {
                txtCompanyName.Text = string.Empty;
                txtCodCompany.Text = string.Empty;
            }

            // Selects the empty "Todas Filiais" value, so the next listing sends no single branch.
            cboBplId.Select(string.Empty, BoSearchKey.psk_ByValue);
            txtDataDocIni.Text = string.Empty;
            txtDataDocFin.Text = string.Empty;
            txtVencimentoIni.Text = string.Empty;
            txtVencimentoFin.Text = string.Empty;
            txtCarteira.Text = string.Empty;
            txtCarteiraDescricao.Text = string.Empty;
            // Rebuilding the combo checks every status again.
            FormatarComboStatus();
            LimparLista();
            // The selected company returns to one tied to the logged database, even if the company
            // text fields were just cleared.
            _empresaLocalSelecionada = _empresasLocals.FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);
        }

        /// <summary>
        /// Called on every selection change. It recomputes the count and the total from the current
        /// selection.
        /// </summary>
        private void SomarTotalizador()
        {
            var boletosSapSelecionados = ObterBoletosDoSapSelecionados();
            // The total is the sum of ValorDocumento over the selected rows. For example, two
            // slips of 100.00 and 50.50 show "2" and "150,50".
            var sumTotal = boletosSapSelecionados.Sum(x => x.ValorDocumento);
            AtualizarLabelDocumentosSelecionados(boletosSapSelecionados.Count, sumTotal);
        }

        /// <summary>
        /// Returns the bound slip objects, not copies. Trimming here and the contract assignment
        /// during processing both change the rows shown in the grid.
        /// </summary>
        private List<BoletoB1Bank> ObterBoletosDoSapSelecionados()
        {
            var lista = new List<BoletoB1Bank>();
            // SelectedRowsCount sets the loop bound. Index i picks the matching handle from the
            // selected rows.
            for (int i = 0; i < docView.SelectedRowsCount; i++)
            {
                // GetSelectedRows is called again on each pass. Group rows or other non-slip rows
                // are skipped by the cast check below.
                var doc = docView.GetRow(docView.GetSelectedRows()[i]) as BoletoB1Bank;
                if (doc == null) continue;

                if (chkRemoverZeroControle.Checked)
                {
                    // Trimming again here covers rows loaded before the box was checked. Trimming
                    // is idempotent, so rows already trimmed are unchanged.
                    doc.NumeroControle = doc.NumeroControle.TrimStart('0');
                }

                lista.Add(doc);
            }
            return lista;
        }

        /// <summary>
        /// The steps run in a fixed order: permission check, gathering the selection, the
        /// empty-selection check, confirmation, background processing, the failed-slips prompt, and
        /// finally reloading the list.
        /// </summary>
        private void cmdProcessar_Click(object sender, EventArgs e)
        {
            try
            {
                // The permission check runs before anything is read from the grid.
                _permissao = this.Resolve<IPermissao>();
                _permissao.TemPermisssao(Seguranca.AssistenteMigracaoProc, TipoDePermissaoEnum.Executar, true);
                // The selection is gathered on the UI thread before the worker starts, because the
                // worker only reads this list.
                var documentosSapSelecionados = ObterBoletosDoSapSelecionados();
                // This throws when nothing is selected, so the confirmation, the worker and the
                // reload are all skipped.
                VerificaSeAhDocumentosSelecionados(documentosSapSelecionados);
                // Any answer other than Yes returns before the worker or the progress form is
                // created.
                if (MessageBox("Deseja processar a migração dos boletos selecionados?\n" +
                               $"{_processoDeMigracao.Descricao}\nContinuar mesmo Assim? ",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                // This list is replaced inside DoWork with the service result. It is read here
                // only after the progress dialog closes.
                List<BoletoExcecao> boletosExcessao = new();
                Cursor = Cursors.WaitCursor;
                var worker = new BackgroundWorker();
                // The progress form receives the worker so that it can show its steps.
                var barraDeProgreso = new FormBarraDeProgresso(worker, 1.To<int>());

                // Progress reporting and cancellation are enabled before the worker starts.
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;

                Exception? excessao = null;
                
                // DoWork runs on a background thread. Any exception is stored and rethrown on the
                // UI thread once the progress dialog closes, so it reaches ShowMessageError
                // instead of being lost in the worker.
                worker.DoWork += (workSender, workEvent) =>
                {
                    try
                    {
                        // A first step of 0 of 1 shows the waiting message before the service
                        // reports its own progress.
                        var mensagem = "Aguarde.. Processsando os boletos";
                        worker.ThowIfTherIsCancelationPeding();
                        worker.StepProgress(0, 1, mensagem);

                        if (_contratoSelecionado is not null)
                        {
                            // A contract picked on the screen replaces the contract on every
                            // selected slip. Without one, each slip keeps the contract it already
                            // has.
                            documentosSapSelecionados.ForEach(
                                (b) => { b.Contrato = _contratoSelecionado; }
                            );
                        }

                        // The callback forwards each position, total and message from the service
                        // to the progress form.
                        boletosExcessao = _servicoDeMigracaoDeDados.ProcessarBoletoB1Bank(documentosSapSelecionados, _processoDeMigracao, (posicao, total, mensagem) =>
                        {
                            worker.StepProgress(posicao, total, mensagem);
                        });
                    }
                    catch (Exception ex)
                    {
                        // The exception is stored here and rethrown after the progress dialog
                        // closes.
                        excessao = ex;
                    }
                };
                // The worker is started before ShowDialog, so DoWork runs while the progress form
                // is open.
                worker.RunWorkerAsync();
                // ShowDialog blocks here, so the exception and failure checks below only run after
                // the progress form closes.
                barraDeProgreso.ShowDialog(this);
                
                // Stops before the failure prompt and the reload. The catch then shows the error.
                if (excessao is not null)
                    throw excessao;

                Cursor = Cursors.Default;
                // Only when some slips failed is the user offered the failure window.
                if (boletosExcessao.Any())
                {
                    // Failed slips are offered before the list reloads, and the list reloads even
                    // when some slips failed.
                    ExibirTelaComDocumentosEExcessaoSeNecessario(boletosExcessao);
                    boletosExcessao.Clear();
                }

                // The reload uses the filters currently on screen, so processed slips that left
                // the open statuses drop out of the list.
                PreencherDocumentos();
                // The success message is shown even when some slips failed.
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
            finally { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Throws when the list has no items. The caller's catch shows the message.
        /// </summary>
        private void VerificaSeAhDocumentosSelecionados(List<BoletoB1Bank> documentosSapSelecionados)
        {
            if (documentosSapSelecionados.IsEmpty())
                throw new Exception("Não há boletos selecionados.");
        }

        /// <summary>
        /// Runs whenever the company code changes, whether typed, picked in the lookup or
        /// prefilled. It keeps the branch combo in step with that company.
        /// </summary>
        private void txtCodCompany_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var tecnologiaId = sender as EditTextButton;
                // An empty or zero company code clears the branch combo entirely, leaving no
                // "Todas Filiais" entry.
                if (string.IsNullOrWhiteSpace(tecnologiaId?.Text) ||
                    tecnologiaId.Text.To<int>() == decimal.Zero)
                {
                    cboBplId.ValidValues.Clear();
                    return;
                }

                // The code is converted again and matched against the loaded companies. An unknown
                // code gives null.
                var empresaId = tecnologiaId.Text.To<int>();
                var empresaLocal = _empresasLocals.FirstOrDefault(x => x.Codigo == empresaId);
                // A null company still fills the combo, using the branch built from the company
                // details.
                FormatarComboFilial(empresaLocal);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception, false);
            }
        }

        /// <summary>
        /// Refills cboBplId for the given company, always starting with the "Todas Filiais" entry.
        /// </summary>
        private void FormatarComboFilial(EmpresaLocal empresaLocal)
        {
            if (empresaLocal == null) cboBplId.ValidValues.Clear();
            cboBplId.ValidValues.Clear();
            // The combo always starts with the empty "Todas Filiais" entry, which
            // PreencherDocumentos reads as "no single branch".
            cboBplId.ValidValues.Add(string.Empty, "Todas Filiais");
            // A new list is created on each call, so branches from a previous company are not
            // kept.
            _listaDeFilial = new List<Filial>();

            // A company with a branch code above zero lists branches from its own database,
            // narrowed to the user's branches when required. Otherwise the single entry is built
            // from the company details.
            if (empresaLocal?.CodigoDaFilial > decimal.Zero)
            {
                // Branches are read from the company's own database, not from the logged one.
                _listaDeFilial = _todasAsFiliais.ObterTodas(empresaLocal.BancoDeDados);
                if (_exibirSomenteTituloFilialUsuario)
                {
                    // Only branches whose Codigo appears among the user's branch codes remain.
                    // This narrowing applies only to this path, not to the else branch.
                    _listaDeFilial = _listaDeFilial.Where(f => _filiaisUsuario.Select(fa => fa.FilialCodigo).Contains(f.Codigo)).ToList();
                }
            }
            else
            {
                // Builds a single branch entry from the company details.
                _listaDeFilial.Add(_detalhesDaEmpresa.ConvertEmpresaEmFilial());
            }

            // Each branch is added with its Codigo as value and its name as text.
            foreach (var filial in _listaDeFilial)
                cboBplId.ValidValues.Add(filial.Codigo, filial.NomeDaEmpresa);
            // After each refill, the selection returns to "Todas Filiais".
            cboBplId.Select(string.Empty, BoSearchKey.psk_ByValue);
        }

        /// <summary>
        /// Asks first, then opens the failed slips in a maximised modal window.
        /// </summary>
        private void ExibirTelaComDocumentosEExcessaoSeNecessario(List<BoletoExcecao> boletosExcessao)
        {
            // An empty list returns before any prompt is shown.
            if (!boletosExcessao.Any()) return;
            if (MessageBox("Houve erros na Migração para alguns boletos!\n" +
                           "Deseja visualizar os boletos com erros?", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes) return;
            // For example, a Processo "X" with origin description "Y" gives the title "X [Y]".
            var frm = new FormBoletoExcecao(boletosExcessao, _processoDeMigracao.Processo + $" [{_processoDeMigracao.OrigemEnum.GetDescription()}]") { WindowState = FormWindowState.Maximized };
            // Modal, so control returns to cmdProcessar_Click only after this window closes, and
            // the list is reloaded after that.
            frm.ShowDialog();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. It also wires the button clicks and
        /// txtCodCompany.EditValueChanged, and gives the four date fields a day/month/year regex
        /// mask. docView is set to multi-select, and that selection feeds the total and the
        /// processing.
        /// </summary>
        private void InitializeComponent()
        {
            tabSetting = new TabControl();
            tabDocumentos = new DevExpress.XtraTab.XtraTabPage();
            lblSumDocTotal = new StaticText();
            chkComboStatus = new CheckedComboBoxEdit();
            txtDataDocIni = new EditDateTime();
            txtVencimentoIni = new EditDateTime();
            txtDataDocFin = new EditDateTime();
            txtVencimentoFin = new EditDateTime();
            staticText15 = new StaticText();
            txtContratoNome = new EditTextButton();
            txtCarteiraDescricao = new EditTextButton();
            txtCompanyName = new EditTextButton();
            staticText7 = new StaticText();
            txtContrato = new EditTextButton();
            staticText6 = new StaticText();
            txtCarteira = new EditTextButton();
            lblCompany = new StaticText();
            txtCodCompany = new EditTextButton();
            docGrid = new DataGrid();
            docView = new GridView();
            gridView2 = new GridView();
            staticText3 = new StaticText();
            cmdOk = new Button();
            cboBplId = new ComboBox();
            staticText4 = new StaticText();
            cmdClearFilter = new Button();
            cmdClearList = new Button();
            staticText5 = new StaticText();
            staticText1 = new StaticText();
            staticText2 = new StaticText();
            lblDocDate = new StaticText();
            cmdList = new Button();
            cmdProcessar = new Button();
            chkRemoverZeroControle = new CheckBox();
            ((ISupportInitialize)tabSetting).BeginInit();
            tabSetting.SuspendLayout();
            tabDocumentos.SuspendLayout();
            ((ISupportInitialize)chkComboStatus.Properties).BeginInit();
            ((ISupportInitialize)txtDataDocIni.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)txtDataDocIni.Properties).BeginInit();
            ((ISupportInitialize)txtVencimentoIni.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)txtVencimentoIni.Properties).BeginInit();
            ((ISupportInitialize)txtDataDocFin.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)txtDataDocFin.Properties).BeginInit();
            ((ISupportInitialize)txtVencimentoFin.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)txtVencimentoFin.Properties).BeginInit();
            ((ISupportInitialize)txtContratoNome.Properties).BeginInit();
            ((ISupportInitialize)txtCarteiraDescricao.Properties).BeginInit();
            ((ISupportInitialize)txtCompanyName.Properties).BeginInit();
            ((ISupportInitialize)txtContrato.Properties).BeginInit();
            ((ISupportInitialize)txtCarteira.Properties).BeginInit();
            ((ISupportInitialize)txtCodCompany.Properties).BeginInit();
            ((ISupportInitialize)docGrid).BeginInit();
            ((ISupportInitialize)docView).BeginInit();
            ((ISupportInitialize)gridView2).BeginInit();
            ((ISupportInitialize)cboBplId.Properties).BeginInit();
            SuspendLayout();
            // 
            // tabSetting
            // 
            tabSetting.Appearance.Options.UseTextOptions = true;
            tabSetting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabSetting.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tabSetting.AppearancePage.Header.Options.UseTextOptions = true;
            tabSetting.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabSetting.Dock = DockStyle.Fill;
            tabSetting.Location = new System.Drawing.Point(0, 0);
            tabSetting.Name = "tabSetting";
            tabSetting.SelectedTabPage = tabDocumentos;
            tabSetting.Size = new System.Drawing.Size(932, 597);
            tabSetting.TabIndex = 1;
            tabSetting.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabDocumentos });
            tabSetting.TabPageWidth = 140;
            // 
            // tabDocumentos
            // 
            tabDocumentos.Controls.Add(chkRemoverZeroControle);
            tabDocumentos.Controls.Add(lblSumDocTotal);
            tabDocumentos.Controls.Add(chkComboStatus);
            tabDocumentos.Controls.Add(txtDataDocIni);
            tabDocumentos.Controls.Add(txtVencimentoIni);
            tabDocumentos.Controls.Add(txtDataDocFin);
            tabDocumentos.Controls.Add(txtVencimentoFin);
            tabDocumentos.Controls.Add(staticText15);
            tabDocumentos.Controls.Add(txtContratoNome);
            tabDocumentos.Controls.Add(txtCarteiraDescricao);
            tabDocumentos.Controls.Add(txtCompanyName);
            tabDocumentos.Controls.Add(staticText7);
            tabDocumentos.Controls.Add(staticText6);
            tabDocumentos.Controls.Add(txtContrato);
            tabDocumentos.Controls.Add(txtCarteira);
            tabDocumentos.Controls.Add(lblCompany);
            tabDocumentos.Controls.Add(txtCodCompany);
            tabDocumentos.Controls.Add(docGrid);
            tabDocumentos.Controls.Add(staticText3);
            tabDocumentos.Controls.Add(cboBplId);
            tabDocumentos.Controls.Add(staticText4);
            tabDocumentos.Controls.Add(cmdOk);
            tabDocumentos.Controls.Add(cmdClearFilter);
            tabDocumentos.Controls.Add(cmdClearList);
            tabDocumentos.Controls.Add(staticText5);
            tabDocumentos.Controls.Add(staticText1);
            tabDocumentos.Controls.Add(staticText2);
            tabDocumentos.Controls.Add(lblDocDate);
            tabDocumentos.Controls.Add(cmdList);
            tabDocumentos.Controls.Add(cmdProcessar);
            tabDocumentos.Name = "tabDocumentos";
            tabDocumentos.Size = new System.Drawing.Size(925, 570);
            tabDocumentos.Text = "Boletos";
            // 
            // lblSumDocTotal
            // 
            lblSumDocTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblSumDocTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSumDocTotal.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblSumDocTotal.LinkedTo = null;
            lblSumDocTotal.Location = new System.Drawing.Point(462, 498);
            lblSumDocTotal.Name = "lblSumDocTotal";
            lblSumDocTotal.Size = new System.Drawing.Size(447, 17);
            lblSumDocTotal.TabIndex = 128;
            lblSumDocTotal.Text = "Boletos Selecionados : 0 Total R$ :";
            lblSumDocTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkComboStatus
            // 
            chkComboStatus.Location = new System.Drawing.Point(169, 92);
            chkComboStatus.Name = "chkComboStatus";
            chkComboStatus.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            chkComboStatus.Size = new System.Drawing.Size(331, 20);
            chkComboStatus.TabIndex = 8;
            // 
            // txtDataDocIni
            // 
            txtDataDocIni.DataSourceInformation = null;
            txtDataDocIni.EditValue = null;
            txtDataDocIni.Location = new System.Drawing.Point(168, 48);
            txtDataDocIni.Name = "txtDataDocIni";
            txtDataDocIni.Properties.Appearance.Options.UseTextOptions = true;
            txtDataDocIni.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocIni.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataDocIni.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocIni.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataDocIni.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocIni.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataDocIni.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocIni.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            txtDataDocIni.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtDataDocIni.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtDataDocIni.Properties.Mask.MaskType = MaskType.RegEx;
            txtDataDocIni.Properties.Mask.ShowPlaceHolders = false;
            txtDataDocIni.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataDocIni.Size = new System.Drawing.Size(99, 20);
            txtDataDocIni.TabIndex = 3;
            // 
            // txtVencimentoIni
            // 
            txtVencimentoIni.DataSourceInformation = null;
            txtVencimentoIni.EditValue = null;
            txtVencimentoIni.Location = new System.Drawing.Point(169, 71);
            txtVencimentoIni.Name = "txtVencimentoIni";
            txtVencimentoIni.Properties.Appearance.Options.UseTextOptions = true;
            txtVencimentoIni.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoIni.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtVencimentoIni.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoIni.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtVencimentoIni.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoIni.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtVencimentoIni.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoIni.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            txtVencimentoIni.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtVencimentoIni.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtVencimentoIni.Properties.Mask.MaskType = MaskType.RegEx;
            txtVencimentoIni.Properties.Mask.ShowPlaceHolders = false;
            txtVencimentoIni.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtVencimentoIni.Size = new System.Drawing.Size(99, 20);
            txtVencimentoIni.TabIndex = 5;
            // 
            // txtDataDocFin
            // 
            txtDataDocFin.DataSourceInformation = null;
            txtDataDocFin.EditValue = null;
            txtDataDocFin.Location = new System.Drawing.Point(380, 48);
            txtDataDocFin.Name = "txtDataDocFin";
            txtDataDocFin.Properties.Appearance.Options.UseTextOptions = true;
            txtDataDocFin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocFin.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtDataDocFin.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocFin.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtDataDocFin.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocFin.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtDataDocFin.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtDataDocFin.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            txtDataDocFin.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtDataDocFin.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtDataDocFin.Properties.Mask.MaskType = MaskType.RegEx;
            txtDataDocFin.Properties.Mask.ShowPlaceHolders = false;
            txtDataDocFin.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDataDocFin.Size = new System.Drawing.Size(120, 20);
            txtDataDocFin.TabIndex = 4;
            // 
            // txtVencimentoFin
            // 
            txtVencimentoFin.DataSourceInformation = null;
            txtVencimentoFin.EditValue = null;
            txtVencimentoFin.Location = new System.Drawing.Point(380, 71);
            txtVencimentoFin.Name = "txtVencimentoFin";
            txtVencimentoFin.Properties.Appearance.Options.UseTextOptions = true;
            txtVencimentoFin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoFin.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtVencimentoFin.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoFin.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtVencimentoFin.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoFin.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtVencimentoFin.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtVencimentoFin.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            txtVencimentoFin.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            txtVencimentoFin.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            txtVencimentoFin.Properties.Mask.MaskType = MaskType.RegEx;
            txtVencimentoFin.Properties.Mask.ShowPlaceHolders = false;
            txtVencimentoFin.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtVencimentoFin.Size = new System.Drawing.Size(120, 20);
            txtVencimentoFin.TabIndex = 6;
            // 
            // staticText15
            // 
            staticText15.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText15.LinkedTo = null;
            staticText15.Location = new System.Drawing.Point(12, 95);
            staticText15.Name = "staticText15";
            staticText15.Size = new System.Drawing.Size(123, 17);
            staticText15.TabIndex = 103;
            staticText15.Text = "Status";
            // 
            // txtContratoNome
            // 
            txtContratoNome.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtContratoNome.DataSourceInformation = null;
            txtContratoNome.Location = new System.Drawing.Point(438, 540);
            txtContratoNome.Name = "txtContratoNome";
            txtContratoNome.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtContratoNome.Properties.Appearance.Options.UseFont = true;
            txtContratoNome.Properties.Appearance.Options.UseTextOptions = true;
            txtContratoNome.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContratoNome.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContratoNome.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContratoNome.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContratoNome.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContratoNome.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContratoNome.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContratoNome.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContratoNome.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContratoNome.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtContratoNome.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContratoNome.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContratoNome.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContratoNome.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContratoNome.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtContratoNome.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContratoNome.Properties.AutoHeight = false;
            txtContratoNome.Properties.DisplayFormat.FormatString = "n0";
            txtContratoNome.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContratoNome.Properties.EditFormat.FormatString = "n0";
            txtContratoNome.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtContratoNome.Size = new System.Drawing.Size(360, 17);
            txtContratoNome.TabIndex = 1;
            // 
            // txtCarteiraDescricao
            // 
            txtCarteiraDescricao.DataSourceInformation = null;
            txtCarteiraDescricao.Location = new System.Drawing.Point(271, 113);
            txtCarteiraDescricao.Name = "txtCarteiraDescricao";
            txtCarteiraDescricao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtCarteiraDescricao.Properties.Appearance.Options.UseFont = true;
            txtCarteiraDescricao.Properties.Appearance.Options.UseTextOptions = true;
            txtCarteiraDescricao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCarteiraDescricao.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCarteiraDescricao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCarteiraDescricao.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCarteiraDescricao.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtCarteiraDescricao.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCarteiraDescricao.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCarteiraDescricao.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCarteiraDescricao.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCarteiraDescricao.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtCarteiraDescricao.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCarteiraDescricao.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCarteiraDescricao.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCarteiraDescricao.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCarteiraDescricao.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtCarteiraDescricao.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCarteiraDescricao.Properties.AutoHeight = false;
            txtCarteiraDescricao.Properties.DisplayFormat.FormatString = "n0";
            txtCarteiraDescricao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCarteiraDescricao.Properties.EditFormat.FormatString = "n0";
            txtCarteiraDescricao.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCarteiraDescricao.Size = new System.Drawing.Size(229, 17);
            txtCarteiraDescricao.TabIndex = 1;
            // 
            // txtCompanyName
            // 
            txtCompanyName.DataSourceInformation = null;
            txtCompanyName.Location = new System.Drawing.Point(271, 10);
            txtCompanyName.Name = "txtCompanyName";
            txtCompanyName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtCompanyName.Properties.Appearance.Options.UseFont = true;
            txtCompanyName.Properties.Appearance.Options.UseTextOptions = true;
            txtCompanyName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCompanyName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCompanyName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCompanyName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCompanyName.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtCompanyName.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCompanyName.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCompanyName.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCompanyName.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCompanyName.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtCompanyName.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCompanyName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCompanyName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCompanyName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCompanyName.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtCompanyName.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCompanyName.Properties.AutoHeight = false;
            txtCompanyName.Properties.DisplayFormat.FormatString = "n0";
            txtCompanyName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCompanyName.Properties.EditFormat.FormatString = "n0";
            txtCompanyName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtCompanyName.Size = new System.Drawing.Size(229, 17);
            txtCompanyName.TabIndex = 1;
            // 
            // staticText7
            // 
            staticText7.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            staticText7.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText7.LinkedTo = txtContrato;
            staticText7.Location = new System.Drawing.Point(272, 540);
            staticText7.Name = "staticText7";
            staticText7.Size = new System.Drawing.Size(62, 17);
            staticText7.TabIndex = 80;
            staticText7.Text = "Contrato";
            // 
            // txtContrato
            // 
            txtContrato.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtContrato.DataSourceInformation = null;
            txtContrato.DecimalPlaces = 0;
            txtContrato.Location = new System.Drawing.Point(334, 540);
            txtContrato.Margin = new Padding(2, 3, 2, 3);
            txtContrato.Name = "txtContrato";
            txtContrato.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtContrato.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(74, 77, 74);
            txtContrato.Properties.Appearance.Options.UseFont = true;
            txtContrato.Properties.Appearance.Options.UseForeColor = true;
            txtContrato.Properties.Appearance.Options.UseTextOptions = true;
            txtContrato.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContrato.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContrato.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtContrato.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtContrato.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtContrato.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContrato.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtContrato.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtContrato.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtContrato.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtContrato.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContrato.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtContrato.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtContrato.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtContrato.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtContrato.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtContrato.Properties.AutoHeight = false;
            txtContrato.Size = new System.Drawing.Size(99, 17);
            txtContrato.TabIndex = 0;
            // 
            // staticText6
            // 
            staticText6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText6.LinkedTo = txtCarteira;
            staticText6.Location = new System.Drawing.Point(12, 113);
            staticText6.Name = "staticText6";
            staticText6.Size = new System.Drawing.Size(157, 17);
            staticText6.TabIndex = 80;
            staticText6.Text = "Carteira B1Bank";
            // 
            // txtCarteira
            // 
            txtCarteira.DataSourceInformation = null;
            txtCarteira.DecimalPlaces = 0;
            txtCarteira.Location = new System.Drawing.Point(169, 113);
            txtCarteira.Margin = new Padding(2, 3, 2, 3);
            txtCarteira.Name = "txtCarteira";
            txtCarteira.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtCarteira.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(74, 77, 74);
            txtCarteira.Properties.Appearance.Options.UseFont = true;
            txtCarteira.Properties.Appearance.Options.UseForeColor = true;
            txtCarteira.Properties.Appearance.Options.UseTextOptions = true;
            txtCarteira.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCarteira.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCarteira.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCarteira.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCarteira.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtCarteira.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCarteira.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCarteira.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCarteira.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCarteira.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtCarteira.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCarteira.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCarteira.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCarteira.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCarteira.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtCarteira.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCarteira.Properties.AutoHeight = false;
            txtCarteira.Size = new System.Drawing.Size(99, 17);
            txtCarteira.TabIndex = 0;
            // 
            // lblCompany
            // 
            lblCompany.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblCompany.LinkedTo = txtCodCompany;
            lblCompany.Location = new System.Drawing.Point(10, 10);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new System.Drawing.Size(158, 17);
            lblCompany.TabIndex = 80;
            lblCompany.Text = "Empresa";
            // 
            // txtCodCompany
            // 
            txtCodCompany.DataSourceInformation = null;
            txtCodCompany.DecimalPlaces = 0;
            txtCodCompany.Location = new System.Drawing.Point(168, 10);
            txtCodCompany.Margin = new Padding(2, 3, 2, 3);
            txtCodCompany.Name = "txtCodCompany";
            txtCodCompany.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtCodCompany.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(74, 77, 74);
            txtCodCompany.Properties.Appearance.Options.UseFont = true;
            txtCodCompany.Properties.Appearance.Options.UseForeColor = true;
            txtCodCompany.Properties.Appearance.Options.UseTextOptions = true;
            txtCodCompany.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodCompany.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCodCompany.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtCodCompany.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtCodCompany.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            txtCodCompany.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodCompany.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtCodCompany.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtCodCompany.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtCodCompany.Properties.AppearanceFocused.Options.UseTextOptions = true;
            txtCodCompany.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodCompany.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtCodCompany.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtCodCompany.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtCodCompany.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            txtCodCompany.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtCodCompany.Properties.AutoHeight = false;
            txtCodCompany.Size = new System.Drawing.Size(99, 17);
            txtCodCompany.TabIndex = 0;
            txtCodCompany.EditValueChanged += txtCodCompany_EditValueChanged;
            // 
            // docGrid
            // 
            docGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            docGrid.DontSavePosition = false;
            docGrid.Font = new System.Drawing.Font("Tahoma", 7.25F);
            docGrid.Location = new System.Drawing.Point(6, 166);
            docGrid.MainView = docView;
            docGrid.Name = "docGrid";
            docGrid.Size = new System.Drawing.Size(904, 317);
            docGrid.TabIndex = 110;
            docGrid.ViewCollection.AddRange(new BaseView[] { docView, gridView2 });
            // 
            // docView
            // 
            docView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            docView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            docView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            docView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            docView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            docView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            docView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            docView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            docView.GridControl = docGrid;
            docView.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            docView.Name = "docView";
            docView.OptionsDetail.EnableMasterViewMode = false;
            docView.OptionsSelection.MultiSelect = true;
            docView.OptionsView.ColumnAutoWidth = false;
            docView.OptionsView.ShowIndicator = false;
            // 
            // gridView2
            // 
            gridView2.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            gridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(244, 231, 156);
            gridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            gridView2.GridControl = docGrid;
            gridView2.GroupPanelText = "Arraste as colunas aqui para poder agrupa-las";
            gridView2.Name = "gridView2";
            // 
            // staticText3
            // 
            staticText3.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText3.LinkedTo = cmdOk;
            staticText3.Location = new System.Drawing.Point(0, 522);
            staticText3.Name = "staticText3";
            staticText3.Size = new System.Drawing.Size(0, 23);
            staticText3.TabIndex = 126;
            staticText3.Text = "Modelo";
            // 
            // cmdOk
            // 
            cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdOk.BackgroundImageLayout = ImageLayout.Stretch;
            cmdOk.Location = new System.Drawing.Point(6, 540);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(69, 23);
            cmdOk.TabIndex = 120;
            cmdOk.Text = "Fechar";
            cmdOk.Click += cmdOk_Click;
            // 
            // cboBplId
            // 
            cboBplId.DataSourceInformation = null;
            cboBplId.Location = new System.Drawing.Point(168, 28);
            cboBplId.Name = "cboBplId";
            cboBplId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboBplId.Properties.Appearance.Options.UseFont = true;
            cboBplId.Properties.AutoHeight = false;
            cboBplId.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboBplId.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboBplId.ShowTextCombo = default(eShowTextCombo);
            cboBplId.Size = new System.Drawing.Size(332, 17);
            cboBplId.TabIndex = 2;
            cboBplId.ValueAlign = default(eValueAlign);
            // 
            // staticText4
            // 
            staticText4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText4.LinkedTo = cboBplId;
            staticText4.Location = new System.Drawing.Point(10, 28);
            staticText4.Name = "staticText4";
            staticText4.Size = new System.Drawing.Size(158, 17);
            staticText4.TabIndex = 83;
            staticText4.Text = "Filial";
            // 
            // cmdClearFilter
            // 
            cmdClearFilter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdClearFilter.BackgroundImageLayout = ImageLayout.Stretch;
            cmdClearFilter.Location = new System.Drawing.Point(822, 53);
            cmdClearFilter.Name = "cmdClearFilter";
            cmdClearFilter.Size = new System.Drawing.Size(87, 22);
            cmdClearFilter.TabIndex = 115;
            cmdClearFilter.Text = "Limpar Filtros";
            cmdClearFilter.Click += cmdClearFilter_Click;
            // 
            // cmdClearList
            // 
            cmdClearList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdClearList.BackgroundImageLayout = ImageLayout.Stretch;
            cmdClearList.Location = new System.Drawing.Point(822, 29);
            cmdClearList.Name = "cmdClearList";
            cmdClearList.Size = new System.Drawing.Size(87, 22);
            cmdClearList.TabIndex = 114;
            cmdClearList.Text = "Limpar Lista";
            cmdClearList.Click += cmdClearList_Click;
            // 
            // staticText5
            // 
            staticText5.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText5.LinkedTo = txtDataDocFin;
            staticText5.Location = new System.Drawing.Point(273, 48);
            staticText5.Name = "staticText5";
            staticText5.Size = new System.Drawing.Size(107, 20);
            staticText5.TabIndex = 6;
            staticText5.Text = "Até";
            // 
            // staticText1
            // 
            staticText1.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText1.LinkedTo = txtVencimentoFin;
            staticText1.Location = new System.Drawing.Point(273, 71);
            staticText1.Name = "staticText1";
            staticText1.Size = new System.Drawing.Size(107, 20);
            staticText1.TabIndex = 6;
            staticText1.Text = "Até";
            // 
            // staticText2
            // 
            staticText2.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            staticText2.LinkedTo = txtDataDocIni;
            staticText2.Location = new System.Drawing.Point(11, 48);
            staticText2.Name = "staticText2";
            staticText2.Size = new System.Drawing.Size(157, 20);
            staticText2.TabIndex = 88;
            staticText2.Text = "Data do Documento";
            // 
            // lblDocDate
            // 
            lblDocDate.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            lblDocDate.LinkedTo = txtVencimentoIni;
            lblDocDate.Location = new System.Drawing.Point(11, 71);
            lblDocDate.Name = "lblDocDate";
            lblDocDate.Size = new System.Drawing.Size(158, 20);
            lblDocDate.TabIndex = 88;
            lblDocDate.Text = "Vencimento";
            // 
            // cmdList
            // 
            cmdList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdList.BackgroundImageLayout = ImageLayout.Stretch;
            cmdList.Location = new System.Drawing.Point(822, 5);
            cmdList.Name = "cmdList";
            cmdList.Size = new System.Drawing.Size(87, 22);
            cmdList.TabIndex = 113;
            cmdList.Text = " Listar ";
            cmdList.Click += cmdList_Click;
            // 
            // cmdProcessar
            // 
            cmdProcessar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdProcessar.BackgroundImageLayout = ImageLayout.Stretch;
            cmdProcessar.Location = new System.Drawing.Point(824, 540);
            cmdProcessar.Name = "cmdProcessar";
            cmdProcessar.Size = new System.Drawing.Size(86, 23);
            cmdProcessar.TabIndex = 125;
            cmdProcessar.Text = "Processar";
            cmdProcessar.Click += cmdProcessar_Click;
            // 
            // chkRemoverZeroControle
            // 
            chkRemoverZeroControle.DataSourceInformation = null;
            chkRemoverZeroControle.Location = new System.Drawing.Point(169, 136);
            chkRemoverZeroControle.Name = "chkRemoverZeroControle";
            chkRemoverZeroControle.Size = new System.Drawing.Size(331, 21);
            chkRemoverZeroControle.TabIndex = 129;
            chkRemoverZeroControle.Text = "Remover zeros a esquerda do Nº Controle";
            chkRemoverZeroControle.UseVisualStyleBackColor = true;
            // 
            // FormMigracaoBoletoB1Bank
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            ClientSize = new System.Drawing.Size(932, 597);
            Controls.Add(tabSetting);
            Name = "FormMigracaoBoletoB1Bank";
            Text = "Migração de Boletos do B1Bank";
            ((ISupportInitialize)tabSetting).EndInit();
            tabSetting.ResumeLayout(false);
            tabDocumentos.ResumeLayout(false);
            ((ISupportInitialize)chkComboStatus.Properties).EndInit();
            ((ISupportInitialize)txtDataDocIni.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)txtDataDocIni.Properties).EndInit();
            ((ISupportInitialize)txtVencimentoIni.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)txtVencimentoIni.Properties).EndInit();
            ((ISupportInitialize)txtDataDocFin.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)txtDataDocFin.Properties).EndInit();
            ((ISupportInitialize)txtVencimentoFin.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)txtVencimentoFin.Properties).EndInit();
            ((ISupportInitialize)txtContratoNome.Properties).EndInit();
            ((ISupportInitialize)txtCarteiraDescricao.Properties).EndInit();
            ((ISupportInitialize)txtCompanyName.Properties).EndInit();
            ((ISupportInitialize)txtContrato.Properties).EndInit();
            ((ISupportInitialize)txtCarteira.Properties).EndInit();
            ((ISupportInitialize)txtCodCompany.Properties).EndInit();
            ((ISupportInitialize)docGrid).EndInit();
            ((ISupportInitialize)docView).EndInit();
            ((ISupportInitialize)gridView2).EndInit();
            ((ISupportInitialize)cboBplId.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
