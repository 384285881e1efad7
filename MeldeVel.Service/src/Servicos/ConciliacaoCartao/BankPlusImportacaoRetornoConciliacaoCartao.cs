/*
 * A Windows service that uses a background worker loop to repeatedly relaunch its own executable
 * as a child process and wait for that child to exit. The constructor wires the worker's events,
 * and OnStart starts the worker. OnStop requests cancellation and then polls until the worker is
 * idle. Between loop passes, the only state kept is the time of the last launch, which the
 * schedule check compares against. The public ProcessarImportacaoRetornoCartao method does the
 * actual import: it reads card reconciliation returns for each consolidator flagged for service
 * import and approves the resulting card movements.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Service.Configuration;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;
using BackgroundWorker = System.ComponentModel.BackgroundWorker;
using Process = System.Diagnostics.Process;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;

namespace MeldeVel.Service.Servicos.ConciliacaoCartao;

internal class BankPlusImportacaoRetornoConciliacaoCartao : ServiceBase
{
    /// <summary>
    /// First command-line argument given to the child process; it differs from the Commando value
    /// in DefinicaoDeServico.
    /// </summary>
    public const string ProcessoImportacaoRetornoConciliacaoCartao = "--mult-importacao-retorno-cartao";
    /// <summary>
    /// Cancellation support must be enabled, or the CancelAsync call in OnStop would throw
    /// InvalidOperationException.
    /// </summary>
    private readonly BackgroundWorker _backgroundWorker = new() { WorkerSupportsCancellation = true };
    /// <summary>
    /// Starts at DateTime.MinValue and is only set after a child process has returned, so it holds
    /// the time a run finished, not when it began.
    /// </summary>
    private DateTime _ultimaExecucao;

    private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
    private readonly IServicoProcessamentoLogs _servicoProcessamentoLogs;
    private readonly ILogger<BankPlusImportacaoRetornoConciliacaoCartao> _log;

    /// <summary>
    /// Registration data for this service, including its switch, display name and the name of the
    /// monitor service it depends on.
    /// </summary>
    public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
    {
        NomeDoServico = nameof(BankPlusImportacaoRetornoConciliacaoCartao),
        ClasseDoServico = typeof(BankPlusImportacaoRetornoConciliacaoCartao),
        Commando = "--procRetConcCartao",
        NomeDeExibicao = "BankPlus [Importação de Retorno de Conciliação de Cartão]",
        ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
    };

    public BankPlusImportacaoRetornoConciliacaoCartao()
    {
        var informacoesAmbiente = this.Resolve<IInformacoesAmbiente>();
        _servicoDeConexao = informacoesAmbiente.ServicoDeConexao;

        _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();
            
        var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();
        // Log entries at Debug level and above go to the LiteDb EventoLog repository rather than
        // to a console or file.
        var loggerFactory = LoggerFactory.Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));
        _log = loggerFactory.CreateLogger<BankPlusImportacaoRetornoConciliacaoCartao>();
            
        InitializeComponent();
        // Replaces the literal name set in InitializeComponent; nameof produces the same text, so
        // the value does not change.
        ServiceName = DefinicaoDeServico.NomeDoServico;
        // The handlers are attached here, in the constructor, so they are in place before OnStart
        // calls RunWorkerAsync.
        _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
    }

    /// <summary>
    /// Runs after DoWork returns, whether DoWork was cancelled or its loop ended after a caught
    /// exception; it only logs.
    /// </summary>
    private void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            _log.LogInformation("Serviço de Importação de Retorno de Conciliação de Cartão [Completed]");
        }
        catch (Exception ex)
        {
            var mensagem = $"Erro ao parar Serviço de Importação de Retorno de Conciliação de Cartão [{ex.Message}]";
            _log.LogError(ex, "{Mensagem}", mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem, "");
        }
    }

    protected override void OnStart(string[] args)
    {
        try
        {
            _log.LogInformation("Serviço de Importação de Retorno de Conciliação de Cartão [INICIANDO]");
            // RunWorkerAsync returns immediately, so both log entries are written at once. If the
            // worker is already busy, it throws, and the catch below logs the error while
            // base.OnStart still runs.
            _backgroundWorker.RunWorkerAsync();
            _log.LogInformation("Serviço de Importação de Retorno de Conciliação de Cartão [INICIADO]");
        }
        catch (Exception ex)
        {
            var mensagem = $"Erro ao iniciar Serviço de Importação de Retorno de Conciliação de Cartão [{ex.Message}]";
            _log.LogError(ex, "{Mensagem}", mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem, "");
        }

        base.OnStart(args);
    }

    private void _backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
    {
        try
        {
            // Runs on a thread-pool thread. If an exception escapes the loop, it is logged here
            // and the worker completes, so the service keeps running but starts no further
            // imports.
            ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarImportacaoDeRetorno);
        }
        catch (Exception ex)
        {
            var mensagem =
                $"Erro ao executar os processos Serviço de Importação de Retorno de Conciliação de Cartão [{ex.Message}]";
            _log.LogError(ex, "{Mensagem}", mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem, "");
        }
    }

    protected override void OnStop()
    {
        try
        {
            _log.LogInformation("Serviço de Importação de Retorno de Conciliação de Cartão [PARANDO]");
            _backgroundWorker.WorkerSupportsCancellation = true;
            // CancelAsync only sets CancellationPending. The loop below checks IsBusy every 200
            // ms, so OnStop blocks for as long as DoWork is running, including while a child
            // process is still running.
            _backgroundWorker.CancelAsync();
            do
            {
                Thread.Sleep(200);
            } while (_backgroundWorker.IsBusy);
            _log.LogInformation("Serviço de Importação de Retorno de Conciliação de Cartão [PARADO]");
        }
        catch (Exception ex)
        {
            var mensagem = $"Erro ao iniciar Serviço de Importação de Retorno de Conciliação de Cartão [{ex.Message}]";
            _log.LogError(ex, "{Mensagem}", mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem, "");
        }

        base.OnStop();
    }

    /// <summary>
    /// Each call launches at most one child process. Exceptions are caught here so they do not
    /// reach the loop that calls this method.
    /// </summary>
    private void ExecutarImportacaoDeRetorno()
    {
        try
        {
            var estaNaHoraDeExecutarAImportacao = TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao,
                _ultimaExecucao);
            // When the schedule check says it is too early, nothing is launched and
            // _ultimaExecucao keeps its old value.
            if (!estaNaHoraDeExecutarAImportacao) return;

            AbrirNovoProcessoParaServico();
            // Set only after AbrirNovoProcessoParaServico returns. A launch that throws leaves the
            // previous time in place, so the next schedule check still sees the older run.
            _ultimaExecucao = DateTime.Now;
        }
        catch (Exception ex)
        {
            var mensagem =
                $"Houve um erro ao tentar processar Serviço de Importação de Retorno de Conciliação de Cartão [{ex.Message}]";
            _log.LogError(ex, "{Mensagem}", mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem, "");
            GC.Collect();
        }
    }

    private void AbrirNovoProcessoParaServico()
    {
        // The service relaunches its own executable.
        var parametroOnStart = System.Reflection.Assembly.GetExecutingAssembly().Location;
        // The arguments are the flag plus the connection id; for example, an id of 7 gives the
        // flag followed by the argument name, "=" and 7.
        var parametroOnEx =
            $"{ProcessoImportacaoRetornoConciliacaoCartao} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";
        var processStartInfo = new ProcessStartInfo(parametroOnStart, parametroOnEx)
        {
            WindowStyle = ProcessWindowStyle.Maximized,
            UseShellExecute = true,
            CreateNoWindow = false,
            LoadUserProfile = true
        };

        // With UseShellExecute, Process.Start can return null when it does not start a new
        // process.
        var process = Process.Start(processStartInfo);
        // A null process is only logged. The method still returns normally, so the caller records
        // the attempt in _ultimaExecucao as a run.
        if (process == null)
        {
            _log.LogError("Não foi possível criar o novo processo para o importação de retorno de cartão !!");
        }

        // WaitForExit has no timeout and blocks the worker thread, so this instance never has two
        // child processes running at the same time.
        process?.WaitForExit();
    }

    public void ProcessarImportacaoRetornoCartao()
    {
        // The pt-BR culture is set both for WinForms and for the current thread, so parsing and
        // formatting during the import follow Brazilian conventions.
        System.Windows.Forms.Application.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");

        // The company database name is used only to label the log entries below. A failure to
        // resolve it happens outside any try block and propagates to the caller.
        var empresaLogada = this.Resolve<IEmpresaLogada>();
        var nomeDoBanco = empresaLogada.CompanyDb;

        _log.LogInformation("Iniciando os processamentos da base de dados [" + nomeDoBanco + "]");
        try
        {
            var todosConsolidadorDeCartao = this.Resolve<ITodosConsolidadorDeCartao>();
            var importacaoDeCartaoServico = this.Resolve<IServicoDeImportacaoDeMovimentoDeCartao>();

            // Only consolidators with ImportacaoPeloServico set are processed. When none qualify,
            // a message is logged, the loop does nothing, and execution still reaches the
            // disconnect at the end.
            var consolidadores = todosConsolidadorDeCartao.ObterTodos()
                .Where(x => x.ImportacaoPeloServico)
                .ToList();
            if (!consolidadores.Any())
            {
                _log.LogInformation(
                    "Nenhum Consolidador configurado para importação de retorno de conciliação de Cartão pelo serviço na base de dados [" +
                    nomeDoBanco + "]");
            }

            foreach (var consolidador in consolidadores)
            {
                try
                {
                    // The flag is set again before each consolidator's import, on the same
                    // resolved service instance.
                    importacaoDeCartaoServico.ChamadoPeloServico = true;

                    _log.LogInformation(
                        $"Importando do Retorno de Cartão do Consolidador [{consolidador.Codigo} - {consolidador.Nome}] da base de dados [{nomeDoBanco}]");
                    // The identifiers returned by the import are passed to ObterPor, so only the
                    // movements created by this import are approved.
                    var encIdentifiers = importacaoDeCartaoServico.ImportacaoAutomatica(consolidador);
                    _log.LogInformation(
                        $"Importando do Retorno de Cartão [{consolidador.Codigo} - {consolidador.Nome}] da base de dados [{nomeDoBanco}], importados com sucesso!");

                    _log.LogInformation(
                        $"Aprovandos os movimentos de Cartão [{consolidador.Codigo} - {consolidador.Nome}] da base de dados [{nomeDoBanco}]");
                    var listaDeMovimentoDeCartao = importacaoDeCartaoServico.ObterPor(encIdentifiers);
                    foreach (var itemDoMovimento in listaDeMovimentoDeCartao)
                    {
                        // Each movement is approved separately, so a failure is logged and the
                        // remaining movements are still approved.
                        try
                        {
                            importacaoDeCartaoServico.Aprovar(itemDoMovimento);
                        }
                        catch (Exception e)
                        {
                            _log.LogError(e, "{Mensagem}", e.Message);
                            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, e.Message, "");
                        }
                    }

                    _log.LogInformation(
                        $"Movimentos de Cartão [{consolidador.Codigo} - {consolidador.Nome}] da base de dados [{nomeDoBanco}], aprovado com sucesso!");
                }
                catch (Exception e)
                {
                    // If a consolidator's import or lookup fails, its approvals are skipped, but
                    // the loop continues with the next consolidator.
                    var mensagem =
                        $"Erro ao importar o retorno de conciliaç1ao de cartão do Consolidador [{consolidador.Codigo} - {consolidador.Nome}] da base de dados [{nomeDoBanco}]";
                    _log.LogError(e, "{Mensagem}", mensagem);
                    _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, mensagem, "");
                }
            }
        }
        catch (Exception e)
        {
            // Catches failures in resolving the services or in loading the consolidators, which
            // happen before any consolidator is processed.
            GC.Collect();
            var mensagem = $"Erro [{e.Message}] na Importação de Retorno de Cartão de Crédito da base de dados " +
                           nomeDoBanco;
            _log.LogError(e, "{Mensagem}", mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, mensagem, "");
        }

        GC.Collect();
        _log.LogInformation("Processamentos concluídos para a base de dados [" + nomeDoBanco + "]");
        // Runs after both success and failure, because it sits outside the try blocks. An
        // exception thrown here or in Resolve propagates to the caller.
        var servidorSetStartup = this.Resolve<ISetStartup>();
        servidorSetStartup.DesconectarDiApi();
    }

    protected override void Dispose(bool disposing)
    {
        // The components container is created in InitializeComponent and released here when
        // disposing is true.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        ServiceName = "BankPlusImportacaoRetornoConciliacaoCartao";
    }

    private IContainer? components = null;
}
