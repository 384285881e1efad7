/*
 * Lists payment renegotiations for a chosen local company in a filterable master grid, shows the
 * installments, proposals and history of the focused row in three detail grids, and runs create,
 * edit, approve, reject, cancel, report and log actions on the selected rows. The constructor
 * resolves services, works out whether companies are limited to the user's branches, and runs
 * InicializarFormulario. That method depends on its order: the branch list and company list come
 * before the default company, and the default company comes before the auxiliary lookups, which
 * the grid column combos then read. Every action ends by calling PreencherGridRenegociacao, which
 * rebuilds the filter from the filter controls and reloads the master grid. Detail grids are
 * reloaded only through the FocusedRowChanged handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.LogsCadastro;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Sbo;
using Obberel.Framework;
using Obberel.UI;
using Obberel.UI.Helpers.Extentions;
using Application = Obberel.UI.Application;
using ComboBox = Obberel.UI.ComboBox;
using Form = Obberel.UI.Form;
using FormaDePagamento = MeldeVel.Dominio.FormasDePagamento.FormaDePagamento;
using Parceiro = MeldeVel.Dominio.Parceiros.Parceiro;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.Renegociacoes
{
    public partial class FormRenegociacao : Form
    {
        /// <summary>
        /// Contract list source; its ObterTodos result feeds the Contrato combo of the installments
        /// grid.
        /// </summary>
        private readonly ITodosOsContratoBancario _todosOsContratoBancario;
        private List<ContratoBancario> _todosOsContratos;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        /// <summary>
        /// Every local company of the logged database; it feeds the company combo, the Empresa
        /// column and the default company choice.
        /// </summary>
        private List<EmpresaLocal> _empresasLocals;
        /// <summary>
        /// Company the form acts on. PreencherEmpresaLocalLogada sets it and the company combo
        /// handler replaces it, where it may become null when the combo value matches no code. New,
        /// approve, reject, lookups and document links read it.
        /// </summary>
        private EmpresaLocal _empresaLocalSelecionada;
        private readonly ITodasAsFormasDePagamento _todasAsFormasDepagamento;
        private List<FormaDePagamento> _formasDePagamento;
        /// <summary>
        /// Status list shared by the status filter combo and the Status column of the master grid.
        /// </summary>
        private List<BaseParaEnumerador<StatusRenegociacaoEnum>> _listaStatusRenegociacao;
        private List<KeyValuePair<int, string>> _tiposDeDocumento;
        private List<Filial> _listaDeFilial;
        private readonly IServicoRenegociacao _servicoRenegociacao;
        private List<BaseParaEnumerador<RenegociacaoOrigemOcorrenciaEnum>> _origemOcorrenciasRenegociacao;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        private const int ValorZero = 0;
        /// <summary>
        /// SAP form type looked up after the reconciliation menu is activated; the menu id below is
        /// used together with it.
        /// </summary>
        private const int FormSapAdministradorReconciliacoesInterna = 10000014;
        private const string MenuSapAdministradorReconciliacoesInterna = "1590";
        /// <summary>
        /// True only when both the general parameter and the company details allow it; it then
        /// limits the company combo and the default company to the user's branches.
        /// </summary>
        private readonly bool _exibirSomenteTituloFilialUsuario;
        private readonly ConfiguracaoGeral _configuracaoGeral;
        /// <summary>
        /// Empty unless the branch restriction applies; otherwise it holds the user's branches,
        /// whose codes filter the companies.
        /// </summary>
        private List<FilialUsuario> _filiaisUsuario;
        private List<EmpresaLocal> _empresasLocalUsuario;
        /// <summary>
        /// Context menu with Visualizar and Enviar por Email items, shown under the Proposta
        /// button.
        /// </summary>
        private ContextMenuStrip _optionMenu;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IPermissao _permissao;
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// May be null. The ContaControle columns stay only when this parameter exists and its flag
        /// is true.
        /// </summary>
        private RenegociacaoParametro _renegociacaoParametro;
        private IServicoDeRenegociacaoParametro _servicoDeRenegociacaoParametro;

        /// <summary>
        /// Builds the form and checks the base renegotiation permission. If any step throws, the
        /// message goes to the SAP status bar and the rest of setup is skipped, so later handlers
        /// can find services or lists still null.
        /// </summary>
        public FormRenegociacao()
        {
            InitializeComponent();

            try
            {
                _permissao = this.Resolve<IPermissao>();
                _permissao.TemPermisssao(Seguranca.ProcessoRenegociacao,
                    TipoDePermissaoEnum.ModuloServicoCobrancaBancaria);
                _usuarioConectado = this.Resolve<IUsuarioConectado>();
                _servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
                _bancoDeDadosAddon = this.Resolve<IBancoDeDadosAddon>();
                _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();
                _servicoRenegociacao = this.Resolve<IServicoRenegociacao>();
                _todosOsContratoBancario = this.Resolve<ITodosOsContratoBancario>();
                _todasAsFormasDepagamento = this.Resolve<ITodasAsFormasDePagamento>();

                ParametroGeral parametrosGerais = this.Resolve<ITodosOsParametrosGerais>().Obter();
                // A missing general parameter counts as false.
                _exibirSomenteTituloFilialUsuario = parametrosGerais != null
                    && parametrosGerais.ExibirSomenteTituloFilialUsuario;
                DetalheDaEmpresa detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();
                // The flag is narrowed by the company details: it stays true only when multiple
                // branches are enabled there too, and missing details turn it off.
                _exibirSomenteTituloFilialUsuario = _exibirSomenteTituloFilialUsuario
                    && detalheDaEmpresa != null
                    && detalheDaEmpresa.MultiplasFiliaisAtivada;
                _configuracaoGeral = this.Resolve<ITodasConfiguracoesGerais>().Obter();
                // cmdLog is wired here, not in the designer code, so a failure earlier in this
                // block leaves the Log button without a handler.
                this.cmdLog.Click += this.cmdLog_Click;
                InicializarFormulario();
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Order matters: branches are needed by PreencherEmpresaLocalLogada, the company list must
        /// exist before a default is picked, CarregarDadosAuxiliar reads the default company's
        /// code, the grid formatters read the loaded lists, and events are subscribed last.
        /// </summary>
        private void InicializarFormulario()
        {
            PreencherFilialUsuario();
            PreencherEmpresaLocal();
            PreencherEmpresaLocalLogada();
            CarregarDadosAuxiliar();
            FormatarControles();
            // Subscribing after FormatarControles means the combo selection made while filters are
            // prepared triggers no grid reload from this class's handler.
            AssinarEventos();
            CriarMenuParaRelatorio();
        }

        private void CriarMenuParaRelatorio()
        {
            _optionMenu = new ContextMenuStrip();

            string menuVisualizar = "Visualizar";
            ToolStripItem visualizarRelatorioMenu = _optionMenu.Items.Add(menuVisualizar);
            visualizarRelatorioMenu.Click += VisualizarRelatorioMenu_Click;

            string menuEnviarEmail = "Enviar por Email";
            ToolStripItem enviarEmailRelatorioMenu = _optionMenu.Items.Add(menuEnviarEmail);
            enviarEmailRelatorioMenu.Click += EnviarEmailRelatorioMenu_Click;
        }

        /// <summary>
        /// Sends the report of the selected rows by email on a BackgroundWorker while a modal
        /// progress dialog is shown, then lists partners that had no email.
        /// </summary>
        private void EnviarEmailRelatorioMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Called before the worker starts, so an empty selection throws straight into the
                // catch and no dialog appears.
                var renegociacaosSelecionadas = ObterRenegociacoesSelecionadas();
                BackgroundWorker worker = new BackgroundWorker();
                FormBarraDeProgresso progress = new FormBarraDeProgresso(worker, 1.To<int>());
                worker.WorkerReportsProgress = true;
                worker.WorkerSupportsCancellation = true;
                Exception excessao = null;
                List<IParceiroEmail> parceirosSemEmail = new List<IParceiroEmail>();
                // Runs off the UI thread. Exceptions are stored in excessao rather than left to
                // the worker, so the UI thread can rethrow them after the dialog closes.
                worker.DoWork += (workSender, workEvent) => {
                    try{
                        // Progress reported by the service is forwarded to the progress dialog
                        // through worker.StepProgress.
                        parceirosSemEmail = _servicoRenegociacao.EnviarEmailRelatorio(renegociacaosSelecionadas, (progresso, total, mensagem) => worker.StepProgress(progresso, total, mensagem));
                    }catch(Exception e){
                        excessao = e;
                    }
                };
                worker.RunWorkerAsync();
                // Blocks this handler until the progress dialog returns. Only after that are
                // excessao and parceirosSemEmail read.
                progress.ShowDialog(this);

                if(excessao != null)
                    throw excessao;

                // Partners returned without an email are shown in a separate dialog, and the
                // success message is still shown afterwards.
                if(parceirosSemEmail.Any())
                {
                    var form = new MeldeVel.UI.CobrancaEletronica.Emails.FormInformacaoEmailDeParceiro(parceirosSemEmail);
                    form.ShowDialog(this);
                }

                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Opens the report of the selected rows; an empty selection ends in the error message from
        /// ObterRenegociacoesSelecionadas.
        /// </summary>
        private void VisualizarRelatorioMenu_Click(object sender, EventArgs e)
        {
            try
            {
                List<Renegociacao> renegociacaoSelecionadas = ObterRenegociacoesSelecionadas();
                _servicoRenegociacao.VisualiarRelatorio(renegociacaoSelecionadas);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Loads every local company registered for the logged database;
        /// PreencherEmpresaLocalLogada throws if the result is empty.
        /// </summary>
        private void PreencherEmpresaLocal()
        {
            _empresasLocals = _servicoDeEmpresaLocal.ObterPor(_empresaLocalLogada.BancoDeDados);
        }

        /// <summary>
        /// Always replaces both lists, so they are empty rather than null when the branch
        /// restriction is off.
        /// </summary>
        private void PreencherFilialUsuario()
        {
            _filiaisUsuario = new List<FilialUsuario>();
            _empresasLocalUsuario = new List<EmpresaLocal>();

            if (!_exibirSomenteTituloFilialUsuario)
                return;

            _filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(_usuarioConectado.UserName);

            // Companies are filtered by the codes of the user's branches within the logged
            // database; PrepararListaDeSelecaoDeEmpresa then offers only these.
            FiltroEmpresaLocal filtro = new FiltroEmpresaLocal
            {
                CodigosDeFilial = _filiaisUsuario.Select(x => x.FilialCodigo).ToList(),
                BancoDeDados = _empresaLocalLogada.BancoDeDados
            };

            _empresasLocalUsuario = _servicoDeEmpresaLocal.ObterPor(filtro);
        }

        private void AssinarEventos()
        {
            btListar.Click += BtListar_Click;
            btLimpar.Click += BtLimpar_Click;
            btNovo.Click += BtNovo_Click;
            btEditar.Click += BtEditar_Click;
            btReprovarRenegociacao.Click += BtReprovarRenegociacao_Click;
            btAprovarRenegociacao.Click += BtAprovarRenegociacao_Click;
            btCancelar.Click += BtCancelar_Click;
            cboEmpresa.SelectedValueChanged += CboEmpresa_SelectedValueChanged;
        }

        /// <summary>
        /// Keeps _empresaLocalSelecionada in step with the combo and reloads the master grid.
        /// </summary>
        private void CboEmpresa_SelectedValueChanged(object sender, System.EventArgs e)
        {
            var combo = sender as ComboBox;

            if (combo == null)
                return;

            // No selection gives 0, which matches no company, so the field becomes null; New then
            // fails in ValidaEmpresaSelecionada.
            var emprasaLocalSeleciondaId = (combo.Selected?.Value ?? 0m).To<int>();

            // With distinct codes the sort does not change the result; among duplicate codes it
            // picks the last one in descending order of the same code.
            _empresaLocalSelecionada = _empresasLocals
                .OrderByDescending(c => c.Codigo)
                .FirstOrDefault(c => c.Codigo == emprasaLocalSeleciondaId);

            PreencherGridRenegociacao();
        }

        /// <summary>
        /// Checks the cancel permission, asks for confirmation and a reason, then cancels all
        /// selected rows.
        /// </summary>
        private void BtCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ProcessoRenegociacaoCancelar,
                TipoDePermissaoEnum.ModuloServicoCobrancaBancaria);
    
                // The confirmation text names different effects depending on whether the
                // alternative renegotiation accounting process is on.
                var mensagem = _configuracaoGeral?.ProcessoAlternativoContabilizacaoRenegociacao == true ?
                    $"Deseja cancelar as renegociações selecionadas?" +
                    $"\n Os boletos e LCMs de encargos renegociados serão cancelados!"
                    : $"Deseja cancelar as renegociações selecionadas?" +
                    "\n Os documentos e contas a receber renegociados serão cancelados! ";

                // Declining returns from the method and skips the grid reload at the end, which
                // runs only after success or an exception.
                if (MessageBox(mensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                var renegociacoes = ObterRenegociacoesSelecionadas();

                FormMotivoCancelamento form = new FormMotivoCancelamento();
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                // The reason typed in FormMotivoCancelamento is passed along with every selected
                // row.
                _servicoRenegociacao.CancelarRenegociacao(renegociacoes,form.Motivo);
                ShowSucessfullMessage("Operação realizada com sucesso.");

            }
            catch (Exception exception)
            {
                // Errors go to the status bar here, while edit and report actions show a message
                // box.
                SetTextOnStatusBar(exception.Message);
            }

            PreencherGridRenegociacao();
        }

        private void BtEditar_Click(object sender, EventArgs e)
        {
            try
            {
                AbrirFormularioRenegociacaoEditar();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// Chooses view or update mode from the current status and checks the matching permission
        /// before the editor opens. Approved or cancelled rows open read-only.
        /// </summary>
        private void AbrirFormularioRenegociacaoEditar()
        {
            Renegociacao renegociacaoSelecionado = ObterRenegociacaoParaEditarVisualizar();
            var bfm = renegociacaoSelecionado.Status == StatusRenegociacaoEnum.Aprovada
                || renegociacaoSelecionado.Status == StatusRenegociacaoEnum.Cancelada ? BoFormMode.omView : BoFormMode.omUpdate;

            if (bfm == BoFormMode.omUpdate)
            {
                _permissao.TemPermisssao(Seguranca.ProcessoRenegociacaoAtualizar, TipoDePermissaoEnum.ModuloServicoCobrancaBancaria);
            }
            else
            {
                _permissao.TemPermisssao(Seguranca.ProcessoRenegociacaoVisualizar, TipoDePermissaoEnum.ModuloServicoCobrancaBancaria);
            }

            FormRenegociacaoEditar form = new FormRenegociacaoEditar(renegociacaoSelecionado, bfm);
            // The grid is reloaded only when the editor closes with OK.
            if (form.ShowDialog(this) == DialogResult.OK)
                PreencherGridRenegociacao();
        }

        /// <summary>
        /// Rereads the focused row from the service by its code instead of using the grid object.
        /// With no focused row, code 0 is requested, and a null result becomes the "no selection"
        /// error.
        /// </summary>
        private Renegociacao ObterRenegociacaoParaEditarVisualizar()
        {
            var renegociacao = viewRenegociacao.GetFocusedRow() as Renegociacao;
            var renegociacaoSelecionado = _servicoRenegociacao.ObterRenegociacaoPor(renegociacao?.Codigo ?? 0);

            if (renegociacaoSelecionado == null)
                throw new Exception("Nenhuma renegociação selecionada!");

            return renegociacaoSelecionado;
        }

        /// <summary>
        /// Approval uses _empresaLocalSelecionada and the reason from FormMotivoAprovacao, whose
        /// confirming result is Yes, not OK.
        /// </summary>
        private void BtAprovarRenegociacao_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ProcessoRenegociacaoAprovar, TipoDePermissaoEnum.ModuloServicoCobrancaBancaria);

                var renegociacoes = ObterRenegociacoesSelecionadas();
                var mensagem = $"Deseja aprovar as renegociações selecionadas?";
                FormMotivoAprovacao form = new FormMotivoAprovacao(mensagem);
                    
                // Closing the dialog without Yes returns early, so the grid is not reloaded.
                if (form.ShowDialog(this) != DialogResult.Yes)
                    return;

                _servicoRenegociacao.AprovarRenegociacao(_empresaLocalSelecionada, renegociacoes, form.Motivo);
                ShowSucessfullMessage("Operação realizada com sucesso.");

            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message);
            }
            PreencherGridRenegociacao();
        }

        /// <summary>
        /// Rejection asks a yes/no question first and then a reason dialog; both must be confirmed
        /// before the service runs.
        /// </summary>
        private void BtReprovarRenegociacao_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ProcessoRenegociacaoReprovar, TipoDePermissaoEnum.ModuloServicoCobrancaBancaria);

                var renegociacoes = ObterRenegociacoesSelecionadas();
                if (MessageBox($"Deseja reprovar as renegociações selecionadas?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;


                FormMotivoReprovacao form = new FormMotivoReprovacao("Motivo Reprovação");

                if (form.ShowDialog(this) != DialogResult.OK)
                    return;

                _servicoRenegociacao.ReprovarRenegociacao(_empresaLocalSelecionada, renegociacoes, form.Motivo);
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message);
            }

            PreencherGridRenegociacao();
        }

        /// <summary>
        /// Collects the checked rows of the master grid; rows that are not Renegociacao, such as
        /// group rows, are skipped.
        /// </summary>
        private List<Renegociacao> ObterRenegociacoesSelecionadas()
        {
            List<Renegociacao> renegociacao = new List<Renegociacao>();

            int[] indexSelecionado = viewRenegociacao.GetSelectedRows();

            foreach (var index in indexSelecionado)
            {
                var parcelaIteracao = viewRenegociacao.GetRow(index) as Renegociacao;
                if (parcelaIteracao == null)
                {
                    continue;
                }

                renegociacao.Add(parcelaIteracao);
            }

            // Throws when nothing usable is selected, so every caller can assume a non-empty list.
            if (!renegociacao.Any())
                throw new Exception("Nenhuma renegociação selecionada!");

            return renegociacao;
        }

        /// <summary>
        /// Opens the editor in add mode with a new renegotiation bound to the current company's
        /// code.
        /// </summary>
        private void BtNovo_Click(object sender, EventArgs e)
        {
            try
            {
                _permissao.TemPermisssao(Seguranca.ProcessoRenegociacaoIncluir, TipoDePermissaoEnum.ModuloServicoCobrancaBancaria);
                // Stops with "Selecione a empresa" when the combo handler has cleared the company.
                ValidaEmpresaSelecionada();

                FormRenegociacaoEditar form = new FormRenegociacaoEditar(new Renegociacao { EmpresaId = _empresaLocalSelecionada.Codigo }, BoFormMode.omAdd);
                if (form.ShowDialog(this) == DialogResult.OK)
                    PreencherGridRenegociacao();
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message);
            }
        }

        private void ValidaEmpresaSelecionada()
        {
            if (_empresaLocalSelecionada == null)
                throw new Exception("Selecione a empresa");
        }
        private void BtLimpar_Click(object sender, EventArgs e)
        {
            LimparDadosGrid();
            LimparControles();
        }

        private void LimparControles()
        {
            try
            {
                codigoParceiroNegocioEdit.EditValue = null;
                nomeParceiroNegocioEdit.EditValue = null;
                dataRenegociacaoAteEdit.EditValue = null;
                dataDaRenegociacaoDeEdit.EditValue = null;
                cboEmpresa.Select(_empresaLocalSelecionada?.Codigo);
                cboStatus.Select(0);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void BtListar_Click(object sender, EventArgs e)
        {
            PreencherGridRenegociacao();
        }

        /// <summary>
        /// Builds the filter first, so a conversion error in a filter field leaves the grids as
        /// they were; on success the detail grids are cleared with the master.
        /// </summary>
        private void PreencherGridRenegociacao()
        {
            try
            {
                FiltroRenegociacao filtros = ObterFiltros();
                LimparDadosGrid();
                // Resolves a new service instance here instead of using _servicoRenegociacao.
                gridRenegociacao.DataSource = this.Resolve<IServicoRenegociacao>().ObterRenegociacaoPor(filtros);
                viewRenegociacao.BestFitColumns();
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message);
            }
        }

        private void LimparDadosGrid()
        {
            gridRenegociacao.DataSource = null;
            gridParcelas.DataSource = null;
            gridPropostas.DataSource = null;
            gridHistorico.DataSource = null;
        }

        /// <summary>
        /// Turns the filter controls into a FiltroRenegociacao; empty controls become 0, an empty
        /// partner code or null dates.
        /// </summary>
        private FiltroRenegociacao ObterFiltros()
        {
            // The company comes from the combo value, not from _empresaLocalSelecionada; with
            // nothing selected the list holds just 0.
            var empresaLocalId = (cboEmpresa.Selected?.Value ?? 0m).To<int>();

            FiltroRenegociacao filtros = new FiltroRenegociacao
            {
                StatusId = (cboStatus.Selected?.Value ?? 0m).To<int>(),
                ParceiroId = codigoParceiroNegocioEdit?.EditValue?.ToString() ?? string.Empty,
                DataInicio = dataDaRenegociacaoDeEdit?.EditValue?.To<DateTime>().FirstHour(),
                DataFinal = dataRenegociacaoAteEdit?.EditValue?.To<DateTime>().FirstHour(),
                EmpresaIds = new List<int> { empresaLocalId },
                SerialDocumento = txtSerial.EditValue?.To<int>() ?? 0.To<int>(),
            };

            return filtros;
        }

        /// <summary>
        /// Loads the lookup lists used by the grid combos and sets the default date range.
        /// </summary>
        private void CarregarDadosAuxiliar()
        {
            var todosOsEnumeradores = this.Resolve<ITodosOsEnumeradores>();

            _todosOsContratos = _todosOsContratoBancario.ObterTodos();
            // Boleto payment methods are read for the current company's database and feed the
            // payment method combo of the proposals grid.
            _formasDePagamento = _todasAsFormasDepagamento.ObterPorTipo(TiposDaFormaDePagamento.Financeiro,
                MeiosDaFormaDePagamento.Boleto,
                _empresaLocalSelecionada?.BancoDeDados);

            _listaStatusRenegociacao = todosOsEnumeradores.ObterTodos<StatusRenegociacaoEnum>();
            _tiposDeDocumento = _servicoRenegociacao.ObterTiposDocumento();

            PreencherFiliais();

            _servicoDeRenegociacaoParametro = this.Resolve<IServicoDeRenegociacaoParametro>();
            // Reads _empresaLocalSelecionada.Codigo without a null check;
            // PreencherEmpresaLocalLogada has thrown earlier when no company was found.
            _renegociacaoParametro = _servicoDeRenegociacaoParametro.ObterPor(_empresaLocalSelecionada.Codigo);
            _origemOcorrenciasRenegociacao = todosOsEnumeradores.ObterTodos<RenegociacaoOrigemOcorrenciaEnum>();

            // The default range runs from 30 days before now up to now.
            dataDaRenegociacaoDeEdit.EditValue = DateTime.Now.AddDays(-30);
            dataRenegociacaoAteEdit.EditValue = DateTime.Now;
        }

        /// <summary>
        /// Branches come from the logged database and feed the Filial combo of the installments
        /// grid.
        /// </summary>
        private void PreencherFiliais()
        {
            var todasAsFiliais = this.Resolve<ITodasAsFiliais>();
            _listaDeFilial = todasAsFiliais.ObterTodas(_empresaLocalLogada.BancoDeDados);
        }

        /// <summary>
        /// Picks the company with the lowest code, limited to the user's branches when the
        /// restriction is on. Example: codes 1 (branch 5), 2 (branch 7) and 3 (branch 7) with the
        /// user in branch 7 give code 2.
        /// </summary>
        private void PreencherEmpresaLocalLogada()
        {
            if (!_empresasLocals.Any())
                throw new Exception($@"Não existe empresa configurada para o banco [" + _empresaLocalLogada.BancoDeDados + "]");

            _empresaLocalSelecionada = _exibirSomenteTituloFilialUsuario ? _empresasLocals
                .OrderBy(x => x.Codigo)
                .FirstOrDefault(x => _filiaisUsuario.Select(f => f.FilialCodigo).ToList().Contains(x.CodigoDaFilial)) : _empresasLocals
                .OrderBy(x => x.Codigo)
                .FirstOrDefault();

            // Reached when none of the companies belongs to a branch of the user.
            if (_empresaLocalSelecionada == null)
                throw new Exception($@"Nenhuma empresa do banco de dados [" + _empresaLocalLogada.BancoDeDados + "] disponível para o usuário");
        }

        /// <summary>
        /// Needs the lookup lists from CarregarDadosAuxiliar, since the combo columns are bound to
        /// them here.
        /// </summary>
        private void FormatarControles()
        {
            PrepararFiltros();
            FormatarGridRenegociacao();
            FormatarGridParcelaRenegociada();
            FormatarGridPropostas();
            FormatarGridHistorico();
        }

        /// <summary>
        /// Defines the master grid columns with checkbox multi-selection; Codigo opens the editor
        /// and ReconciliacaoId opens the SAP reconciliation screen. Other links open SAP objects.
        /// </summary>
        private void FormatarGridRenegociacao()
        {
            viewRenegociacao
                .DefinirColunasCom<Renegociacao>()
                .MultiSelecaoComCheckBox()
                .IncluirCampo(r => r.Codigo, "Renegociação").ComSetaLaranja(RenegociacaoSetaLaranjaClick)
                .IncluirCampo(r => r.StatusId, "Status").ComoCombo(_listaStatusRenegociacao, s => s.Value, s => s.Description)
                .IncluirCampo(r => r.EmpresaId, "Empresa").ComoCombo(_empresasLocals, e => e.Codigo, e => e.NomeDaEmpresa)
                .IncluirCampo(r => r.Data, "Data").ComoData()
                .IncluirCampo(r => r.CodigoParceiro, "Código Parceiro").ComSetaLaranja(BoLinkedObject.lf_BusinessPartner)
                .IncluirCampo(r => r.NomeParceiro, "Nome Parceiro")
                .IncluirCampo(r => r.ValorTotalParcelas, "Total das Parcelas").ComoDecimal(2)
                .IncluirCampo(r => r.ValorTotalRenegociado, "Total Renegociado").ComoDecimal(2)
                .IncluirCampo(r => r.QuantidadeParcela, "Parcelas")
                .IncluirCampo(r => r.DataVencimentoProposta, "Vencimento da Proposta").ComoData()
                .IncluirCampo(r => r.DocumentoId, "Documento").ComSetaLaranja(BoLinkedObject.lf_JournalPosting)
                .IncluirCampo(r => r.ReconciliacaoId, "Reconciliação").ComSetaLaranja(ReconciliacaoInternaSetaLaranjaClick)
                .IncluirCampo(r => r.CodigoContaAReceber, "Contas a Receber").ComSetaLaranja(BoLinkedObject.lf_ContasReceber)
                .IncluirCampo(r => r.ContaControle, "Conta Controle")
                .IncluirCampo(r => r.ContaControleNome, "Nome da Conta Controle")
                .IncluirCampo(r => r.Observacao, "Observação");
            viewRenegociacao.CreateMenuExport();
            // The two removals use separate settings: document columns go when alternative
            // accounting is on, control account columns go unless the parameter enables them.
            RemoverColunasDocumentoCasoNecessario();
            RemoverColunasContasContabeisSeNecessario();
            // The focused renegotiation fills the installments, proposals and history grids.
            viewRenegociacao.FocusedRowChanged += acs;
        }

        /// <summary>
        /// Installment columns with a footer that counts documents and sums every money column as
        /// N2.
        /// </summary>
        private void FormatarGridParcelaRenegociada()
        {
            viewParcelas
                .DefinirColunasCom<RenegociacaoParcela>()
                .ExibirRodape()
                .IncluirCampo(p => p.TipoDocumento, "Tipo de Documento").ComoCombo(_tiposDeDocumento, t => t.Key, t => t.Value)
                .IncluirCampo(p => p.DocumentoId, "Documento").ComSetaLaranja(ViewParcelaNegociadaDocumentoIdLinkedClick).QuantidadeNoRodape()
                .IncluirCampo(p => p.ParcelaId, "Parcela")
                .IncluirCampo(p => p.FilialId, "Filial").ComoCombo(_listaDeFilial, f => f.Codigo, f => f.NomeDaFilial)
                .IncluirCampo(p => p.ContratoId, "Contrato").ComoCombo(_todosOsContratos, c => c.Codigo, c => c.Descricao)
                .IncluirCampo(p => p.NossoNumero, "Nosso Número")
                .IncluirCampo(p => p.DataDocumento, "Data Documento").ComoData()
                .IncluirCampo(p => p.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo(p => p.QuantidadeDiasAtraso, "Dias de Atraso")
                .IncluirCampo(p => p.ValorParcela, "Valor da Parcela").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.ValorMulta, "Multa").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.ValorJuros, "Juros").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.ValorDesconto, "Desconto").ComoDecimal(2).SomarNoRodape("{0:N2}")
                .IncluirCampo(p => p.ValorTotal, "Total").ComoDecimal(2).SomarNoRodape("{0:N2}");
            viewParcelas.CreateMenuExport();
        }

        /// <summary>
        /// History columns; the Origem combo maps each origin id to its enum description.
        /// </summary>
        private void FormatarGridHistorico()
        {
            viewHistorico
                .DefinirColunasCom<RenegociacaoHistorico>()
                .IncluirCampo(h => h.DataProcesso, "Data").ComoDataHora()
                .IncluirCampo(h => h.OrigemOcorrenciaId, "Origem").ComoCombo(_origemOcorrenciasRenegociacao, o => o.Value, o => o.Description)
                .IncluirCampo(h => h.Ocorrencia, "Ocorrência")
                .IncluirCampo(h => h.UsuarioProcesso, "Usuário");
            viewHistorico.CreateMenuExport();
        }

        /// <summary>
        /// Proposal columns; GerarBoleto shows as Sim or Nao from the converted int value of true
        /// and false.
        /// </summary>
        private void FormatarGridPropostas()
        {
            var simNao = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(true.To<int>(), "Sim"),
                new KeyValuePair<int, string>(false.To<int>(), "Nao"),

            };

            viewPropostas
                .DefinirColunasCom<RenegociacaoProposta>()
                .IncluirCampo<RenegociacaoProposta, string>(c => c.ParcelaDesc, "Parcela").NaoPermitirEdicao()
                .IncluirCampo<RenegociacaoProposta, DateTime>(c => c.DataVencimento, "Vencimento").ComoData()
                .IncluirCampo<RenegociacaoProposta, decimal>(c => c.ValorParcela, "Valor Parcela").ComoDecimal(2)
                .IncluirCampo<RenegociacaoProposta, int>(c => c.GerarBoleto, "Permitir Gerar Boleto")
                .ComoCombo(simNao, d => d.Key, d => d.Value)
                .IncluirCampo<RenegociacaoProposta, string>(c => c.CodigoFormaDePgto, "Forma de Pagamento")
                .ComoCombo(_formasDePagamento, d => d.Codigo, d => $"{d.Codigo} - {d.Descricao}")
                .IncluirCampo<RenegociacaoProposta, int>(c => c.LancamentoEncargosId, "LCM Encargos")
                .ComSetaLaranja(BoLinkedObject.lf_JournalPosting)
                .IncluirCampo<RenegociacaoProposta, string>(c => c.NossoNumero, "Nosso Número")
                .PermitirCopiar()
                .IncluirCampo<RenegociacaoProposta, string>(c => c.NumeroDeControle, "Número de Controle")
                .PermitirCopiar();

            viewPropostas.CreateMenuExport();

            // When alternative accounting is off, the encharges entry, Nosso Número and control
            // number columns are removed. This is the inverse of
            // RemoverColunasDocumentoCasoNecessario on the master grid.
            if (_configuracaoGeral?.ProcessoAlternativoContabilizacaoRenegociacao == true)
                return;

            List<string> colunas = new List<string>
            {
                nameof(RenegociacaoProposta.LancamentoEncargosId),
                nameof(RenegociacaoProposta.NossoNumero),
                nameof(RenegociacaoProposta.NumeroDeControle)
            };

            colunas.ForEach(coluna =>
            {
                viewPropostas.Columns.Remove(viewPropostas.Columns[coluna]);
            });
        }

        /// <summary>
        /// Clears then refills the three detail grids with three service calls keyed by the
        /// renegotiation code, and fits their columns.
        /// </summary>
        private void PreencherGridParcelasPropostasHistorico(Renegociacao renegociacao)
        {
            gridParcelas.DataSource = null;
            gridPropostas.DataSource = null;
            gridHistorico.DataSource = null;
            gridParcelas.DataSource = _servicoRenegociacao.ObterParcelaRenegociadaPor(renegociacao.Codigo);
            gridPropostas.DataSource = _servicoRenegociacao.ObterPropostasPor(renegociacao.Codigo);
            gridHistorico.DataSource = _servicoRenegociacao.ObterRenegociacaoHistoricos(renegociacao.Codigo);
            viewParcelas.BestFitColumns();
            viewPropostas.BestFitColumns();
            viewHistorico.BestFitColumns();
        }

        /// <summary>
        /// FocusedRowChanged handler of the master grid; it does nothing when the focused row is
        /// not a Renegociacao, such as an empty grid or a group row.
        /// </summary>
        private void acs(object s, FocusedRowChangedEventArgs e)
        {
            try
            {
                if(!(s is GridView grid) )
                    return;

                if (!(grid.GetFocusedRow() is Renegociacao renegociacaoIteracao))
                    return;

                PreencherGridParcelasPropostasHistorico(renegociacaoIteracao);
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Opens the focused installment's document in SAP as a linked object.
        /// </summary>
        private void ViewParcelaNegociadaDocumentoIdLinkedClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The link works only when the selected company is in the same database as the
                // logged one; otherwise an error is shown.
                if (_empresaLocalSelecionada.BancoDeDados != _empresaLocalLogada.BancoDeDados)
                    throw new Exception("A empresa do documento não é a empresa corrente!");

                if (!viewParcelas.IsValidRowHandle(viewParcelas.FocusedRowHandle))
                    return;

                var parcelaSelecionada = viewParcelas.GetRow(viewParcelas.FocusedRowHandle) as RenegociacaoParcela;

                if (parcelaSelecionada == null)
                    return;

                var documentoId = parcelaSelecionada.DocumentoId;
                var tipoDocumento = parcelaSelecionada.TipoDocumento;
                LinkedButtonEventArgs args = new LinkedButtonEventArgs
                {
                    LinkedObjectType = (BoLinkedObject)Math.Abs(tipoDocumento),
                    Values = new List<object> { documentoId }
                };

                Application.GetInstance().PeformLinkedButton(this, args);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// When alternative accounting is on, removes the document, reconciliation and receivables
        /// columns from the master grid.
        /// </summary>
        private void RemoverColunasDocumentoCasoNecessario()
        {
            if (_configuracaoGeral?.ProcessoAlternativoContabilizacaoRenegociacao != true)
                return;

            List<string> colunas = new List<string>
            {
                nameof(Renegociacao.DocumentoId),
                nameof(Renegociacao.ReconciliacaoId),
                nameof(Renegociacao.CodigoContaAReceber)
            };

            colunas.ForEach(coluna => viewRenegociacao.Columns.Remove(viewRenegociacao.Columns[coluna]));
        }

        /// <summary>
        /// A null parameter also removes the control account columns; they stay only when
        /// UsarContaControleDocumentoOrigem is true.
        /// </summary>
        private void RemoverColunasContasContabeisSeNecessario()
        {
            
            if (_renegociacaoParametro?.UsarContaControleDocumentoOrigem == true)
                return;

            viewRenegociacao.Columns.Remove(viewRenegociacao.Columns[nameof(Renegociacao.ContaControle)]);
            viewRenegociacao.Columns.Remove(viewRenegociacao.Columns[nameof(Renegociacao.ContaControleNome)]);
        }

        /// <summary>
        /// Reaches the master view through the button editor's parent grid control and its first
        /// view, then opens the reconciliation screen for the focused row.
        /// </summary>
        private void ReconciliacaoInternaSetaLaranjaClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                GridControl buttonEdit = (sender as ButtonEdit)?.Parent as GridControl;
                var gridView = buttonEdit?.Views[0] as GridView;
                ExibirTelaDeReconcilicoesInterna(gridView);
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Activates the SAP menu with the constant id, takes the first form of the constant type,
        /// writes the row's ReconciliacaoId into items "18" and "19", and clicks item "1".
        /// </summary>
        private void ExibirTelaDeReconcilicoesInterna(GridView gridViewBase)
        {
            if (!gridViewBase.IsValidRowHandle(gridViewBase.FocusedRowHandle))
                return;

            var renegociacao = gridViewBase.GetFocusedRow() as Renegociacao;

            if (renegociacao == null)
                return;

            var menuItem = Application.GetInstance().GetMenu(MenuSapAdministradorReconciliacoesInterna);
            menuItem.Activate();
            // Needs the menu activation above to have opened the form. With count 1, the first
            // open form of that type is used.
            var form = ApplicationSAP.GetInstance().SAPApp.Forms.GetFormByTypeAndCount(FormSapAdministradorReconciliacoesInterna, 1);
            var edtFiltro01 = form.Items.Item("18");
            var edtFiltro02 = form.Items.Item("19");
            var edit01 = (SAPbouiCOM.EditText)edtFiltro01.Specific;
            var edit02 = (SAPbouiCOM.EditText)edtFiltro02.Specific;
            // Both fields get the same reconciliation id.
            edit01.Value = renegociacao.ReconciliacaoId.ToString();
            edit02.Value = renegociacao.ReconciliacaoId.ToString();
            edtFiltro01.Update();
            edtFiltro02.Update();
            form.Items.Item("1").Click();
        }

        /// <summary>
        /// The orange arrow on the Renegociação column opens the same editor as the Edit button;
        /// errors go to the status bar.
        /// </summary>
        private void RenegociacaoSetaLaranjaClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                AbrirFormularioRenegociacaoEditar();
            }
            catch (Exception exception)
            {
                SetTextOnStatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Prepares the partner lookups, the company combo and the status combo before the grids
        /// are formatted.
        /// </summary>
        private void PrepararFiltros()
        {
            PrepararListaDeSelecaoDeParceiro();
            PrepararListaDeSelecaoDeEmpresa();
            PrepararListaDeStatusRenegociacao();
        }

        /// <summary>
        /// Offers only the user's branch companies when the restriction is on, otherwise all
        /// companies, and selects the current one.
        /// </summary>
        private void PrepararListaDeSelecaoDeEmpresa()
        {
            cboEmpresa.ValidValues.Clear();
            if (_exibirSomenteTituloFilialUsuario)
            {
                _empresasLocalUsuario
                    .ForEach(c => cboEmpresa.ValidValues.Add(c.Codigo, c.NomeDaEmpresa));
            }
            else
            {
                _empresasLocals.
                ForEach(c => cboEmpresa.ValidValues.Add(c.Codigo, c.NomeDaEmpresa));
            }
            cboEmpresa.Select(_empresaLocalSelecionada?.Codigo);
        }

        private void PrepararListaDeStatusRenegociacao()
        {
            cboStatus.ValidValues.Clear();
            cboStatus.ValidValues.Add(0m, "Todos");
            _listaStatusRenegociacao.ForEach(status =>
            {
                cboStatus.ValidValues.Add(status.ID.To<int>(), status.Description);
            });
            cboStatus.Select(0m);
        }

        /// <summary>
        /// Both the code and the name editors open the same partner lookup, searched by code or by
        /// company name. Either choice fills both fields.
        /// </summary>
        private void PrepararListaDeSelecaoDeParceiro()
        {
            var todosParceiros = this.Resolve<ITodasListaDeSelecao<Parceiro>>();
            var codigoParametro = new ListaDeSelecaoParametroParceiro("Codigo");
            var razaoParametro = new ListaDeSelecaoParametroParceiro("RazaoSocial");

            codigoParceiroNegocioEdit.CriarListaDeSelecaoPara(this, todosParceiros, codigoParametro,
                                                   antesDeSelecionar: AntesDeSelecionarParceiro,
                                                   aposSelecionar: (s, o) =>
                                                   {
                                                       try
                                                       {
                                                           // Closing the lookup without a choice leaves both
                                                           // fields unchanged.
                                                           if (o.ObjetoSelecionado == null)
                                                               return;

                                                           codigoParceiroNegocioEdit.EditValue = o.ObjetoSelecionado.Codigo;
                                                           nomeParceiroNegocioEdit.EditValue = o.ObjetoSelecionado.RazaoSocial;
                                                       }
                                                       catch (Exception exception)
                                                       {
                                                           SetTextOnStatusBar(exception.Message);
                                                       }
                                                   });

            nomeParceiroNegocioEdit.CriarListaDeSelecaoPara(this, todosParceiros, razaoParametro,
                                                   antesDeSelecionar: AntesDeSelecionarParceiro,
                                                   aposSelecionar: (s, o) =>
                                                   {
                                                       try
                                                       {
                                                           if (o.ObjetoSelecionado == null)
                                                               return;

                                                           codigoParceiroNegocioEdit.EditValue = o.ObjetoSelecionado.Codigo;
                                                           nomeParceiroNegocioEdit.EditValue = o.ObjetoSelecionado.RazaoSocial;
                                                       }
                                                       catch (Exception exception)
                                                       {
                                                           SetTextOnStatusBar(exception.Message);
                                                       }
                                                   });
        }

        /// <summary>
        /// Runs before each partner lookup: it points the search at the current company's database
        /// and keeps only partners whose type code equals that of a client.
        /// </summary>
        private void AntesDeSelecionarParceiro(object arg1, ListaDeSelecaoEventArg<Parceiro> parceiroArg)
        {
            try
            {
                // A null company sends a null database to the lookup.
                parceiroArg.BancoDeDados = _empresaLocalSelecionada?.BancoDeDados;
                var parceiroParaFiltro = new Parceiro { TipoDeParceiro = TipoDeParceiro.Cliente };
                parceiroArg.CondicaoLista = new List<CondicaoListaDeSelecao>
                        {
                            new CondicaoListaDeSelecao{
                                                        Operacao = CondicaoOperacaoEnum.Igual,
                                                        Propriedade = "CodigoDoTipoDeParceiro",
                                                        ValorDaPropriedade = parceiroParaFiltro.CodigoDoTipoDeParceiro
                            }
                        };
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        /// <summary>
        /// A negative FocusedRowHandle means no data row is focused, and an error message is shown.
        /// </summary>
        private void cmdLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (viewRenegociacao.FocusedRowHandle < 0)
                    throw new Exception("Não há linha selecionada");
                var index = viewRenegociacao.FocusedRowHandle;
                var renegociacao = (Renegociacao)viewRenegociacao.GetRow(index);
                if (renegociacao == null)
                    return;
                VisualizarLog(renegociacao);
            }
            catch (Exception ex)
            {
                ShowMessageError(ex);
            }
        }

        /// <summary>
        /// Opens the change log filtered by the add-on database, the Renegociacao class and the
        /// row's code.
        /// </summary>
        private void VisualizarLog(Renegociacao renegociacao)
        {
            var filtro = new MeldeVel.Dominio.LogsCadastro.FiltroLogCadastro
            {
                Ambiente = _bancoDeDadosAddon.BancoDeDados,
                Classe = nameof(Renegociacao),
                Objeto = renegociacao.Codigo.ToString(),
                Origem = $"Parcela da Renegociação: {renegociacao.Codigo}"

            };
            // The filter is passed to the resolved log form under the name "filtroLogCadastro".
            var form = this.Resolve<FormLogCadastroList>(new KeyValuePair<string, object>("filtroLogCadastro", filtro));
            form.ShowDialog(this);
        }

        /// <summary>
        /// Wired to the Proposta button in InitializeComponent; shows the report menu at offset
        /// (10, 10) inside the clicked control.
        /// </summary>
        private void btGerarRelatorio_Click(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                // A sender that is not a Control throws, and the message goes to the status bar.
                _optionMenu?.Show(control ?? throw new InvalidOperationException(), new Point(10, 10));
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Fechar button; closes the form.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exception)
            {
                ApplicationSAP.GetInstance().StatusBar(exception.Message);
            }
        }

        /// <summary>
        /// Disposes the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: filter panel on top; master grid with action buttons below it; the
        /// three detail grids in tabs at the bottom; Fechar and Log buttons under the splitters.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new Obberel.UI.Button();
            this.spliContainer1 = new Obberel.UI.SpliContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.staticText2 = new Obberel.UI.StaticText();
            this.txtSerial = new Obberel.UI.EditText();
            this.cboEmpresa = new Obberel.UI.ComboBox();
            this.cboStatus = new Obberel.UI.ComboBox();
            this.btListar = new Obberel.UI.Button();
            this.btLimpar = new Obberel.UI.Button();
            this.nomeParceiroNegocioEdit = new Obberel.UI.EditTextButton();
            this.dataRenegociacaoAteEdit = new Obberel.UI.EditDateTime();
            this.codigoParceiroNegocioEdit = new Obberel.UI.EditTextButton();
            this.lbStatus = new Obberel.UI.StaticText();
            this.dataPrevisaoAteStatic = new Obberel.UI.StaticText();
            this.staticText3 = new Obberel.UI.StaticText();
            this.dataDaRenegociacaoDeEdit = new Obberel.UI.EditDateTime();
            this.dataDaPrevisaoDeStatic = new Obberel.UI.StaticText();
            this.fornecedorPrevisaoStatic = new Obberel.UI.StaticText();
            this.spliContainer2 = new Obberel.UI.SpliContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.staticText1 = new Obberel.UI.StaticText();
            this.btEditar = new Obberel.UI.Button();
            this.cmdProposta = new Obberel.UI.Button();
            this.btNovo = new Obberel.UI.Button();
            this.btCancelar = new Obberel.UI.Button();
            this.btAprovarRenegociacao = new Obberel.UI.Button();
            this.gridRenegociacao = new Obberel.UI.DataGrid();
            this.viewRenegociacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btReprovarRenegociacao = new Obberel.UI.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new Obberel.UI.TabControl();
            this.pagParcelas = new DevExpress.XtraTab.XtraTabPage();
            this.gridParcelas = new Obberel.UI.DataGrid();
            this.viewParcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pagPropostas = new DevExpress.XtraTab.XtraTabPage();
            this.gridPropostas = new Obberel.UI.DataGrid();
            this.viewPropostas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pagHistorico = new DevExpress.XtraTab.XtraTabPage();
            this.gridHistorico = new Obberel.UI.DataGrid();
            this.viewHistorico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmdLog = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).BeginInit();
            this.spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).BeginInit();
            this.spliContainer1.Panel2.SuspendLayout();
            this.spliContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmpresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeParceiroNegocioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRenegociacaoAteEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRenegociacaoAteEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroNegocioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDaRenegociacaoDeEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDaRenegociacaoDeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel1)).BeginInit();
            this.spliContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel2)).BeginInit();
            this.spliContainer2.Panel2.SuspendLayout();
            this.spliContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRenegociacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRenegociacao)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.pagParcelas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.pagPropostas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropostas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPropostas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.pagHistorico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(12, 519);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 23);
            this.cmdOk.TabIndex = 78;
            this.cmdOk.Text = "Fechar";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // spliContainer1
            // 
            this.spliContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainer1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.spliContainer1.Horizontal = false;
            this.spliContainer1.Location = new System.Drawing.Point(12, 2);
            this.spliContainer1.Name = "spliContainer1";
            // 
            // spliContainer1.Panel1
            // 
            this.spliContainer1.Panel1.Controls.Add(this.panel3);
            this.spliContainer1.Panel1.Text = "Panel1";
            // 
            // spliContainer1.Panel2
            // 
            this.spliContainer1.Panel2.Controls.Add(this.spliContainer2);
            this.spliContainer1.Panel2.Text = "Panel2";
            this.spliContainer1.Size = new System.Drawing.Size(879, 511);
            this.spliContainer1.SplitterPosition = 98;
            this.spliContainer1.TabIndex = 88;
            this.spliContainer1.Text = "spliContainer1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.staticText2);
            this.panel3.Controls.Add(this.txtSerial);
            this.panel3.Controls.Add(this.cboEmpresa);
            this.panel3.Controls.Add(this.cboStatus);
            this.panel3.Controls.Add(this.btListar);
            this.panel3.Controls.Add(this.btLimpar);
            this.panel3.Controls.Add(this.nomeParceiroNegocioEdit);
            this.panel3.Controls.Add(this.dataRenegociacaoAteEdit);
            this.panel3.Controls.Add(this.codigoParceiroNegocioEdit);
            this.panel3.Controls.Add(this.lbStatus);
            this.panel3.Controls.Add(this.dataPrevisaoAteStatic);
            this.panel3.Controls.Add(this.staticText3);
            this.panel3.Controls.Add(this.dataDaRenegociacaoDeEdit);
            this.panel3.Controls.Add(this.dataDaPrevisaoDeStatic);
            this.panel3.Controls.Add(this.fornecedorPrevisaoStatic);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(879, 98);
            this.panel3.TabIndex = 1;
            // 
            // staticText2
            // 
            this.staticText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText2.LinkedTo = this.txtSerial;
            this.staticText2.Location = new System.Drawing.Point(0, 76);
            this.staticText2.Name = "staticText2";
            this.staticText2.Size = new System.Drawing.Size(127, 17);
            this.staticText2.TabIndex = 96;
            this.staticText2.Text = "Série do Documento";
            // 
            // txtSerial
            // 
            this.txtSerial.DataSourceInformation = null;
            this.txtSerial.DecimalPlaces = 0;
            this.txtSerial.Location = new System.Drawing.Point(127, 76);
            this.txtSerial.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtSerial.Name = "txtSerial";
            // 
            // 
            // 
            this.txtSerial.Properties.AllowMouseWheel = false;
            this.txtSerial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerial.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(77)))), ((int)(((byte)(74)))));
            this.txtSerial.Properties.Appearance.Options.UseFont = true;
            this.txtSerial.Properties.Appearance.Options.UseForeColor = true;
            this.txtSerial.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSerial.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtSerial.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242))))); 
            this.txtSerial.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtSerial.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtSerial.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156))))); 
            this.txtSerial.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtSerial.Properties.AppearanceFocused.Options.UseForeColor = true; 
            this.txtSerial.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242))))); 
            this.txtSerial.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSerial.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtSerial.Properties.AutoHeight = false;
            this.txtSerial.Properties.DisplayFormat.FormatString = "n0";
            this.txtSerial.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSerial.Properties.EditFormat.FormatString = "n0";
            this.txtSerial.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSerial.Size = new System.Drawing.Size(243, 17); 
            this.txtSerial.TabIndex = 97;
            // 
            // cboEmpresa
            // 
            this.cboEmpresa.DataSourceInformation = null;
            this.cboEmpresa.Location = new System.Drawing.Point(127, 2);
            this.cboEmpresa.Name = "cboEmpresa";
            // 
            // 
            // 
            this.cboEmpresa.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEmpresa.Properties.Appearance.Options.UseFont = true;
            this.cboEmpresa.Properties.AutoHeight = false;
            this.cboEmpresa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEmpresa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboEmpresa.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cboEmpresa.Size = new System.Drawing.Size(349, 17);
            this.cboEmpresa.TabIndex = 4;
            this.cboEmpresa.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // cboStatus
            // 
            this.cboStatus.DataSourceInformation = null;
            this.cboStatus.Location = new System.Drawing.Point(127, 58);
            this.cboStatus.Name = "cboStatus";
            // 
            // 
            // 
            this.cboStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.Properties.Appearance.Options.UseFont = true;
            this.cboStatus.Properties.AutoHeight = false;
            this.cboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboStatus.ShowTextCombo = Obberel.UI.eShowTextCombo.Value;
            this.cboStatus.Size = new System.Drawing.Size(243, 17);
            this.cboStatus.TabIndex = 4;
            this.cboStatus.ValueAlign = Obberel.UI.eValueAlign.Left;
            // 
            // btListar
            // 
            this.btListar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btListar.Location = new System.Drawing.Point(807, 0);
            this.btListar.Name = "btListar";
            this.btListar.Size = new System.Drawing.Size(69, 23);
            this.btListar.TabIndex = 5;
            this.btListar.Text = "Listar";
            // 
            // btLimpar
            // 
            this.btLimpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btLimpar.Location = new System.Drawing.Point(807, 26);
            this.btLimpar.Name = "btLimpar";
            this.btLimpar.Size = new System.Drawing.Size(69, 23);
            this.btLimpar.TabIndex = 6;
            this.btLimpar.Text = "Limpar";
            // 
            // nomeParceiroNegocioEdit
            // 
            this.nomeParceiroNegocioEdit.DataSourceInformation = null;
            this.nomeParceiroNegocioEdit.EditValue = "";
            this.nomeParceiroNegocioEdit.Location = new System.Drawing.Point(225, 19);
            this.nomeParceiroNegocioEdit.Name = "nomeParceiroNegocioEdit";
            // 
            // 
            // 
            this.nomeParceiroNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nomeParceiroNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.nomeParceiroNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.nomeParceiroNegocioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeParceiroNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242))))); 
            this.nomeParceiroNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeParceiroNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156))))); 
            this.nomeParceiroNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeParceiroNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242))))); 
            this.nomeParceiroNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.nomeParceiroNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.nomeParceiroNegocioEdit.Properties.AutoHeight = false;
            this.nomeParceiroNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.nomeParceiroNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeParceiroNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.nomeParceiroNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nomeParceiroNegocioEdit.Size = new System.Drawing.Size(251, 17);
            this.nomeParceiroNegocioEdit.TabIndex = 1;
            // 
            // dataRenegociacaoAteEdit
            // 
            this.dataRenegociacaoAteEdit.DataSourceInformation = null;
            this.dataRenegociacaoAteEdit.EditValue = null;
            this.dataRenegociacaoAteEdit.Location = new System.Drawing.Point(262, 36);
            this.dataRenegociacaoAteEdit.Name = "dataRenegociacaoAteEdit";
            // 
            // 
            // 
            this.dataRenegociacaoAteEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataRenegociacaoAteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataRenegociacaoAteEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataRenegociacaoAteEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataRenegociacaoAteEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataRenegociacaoAteEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataRenegociacaoAteEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataRenegociacaoAteEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataRenegociacaoAteEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataRenegociacaoAteEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataRenegociacaoAteEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataRenegociacaoAteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataRenegociacaoAteEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataRenegociacaoAteEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataRenegociacaoAteEdit.Size = new System.Drawing.Size(108, 20);
            this.dataRenegociacaoAteEdit.TabIndex = 3;
            // 
            // codigoParceiroNegocioEdit
            // 
            this.codigoParceiroNegocioEdit.DataSourceInformation = null;
            this.codigoParceiroNegocioEdit.EditValue = "";
            this.codigoParceiroNegocioEdit.Location = new System.Drawing.Point(127, 19);
            this.codigoParceiroNegocioEdit.Name = "codigoParceiroNegocioEdit";
            // 
            // 
            // 
            this.codigoParceiroNegocioEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codigoParceiroNegocioEdit.Properties.Appearance.Options.UseFont = true;
            this.codigoParceiroNegocioEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.codigoParceiroNegocioEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroNegocioEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242))))); 
            this.codigoParceiroNegocioEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroNegocioEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156))))); 
            this.codigoParceiroNegocioEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroNegocioEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242))))); 
            this.codigoParceiroNegocioEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.codigoParceiroNegocioEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.codigoParceiroNegocioEdit.Properties.AutoHeight = false;
            this.codigoParceiroNegocioEdit.Properties.DisplayFormat.FormatString = "f0";
            this.codigoParceiroNegocioEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroNegocioEdit.Properties.EditFormat.FormatString = "f0";
            this.codigoParceiroNegocioEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.codigoParceiroNegocioEdit.Properties.ValidateOnEnterKey = true;
            this.codigoParceiroNegocioEdit.Size = new System.Drawing.Size(96, 17);
            this.codigoParceiroNegocioEdit.TabIndex = 0;
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus.LinkedTo = this.cboStatus;
            this.lbStatus.Location = new System.Drawing.Point(0, 58);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(127, 17);
            this.lbStatus.TabIndex = 89;
            this.lbStatus.Text = "Status";
            // 
            // dataPrevisaoAteStatic
            // 
            this.dataPrevisaoAteStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataPrevisaoAteStatic.LinkedTo = this.dataRenegociacaoAteEdit;
            this.dataPrevisaoAteStatic.Location = new System.Drawing.Point(231, 36);
            this.dataPrevisaoAteStatic.Name = "dataPrevisaoAteStatic";
            this.dataPrevisaoAteStatic.Size = new System.Drawing.Size(31, 20);
            this.dataPrevisaoAteStatic.TabIndex = 87;
            this.dataPrevisaoAteStatic.Text = "até";
            // 
            // staticText3
            // 
            this.staticText3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.staticText3.LinkedTo = this.cboEmpresa;
            this.staticText3.Location = new System.Drawing.Point(0, 2);
            this.staticText3.Name = "staticText3";
            this.staticText3.Size = new System.Drawing.Size(127, 17);
            this.staticText3.TabIndex = 93;
            this.staticText3.Text = "Empresa";
            // 
            // dataDaRenegociacaoDeEdit
            // 
            this.dataDaRenegociacaoDeEdit.DataSourceInformation = null;
            this.dataDaRenegociacaoDeEdit.EditValue = null;
            this.dataDaRenegociacaoDeEdit.Location = new System.Drawing.Point(127, 37);
            this.dataDaRenegociacaoDeEdit.Name = "dataDaRenegociacaoDeEdit";
            // 
            // 
            // 
            this.dataDaRenegociacaoDeEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dataDaRenegociacaoDeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDaRenegociacaoDeEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.dataDaRenegociacaoDeEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDaRenegociacaoDeEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.dataDaRenegociacaoDeEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDaRenegociacaoDeEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dataDaRenegociacaoDeEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dataDaRenegociacaoDeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDaRenegociacaoDeEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataDaRenegociacaoDeEdit.Properties.Mask.EditMask = "([012]?[1-9]|[123]0|31)/(0?[1-9]|1[012])/([123][0-9])?[0-9][0-9]";
            this.dataDaRenegociacaoDeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataDaRenegociacaoDeEdit.Properties.Mask.ShowPlaceHolders = false;
            this.dataDaRenegociacaoDeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dataDaRenegociacaoDeEdit.Size = new System.Drawing.Size(96, 20);
            this.dataDaRenegociacaoDeEdit.TabIndex = 2;
            // 
            // dataDaPrevisaoDeStatic
            // 
            this.dataDaPrevisaoDeStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataDaPrevisaoDeStatic.LinkedTo = this.dataDaRenegociacaoDeEdit;
            this.dataDaPrevisaoDeStatic.Location = new System.Drawing.Point(0, 37);
            this.dataDaPrevisaoDeStatic.Name = "dataDaPrevisaoDeStatic";
            this.dataDaPrevisaoDeStatic.Size = new System.Drawing.Size(127, 20);
            this.dataDaPrevisaoDeStatic.TabIndex = 85;
            this.dataDaPrevisaoDeStatic.Text = "Data Renegociação";
            // 
            // fornecedorPrevisaoStatic
            // 
            this.fornecedorPrevisaoStatic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fornecedorPrevisaoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fornecedorPrevisaoStatic.LinkedTo = this.codigoParceiroNegocioEdit;
            this.fornecedorPrevisaoStatic.Location = new System.Drawing.Point(0, 19);
            this.fornecedorPrevisaoStatic.Name = "fornecedorPrevisaoStatic";
            this.fornecedorPrevisaoStatic.Size = new System.Drawing.Size(127, 17);
            this.fornecedorPrevisaoStatic.TabIndex = 93;
            this.fornecedorPrevisaoStatic.Text = "Parceiro de Negócio";
            // 
            // spliContainer2
            // 
            this.spliContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spliContainer2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.spliContainer2.Horizontal = false;
            this.spliContainer2.Location = new System.Drawing.Point(0, 0);
            this.spliContainer2.Name = "spliContainer2";
            // 
            // spliContainer2.Panel1
            // 
            this.spliContainer2.Panel1.Controls.Add(this.panel1);
            this.spliContainer2.Panel1.Text = "Panel1";
            // 
            // spliContainer2.Panel2
            // 
            this.spliContainer2.Panel2.Controls.Add(this.panel2);
            this.spliContainer2.Panel2.Text = "Panel2";
            this.spliContainer2.Size = new System.Drawing.Size(876, 408);
            this.spliContainer2.SplitterPosition = 239;
            this.spliContainer2.TabIndex = 0;
            this.spliContainer2.Text = "spliContainer2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.staticText1);
            this.panel1.Controls.Add(this.btEditar);
            this.panel1.Controls.Add(this.cmdProposta);
            this.panel1.Controls.Add(this.btNovo);
            this.panel1.Controls.Add(this.btCancelar);
            this.panel1.Controls.Add(this.btAprovarRenegociacao);
            this.panel1.Controls.Add(this.gridRenegociacao);
            this.panel1.Controls.Add(this.btReprovarRenegociacao);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(876, 239);
            this.panel1.TabIndex = 86;
            // 
            // staticText1
            // 
            this.staticText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staticText1.LinkedTo = null;
            this.staticText1.Location = new System.Drawing.Point(0, 0);
            this.staticText1.Name = "staticText1";
            this.staticText1.Size = new System.Drawing.Size(223, 13);
            this.staticText1.TabIndex = 86;
            this.staticText1.Text = "Solicitação de Renegociação";
            // 
            // btEditar
            // 
            this.btEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btEditar.Location = new System.Drawing.Point(579, 203);
            this.btEditar.Name = "btEditar";
            this.btEditar.Size = new System.Drawing.Size(69, 23);
            this.btEditar.TabIndex = 85;
            this.btEditar.Text = "Editar";
            // 
            // cmdProposta
            // 
            this.cmdProposta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProposta.Location = new System.Drawing.Point(429, 203);
            this.cmdProposta.Name = "cmdProposta";
            this.cmdProposta.Size = new System.Drawing.Size(69, 23);
            this.cmdProposta.TabIndex = 85;
            this.cmdProposta.Text = "Proposta";
            this.cmdProposta.Click += new System.EventHandler(this.btGerarRelatorio_Click);
            // 
            // btNovo
            // 
            this.btNovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNovo.Location = new System.Drawing.Point(504, 203);
            this.btNovo.Name = "btNovo";
            this.btNovo.Size = new System.Drawing.Size(69, 23);
            this.btNovo.TabIndex = 85;
            this.btNovo.Text = "Nova";
            // 
            // btCancelar
            // 
            this.btCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancelar.Location = new System.Drawing.Point(804, 203);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(69, 23);
            this.btCancelar.TabIndex = 80;
            this.btCancelar.Text = "Cancelar";
            // 
            // btAprovarRenegociacao
            // 
            this.btAprovarRenegociacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAprovarRenegociacao.Location = new System.Drawing.Point(654, 203);
            this.btAprovarRenegociacao.Name = "btAprovarRenegociacao";
            this.btAprovarRenegociacao.Size = new System.Drawing.Size(69, 23);
            this.btAprovarRenegociacao.TabIndex = 80;
            this.btAprovarRenegociacao.Text = "Aprovar";
            // 
            // gridRenegociacao
            // 
            this.gridRenegociacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridRenegociacao.DontSavePosition = false;
            this.gridRenegociacao.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridRenegociacao.Location = new System.Drawing.Point(0, 16);
            this.gridRenegociacao.MainView = this.viewRenegociacao;
            this.gridRenegociacao.Name = "gridRenegociacao";
            this.gridRenegociacao.Size = new System.Drawing.Size(876, 181);
            this.gridRenegociacao.TabIndex = 0;
            this.gridRenegociacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewRenegociacao});
            // 
            // viewRenegociacao
            // 
            this.viewRenegociacao.GridControl = this.gridRenegociacao;
            this.viewRenegociacao.Name = "viewRenegociacao";
            this.viewRenegociacao.OptionsBehavior.AutoPopulateColumns = false;
            this.viewRenegociacao.OptionsDetail.EnableMasterViewMode = false;
            this.viewRenegociacao.OptionsDetail.SmartDetailExpand = false;
            this.viewRenegociacao.OptionsView.ColumnAutoWidth = false;
            this.viewRenegociacao.OptionsView.ShowGroupPanel = false;
            // 
            // btReprovarRenegociacao
            // 
            this.btReprovarRenegociacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btReprovarRenegociacao.Location = new System.Drawing.Point(729, 203);
            this.btReprovarRenegociacao.Name = "btReprovarRenegociacao";
            this.btReprovarRenegociacao.Size = new System.Drawing.Size(69, 23);
            this.btReprovarRenegociacao.TabIndex = 82;
            this.btReprovarRenegociacao.Text = "Reprovar";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(876, 163);
            this.panel2.TabIndex = 87;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.pagParcelas;
            this.tabControl1.Size = new System.Drawing.Size(876, 163);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pagPropostas,
            this.pagParcelas,
            this.pagHistorico});
            // 
            // pagParcelas
            // 
            this.pagParcelas.Controls.Add(this.gridParcelas);
            this.pagParcelas.Name = "pagParcelas";
            this.pagParcelas.Size = new System.Drawing.Size(869, 136);
            this.pagParcelas.Text = "Parcelas Renegociadas";
            // 
            // gridParcelas
            // 
            this.gridParcelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridParcelas.DontSavePosition = false;
            this.gridParcelas.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridParcelas.Location = new System.Drawing.Point(0, 0);
            this.gridParcelas.MainView = this.viewParcelas;
            this.gridParcelas.Name = "gridParcelas";
            this.gridParcelas.Size = new System.Drawing.Size(869, 136);
            this.gridParcelas.TabIndex = 89;
            this.gridParcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewParcelas,
            this.gridView2});
            // 
            // viewParcelas
            // 
            this.viewParcelas.GridControl = this.gridParcelas;
            this.viewParcelas.Name = "viewParcelas";
            this.viewParcelas.OptionsBehavior.AutoPopulateColumns = false;
            this.viewParcelas.OptionsDetail.EnableMasterViewMode = false;
            this.viewParcelas.OptionsDetail.SmartDetailExpand = false;
            this.viewParcelas.OptionsView.ColumnAutoWidth = false;
            this.viewParcelas.OptionsView.ShowGroupPanel = false;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridParcelas;
            this.gridView2.Name = "gridView2";
            // 
            // pagPropostas
            // 
            this.pagPropostas.Controls.Add(this.gridPropostas);
            this.pagPropostas.Name = "pagPropostas";
            this.pagPropostas.Size = new System.Drawing.Size(874, 131);
            this.pagPropostas.Text = "Parcelas Proposta";
            // 
            // gridPropostas
            // 
            this.gridPropostas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPropostas.DontSavePosition = false;
            this.gridPropostas.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridPropostas.Location = new System.Drawing.Point(0, 0);
            this.gridPropostas.MainView = this.viewPropostas;
            this.gridPropostas.Name = "gridPropostas";
            this.gridPropostas.Size = new System.Drawing.Size(874, 131);
            this.gridPropostas.TabIndex = 89;
            this.gridPropostas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPropostas,
            this.gridView3});
            // 
            // viewPropostas
            // 
            this.viewPropostas.GridControl = this.gridPropostas;
            this.viewPropostas.Name = "viewPropostas";
            this.viewPropostas.OptionsBehavior.AutoPopulateColumns = false;
            this.viewPropostas.OptionsDetail.EnableMasterViewMode = false;
            this.viewPropostas.OptionsDetail.SmartDetailExpand = false;
            this.viewPropostas.OptionsView.ColumnAutoWidth = false;
            this.viewPropostas.OptionsView.ShowGroupPanel = false;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridPropostas;
            this.gridView3.Name = "gridView3";
            // 
            // pagHistorico
            // 
            this.pagHistorico.Controls.Add(this.gridHistorico);
            this.pagHistorico.Name = "pagHistorico";
            this.pagHistorico.Size = new System.Drawing.Size(874, 131);
            this.pagHistorico.Text = "Histórico";
            // 
            // gridHistorico
            // 
            this.gridHistorico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHistorico.DontSavePosition = false;
            this.gridHistorico.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridHistorico.Location = new System.Drawing.Point(0, 0);
            this.gridHistorico.MainView = this.viewHistorico;
            this.gridHistorico.Name = "gridHistorico";
            this.gridHistorico.Size = new System.Drawing.Size(874, 131);
            this.gridHistorico.TabIndex = 90;
            this.gridHistorico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewHistorico,
            this.gridView4});
            // 
            // viewHistorico
            // 
            this.viewHistorico.GridControl = this.gridHistorico;
            this.viewHistorico.Name = "viewHistorico";
            this.viewHistorico.OptionsBehavior.AutoPopulateColumns = false;
            this.viewHistorico.OptionsDetail.EnableMasterViewMode = false;
            this.viewHistorico.OptionsDetail.SmartDetailExpand = false;
            this.viewHistorico.OptionsView.ColumnAutoWidth = false;
            this.viewHistorico.OptionsView.ShowGroupPanel = false;
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.gridHistorico;
            this.gridView4.Name = "gridView4";
            // 
            // cmdLog
            // 
            this.cmdLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLog.Location = new System.Drawing.Point(87, 519);
            this.cmdLog.Name = "cmdLog";
            this.cmdLog.Size = new System.Drawing.Size(69, 23);
            this.cmdLog.TabIndex = 78;
            this.cmdLog.Text = "Log";
            // 
            // FormRenegociacao
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 554);
            this.Controls.Add(this.spliContainer1);
            this.Controls.Add(this.cmdLog);
            this.Controls.Add(this.cmdOk);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormRenegociacao";
            this.Text = "Renegociação";
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel1)).EndInit();
            this.spliContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1.Panel2)).EndInit();
            this.spliContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer1)).EndInit();
            this.spliContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmpresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nomeParceiroNegocioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRenegociacaoAteEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRenegociacaoAteEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoParceiroNegocioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDaRenegociacaoDeEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDaRenegociacaoDeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel1)).EndInit();
            this.spliContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2.Panel2)).EndInit();
            this.spliContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spliContainer2)).EndInit();
            this.spliContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRenegociacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRenegociacao)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.pagParcelas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.pagPropostas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPropostas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPropostas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.pagHistorico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Designer fields for the controls created in InitializeComponent.
        /// </summary>
        private Obberel.UI.Button cmdOk;
        private Obberel.UI.SpliContainer spliContainer1;
        private Obberel.UI.SpliContainer spliContainer2;
        private System.Windows.Forms.Panel panel1;
        private Obberel.UI.StaticText staticText1;
        private Obberel.UI.Button btNovo;
        private Obberel.UI.Button btAprovarRenegociacao;
        private Obberel.UI.DataGrid gridRenegociacao;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRenegociacao;
        private Obberel.UI.Button btReprovarRenegociacao;
        private System.Windows.Forms.Panel panel2;
        private Obberel.UI.TabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage pagParcelas;
        private Obberel.UI.DataGrid gridParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewParcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraTab.XtraTabPage pagPropostas;
        private Obberel.UI.DataGrid gridPropostas;
        private DevExpress.XtraGrid.Views.Grid.GridView viewPropostas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.Panel panel3;
        private Obberel.UI.ComboBox cboStatus;
        private Obberel.UI.Button btListar;
        private Obberel.UI.Button btLimpar;
        private Obberel.UI.EditTextButton nomeParceiroNegocioEdit;
        private Obberel.UI.EditDateTime dataRenegociacaoAteEdit;
        private Obberel.UI.EditTextButton codigoParceiroNegocioEdit;
        private Obberel.UI.StaticText lbStatus;
        private Obberel.UI.StaticText dataPrevisaoAteStatic;
        private Obberel.UI.EditDateTime dataDaRenegociacaoDeEdit;
        private Obberel.UI.StaticText dataDaPrevisaoDeStatic;
        private Obberel.UI.StaticText fornecedorPrevisaoStatic;
        private Obberel.UI.Button btEditar;
        private DevExpress.XtraTab.XtraTabPage pagHistorico;
        private Obberel.UI.DataGrid gridHistorico;
        private DevExpress.XtraGrid.Views.Grid.GridView viewHistorico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private Obberel.UI.Button btCancelar;
        private Obberel.UI.StaticText staticText3;
        private Obberel.UI.ComboBox cboEmpresa;
        private Obberel.UI.StaticText staticText2;
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can reach the serial
        /// filter.
        /// </summary>
        internal Obberel.UI.EditText txtSerial;
        private Obberel.UI.Button cmdProposta;
        private Obberel.UI.Button cmdLog;
        private System.ComponentModel.IContainer components = null;
    }
}
