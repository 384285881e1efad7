/*
 * Runs as a Windows service that periodically launches a separate copy of the running program to
 * import bank collection returns. OnStart starts a background worker, which hands
 * ExecutarImportacaoDeRetorno to ProcessoDoServico.ExecutarInfinitamente. Each time the schedule
 * allows, that method starts the child process with a command switch and the connection id, then
 * blocks until the child exits. ProcessarImportacaoRetornoCobranca does the import itself: it
 * loads the companies of the logged database, selects their active automatic-return contracts and
 * imports each one, sending progress messages to ExibirEGravarLogDoServico. OnStop cancels the
 * worker and waits for it to finish.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Service.Configuration;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using InventApp.Client.ServicesConnection;
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.ServiceProcess;

namespace MeldeVel.Service.Servicos.Cobranca
{

    internal class BankPlusImportacaoDeRetornoDeCobranca : ServiceBase
    {
        /// <summary>
        /// Nullable, and every use goes through ?., so persisted processing logs are skipped when
        /// resolution yields null.
        /// </summary>
        private readonly IServicoProcessamentoLogs? _servicoProcessamentoLogs;
        /// <summary>
        /// Commando is the command-line switch for this service, and ServicoDependencia ties it to
        /// the monitor service's name.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new()
        {
            NomeDoServico = nameof(BankPlusImportacaoDeRetornoDeCobranca),
            ClasseDoServico = typeof(BankPlusImportacaoDeRetornoDeCobranca),
            Commando = "--importacaoretorno",
            NomeDeExibicao = "BankPlus [Importação de Retorno de Cobrança]",
            ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico,
        };
        /// <summary>
        /// Switch passed to the child process started by AbrirNovoProcessoParaServico.
        /// </summary>
        public const string ProcessoImportacaoDeRetornoDeCobranca = "--mult-importacao-retorno-cobranca";

        /// <summary>
        /// Starts at DateTime.MinValue and is set only after a child run ends or fails, so the
        /// schedule check measures from the end of the last attempt.
        /// </summary>
        private DateTime _ultimaExecucao;
        private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
        private readonly ILogger<BankPlusImportacaoDeRetornoDeCobranca> _log;
        public BankPlusImportacaoDeRetornoDeCobranca()
        {
            var ambientInfo = AppExtentions.Resolve<IInformacoesAmbiente>(this);
            _servicoDeConexao = ambientInfo.ServicoDeConexao;
            _servicoProcessamentoLogs = AppExtentions.Resolve<IServicoProcessamentoLogs>(this);
            var eventosLogsRepositorio = AppExtentions.Resolve<RepositorioLiteDb<EventoLog>>(SrvMeldeVelKernel.Instance);
            // Log entries from Debug level upward go to the LiteDb event log repository, not to
            // the console.
            var loggerFactory = LoggerFactory.Create(
                logging => logging.AddDbLiteProvider(eventosLogsRepositorio, LogLevel.Debug));

            _log = loggerFactory.CreateLogger< BankPlusImportacaoDeRetornoDeCobranca>();

            // InitializeComponent sets a literal ServiceName, and the next line replaces it with
            // the definition's name (the same text via nameof).
            InitializeComponent();
            ServiceName = DefinicaoDeServico.NomeDoServico;
            // Handlers are attached here, so OnStart only has to start the worker; the worker
            // field initializer has already run before this constructor body.
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;

        }
        private readonly BackgroundWorker _backgroundWorker = new()
        {
            WorkerSupportsCancellation = true,
        };
        /// <summary>
        /// Runs once DoWork returns, whether from cancellation or from an exception caught there.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _log.LogInformation($"Serviço de Importação de Retorno de Cobrança[Completed]");
            }
            catch (Exception ex)
            {
                var mensagem = $"Erro ao parar Importação de Retorno de Cobrança [{ex.Message}]";
                _log.LogError(ex, mensagem);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem);
            }
        }

        /// <summary>
        /// Exceptions are logged and not rethrown, so base.OnStart still runs and the service
        /// reports as started.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                _log.LogInformation($"Serviço de Importação de Retorno de Cobrança[INICIANDO]");
                _backgroundWorker.RunWorkerAsync();
                _log.LogInformation($"Serviço de Importação de Retorno de Cobrança[INICIADO]");
            }
            catch (Exception ex)
            {
                var mensagem = $"Erro ao iniciar serviço [{ex.Message}]";
                _log.LogError(ex, mensagem);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem);
            }
            base.OnStart(args);
        }

        /// <summary>
        /// If the endless loop throws, the error is logged and DoWork returns, which completes the
        /// worker and raises RunWorkerCompleted.
        /// </summary>
        private void _backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            try
            {
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarImportacaoDeRetorno);
            }
            catch (Exception ex)
            {
                var mensagem = $"Erro ao executar os processos [{ex.Message}]";
                _log.LogError(ex, mensagem);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem);
            }

        }

        protected override void OnStop()
        {
            try
            {
                _log.LogInformation($"Serviço de Importação de Retorno de Cobrança[PARANDO]");
                _backgroundWorker.WorkerSupportsCancellation = true;
                // CancelAsync only sets CancellationPending; the poll below blocks OnStop every
                // 200 ms until DoWork has returned. If a child process is running, the worker
                // stays busy in WaitForExit, so stopping waits for that child to exit.
                _backgroundWorker.CancelAsync();
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);
                _log.LogInformation($"Serviço de Importação de Retorno de Cobrança [PARADO]");
            }
            catch (Exception ex)
            {
                var mensagem = $"Erro ao iniciar serviço [{ex.Message}]";
                _log.LogError(ex, mensagem);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem);
            }
            base.OnStop();
        }

        void ExecutarImportacaoDeRetorno()
        {
            try
            {
                // Schedule gate: returns without launching when the connection's timing says it is
                // not yet time.
                if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao))
                    return;
                AbrirNovoProcessoParaServico();
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Also stamped on failure, so a failing launch waits a full interval before the
                // next attempt.
                _ultimaExecucao = DateTime.Now;
                var mensagem = $"Houve um erro ao tentar processar [{ex.Message}]";
                _log.LogError(ex, mensagem);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem);
            }
        }

        void AbrirNovoProcessoParaServico()
        {
            // The child is the same executable as the service, relaunched with different
            // arguments.
            var fileName = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // For connection Id 42 this yields "--mult-importacao-retorno-cobranca
            // <ServiceIdExeArgumentName>=42".
            var arguments = $"{ProcessoImportacaoDeRetornoDeCobranca} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";
            // UseShellExecute lets the shell start the child in its own maximized, visible window.
            var processStartInfo = new ProcessStartInfo(fileName, arguments)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true,
            };

            var process = Process.Start(processStartInfo);

            // Process.Start may return null; that case is only logged, and the ?. below skips
            // waiting.
            if (process == null)
            {
                _log.LogError($"Não foi possível criar o novo processo para importação de retorno de cobranca!");
            }

            // Blocks the worker thread until the child exits, so this service never has two import
            // children running at once.
            process?.WaitForExit();
        }
        /// <summary>
        /// Forces pt-BR culture for both Windows Forms and the current thread before any import
        /// work, then returns early with an information log when there are no companies or no
        /// matching contracts.
        /// </summary>
        public void ProcessarImportacaoRetornoCobranca()
        {
            System.Windows.Forms.Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            var empresaLogada = AppExtentions.Resolve<IEmpresaLogada>(this);
            var serviceEmpresaLocal = AppExtentions.Resolve<IServicoDeEmpresaLocal>(this.CurrentKernel());
            var empresasDaBase = empresaLogada.CompanyDb;
            var empresas = serviceEmpresaLocal.ObterPor(empresasDaBase);
            if (!empresas.Any())
            {
                _log.LogInformation($"Nenhum empresa esta configurada no banco de dados [{empresasDaBase}]!");
                return;
            }
            var servBanco = AppExtentions.Resolve<IServicoDeContratoBancario>(this.CurrentKernel());
            var serv = AppExtentions.Resolve<IServicoDeRetornoDeCobranca>(this.CurrentKernel());
            // Only active contracts flagged for automatic return, loaded with their lines, and
            // belonging to the found companies' codes.
            var filtro = new FiltroContratoBancario
            {
                RetornoAutomatico = true,
                ComLinhas = true,
                Ativo = true,
                EmpresasIds = empresas.Select(e => e.Codigo).ToList(),
            };
            var contratos = servBanco.ObterPor(filtro);

            if (!contratos.Any())
            {
                _log.LogInformation("Nenhum contrato bancário esta configurado usar processamento automática de retorno pelo serviço");
                return;
            }

            foreach (var contratoBancario in contratos)
            {
                // A contract whose EmpresaId holds the type's default value is skipped with an
                // information log.
                if (contratoBancario.EmpresaId == default)
                {
                    _log.LogInformation($"Contrato bancário [{contratoBancario.Codigo} - {contratoBancario.Descricao}] está sem empresa configurada!");
                    continue;
                }

                // FirstOrDefault gives null when the company is not in the list, and that null is
                // passed on to ImportacaoRetorno.
                var empresa = empresas.FirstOrDefault(e => e.Codigo == contratoBancario.EmpresaId);
                // Set before each contract's import so the import service knows it was called by
                // this service.
                serv.ChamadoPeloServico = true;
                serv.ImportacaoRetorno(contratoBancario, empresa, ExibirEGravarLogDoServico);
            }

            // Collects only generation 0 after all contracts are processed.
            GC.Collect(0);
        }

        /// <summary>
        /// Callback used by the import: messages containing "Erro:" are persisted through the
        /// processing-log service and logged as errors, with the exception when one is given. All
        /// other messages are logged as information.
        /// </summary>
        void ExibirEGravarLogDoServico(string mensagemErro, object? objException)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro);
                // A non-null objException is cast to Exception for the error log.
                if (objException != null)
                    _log.LogError((Exception)objException, mensagemErro);
                else _log.LogError(mensagemErro);
            }
            else _log.LogInformation(mensagemErro);
        }

        #region WindowsServicesCode

        /// <summary>
        /// Disposes the designer container created in InitializeComponent when disposing is true,
        /// then lets ServiceBase release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "BankPlusImportacaoDeRetornoDeCobranca";
        }

        #endregion
        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
    }
}
