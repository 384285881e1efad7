/*
 * Runs a screen for bank automatic-debit registration return files. The user picks a contract,
 * date ranges and a status, imports files, and moves them across three tabs by status: open,
 * validated and processed. The constructor loads configuration, the contract list and the user's
 * branch companies. PreparaTela then formats the grids, wires the buttons and runs a first search.
 * AplicarFiltros builds reusable filter objects from the fields, fetches the matching returns in
 * one service call and splits them by status into the three master grids; focusing a master row
 * loads its lines below. Each action button takes the checked rows of one status grid, asks for
 * confirmation, calls the return service and refreshes through AplicarFiltros.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.ConciliacaoDeCartao.Extensoes;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using MeldeVel.UI.Properties;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.RetornosBancario.RetornosDeDebitoCc
{
    public partial class RetornoDeDebitoCcForm : Obberel.UI.Form
    {
        /// <summary>
        /// Service used for every read and state change of return files: listing, importing,
        /// validating, cancelling, processing, removing and loading lines.
        /// </summary>
        private readonly IServicoDeRetornoDeDebitoCc _servicoDeRetornoDeDebitoCc;
        /// <summary>
        /// Each of these four injected filter objects is filled in place by AplicarFiltros and
        /// added to the filter array only when its field has a value.
        /// </summary>
        private readonly IFiltroRetornoDeDebitoCcPorContrato _filtroRetornoDeDebitoCcPorContrato;
        private readonly IFiltroRetornoDeDebitoCcPorDataDoArquivo _filtroRetornoDeDebitoCcPorDataDoArquivo;
        private readonly IFiltroRetornoDeDebitoCcPorDataDoProcesso _filtroRetornoDeDebitoCcPorDataDoProcesso;
        private readonly IFiltroRetornoDeDebitoCcPorStatus _filtroRetornoDeDebitoCcPorStatus;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Contract currently chosen in the lookup fields. ObterContratoBancarioSelecionado returns
        /// it when its Codigo is above zero. Otherwise it reads the typed code.
        /// </summary>
        private ContratoBancario _contratoBancarioSelecionado;
        /// <summary>
        /// Contracts fixed at construction. They supply the default contract and the items of the
        /// Contrato combo column in the master grids.
        /// </summary>
        private readonly List<ContratoBancario> _todosContratoBancario;
        private readonly ConfiguracaoGeral _configuracaoGeral;
        /// <summary>
        /// True only when the general parameter asks for it and the company has multiple branches
        /// enabled. When true, contract lists and searches are limited to the user's companies.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        /// <summary>
        /// Filled by PreencherFilialUsuario; both lists stay empty when the branch restriction is
        /// off.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private List<EmpresaLocal> _empresasLocalUsuario;

        private readonly IPermissao _permissao;

        public RetornoDeDebitoCcForm(
            IServicoDeRetornoDeDebitoCc servicoDeRetornoDeDebitoCc,
            IFiltroRetornoDeDebitoCcPorContrato filtroRetornoDeDebitoCcPorContrato,
            IFiltroRetornoDeDebitoCcPorDataDoArquivo filtroRetornoDeDebitoCcPorDataDoArquivo,
            IFiltroRetornoDeDebitoCcPorDataDoProcesso filtroRetornoDeDebitoCcPorDataDoProcesso,
            IFiltroRetornoDeDebitoCcPorStatus filtroRetornoDeDebitoCcPorStatus,
            IServicoDeContratoBancario servicoDeContratoBancario,
            IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais,
            IEmpresaLocalLogada empresaLocalLogada, IUsuarioConectado usuarioConectado,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal)
        {
            _servicoDeRetornoDeDebitoCc = servicoDeRetornoDeDebitoCc;
            _filtroRetornoDeDebitoCcPorContrato = filtroRetornoDeDebitoCcPorContrato;
            _filtroRetornoDeDebitoCcPorDataDoArquivo = filtroRetornoDeDebitoCcPorDataDoArquivo;
            _filtroRetornoDeDebitoCcPorDataDoProcesso = filtroRetornoDeDebitoCcPorDataDoProcesso;
            _filtroRetornoDeDebitoCcPorStatus = filtroRetornoDeDebitoCcPorStatus;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _empresaLocalLogada = empresaLocalLogada;
            _usuarioConectado = usuarioConectado;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            // The general configuration is read once here. Its
            // ListarTituloEContratosSomenteDaBaseLogada flag is consulted again in
            // AntesDeSelecionarUmContratoBancario.
            _configuracaoGeral = servicoDeConfiguracoesGerais.Obter();
            _permissao = this.Resolve<IPermissao>();
            // The search permission is checked before any control is built. Each action handler
            // below repeats the check with its own security key.
            _permissao.TemPermisssao(Seguranca.RetDebitoCc, TipoDePermissaoEnum.Pesquisar, true);
            InitializeComponent();
            var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();
            // A missing general parameter counts as false, so the branch restriction is off.
            _exibirSomenteTituloFilialUsuario = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;
            var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter(null);
            // Second step of the flag: it stays true only if the company details exist and have
            // multiple branches active.
            _exibirSomenteTituloFilialUsuario = (_exibirSomenteTituloFilialUsuario && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada);
            
            cmdOK.Click += (a, b) =>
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

            // The anchor is set again in code so the tab control grows with the form on all four
            // sides.
            tbcRetornoBancario.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom);
            // Either only the contracts of the logged database, via ObterPor with false, or all
            // contracts. This must run before PreparaTela, because the grid formatting and the
            // default contract read this list.
            _todosContratoBancario = _configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada ? _servicoDeContratoBancario.ObterPor(_empresaLocalLogada.BancoDeDados, false) : _servicoDeContratoBancario.ObterTodos();
            
            // Must come before PreparaTela: the initial search inside it reads
            // _empresasLocalUsuario when the branch restriction is on.
            PreencherFilialUsuario();
            PreparaTela();
            // The import menu is attached last, after the screen and the first search are ready.
            CriarMenusParaNovosProcessamentoDeRetornoDeDebitoCc();
        }

        /// <summary>
        /// Resets both lists, then fills them only under the branch restriction. The filial codes
        /// of the connected user select the companies.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            _filiaisUsuario = new List<FilialUsuario>();
            _empresasLocalUsuario = new List<EmpresaLocal>();
            if (_exibirSomenteTituloFilialUsuario == false) return;
            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);
            var filtroPorFilial = new FiltroEmpresaLocal()
            {
                CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList()
            };
            _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtroPorFilial);
            // A company with code 0 is appended, so id 0 is also among the company ids passed to
            // the contract filters in AplicarFiltros, SetContratoBancarioPadrao and
            // AntesDeSelecionarUmContratoBancario.
            _empresasLocalUsuario.Add(new EmpresaLocal()
            {
                Codigo = 0,
                NomeDaEmpresa = "Empresa sem cadastro para filtro de empresa do usuário"
            });
        }

        /// <summary>
        /// Turns the Novo button into a menu opener with two import options: choose one file, or
        /// import all automatically.
        /// </summary>
        private void CriarMenusParaNovosProcessamentoDeRetornoDeDebitoCc()
        {
            var myMenu = new ContextMenuStrip();
            cmdAdicionar.ContextMenuStrip = myMenu;
            var menuStrip = cmdAdicionar.ContextMenuStrip;
            var itemMenuSelecionarArquivo = menuStrip.Items.Add("Selecionar Arquivo", Resources.Text);
            itemMenuSelecionarArquivo.Click += menuItemSelecionarArquivo_Click;
            var itemMenuImportarTodos = menuStrip.Items.Add("Importar Todos", Resources.PrintPreviewHS);
            itemMenuImportarTodos.Click += menuItemImportacaoAutomatica_Click;
            cmdAdicionar.ContextMenuStrip = menuStrip;
            // A left click shows the context menu at the mouse position, so both import options
            // are reachable without a right click.
            cmdAdicionar.Click += delegate { cmdAdicionar.ContextMenuStrip.Show(Cursor.Position); };
        }

        /// <summary>
        /// Imports automatically for the chosen contract. The service decides which files to read,
        /// and the grids are refreshed afterwards.
        /// </summary>
        private void menuItemImportacaoAutomatica_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RetDebitoCcAdd, TipoDePermissaoEnum.Incluir, true);
                var contrato = ObterContratoBancarioSelecionado();
                // A missing contract, or one whose code is 0, stops the import with an error
                // message before the service is called.
                if (contrato == null || contrato.Codigo == 0)
                    throw new Exception("Nenhum contrato selecionado!");
                Cursor.Current = Cursors.WaitCursor;
                _servicoDeRetornoDeDebitoCc.ImportacaoAutomatica(contrato);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                // Re-runs the current filters so the newly imported returns appear in the open
                // tab, if the filters match them.
                AplicarFiltros();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Imports one file picked by the user into the chosen contract.
        /// </summary>
        private void menuItemSelecionarArquivo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RetDebitoCcAdd, TipoDePermissaoEnum.Incluir, true);
                var contrato = ObterContratoBancarioSelecionado();
                if (contrato == null || contrato.Codigo == 0)
                    throw new Exception("Nenhum contrato selecionado!");
                var openFileDialog = new OpenFileDialog();
                // Cancelling the dialog leaves quietly, with no import and no message.
                if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;
                var arquivo = openFileDialog.FileName;
                Cursor.Current = Cursors.WaitCursor;
                _servicoDeRetornoDeDebitoCc.Importar(contrato, arquivo);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                AplicarFiltros();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Order matters. Columns are defined before any data is bound, the lookup fields and
        /// status combo are prepared before CarregarFiltrosIniciais reads them, and the handlers
        /// are attached after the first search.
        /// </summary>
        private void PreparaTela()
        {
            FormataGrid();
            PrepararListaDeSelecaoDeBancos();
            PreencherComboDeStatus();
            CarregarFiltrosIniciais();
            buttonLimparFiltro.Click += ButtonLimparFiltro_Click;
            buttonListar.Click += ButtonListar_Click;
            cmdValidar.Click += cmdValidar_Click;
            cmdCancelar.Click += cmdCancelar_Click;
            cmdProcessar.Click += cmdProcessar_Click;
            
            // KeyPreview lets the form see keys before the focused control, so Esc closes the
            // window from any field.
            KeyPreview = true;

            KeyPress += (sender, args) => 
            {
                try
                {
                        // Character 27 is Esc; every other key is ignored here.
                        if (args.KeyChar != 27) return;
                        Close();
                } 
                catch (Exception ex)
            {
                ShowMessageError(ex);
            }};
            // All four date fields share one handler, so Delete or Backspace empties any of them.
            dataDoArquivoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataDoArquivoDeEdit.KeyDown += LimparCampoData_KeyDown;
            dataDoProcessoAteEdit.KeyDown += LimparCampoData_KeyDown;
            dataDoProcessoDeEdit.KeyDown += LimparCampoData_KeyDown;
        }

        /// <summary>
        /// Processes the returns checked in the Validados tab, after permission, non-empty
        /// selection and confirmation.
        /// </summary>
        private void cmdProcessar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RetDebitoCcProcess, TipoDePermissaoEnum.Incluir, true);
                // Only rows checked in the validated grid are taken; rows checked in the other
                // tabs play no part.
                var retornos = ObterRetornosDeDdaSelecionados(RetornoBancarioStatusEnum.Validado);
                if (!retornos.Any())
                    throw new Exception("Não há arquivo de retorno de cadastramento de débito automático selecionados!");
                if (!this.ConfirmQuertion("Deseja Processar os arquivos de retorno de cadastramento de débito automático selecionados?"))
                    return;
                Cursor.Current = Cursors.WaitCursor;
                // After processing, the refresh moves those returns to the Processados tab when
                // the search still matches them.
                _servicoDeRetornoDeDebitoCc.Processar(retornos);
                AplicarFiltros();
                ShowSucessfullMessage("Operação realizada com sucesso.");
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Sets the value to null rather than editing text. The field's Text then becomes empty,
        /// and AplicarFiltros drops that date from the search.
        /// </summary>
        private void LimparCampoData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) ((EditDateTime)sender).EditValue = null;
        }

        /// <summary>
        /// Runs the search with whatever the filter fields hold now.
        /// </summary>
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

        /// <summary>
        /// Resets the contract fields, the file dates and the status combo, then empties the three
        /// master grids with an empty list instead of querying the service. Nothing shows again
        /// until Listar is pressed.
        /// </summary>
        private void ButtonLimparFiltro_Click(object sender, EventArgs e)
        {
            try
            {
                statusDoRetornoCbo.SelectedIndex = 0;
                codigoDoBancoEdit.EditValue = null;
                nomeDoContratoEdit.EditValue = null;
                dataDoArquivoAteEdit.EditValue = null;
                dataDoArquivoDeEdit.EditValue = null;
                // A fresh empty contract makes ObterContratoBancarioSelecionado fall back to the
                // now empty code field.
                _contratoBancarioSelecionado = new ContratoBancario();
                var modeloFake = new List<RetornoDeDebitoCc>();
                AtualizaGridComRetornosDeDda(ViewAbertas, modeloFake, RetornoBancarioStatusEnum.Aberto);
                AtualizaGridComRetornosDeDda(ViewValidadas, modeloFake, RetornoBancarioStatusEnum.Validado);
                AtualizaGridComRetornosDeDda(ViewProcessadas, modeloFake, RetornoBancarioStatusEnum.Processado);
                codigoDoBancoEdit.Focus();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Each status tab gets a master grid and a lines grid wired together. The lines grids of
        /// the validated and processed tabs also get row colouring.
        /// </summary>
        private void FormataGrid()
        {
            FormataGridRetornoDeDebitoCc(ViewAbertas, ViewLinhasAbertas);
            FormataGridRetornoDeDebitoCc(ViewValidadas, ViewLinhasValidadas);
            FormataGridRetornoDeDebitoCc(ViewProcessadas, ViewLinhasProcessadas);
            FormataGridRetornoDeDebitoCcLinhasAbertas(ViewLinhasAbertas);
            FormataGridRetornoDeDebitoCcLinhasValidadas(ViewLinhasValidadas);
            FormataGridRetornoDeDebitoCcLinhasProcessadas(ViewLinhasProcessadas);
        }

        /// <summary>
        /// Default search on opening: the first allowed contract, file dates from yesterday to
        /// today, and the status combo on its first entry.
        /// </summary>
        private void CarregarFiltrosIniciais()
        {
            SetContratoBancarioPadrao();
            // For example, a screen opened on the 10th searches files dated from the 9th to the
            // 10th.
            dataDoArquivoDeEdit.DateTime = DateTime.Today.AddDays(-1);
            dataDoArquivoAteEdit.DateTime = DateTime.Today;
            AplicarFiltros();
        }

        /// <summary>
        /// Builds the search from the screen fields and fills the three master grids from one
        /// service result. The contract, file date, processing date and status filters are each
        /// added only when their field is filled.
        /// </summary>
        private void AplicarFiltros()
        {
            var listaDeFiltros = new List<IFiltroRetornoDebitoCc>();
            // The filter objects are injected once and reused on every call, so their properties
            // keep values from earlier runs; a cleared "until" date resets DataDeTermino to null.
            if (!String.IsNullOrEmpty(codigoDoBancoEdit.Text))
            {
                // A single contract code is used, taken from ObterContratoBancarioSelecionado.
                // That call may hit the service when a code was typed without being picked from
                // the list.
                _filtroRetornoDeDebitoCcPorContrato.ContratoIds = new List<int>()
                {
                    ObterContratoBancarioSelecionado().Codigo
                };
                listaDeFiltros.Add(_filtroRetornoDeDebitoCcPorContrato);
            }
            else
            {
                // With no contract typed, the branch restriction still limits the search to every
                // contract of the user's companies.
                if (_exibirSomenteTituloFilialUsuario)
                {
                    var filtroContrato = new FiltroContratoBancario()
                    {
                        EmpresasIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList()
                    };
                    var todosContratosDaFilial = _servicoDeContratoBancario.ObterPor(filtroContrato);
                    // When those companies have no contracts, the list [0] is used instead of
                    // dropping the filter. ObterContratoBancarioSelecionado treats code 0 as no
                    // contract, so the search is meant to find nothing rather than everything.
                    _filtroRetornoDeDebitoCcPorContrato.ContratoIds = todosContratosDaFilial.Any() ? todosContratosDaFilial.Select(c => c.Codigo).ToList() : new List<int>() { 0.To<int>() };
                    listaDeFiltros.Add(_filtroRetornoDeDebitoCcPorContrato);
                }
            }

            // The start date drives this filter. An end date alone is ignored, and a start date
            // alone searches with an open end.
            if (!String.IsNullOrEmpty(dataDoArquivoDeEdit.Text))
            {
                _filtroRetornoDeDebitoCcPorDataDoArquivo.DataDeInicio = Convert.ToDateTime(dataDoArquivoDeEdit.EditValue);
                if (!String.IsNullOrEmpty(dataDoArquivoAteEdit.Text))
                    _filtroRetornoDeDebitoCcPorDataDoArquivo.DataDeTermino = Convert.ToDateTime(dataDoArquivoAteEdit.EditValue);
                else
                    _filtroRetornoDeDebitoCcPorDataDoArquivo.DataDeTermino = null;
                listaDeFiltros.Add(_filtroRetornoDeDebitoCcPorDataDoArquivo);
            }

            // Same rule for the processing dates: a start date is required, and the end date is
            // optional.
            if (!String.IsNullOrEmpty(dataDoProcessoDeEdit.Text))
            {
                _filtroRetornoDeDebitoCcPorDataDoProcesso.DataDeInicio = Convert.ToDateTime(dataDoProcessoDeEdit.EditValue);
                if (!String.IsNullOrEmpty(dataDoProcessoAteEdit.Text))
                    _filtroRetornoDeDebitoCcPorDataDoProcesso.DataDeTermino = Convert.ToDateTime(dataDoProcessoAteEdit.EditValue);
                else
                    _filtroRetornoDeDebitoCcPorDataDoProcesso.DataDeTermino = null;
                listaDeFiltros.Add(_filtroRetornoDeDebitoCcPorDataDoProcesso);
            }

            // 0 is passed as the fallback code. A status of 0 adds no status filter.
            var status = statusDoRetornoCbo.ObterCodigoGenerico(0);
            if(status != 0)
            {
                _filtroRetornoDeDebitoCcPorStatus.StatusIds = new List<int>()
                        {
                            status
                        };
                listaDeFiltros.Add(_filtroRetornoDeDebitoCcPorStatus);
            }

            // All three status groups come back from one call, and each grid keeps only its own
            // status.
            var todosRetornoDdas = _servicoDeRetornoDeDebitoCc.ObterPor(listaDeFiltros.ToArray());
            AtualizaGridComRetornosDeDda(ViewAbertas, todosRetornoDdas, RetornoBancarioStatusEnum.Aberto);
            AtualizaGridComRetornosDeDda(ViewValidadas, todosRetornoDdas, RetornoBancarioStatusEnum.Validado);
            AtualizaGridComRetornosDeDda(ViewProcessadas, todosRetornoDdas, RetornoBancarioStatusEnum.Processado);
            // With a status chosen, the tab at index status minus one is shown, so a status code
            // of 2 opens the second tab, Validados. With status 0 the current tab stays.
            tbcRetornoBancario.SelectedTabPageIndex = status == 0 ? tbcRetornoBancario.SelectedTabPageIndex : status - 1;
        }

        /// <summary>
        /// Binds one master grid to the returns of one status and removes focus from every row.
        /// </summary>
        private void AtualizaGridComRetornosDeDda(GridView gridView, List<RetornoDeDebitoCc> retornosDeDdas, RetornoBancarioStatusEnum statusDoProcessamento)
        {
            // Newest ids first: returns with ids 3, 7 and 5 are listed as 7, 5 and 3.
            gridView.GridControl.DataSource = retornosDeDdas.Where(x => x.StatusEnum == statusDoProcessamento).OrderByDescending(x => x.Id).ToList();
            gridView.BestFitColumns();
            // This handle points at no data row. The FocusedRowChanged handler then finds no valid
            // row and leaves the lines grid below empty until the user picks a row.
            gridView.FocusedRowHandle = -100;
        }

        /// <summary>
        /// Loads every value of the return status enum into the combo. The first entry is
        /// relabelled as "all statuses".
        /// </summary>
        private void PreencherComboDeStatus()
        {
            var listaDeStatus = this.Resolve<ITodosOsEnumeradores>().ObterTodos<RetornoBancarioStatusEnum>();
            listaDeStatus[0].Description = "Todos os status";
            // Each combo item keeps the enum ID as an int, which AplicarFiltros reads back through
            // ObterCodigoGenerico.
            statusDoRetornoCbo.PreencherComboCom(listaDeStatus, s => s.ID.To<int>(), s => s.Description);
            statusDoRetornoCbo.SelectedIndex = 0;
        }

        /// <summary>
        /// The code field and the description field open the same contract lookup; they differ only
        /// in the property searched. Both share the before and after callbacks below.
        /// </summary>
        private void PrepararListaDeSelecaoDeBancos()
        {
            var todasListaDeSelecaoProjeto = this.Resolve<ITodasListaDeSelecao<ContratoBancario>>();
            var parametroCodigo = new ListaDeSelecaoParametroContratoBancario(nameof(ContratoBancario.Codigo));
            codigoDoBancoEdit.CriarListaDeSelecaoPara(this, todasListaDeSelecaoProjeto, parametroCodigo, AntesDeSelecionarUmContratoBancario, AposSelecionarUmContratoBancario);
            var parametroDescricao = new ListaDeSelecaoParametroContratoBancario(nameof(ContratoBancario.Descricao));
            nomeDoContratoEdit.CriarListaDeSelecaoPara(this, todasListaDeSelecaoProjeto, parametroDescricao, AntesDeSelecionarUmContratoBancario, AposSelecionarUmContratoBancario);
            // Starts with an empty contract, so ObterContratoBancarioSelecionado reads the code
            // field until something is picked.
            _contratoBancarioSelecionado = new ContratoBancario();
        }

        /// <summary>
        /// Runs before each lookup opens and sets the database and the filter conditions for the
        /// contract list.
        /// </summary>
        private void AntesDeSelecionarUmContratoBancario(object arg1, ListaDeSelecaoEventArg<ContratoBancario> contratoArg)
        {
            try
            {
                // Cleared first, so the lookup sees every database unless the configuration limits
                // it to the logged one.
                contratoArg.BancoDeDados = null;
                if(_configuracaoGeral.ListarTituloEContratosSomenteDaBaseLogada)
                {
                    contratoArg.BancoDeDados = _empresaLocalLogada.BancoDeDados;
                }
                // Without the branch restriction, no company condition is added.
                if (_exibirSomenteTituloFilialUsuario == false) return;
                var filtroContratoBancarioPorEmpresa = this.Resolve<IFiltroContratoBancarioPorEmpresaIds>();
                filtroContratoBancarioPorEmpresa.EmpresaIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList();
                // A single condition whose only filter limits contracts to the user's company ids,
                // including the appended code 0.
                contratoArg.CondicaoLista = new List<CondicaoListaDeSelecao>()
                {
                    new CondicaoListaDeSelecao()
                    {
                        Filtros = new List<Object> { filtroContratoBancarioPorEmpresa }
                    }
                };
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Puts the first allowed contract into both lookup fields and remembers it. Under the
        /// branch restriction, the list is fetched again by company ids.
        /// </summary>
        private void SetContratoBancarioPadrao()
        {
            var contratosBancarios = _todosContratoBancario;
            if(_exibirSomenteTituloFilialUsuario)
            {
                var filtroContrato = new FiltroContratoBancario()
                {
                    EmpresasIds = _empresasLocalUsuario.Select(x => x.Codigo).ToList()
                };
                contratosBancarios = _servicoDeContratoBancario.ObterPor(filtroContrato);
            }
            var contratoBancario = contratosBancarios.FirstOrDefault();
            // With no contract available, the fields stay empty, and the first search runs without
            // a single-contract filter.
            if (contratoBancario == null) return;
            codigoDoBancoEdit.EditValue = contratoBancario.Codigo;
            nomeDoContratoEdit.EditValue = contratoBancario.Descricao;
            _contratoBancarioSelecionado = contratoBancario;
        }

        /// <summary>
        /// Copies the picked contract's code and description into both fields and caches it for
        /// later actions.
        /// </summary>
        private void AposSelecionarUmContratoBancario(object arg1, ListaDeSelecaoEventArg<ContratoBancario> contratoBancarioEventArg)
        {
            try
            {
                // A lookup closed without a choice leaves the previous contract in place.
                if (contratoBancarioEventArg.ObjetoSelecionado == null) return;
                codigoDoBancoEdit.EditValue = contratoBancarioEventArg.ObjetoSelecionado.Codigo;
                nomeDoContratoEdit.EditValue = contratoBancarioEventArg.ObjetoSelecionado.Descricao;
                _contratoBancarioSelecionado = contratoBancarioEventArg.ObjetoSelecionado;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Colours every cell of a validated line by its Identificado flag. A row that does not
        /// cast to RetornoDeDebitoCcLinha gets the error colour too.
        /// </summary>
        private void ViewLinhasValidadas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                // Skips drawing work while the grid's tab is not shown, and for handles that are
                // not data rows.
                if (!ViewLinhasValidadas.IsVisible) return;
                if (!ViewLinhasValidadas.IsValidRowHandle(e.RowHandle)) return;
                var detallheTitulo = ViewLinhasValidadas.GetRow(e.RowHandle) as RetornoDeDebitoCcLinha;
                if (detallheTitulo == null || detallheTitulo.Identificado == false)
                    e.Appearance.BackColor = Color.OrangeRed;
                else if (detallheTitulo.Identificado)
                    e.Appearance.BackColor = Color.LightGreen;
                else
                    e.Appearance.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Same colouring for the processed lines: OrangeRed for a missing or unidentified line,
        /// LightGreen otherwise.
        /// </summary>
        private void ViewLinhasProcessadas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (!ViewLinhasProcessadas.IsVisible) return;
                if (!ViewLinhasProcessadas.IsValidRowHandle(e.RowHandle)) return;
                var detallheTitulo = ViewLinhasProcessadas.GetRow(e.RowHandle) as RetornoDeDebitoCcLinha;
                if (detallheTitulo == null || detallheTitulo.Identificado == false)
                    e.Appearance.BackColor = Color.OrangeRed;
                else
                    e.Appearance.BackColor = Color.LightGreen;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
        /// <summary>
        /// Defines the master grid columns and links the grid to its lines grid. The Contrato
        /// column shows "code - description" looked up in _todosContratoBancario.
        /// </summary>
        private void FormataGridRetornoDeDebitoCc(GridView viewProcessamento, GridView viewProcessamentoLinhas)
        {
            viewProcessamento.DefinirColunasCom<RetornoDeDebitoCc>()
                .IncluirCampo(c => c.Id, "Nº", false).ComoNumerico()
                .IncluirCampo(c => c.StatusEnum, "Status", false)
                .IncluirCampo(c => c.ContratoId, "Contrato", false)
                .ComoCombo(_todosContratoBancario, c => c.Codigo, c => $"{c.Codigo} - {c.Descricao}", null)
                .IncluirCampo(c => c.Descricao, "Descrição", false)
                .IncluirCampo(c => c.DataDoArquivo, "Data do Arquivo", false).ComoData()
                .IncluirCampo(c => c.DataDoProcesso, "Data de Processamento", false).ComoData()
                .IncluirCampo(c => c.UsuarioProcesso, "Usuário Responsável", false);
            viewProcessamento.CreateMenuExport();
            // Checkbox multi-selection gives the checked rows that ObterRetornosDeDdaSelecionados
            // collects for the action buttons.
            viewProcessamento.MultiSelecaoComCheckoBox();
            // Each focus change reloads the lines of the focused return into the paired grid.
            viewProcessamento.FocusedRowChanged += (s, e) =>
            {
                try
                {
                    PreencheGridExtratoProcessamentoLinha(viewProcessamento, viewProcessamentoLinhas);
                }
                catch (Exception ex)
                {
                    ShowMessageError(ex);
                }
            };
        }

        /// <summary>
        /// Open lines use the shared column layout without colouring.
        /// </summary>
        private void FormataGridRetornoDeDebitoCcLinhasAbertas(GridView view) => FormataGridRetornoDeDebitoCcLinhas(view);

        private void FormataGridRetornoDeDebitoCcLinhasValidadas(GridView view)
        {
            FormataGridRetornoDeDebitoCcLinhas(view);
            // Identified lines are painted green, the others red.
            view.CustomDrawCell += ViewLinhasValidadas_CustomDrawCell;
        }

        /// <summary>
        /// Adds the processed-line colouring on top of the shared layout.
        /// </summary>
        private void FormataGridRetornoDeDebitoCcLinhasProcessadas(GridView view)
        {
            FormataGridRetornoDeDebitoCcLinhas(view);
            view.CustomDrawCell += ViewLinhasProcessadas_CustomDrawCell;
        }

        /// <summary>
        /// Shared line columns. The footer shows a count of Ocorrência rows and the sum of
        /// ValorDebito formatted with two decimals, for example 1234.5 shown as 1,234.50 in an
        /// English culture.
        /// </summary>
        private void FormataGridRetornoDeDebitoCcLinhas(GridView view)
        {
            view.DefinirColunasCom<RetornoDeDebitoCcLinha>()
                .ExibirRodape()
                .IncluirCampo(l => l.Ocorrencia, "Ocorrência").QuantidadeNoRodape()
                .IncluirCampo(l => l.TipoOcorrencia, "Tipo de Ocorrência")
                .IncluirCampo(l => l.ClienteNaEmpresa, "Cliente na Empresa")
                .IncluirCampo(l => l.NomeDoCliente, "Nome do Cliente")
                .IncluirCampo(l => l.CnpjCpf, "CNPJ/CPF")
                .IncluirCampo(l => l.AgenciaDebito, "Agência de Débito")
                .IncluirCampo(l => l.ClienteNoBanco, "Cliente no Banco")
                .IncluirCampo(l => l.NumeroDeControle, "Número de Controle")
                .IncluirCampo(l => l.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(l => l.DataMovimento, "Data do Movimento").ComoData()
                .IncluirCampo(l => l.ValorDebito, "Valor do Débito").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(l => l.Identificado, "Identificado").ComoBooleano()
                .IncluirCampo(l => l.ErroDeProcessamento, "Erro");
            view.CreateMenuExport();
        }

        /// <summary>
        /// Loads the lines of the focused return into the paired grid.
        /// </summary>
        private void PreencheGridExtratoProcessamentoLinha(GridView viewProcessamentos, GridView viewProcessamentoLinhas)
        {
            // Cleared first, so an invalid focus or an unexpected row type leaves the grid empty
            // instead of showing the lines of the previous return.
            viewProcessamentoLinhas.GridControl.DataSource = new List<RetornoDeDebitoCcLinha>();
            if (!viewProcessamentos.IsValidRowHandle(viewProcessamentos.FocusedRowHandle)) return;
            var processamento = viewProcessamentos.GetFocusedRow() as RetornoDeDebitoCc;
            if (processamento == null) return;
            // Lines are fetched for just the one focused return id.
            viewProcessamentoLinhas.GridControl.DataSource = _servicoDeRetornoDeDebitoCc.ObterLinhasPor(new[] { processamento.Id });
            viewProcessamentoLinhas.BestFitColumns();
        }

        /// <summary>
        /// Removes the returns checked in the open tab. The permission check uses the delete
        /// security key with the Incluir permission type.
        /// </summary>
        private void cmdRemover_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RetDebitoCcDelete, TipoDePermissaoEnum.Incluir, true);
                var retornos = ObterRetornosDeDdaSelecionados(RetornoBancarioStatusEnum.Aberto);
                if (!retornos.Any())
                    throw new Exception("Não há arquivo de retorno de cadastramento de débito automático selecionados!");
                if (!this.ConfirmQuertion("Deseja remover os arquivo(s) de retorno de cadastramento de débito automático selecionado(s)?"))
                    return;
                Cursor.Current = Cursors.WaitCursor;
                _servicoDeRetornoDeDebitoCc.Remover(retornos);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                // The refresh drops the removed returns from the open grid.
                AplicarFiltros();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Maps a status to its master grid and collects the checked rows as returns. Any other
        /// status throws.
        /// </summary>
        private List<RetornoDeDebitoCc> ObterRetornosDeDdaSelecionados(RetornoBancarioStatusEnum statusDoProcessamento)
        {
            GridView gridParaASelecao;
            switch (statusDoProcessamento)
            {
                case RetornoBancarioStatusEnum.Aberto:
                    gridParaASelecao = ViewAbertas; break;
                case RetornoBancarioStatusEnum.Validado:
                    gridParaASelecao = ViewValidadas; break;
                case RetornoBancarioStatusEnum.Processado:
                    gridParaASelecao = ViewProcessadas; break;
                default:
                    throw new Exception("Status [statusDoProcessamento] não permitido para obter retornos de cadastramento de débito automático selecionados");
            }
            // Row handles of the checked rows. Handles whose row is not a RetornoDeDebitoCc, such
            // as group rows, are skipped below.
            var linhasSelecionadas = gridParaASelecao.GetSelectedRows().ToList();
            var retornosSelecionados = new List<RetornoDeDebitoCc>();
            linhasSelecionadas.ForEach(linha =>
            {
                var retorno = gridParaASelecao.GetRow(linha) as RetornoDeDebitoCc;
                if (retorno != null) retornosSelecionados.Add(retorno);
            });
            return retornosSelecionados;
        }

        /// <summary>
        /// Validates the returns checked in the open tab. After the refresh they appear in the
        /// Validados tab if the search matches them.
        /// </summary>
        private void cmdValidar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RetDebitoCcValidate, TipoDePermissaoEnum.Incluir, true);
                var retornos = ObterRetornosDeDdaSelecionados(RetornoBancarioStatusEnum.Aberto);
                if (!retornos.Any())
                    throw new Exception("Não há arquivo de retorno de cadastramento de débito automático selecionados!");
                if (!this.ConfirmQuertion("Deseja processar os arquivos de retorno  de cadastramento de débito automático selecionados?"))
                    return;
                Cursor.Current = Cursors.WaitCursor;
                _servicoDeRetornoDeDebitoCc.Validar(retornos);
                ShowSucessfullMessage("Operação realizada com sucesso.");
                AplicarFiltros();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Cancels the returns checked in the Validados tab. The confirmation text states they go
        /// back to the open status.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.RetDebitoCcValidateCancel, TipoDePermissaoEnum.Incluir, true);
                var retornos = ObterRetornosDeDdaSelecionados(RetornoBancarioStatusEnum.Validado);
                if (!retornos.Any())
                    throw new Exception("Não há arquivo selecionados!!");
                if (!this.ConfirmQuertion("Deseja cancelar o processamento dos arquivos de retorno de cadastramento de débito automático selecionados?\nOs arquivos selecionados voltarão para o status de aberto."))
                    return;
                Cursor.Current = Cursors.WaitCursor;
                _servicoDeRetornoDeDebitoCc.Cancelar(retornos);
                AplicarFiltros();
                ShowSucessfullMessage("Operação realizada com sucesso.");
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Hides the base member of the same name. It returns the cached contract when its code is
        /// above zero, an empty contract when the code field is blank, and otherwise the active
        /// contract looked up by the typed code.
        /// </summary>
        public new ContratoBancario ObterContratoBancarioSelecionado()
        {
            if (_contratoBancarioSelecionado.Codigo > 0)
            {
                return _contratoBancarioSelecionado;
            }
            if (String.IsNullOrEmpty(codigoDoBancoEdit.Text)) return new ContratoBancario();
            // The typed text is converted to int for the lookup. Callers check for null or code 0
            // before using the result.
            return _servicoDeContratoBancario.ObterPor(codigoDoBancoEdit.Text.To<int>(), somenteAtivo: true);
        }

        /// <summary>
        /// Opens the chosen contract in view mode as a separate window, not a modal one, and brings
        /// it to the front.
        /// </summary>
        private void ExtratoConfiguracaoLinkedButton_Click(object sender, EventArgs e)
        {
            try
            {
                var contrato = ObterContratoBancarioSelecionado();
                if (contrato == null || contrato.Codigo == 0)
                    throw new Exception("Não há nenhum contrato selecionado!");
                var contratoForm = new FormContratoBancario(null, BoFormMode.fmVisualizacao,contrato.Codigo);
                contratoForm.Show();
                contratoForm.BringToFront();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }
    }
}
