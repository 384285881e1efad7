/*
 * Runs as a Windows service that, on a schedule, starts a second copy of its own executable to
 * generate collection remittances and waits for that copy to exit. OnStart starts a background
 * worker, whose DoWork hands the worker and ExecutarGeracaoDeRemessaDeCobranca to
 * ProcessoDoServico.ExecutarInfinitamente. Each pass checks the schedule against _ultimaExecucao,
 * launches the child process with the remittance switch and the connection id, and then records
 * the time. ProcessarGeracaoRemessaCobranca does the remittance work itself: it loads the
 * logged-in company's local companies and active automatic-remittance contracts, then processes
 * each contract. OnStop cancels the worker and polls until it stops.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Service.Configuration;
using Microsoft.Extensions.Logging;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using InventApp.Client.ServicesConnection;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace MeldeVel.Service.Servicos.Cobranca;

internal class BankPlusGeracaoDeRemessaDeCobranca : ServiceBase
{
    private readonly IServicoProcessamentoLogs _servicoProcessamentoLogs;

    /// <summary>
    /// Declares this service to the host, including a dependency on the monitor service's name.
    /// </summary>
    public static readonly DefinicaoDeServico DefinicaoDeServico = new()
    {
        NomeDoServico = "BankPlusGeracaoDeRemessaDeCobranca",
        ClasseDoServico = typeof(BankPlusGeracaoDeRemessaDeCobranca),
        Commando = "--remessacobranca",
        NomeDeExibicao = "BankPlus [Geração de Remessa de Cobrança]",
        ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
    };
    /// <summary>
    /// Command-line switch passed to the child process started by AbrirNovoProcessoParaServico.
    /// </summary>
    public const string ProcessoGeracaoDeRemessaDeCobranca = "--mult-geracao-remessa-cobranca";

    /// <summary>
    /// Starts at DateTime.MinValue until the first launch finishes or fails, and is only read by
    /// the schedule check.
    /// </summary>
    private DateTime _ultimaExecucao;
    private readonly BackgroundWorker _backgroundWorker = new() { WorkerSupportsCancellation = true };
    private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
    private readonly ILogger<BankPlusGeracaoDeRemessaDeCobranca> _log;
    private IContainer components = null;

    public BankPlusGeracaoDeRemessaDeCobranca()
    {
        var informacoesAmbiente = this.Resolve<IInformacoesAmbiente>();
        _servicoDeConexao = informacoesAmbiente.ServicoDeConexao;
        _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

        var repositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();
        // Log entries from this service go to the LiteDb EventoLog repository at Debug level and
        // above.
        var dbLogger = LoggerFactory.Create(b => b.AddDbLiteProvider(repositorio, LogLevel.Debug));
        _log = dbLogger.CreateLogger<BankPlusGeracaoDeRemessaDeCobranca>();

        InitializeComponent();

        ServiceName = DefinicaoDeServico.NomeDoServico;
        // The handlers are attached here, before OnStart can call RunWorkerAsync.
        _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
    }

    /// <summary>
    /// Only logs completion. A failure inside DoWork is caught and logged there, so it does not
    /// surface through e.Error.
    /// </summary>
    private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            _log.LogInformation("Serviço de Geração de Remssa de Cobrança [Completed]");
        }
        catch (Exception ex)
        {
            var mensagemErro = $"Erro ao parar Serviço de Geração de Remssa de Cobrança [{ex.Message}]";
            _log.LogError(ex, mensagemErro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemErro);
        }
    }

    protected override void OnStart(string[] args)
    {
        try
        {
            _log.LogInformation("Serviço de Geração de Remssa de Cobrança [INICIANDO]");
            // RunWorkerAsync throws InvalidOperationException if the worker is already busy, and
            // the catch below logs that.
            _backgroundWorker.RunWorkerAsync();
            _log.LogInformation("Serviço de Geração de Remssa de Cobrança [INICIADO]");
        }
        catch (Exception ex)
        {
            var mensagemErro = $"Erro ao iniciar serviço [{ex.Message}]";
            _log.LogError(ex, mensagemErro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemErro);
        }
        // Runs even when starting the worker failed, so the service still reports as started.
        base.OnStart(args);
    }

    private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarGeracaoDeRemessaDeCobranca);
        }
        catch (Exception ex)
        {
            var mensagemErro = $"Erro ao executar os processos [{ex.Message}]";
            _log.LogError(ex, mensagemErro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemErro);
        }
    }

    protected override void OnStop()
    {
        try
        {
            _log.LogInformation("Serviço de Geração de Remssa de Cobrança [PARANDO]");

                _backgroundWorker.WorkerSupportsCancellation = true;
                // OnStop returns only after IsBusy turns false. How long it waits depends on how
                // ExecutarInfinitamente responds to CancellationPending, checked here every 200
                // ms.
                _backgroundWorker.CancelAsync();

                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

            _log.LogInformation("Serviço de Geração de Remssa de Cobrança [PARADO]");
        }
        catch (Exception ex)
        {
            var mensagemErro = $"Erro ao iniciar serviço [{ex.Message}]";
            _log.LogError(ex, mensagemErro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemErro);
        }

        base.OnStop();
    }

    private void ExecutarGeracaoDeRemessaDeCobranca()
    {
        try
        {
            // Returns early, without touching _ultimaExecucao, when the schedule check says it is
            // not yet time.
            if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao))
                return;

            AbrirNovoProcessoParaServico();
            // Set only after the child process has exited, because AbrirNovoProcessoParaServico
            // blocks on WaitForExit.
            _ultimaExecucao = DateTime.Now;
        }
        catch (Exception ex)
        {
            // Also set on failure, so the next schedule check measures from the failed attempt
            // rather than from the last success.
            _ultimaExecucao = DateTime.Now;
            var mensagemErro = $"Houve um erro ao tentar processar [{ex.Message}]";
            _log.LogError(ex, mensagemErro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagemErro);
        }
    }

    private void AbrirNovoProcessoParaServico()
    {
        var nomeDaAplicacao = System.Reflection.Assembly.GetExecutingAssembly().Location;
        // Produces, for example, "--mult-geracao-remessa-cobranca
        // <ServiceIdExeArgumentName>=<id>", so the child process knows which service connection to
        // use.
        var arguments = $"{ProcessoGeracaoDeRemessaDeCobranca} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";
        var startInfo = new ProcessStartInfo(nomeDaAplicacao, arguments)
        {
            WindowStyle = ProcessWindowStyle.Maximized,
            UseShellExecute = true,
            CreateNoWindow = false,
            LoadUserProfile = true
        };

        var processo = Process.Start(startInfo);

        // When Process.Start returns null, the null is logged and the wait below is skipped.
        if (processo == null)
        {
            _log.LogError("Não foi possível criar o novo processo para geração de remessa de cobranca!");
        }

        processo?.WaitForExit();
    }

    public void ProcessarGeracaoRemessaCobranca()
    {
        // Sets pt-BR both for the WinForms Application culture and for the current thread's
        // culture before any formatting happens.
        Application.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");

        var empresaLogada = this.Resolve<IEmpresaLogada>();
        var nomeDoBancoDeDados = empresaLogada.CompanyDb;

        var servicoDeEmpresaLocal = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();
        var empresasLocpais = servicoDeEmpresaLocal.ObterPor(nomeDoBancoDeDados);
        
        // With no local company for the database, nothing is processed and the DI API disconnect
        // below is not reached.
        if (!empresasLocpais.Any())
        {
            _log.LogInformation($"Nenhum empresa esta configurada no banco de dados [{nomeDoBancoDeDados}]!");
            return;
        }

        var servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
        var servicoDeRemessaDeCobranca = this.Resolve<IServicoDeRemessaDeCobranca>();
        // Restricts contracts to active ones that have lines and automatic remittance, and that
        // belong to one of the local companies found above.
        var filtros = new FiltroContratoBancario
        {
            RemessaAutomatica = true,
            ComLinhas = true,
            Ativo = true,
            EmpresasIds = empresasLocpais.Select(e => e.Codigo).ToList()
        };

        var contratosComRemesasAutomatica = servicoDeContratoBancario.ObterPor(filtros);

        if (!contratosComRemesasAutomatica.Any())
        {
            _log.LogInformation("Nenhum contrato bancário esta configurado usar gerarção automática de remessa pelo serviço");
            return;
        }

        foreach (var contratoBancario in contratosComRemesasAutomatica)
        {
            // A contract with EmpresaId 0 has no company and is skipped with an informational log.
            if (contratoBancario.EmpresaId == 0)
            {
                _log.LogInformation($"Contrato bancário [{contratoBancario.Codigo} - {contratoBancario.Descricao}] está sem empresa configurada!");
                continue;
            }

            // FirstOrDefault yields null when no local company has this code.
            var empresaLocal = empresasLocpais.FirstOrDefault(e => e.Codigo == contratoBancario.EmpresaId);
            // Set on each pass, right before ProcessarAutomatico, which receives
            // ExibirEGravarLogDoServico as its message callback.
            servicoDeRemessaDeCobranca.ChamadoPeloServico = true;
            servicoDeRemessaDeCobranca.ProcessarAutomatico(contratoBancario, empresaLocal, ExibirEGravarLogDoServico);
        }

        // Disconnects only after every contract has been handled.
        var iSetStartup = this.Resolve<ISetStartup>();
        iSetStartup.DesconectarDiApi();

        // Collects generation 0 only.
        GC.Collect(0);
    }

    /// <summary>
    /// Sorts callback messages by content: any message containing "Erro:" is stored through the
    /// service log and logged as an error, with the exception when one is supplied. All other
    /// messages are logged as information.
    /// </summary>
    private void ExibirEGravarLogDoServico(string mensagemErro, object? objException)
    {
        if (mensagemErro.Contains("Erro:"))
        {
            // The message text is passed twice, in both the exception and the message slots.
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro);
            if (objException != null)
                _log.LogError((Exception)objException, mensagemErro);
            else
                _log.LogError(mensagemErro);
        }
        else
            _log.LogInformation(mensagemErro);
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the container created in InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets ServiceName to the same value the constructor assigns again from DefinicaoDeServico
    /// right after this call.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ServiceName = "BankPlusGeracaoDeRemessaDeCobranca";
    }
}
