/*
 * Runs as a Windows service whose background worker loops forever and, on each pass the scheduler
 * allows, starts a new copy of the current executable with the webhook argument and the
 * connection-service id, then waits for it to exit. OnStart launches the worker and OnStop cancels
 * it and blocks until it is idle. `_ultimaExecucao` is the state shared between passes; it feeds
 * the timing check and is refreshed after every attempt, failed or not. ProcessarWebHook is a
 * separate public routine. It sets the pt-BR culture, queries payment contracts and then
 * collection contracts that have webhooks enabled, calls ConsultarWebHook for each, and
 * disconnects the DI API on every path where it finds companies.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Service.Configuration;
using Microsoft.Extensions.Logging;
using Ninject;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Extensions.Logging.Abstractions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;

// ReSharper disable InconsistentNaming

namespace MeldeVel.Service.Servicos.Api
{
    internal class BankPlusWebHook : ServiceBase
    {
        /// <summary>
        /// Argument that marks the child process as a webhook run; AbrirNovoProcessoParaServico
        /// puts it before the service-id argument.
        /// </summary>
        public const string ProcessoWebHookApi = "--mult-webhook-api";

        private readonly IServicoProcessamentoLogs _servicoProcessamentoLogs;
        /// <summary>
        /// Time of the last attempt, passed to EhHoraDeExecutar. It is set on success and on
        /// failure, so a failed run is also measured from that moment.
        /// </summary>
        private DateTime _ultimaExecucao;
        private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
        /// <summary>
        /// Cancellation must be supported, otherwise BackgroundWorker.CancelAsync in OnStop throws
        /// InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        private readonly ILogger<BankPlusWebHook> _log;
        private IContainer components = null;
        /// <summary>
        /// Builds a logger that writes to the LiteDb EventoLog repository at Debug level and up.
        /// The worker handlers are attached here, so they exist before OnStart can call
        /// RunWorkerAsync.
        /// </summary>
        public BankPlusWebHook()
        {
            var ambiente = this.Resolve<IInformacoesAmbiente>();
            _servicoDeConexao = ambiente.ServicoDeConexao;
            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();


            var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();

            var loggerFactory = LoggerFactory.Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));
            _log = loggerFactory.CreateLogger<BankPlusWebHook>();

            InitializeComponent();
            // Overwrites the name that InitializeComponent has just set, using the definition's
            // value, which is the same string.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Registration data for the service: its name, command switch, display name, and the
        /// monitor service it depends on.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusWebHook",
            ClasseDoServico = typeof(BankPlusWebHook),
            Commando = "--webHook",
            NomeDeExibicao = "BankPlus [WebHook]",
            ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        /// <summary>
        /// Runs once DoWork returns, which happens after cancellation or after an exception caught
        /// in DoWork.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _log.LogInformation("Serviço de WebHook [Completed]");
            }
            catch (Exception ex)
            {
                var mensagemDeErro = $"Erro ao parar Serviço de WebHook [{ex.Message}]";
                _log.LogError(ex, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemDeErro);
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                _log.LogInformation("Serviço de WebHook [INICIANDO]");
                // RunWorkerAsync throws if the worker is already busy. The catch below logs the
                // exception, and base.OnStart still runs.
                _backgroundWorker.RunWorkerAsync();
                _log.LogInformation("Serviço de WebHook [INICIADO]");
            }
            catch (Exception ex)
            {
                var mensagemDeErro = $"Erro ao iniciar Serviço de WebHook [{ex.Message}]";
                _log.LogError(ex, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemDeErro);
            }

            base.OnStart(args);
        }

        /// <summary>
        /// Hands the worker and the ExecutarWebHook callback to the endless loop. An exception that
        /// reaches this catch ends the worker, after which RunWorkerCompleted logs the completion.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarWebHook);
            }
            catch (Exception ex)
            {
                var mensagemDeErro = $"Erro ao executar os processos Serviço de WebHook [{ex.Message}]";
                _log.LogError(ex, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemDeErro);
            }
        }

        protected override void OnStop()
        {
            try
            {
                _log.LogInformation("Serviço de WebHook [PARANDO]");
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();

                // OnStop returns only when the worker is no longer busy, checked every 200 ms. It
                // therefore waits for any child process that ExecutarWebHook is waiting on.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                _log.LogInformation("Serviço de WebHook [PARADO]");

            }
            catch (Exception ex)
            {
                var mensagemDeErro = $"Erro ao parar o Serviço de WebHook [{ex.Message}]";
                _log.LogError(ex, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemDeErro);
            }

            base.OnStop();
        }

        /// <summary>
        /// Called on each loop pass. It does nothing until EhHoraDeExecutar says the interval since
        /// `_ultimaExecucao` has passed.
        /// </summary>
        private void ExecutarWebHook()
        {
            try
            {
                if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao))
                    return;

                AbrirNovoProcessoParaServico();
                
                // A generation-0 collection after the child process has exited.
                GC.Collect(0);
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                _ultimaExecucao = DateTime.Now;
                var mensagemDeErro = $"Houve um erro ao tentar processar Serviço de WebHook [{ex.Message}]";
                _log.LogError(ex, mensagemDeErro);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemDeErro);
            }
        }

        /// <summary>
        /// Starts this same assembly again through the shell and waits for it synchronously. The
        /// loop thread is blocked for that time, so at most one child is running at once.
        /// </summary>
        private void AbrirNovoProcessoParaServico()
        {
            var nomeDoNovoProcesso = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // With a connection id of 5 the arguments become "--mult-webhook-api", followed by
            // ServiceIdExeArgumentName set to 5.
            var argumento = $"{ProcessoWebHookApi} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";

            var startInfo = new ProcessStartInfo(nomeDoNovoProcesso, argumento)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };

            var processo = Process.Start(startInfo);

            // Process.Start can return null when the shell starts no new process. In that case an
            // error is logged and there is no wait.
            if (processo == null)
            {
                _log.LogError("Não foi possível criar o novo processo para integração com VAN via API!!");
            }
            processo?.WaitForExit();
        }

        public void ProcessarWebHook()
        {
            // Sets pt-BR for both the Windows Forms application culture and the current thread
            // culture.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            var companyDb = this.Resolve<IEmpresaLogada>().CompanyDb;
            var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
            var empresasConectadas = servicoDeEmpresaLocal.ObterPor(companyDb);

            // When no company is linked, nothing runs; the DI API is disconnected before returning.
            if (!empresasConectadas.Any())
            {
                _log.LogInformation($"Nenhum empresa esta configurada no banco de dados [{companyDb}]!");
                this.Resolve<ISetStartup>().DesconectarDiApi();
                return;
            }

            var contratoBancarioDePagamentoServico = this.Resolve<IServicoDoContrato>();
            // Payment contracts are selected only when both the webhook and the online-payment API
            // flags are set.
            var contratosBancariosParaWebHook = contratoBancarioDePagamentoServico.ObterPor(new FiltroContratoDePagamento
            {
                HabilitarWebHook = true,
                PagamentoOnlineApi = true,
            });

            if (contratosBancariosParaWebHook.Any())
            {
                var servicoPagamentoOnline = this.Resolve<IServicoPagamentoOnline>();
                foreach (var contrato in contratosBancariosParaWebHook)
                {
                    // Each payment contract is queried with ExibirEGravarLogDoServico as the
                    // message callback.
                    servicoPagamentoOnline.ConsultarWebHook(contrato, ExibirEGravarLogDoServico);
                }
            }
            else
            {
                _log.LogInformation("Nenhum contrato bancário de pagamento esta configurado para o serviço de WebHook");
            }

            var contratoBancarioServico = this.Resolve<IServicoDeContratoBancario>();
            var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();

            // Codes of the companies linked to the logged-in company database. They restrict the
            // collection contracts below.
            var empresasIds = empresasConectadas.Select(e => e.Codigo).ToList();
            var filtroContratoBancario = new FiltroContratoBancario
            {
                RegistraBoletoPelaApi = true,
                ComLinhas = true,
                Ativo = true,
            };

            // The query filters on API registration, having lines and being active. The
            // HabilitarWebHook flag is then checked in memory.
            var todosOsContratosDeCobranca = contratoBancarioServico.ObterPor(filtroContratoBancario).Where(x => x.HabilitarWebHook).ToList();

            // A contract qualifies through its own EmpresaId or through any entry in its Empresas
            // list. Matches from the list are added only if their Codigo is new. For example,
            // direct codes {1,2} and list codes {2,3} give {1,2,3}, with the direct ones first.
            var contratos = todosOsContratosDeCobranca.Where(c => empresasIds.Contains(c.EmpresaId)).ToList();
            var contratosPelosManyToManyEmpresa = todosOsContratosDeCobranca
                .Where(x => x.Empresas.Any(e => empresasIds.Contains(e.EmpresaCodigo))).ToList();

            contratosPelosManyToManyEmpresa.ForEach(x => { if (contratos.All(c => c.Codigo != x.Codigo)) contratos.Add(x); });
            todosOsContratosDeCobranca = contratos;

            // By the time this returns, the payment contracts have already been processed. The DI
            // API is still disconnected.
            if (!todosOsContratosDeCobranca.Any())
            {
                _log.LogInformation($"Nenhum contrato bancário esta configurado para o serviço de WebHook");
                this.Resolve<ISetStartup>().DesconectarDiApi();
                return;
            }

            var servicoDeRetornoDeCobranca = this.Resolve<IServicoDeRetornoDeCobranca>();

            foreach (var contrato in todosOsContratosDeCobranca)
            {
                // The flag is set before each ConsultarWebHook call on the shared boleto service.
                servicoDeBoletoDeCobranca.ChamadoPeloServico = true;
                servicoDeBoletoDeCobranca.ConsultarWebHook(contrato, servicoDeRetornoDeCobranca, ExibirEGravarLogDoServico);
            }

            var setStartup = this.Resolve<ISetStartup>();
            setStartup.DesconectarDiApi();

            GC.Collect();
        }

        /// <summary>
        /// A message counts as an error only if it contains "Erro:" (case-sensitive). Errors go to
        /// the processing log and to the logger at error level, with objException cast to Exception
        /// when present. Every other message is logged as information.
        /// </summary>
        private void ExibirEGravarLogDoServico(string mensagemErro, object objException)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro);
                if (objException != null)
                    _log.LogError((Exception)objException, mensagemErro);
                else
                    _log.LogError(mensagemErro);
            }
            else
            {
                _log.LogInformation(mensagemErro);
            }
        }

        /// <summary>
        /// Disposes the component container created in InitializeComponent, and only when it was
        /// created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "BankPlusWebHook";
        }
    }
}
