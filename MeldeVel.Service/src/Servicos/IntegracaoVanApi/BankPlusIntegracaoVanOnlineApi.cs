/*
 * Runs a Windows service that repeatedly launches a child copy of the current executable to
 * process automatic returns from the online VAN integration API. OnStart starts a background
 * worker whose DoWork hands ExecutarIntegracaoComVan to ProcessoDoServico.ExecutarInfinitamente.
 * Each call checks the schedule against _ultimaExecucao, starts the child process and waits for it
 * to exit before recording the run time. ProcessarIntegracaoComVan sets pt-BR culture and runs the
 * API return processing, sending its messages through ExibirEGravarLogDoServico. OnStop cancels
 * the worker and blocks until it is idle, and each stage logs its errors instead of rethrowing
 * them.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Service.Configuration;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace MeldeVel.Service.Servicos.IntegracaoVanApi
{
    internal class BankPlusIntegracaoVanOnlineApi : ServiceBase
    {
        /// <summary>
        /// Registration data for the service: its name, the "--procIntVan" command switch and a
        /// dependency whose name is read from BankPlusServiceMonitor's definition, so renaming that
        /// service changes this dependency.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusIntegracaoVanOnlineApi",
            ClasseDoServico = typeof(BankPlusIntegracaoVanOnlineApi),
            Commando = "--procIntVan",
            NomeDeExibicao = "BankPlus [Integração com VAN online via API]",
            ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico,
        };

        /// <summary>
        /// Starts at DateTime.MinValue, which is what the first schedule check receives.
        /// </summary>
        private DateTime _ultimaExecucao;
        /// <summary>
        /// Not readonly because ProcessarIntegracaoComVan replaces it; every use goes through ?.,
        /// so a null value only skips remote logging.
        /// </summary>
        private MeldeVel.Dominio.LogsServicos.IServicoProcessamentoLogs _servicoProcessamentoLogs;
        public const string ProcessoIntegracaoVanOnlineApi = "--mult-integracao-van-api";
        private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
        /// <summary>
        /// One worker is shared by OnStart, DoWork and OnStop, and cancellation support lets OnStop
        /// signal a stop through CancelAsync.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true, };

        private readonly ILogger<BankPlusIntegracaoVanOnlineApi> _log;

        public BankPlusIntegracaoVanOnlineApi()
        {
            // Dependencies are resolved before InitializeComponent, so a resolution failure throws
            // from the constructor and no service object is created.
            var informacoesDoAmbiente = this.Resolve<IInformacoesAmbiente>();
            _servicoDeConexao = informacoesDoAmbiente.ServicoDeConexao;

            _servicoProcessamentoLogs = this.Resolve<MeldeVel.Dominio.LogsServicos.IServicoProcessamentoLogs>();

            var eventoLogRepository = SrvMeldeVelKernel.Instance.Resolve<InventApp.Client.InfrasLiteDb.RepositorioLiteDb<InventApp.Client.LiteDbLoggers.EventoLog>>();
            // The logger writes to the LiteDB event repository at Debug level and above; only the
            // logger is kept, not the factory.
            var factory = LoggerFactory.Create(c => c.AddDbLiteProvider(eventoLogRepository, LogLevel.Debug));
            _log = factory.CreateLogger<BankPlusIntegracaoVanOnlineApi>();

            InitializeComponent();

            // Replaces the literal name set in InitializeComponent with the registered one, so the
            // runtime name follows DefinicaoDeServico.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Ação executada quando finaliza o Serviço
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork catches its own errors, so this handler runs once DoWork returns and only
            // records completion.
            try
            {
                _log.LogInformation("Serviço de Integração com VAN online via API [Completed]");
            }
            catch (Exception erro)
            {
                var mensagemDeErro = $"Erro ao parar Serviço de Integração com VAN online via API [{erro.Message}]";
                _log.LogError(erro, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, erro, mensagemDeErro, "");
            }
        }

        /// <summary>
        /// Ação executada quando inicia o Serviço
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                _log.LogInformation("Serviço de Integração com VAN online via API [INICIANDO]");
                // RunWorkerAsync throws InvalidOperationException if the worker is already busy;
                // the catch below logs it instead of failing the start.
                _backgroundWorker.RunWorkerAsync();
                _log.LogInformation("Serviço de Integração com VAN online via API [INICIADO]");
            }
            catch (Exception erro)
            {
                var mensagemDeErro = $"Erro ao iniciar Serviço de Integração com VAN online via API [{erro.Message}]";
                _log.LogError(erro, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, erro, mensagemDeErro, "");
            }
            // Runs even if starting the worker failed, so the service still starts without a
            // worker.
            base.OnStart(args);
        }

        /// <summary>
        /// Ação executada recorrentemente
        /// </summary>
        private void _backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            try
            {
                // The worker itself is passed so the helper can see the cancellation OnStop
                // requests; an exception escaping it is logged and ends DoWork.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarIntegracaoComVan);
            }
            catch (Exception erro)
            {
                var mensagemDeErro = $"Erro ao executar os processos Serviço de Integração com VAN online via API [{erro.Message}]";
                _log.LogError(erro, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, erro, mensagemDeErro, "");
            }
        }

        /// <summary>
        /// Ação executada quando finaliza o Serviço
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                _log.LogInformation("Serviço de Integração com VAN online via API [PARANDO]");
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();
                // Polls every 200 ms and returns only once DoWork has finished, so OnStop blocks
                // while a running child process and the loop wind down.
                do
                {
                    Thread.Sleep(200);
                }
                while (_backgroundWorker.IsBusy);
                _log.LogInformation("Serviço de Integração com VAN online via API [PARADO]");
            }
            catch (Exception erro)
            {
                var mensagemDeErro = $"Erro ao parar Serviço de Integração com VAN online via API [{erro.Message}]";
                _log.LogError(erro, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, erro, mensagemDeErro, "");
            }
            base.OnStop();
        }

        #region Private methods

        /// <summary>
        /// Método que executa um determinado processamento de acordo com tempo definido pelo cliente
        /// </summary>
        private void ExecutarIntegracaoComVan()
        {
            try
            {
                // An early return leaves _ultimaExecucao unchanged, so the next call checks again.
                if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao)) ///Validação responsável para evitar a execução consecutiva do mesmo processamento
                    return;

                // Blocks until the child exits, so two runs never overlap within this service.
                AbrirNovoProcessoParaServico();

                // Set even when Process.Start returned null, so the interval counts from the end
                // of the attempt; if starting throws, the time is not updated and the next due
                // check retries.
                _ultimaExecucao = DateTime.Now;

                GC.Collect();
            }
            catch (Exception erro)
            {
                var mensagemDeErro = $"Houve um erro ao tentar processar Serviço de Integração com VAN online via API [{erro.Message}]";
                _log.LogError(erro, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, erro, mensagemDeErro, "");

                GC.Collect();
            }
        }

        /// <summary>
        /// Abrindo um novo processo para tornar o uso do recurso de memória mais eficiente.
        /// </summary>
        private void AbrirNovoProcessoParaServico()
        {
            // The running assembly's path is used as the executable, so the child is another
            // instance of this program with different arguments.
            var processadorName = System.Reflection.Assembly.GetExecutingAssembly().Location;

            // For connection Id 7 this gives "--mult-integracao-van-api <ServiceIdExeArgumentName
            // value>=7", which tells the child the connection.
            var commandoExeLine = $"{ProcessoIntegracaoVanOnlineApi} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";
            // With UseShellExecute true the shell launches the file and CreateNoWindow is ignored.
            var startInfo = new ProcessStartInfo(processadorName, commandoExeLine)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };

            var processStart = Process.Start(startInfo);
            if (processStart == null)
            {
                _log.LogError("Não foi possível criar o novo processo para integração com VAN via API!!");
            }
            // Waits with no timeout on the worker thread; if Start returned null there is nothing
            // to wait on.
            processStart?.WaitForExit();
        }

        /// <summary>
        /// Processa o retorno automático da integração com a VAN via API.
        /// </summary>
        public void ProcessarIntegracaoComVan()
        {
            // Sets both the WinForms and thread cultures so number and date formatting during
            // processing follows pt-BR.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            // Read before the try so the database name is still available to the error message and
            // the final log.
            var companyDb = this.Resolve<IEmpresaLogada>().CompanyDb;

            _log.LogInformation($"Iniciando os processamentos da base de dados [{companyDb}]");
            try
            {
                // Resolved again here, which replaces the instance set in the constructor.
                _servicoProcessamentoLogs = this.Resolve<MeldeVel.Dominio.LogsServicos.IServicoProcessamentoLogs>();

                var servicoIntegracaoVanApi = this.Resolve<IServicoIntegracaoVanApi>();
                // The flag is set before ProcessarRetornoAutomatico, which receives
                // ExibirEGravarLogDoServico as its message callback.
                servicoIntegracaoVanApi.ChamadoPeloServico = true;
                servicoIntegracaoVanApi.ProcessarRetornoAutomatico(ExibirEGravarLogDoServico);
            }
            catch (Exception erro)
            {
                GC.Collect();
                var mensagemDeErro = $"Erro: [{erro.Message}] no processamento de retorno de Integração com VAN via API da base de dados {companyDb}";
                // The built message starts with "Erro:" so the filter always records it.
                ExibirEGravarLogDoServico(mensagemDeErro, erro);
            }

            GC.Collect();

            _log.LogInformation($"Processamentos concluídos para a base de dados [{companyDb}]");
        }
        /// <summary>
        /// Records only messages containing "Erro:": "Erro: [timeout] ..." is stored and logged,
        /// while "Processando lote" is dropped. objException must be null or an Exception, since it
        /// is cast directly.
        /// </summary>
        private void ExibirEGravarLogDoServico(string mensagemErro, object? objException)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro, "");
                if (objException != null) _log.LogError((Exception)objException, mensagemErro);
                else _log.LogError(mensagemErro);
            }
        }
        #endregion

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases and sets a literal service name, which the
        /// constructor then replaces.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            this.ServiceName = "BankPlusIntegracaoVanOnlineApi";
        }

        #endregion
    }
}
