/*
 * Runs as a Windows service whose background worker repeatedly asks TempoDeExecucaoDosServicos
 * whether a run is due and, when it is, starts a child copy of this executable with a flag and the
 * connection service id, then blocks until that child exits. ProcessarGeracaoCobranca is a
 * separate entry that loads the companies of the logged-in database, keeps those with the service
 * enabled, and hands each one's pending documents to the boleto service with a logging callback.
 * OnStart starts the worker, and OnStop cancels it and polls until it finishes. _ultimaExecucao
 * carries the time of the last attempt between loop iterations.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Service.Configuration;
using InventApp.Client;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.BancoDeDados;
using MeldeVel.Service.Configuration;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class BankPlusGeracaoDeBoleto : ServiceBase
    {
        #region Propriedade

        private readonly IServicoProcessamentoLogs _servicoProcessamentoLogs;
        /// <summary>
        /// The loop runs on this worker so OnStart can return to the service controller;
        /// WorkerSupportsCancellation lets OnStop call CancelAsync.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new()
        {
            WorkerSupportsCancellation = true
        };

        /// <summary>
        /// First argument given to the child process in AbrirNovoProcessoParaServico; it is a
        /// different value from the Commando in DefinicaoDeServico.
        /// </summary>
        public const string ProcessoGeracaoDeBoletoDeCobranca= "--mult-geracao-cobranca";
        /// <summary>
        /// NomeDoServico here is also the key ExibirEGravarLogDoServico uses when it records
        /// errors, and ServicoDependencia points at the monitor service's name.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico  = new DefinicaoDeServico()
        {
            NomeDoServico = "BankPlusGeracaoDeBoleto",
            ClasseDoServico = typeof(BankPlusGeracaoDeBoleto),
            Commando = "--geraCobranca",
            NomeDeExibicao = "BankPlus [Geração de Cobrança]",
            ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        /// <summary>
        /// Starts at MinValue because no run has been recorded yet; it is set after every attempt,
        /// whether it succeeded or failed.
        /// </summary>
        private DateTime _ultimaExecucao =  DateTime.MinValue;

        /// <summary>
        /// Not readonly because ProcessarGeracaoCobranca resolves it again.
        /// </summary>
        private InventApp.Client.ServicesConnection.Service _servicoDeConexao;
        private readonly ILogger<BankPlusGeracaoDeBoleto> _log;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtor
        public BankPlusGeracaoDeBoleto()
        {
            var informacoesAmbiente = this.Resolve<IInformacoesAmbiente>();

            _servicoDeConexao = informacoesAmbiente.ServicoDeConexao;

            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

            var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();
           
            // Every log entry at Debug level or higher is written through the LiteDB event-log
            // repository resolved above.
            var loggerFactory = LoggerFactory.Create(dbLite => dbLite.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));
            _log = loggerFactory.CreateLogger<BankPlusGeracaoDeBoleto>();

            InitializeComponent();
            // Handlers are attached in the constructor, so they are in place before OnStart calls
            // RunWorkerAsync.
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Fires once DoWork has returned, whether the loop ended or an exception was caught and
        /// logged in DoWork.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _log.LogInformation($"Serviço {_servicoDeConexao.Name} [Completed]");
            }
            catch (Exception ex)
            {
                var msgErro = $"Erro [{ex.Message}] ao parar o serviço [{_servicoDeConexao.Name}]";
                _log.LogError(ex, msgErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(_servicoDeConexao.Name, ex, ex.Message, "");
            }
        }

        #endregion

        #region Eventos do Serviço
        protected override void OnStart(string[] args)
        {
            try
            {
                _log.LogInformation($"Serviço {_servicoDeConexao.Name} [INICIANDO]");
                // RunWorkerAsync throws if the worker is already busy; that is caught below, and
                // base.OnStart still runs.
                _backgroundWorker.RunWorkerAsync();
                _log.LogInformation($"Serviço {_servicoDeConexao.Name} [INICIADO]");
            }
            catch (Exception ex)
            {
                var msgErro = $"Erro [{ex.Message}] ao iniciar o serviço [{_servicoDeConexao.Name}]";
                _log.LogError(ex, msgErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(_servicoDeConexao.Name, ex, msgErro, "");
            }

            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Passes the worker and the per-iteration action; anything escaping the loop ends
                // DoWork after being logged here.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarGeracaoDeBoleto);
            }
            catch (Exception ex)
            {
                var msgErro = $"Erro [{ex.Message}] ao executar os processos do serviço [{_servicoDeConexao.Name}]";
                _log.LogError(ex, msgErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(_servicoDeConexao.Name, ex, msgErro, "");
            }
        }

        protected override void OnStop()
        {
            try
            {
                _log.LogInformation($"Serviço {_servicoDeConexao.Name} [PARANDO]");

                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();

                // Polls every 200 ms until DoWork has returned. Because
                // AbrirNovoProcessoParaServico waits on the child, stopping can take as long as a
                // running child takes.
                do
                {
                    Thread.Sleep(200);
                }
                while (_backgroundWorker.IsBusy);

                _log.LogInformation($"Serviço {_servicoDeConexao.Name} [PARADO]");
            }
            catch (Exception ex)
            {
                var msgErro = $"Erro [{ex.Message}] ao parar o Serviço [{_servicoDeConexao.Name}]";
                _log.LogError(ex, msgErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(_servicoDeConexao.Name, ex, msgErro, "");
            }

            base.OnStop();
        }
        #endregion

        #region Metodos Privados
        /// <summary>
        /// One loop iteration: it returns at once when no run is due, otherwise it runs a child
        /// process to completion.
        /// </summary>
        private void ExecutarGeracaoDeBoleto()
        {
            try
            {
                var horaDeRodar = TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao);
                if (!horaDeRodar)
                    return;

                AbrirNovoProcessoParaServico();
                // Reached only after the child has exited, because AbrirNovoProcessoParaServico
                // waits for it.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                // A failed attempt also updates the time, so the schedule check treats it as a run
                // rather than seeing no run since the last success.
                _ultimaExecucao = DateTime.Now;

                var msgErro = $"Erro [{ex.Message}] ao tentar processar no serviço [{_servicoDeConexao.Name}]";
                _log.LogError(ex, msgErro);
                GravarLogErroServico(msgErro);
            }
        }

        private void AbrirNovoProcessoParaServico()
        {
            // Launches the same executable as this process, so the child runs this program's own
            // entry point.
            var caminhoRobo = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // For a connection with Id 7 the arguments are the flag followed by a space and
            // ServiceIdExeArgumentName=7.
            var commandLine = $"{ProcessoGeracaoDeBoletoDeCobranca} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";

            var processInfo = new ProcessStartInfo(caminhoRobo, commandLine)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };

            var process = System.Diagnostics.Process.Start(processInfo);

            // When Start returns null the failure is only logged, and the caller still records
            // _ultimaExecucao as a completed run.
            if (process == null)
            {
                var msgErro = $"Não foi possível criar o novo processo para o serviço [{_servicoDeConexao.Name}]";
                _log.LogError(msgErro);
            }
            process?.WaitForExit();
        }

        /// <summary>
        /// Generates boletos for every enabled company of the logged-in database in a single pass.
        /// </summary>
        public void ProcessarGeracaoCobranca()
        {
            try
            {
                // Sets both the WinForms and the thread culture to pt-BR, so dates and numbers
                // format the Brazilian way during generation.
                Application.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");

                // Resolves the connection again from the environment, so log messages below name
                // the current connection.
                _servicoDeConexao = this.Resolve<IInformacoesAmbiente>().ServicoDeConexao;

                var centroDeServicoId = this.Resolve<IEmpresaLogada>().CompanyDb;
                var servicoDeEmpresaLocal = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();
                var todasAsEmpresas = servicoDeEmpresaLocal.ObterPor(centroDeServicoId);

                // Both early returns and the normal end call DesconectarDiApi before leaving.
                if (!todasAsEmpresas.Any())
                {
                    _log.LogInformation($"Nenhum empresa esta configurada no banco de dados [{centroDeServicoId}]!");
                    this.Resolve<ISetStartup>().DesconectarDiApi();
                    return;
                }

                var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                var servicoImpressao = this.Resolve<IServicoDeDocumentoImpressao>();

                // Only companies flagged ServicoHabilitado are processed; the disabled ones were
                // needed only for the check above.
                todasAsEmpresas = todasAsEmpresas.Where(x=>x.ServicoHabilitado).ToList();

                if (!todasAsEmpresas.Any())
                {
                    _log.LogInformation($"Nenhum empresa esta configurada para os serviços automáticos de geração de cobranças");
                    this.Resolve<ISetStartup>().DesconectarDiApi();
                    return;
                }
                foreach (var empresaLocal in todasAsEmpresas)
                {
                    var documentos = servicoImpressao.ObterDocumentosParaProcesso(empresaLocal, ProcessoDoServicoEnum.GeracaoDeBoleto);

                    if (!documentos.Any())
                    {
                        _log.LogInformation($"Nenhum documento encontrado na empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}] para geração de cobrança");
                        continue;
                    }

                    // Counts distinct (EmpresaId, TipoDeDocumentoEnum, DocumentoId) triples. Three
                    // rows for document 10 and one for document 11 of the same company and type
                    // log as 2.
                    _log.LogInformation($"[{documentos.GroupBy(d=> new
                    {
                        d.EmpresaId, d.TipoDeDocumentoEnum, d.DocumentoId

                    }).Select(d=> d.Key).ToList().Count}] novo(s) documento(s)  incluído(s) na fila");

                    _log.LogInformation($"Iniciando geração de cobranças da empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");


                    // Set before each call to GerarBoletoPeloServico on the same shared service
                    // instance.
                    servicoDeBoletoDeCobranca.ChamadoPeloServico = true;
                    // ExibirEGravarLogDoServico receives the boleto service's progress and error
                    // messages.
                    servicoDeBoletoDeCobranca.GerarBoletoPeloServico(empresaLocal, documentos, true, ExibirEGravarLogDoServico);
                }

                var startup = this.Resolve<ISetStartup>();
                startup.DesconectarDiApi();

                // Collects generation 0 only.
                GC.Collect(0);

            }
            catch (Exception e)
            {
                // Failures here are logged at Information level and are not sent to the
                // processing-logs service.
                _log.LogInformation(e, $"Erro[{e.Message}] na processamento de geração de cobrança no servico {_servicoDeConexao.Name}]");
            }
        }

        /// <summary>
        /// A message is an error only if it contains "Erro:"; such messages are recorded under the
        /// service's NomeDoServico and logged with the exception when one is given, and anything
        /// else is logged as information.
        /// </summary>
        private void ExibirEGravarLogDoServico(string mensagemErro, object objException)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(BankPlusGeracaoDeBoleto.DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro, "");
                
                if(objException != null)
                    _log.LogError((Exception)objException, mensagemErro);
                else
                    _log.LogError(mensagemErro);
            }
            else
                _log.LogInformation(mensagemErro);
        }

        private void GravarLogErroServico(string mensagemErro)
        {
            // Passes an empty string in place of an exception, as the caller only has a message.
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(_servicoDeConexao.Name, "", mensagemErro, "");
        }

        #endregion

        #region Componentes


        /// <summary>
        /// Disposes the component container created in InitializeComponent, then the ServiceBase
        /// resources.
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
        /// Sets ServiceName to the same text as DefinicaoDeServico.NomeDoServico.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "BankPlusGeracaoDeBoleto";
        }
        #endregion
    }
}
