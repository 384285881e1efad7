/*
 * Windows service that hosts the Nancy REST API. The constructor resolves connection settings and
 * a logger that writes to a LiteDb repository. OnStart calls StartApiRest, which builds the listen
 * URL and starts a NancyHost kept in _host. OnStop stops and clears that host, then waits for the
 * background worker to finish. Failures are logged both through the logger and through the
 * optional log-processing service.
 */
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using MeldeVel.Service.Configuration;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.LogsServicos;
using Microsoft.Extensions.Logging;
using Nancy.Hosting.Self;
using System;
using System.ComponentModel;
using System.Globalization;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace MeldeVel.Service.Servicos.Api;

internal class BankPlusApiRest : ServiceBase
{
    private NancyHost? _host;
    private readonly BackgroundWorker _backgroundWorker = new() { WorkerSupportsCancellation = true };
    /// <summary>
    /// Static so that other code, such as ApiExtensions when naming the restart file, can read the
    /// service name without an instance.
    /// </summary>
    public static readonly DefinicaoDeServico DefinicaoDeServico = new()
    {
        NomeDoServico = "BankPlusApiRest",
        ClasseDoServico = typeof(BankPlusApiRest),
        Commando = "--apiRest",
        NomeDeExibicao = "BankPlus [API Rest]",
        ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
    };
    private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
    private readonly IServicoProcessamentoLogs? _servicoProcessamentoLogs;
    private readonly ILogger<BankPlusApiRest> _log;

    private const string PrefixoTodosHosts = "0.0";
    private readonly string _localhost = "localhost";
    private IContainer? components = null;

    public BankPlusApiRest()
    {
        var informacoesDoAmbiente = AppExtentions.Resolve<IInformacoesAmbiente>(this);
        _servicoDeConexao = informacoesDoAmbiente.ServicoDeConexao;
        _servicoProcessamentoLogs = AppExtentions.Resolve<IServicoProcessamentoLogs>(this);
        var logRepository = AppExtentions.Resolve<RepositorioLiteDb<EventoLog>>(SrvMeldeVelKernel.Instance);
        ILoggerFactory loggerFactory =
           LoggerFactory.Create(builder => builder.AddDbLiteProvider(logRepository, LogLevel.Debug));
        _log = loggerFactory.CreateLogger<BankPlusApiRest>();

        InitializeComponent();
        // Set after InitializeComponent, so this name replaces the one assigned there.
        ServiceName = DefinicaoDeServico.NomeDoServico;

        _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
    }

    private void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            _log.LogInformation("Serviço de Api Rest  [Completed]");
        }
        catch (Exception ex)
        {
            var msg = $"Erro ao parar Serviço de Api Rest [{ex.Message}]";
            _log.LogError(ex,msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");

        }
    }

    protected override void OnStart(string[] args)
    {
        try
        {
            _log.LogInformation("Serviço de Api Rest [INICIANDO]");
            StartApiRest();
            _log.LogInformation("Serviço de Api Rest  [INICIADO]");
        }
        catch (Exception ex)
        {
            var msg = $"Erro ao iniciar Serviço de Api Rest [{ex.Message}]";
            _log.LogError(ex, msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");
            // Rethrown, so the service does not report as started when the host did not come up.
            throw;
        }
        base.OnStart(args);
    }

    protected override void OnStop()
    {
        try
        {
            _log.LogInformation("Serviço de Api Rest  [PARANDO]");
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.CancelAsync();

            if (_host != null)
            {
                _host.Stop();
                // Clearing the field lets a later StartApiRest build a new host, since it returns
                // early while _host is set.
                _host = null;
            }

            // Sleeps at least once, then polls every 200 ms until the worker reports it is no
            // longer busy.
            do
            {
                Thread.Sleep(200);
            }
            while (_backgroundWorker.IsBusy);

            _log.LogInformation("Serviço de Api Rest  [PARADO]");
        }
        catch (Exception ex)
        {
            var msg = $"Erro ao iniciar Serviço de Api Rest [{ex.Message}]";
            _log.LogError(ex, msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");
            // On failure the host is disposed rather than stopped; if _host was already cleared,
            // this does nothing.
            _host?.Dispose();
        }
        base.OnStop();
    }

    private void StartApiRest()
    {
        try
        {
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            // The culture is set before this check, so a repeated start still applies pt-BR but
            // leaves the running host alone.
            if (_host != null)
                return;
            // A missing port falls back to ProcessoDoServico.PortaPadraoApi; either value must
            // parse as an integer or the start fails.
            var port = Convert.ToInt32(_servicoDeConexao.Port?.ToString() ?? ProcessoDoServico.PortaPadraoApi);
            var hostConnection = (_servicoDeConexao.Host ?? string.Empty).StartsWith(PrefixoTodosHosts) ? _localhost : _servicoDeConexao.Host;
            var uriConnection = $"{_servicoDeConexao.Schema}://{hostConnection}:{port}";

            _log.LogInformation($"Iniciando a API em {uriConnection}");
            // Lets Nancy create the URL reservation for the address itself, and sends unhandled
            // application errors to LogarExceptionDaAplicacao.
            _host = new
                NancyHost(
                          new HostConfiguration
                          {
                              UrlReservations = new UrlReservations { CreateAutomatically = true },
                              UnhandledExceptionCallback = LogarExceptionDaAplicacao
                          },
                          new[] { new Uri(uriConnection) });
            _host.Start();
            _log.LogInformation($"API iniciada com sucesso");
            
            GC.Collect(generation: 0);
        }
        catch (Exception ex)
        {
            var msg = $"Houve um erro ao tentar processar Serviço de Api Rest [{ex.Message}]";
            _log.LogError(ex, msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");
            // Reset so the next start attempt is not skipped by the early return, then rethrown to
            // OnStart, which logs the error again.
            _host = null;
            throw;
        }
    }

    private void LogarExceptionDaAplicacao(Exception obj)
    {
        // Only the message is logged; the stack trace is not.
        _log.LogError($"AppError : {obj.Message}");
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ServiceName = "BankPlusGeracaoDeBoleto";
    }
}
