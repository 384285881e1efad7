/*
 * Runs a Windows service that, on a schedule, launches a separate copy of its own executable to
 * import, process and reconcile bank statements. OnStart starts a BackgroundWorker whose DoWork
 * hands ExecutarProcessamentoDeRetorno to ProcessoDoServico.ExecutarInfinitamente. Each call
 * checks the schedule against _ultimaExecucao, starts the child process with
 * ProcessoLeituraExtrato and the connection id, and blocks until it exits.
 * ProcessarExtratoBancario holds a full pass for the logged-in company database and releases the
 * DI API connection when done. OnStop cancels the worker and polls until it is idle, and errors in
 * each step are caught and logged.
 */
using InventApp.Client;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Service.Configuration;
using MeldeVel.Infra.Tipos.Extensoes;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Globalization;
using System.Windows.Forms;

namespace MeldeVel.Service.Servicos.ConciliacaoBancaria;

internal class BankPlusProcessamentoDeExtrato : ServiceBase
{
    /// <summary>
    /// Static registration data for the service: its name, class, command-line switch, display
    /// name, and a dependency on the monitor service's name.
    /// </summary>
    public static readonly DefinicaoDeServico DefinicaoDeServico = new ()
    {
        NomeDoServico = "BankPlusProcessamentoDeExtrato",
        ClasseDoServico = typeof(BankPlusProcessamentoDeExtrato),
        Commando = "--procExtBan",
        NomeDeExibicao = "BankPlus [Processamento de Extrato Bancário]",
        ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
    };

    /// <summary>
    /// Placed first on the child process command line by AbrirNovoProcessoParaServico.
    /// </summary>
    public const string ProcessoLeituraExtrato = "--mult-extrato-leitura";
    /// <summary>
    /// Holds default(DateTime) until the first run, and is set only after a child run returns
    /// without an exception, so a failed start leaves it unchanged for the next schedule check.
    /// </summary>
    private DateTime _ultimaExecucao; 
    /// <summary>
    /// Cancellation support is needed because OnStop calls CancelAsync.
    /// </summary>
    private readonly BackgroundWorker _backgroundWorker = new() {WorkerSupportsCancellation = true}; 
    private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
    /// <summary>
    /// Every use goes through ?., so writing to it is skipped when it is null.
    /// </summary>
    private readonly IServicoProcessamentoLogs? _servicoProcessamentoLogs;
    private readonly ILogger<BankPlusProcessamentoDeExtrato> _log;
    /// <summary>
    /// Created by InitializeComponent and released in Dispose.
    /// </summary>
    private IContainer? components = null;

    public BankPlusProcessamentoDeExtrato()
    {
        // The connection service taken here supplies both the schedule settings and the id passed
        // to the child process.
        var informacoesAmbiente = AppExtentions.Resolve<IInformacoesAmbiente>(this);
        _servicoDeConexao = informacoesAmbiente.ServicoDeConexao;
        _servicoProcessamentoLogs = AppExtentions.Resolve<IServicoProcessamentoLogs>(this);
        
        var todoOsEventoLogRepositorio = AppExtentions.Resolve<RepositorioLiteDb<EventoLog>>(SrvMeldeVelKernel.Instance);
        // Builds a private logger factory whose provider writes entries at Debug level and above
        // into the LiteDb event-log repository, which is resolved from the kernel instance rather
        // than from this service.
        ILoggerFactory fac = (ILoggerFactory) LoggerFactory.Create((System.Action<ILoggingBuilder>) (c => c.AddDbLiteProvider<RepositorioLiteDb<EventoLog>>(todoOsEventoLogRepositorio, LogLevel.Debug)));
        _log = fac.CreateLogger<BankPlusProcessamentoDeExtrato>();
        
        // InitializeComponent sets ServiceName to a literal; the next line reassigns it from
        // DefinicaoDeServico.
        InitializeComponent();
        ServiceName = DefinicaoDeServico.NomeDoServico;

        // Handlers are attached here so they are in place before OnStart calls RunWorkerAsync.
        _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
    }
    
    /// <summary>
    /// Runs once DoWork returns, whether the loop ended or DoWork caught an exception, and only
    /// logs.
    /// </summary>
    private void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            _log.LogInformation("Serviço de Processamento de Extrato Bancário [Completed]");
        }
        catch (Exception error)
        {
            var msg = $"Erro ao parar Serviço de Processamento de Extrato Bancário [{error.Message}]";
            _log.LogError(error, msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, error, msg);
        }
    }
    
    /// <summary>
    /// Starts the worker and returns at once. A start error, such as RunWorkerAsync throwing while
    /// the worker is still busy, is logged, and base.OnStart still runs.
    /// </summary>
    protected override void OnStart(string[] args)
    {
        try
        {
            _log.LogInformation("Serviço de Processamento de Extrato Bancário [INICIANDO]");
            
            _backgroundWorker.RunWorkerAsync();
            
            _log.LogInformation("Serviço de Processamento de Extrato Bancário[INICIADO]");   
        }
        catch (Exception error)
        {
            var msg =
                $"Erro ao iniciar Serviço de Processamento de Extrato Bancário [{error.Message}]";
            _log.LogError(error, msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                DefinicaoDeServico.NomeDoServico, error, msg);
        }
        
        base.OnStart(args);
    }
    
     /// <summary>
     /// Runs on the worker thread and passes the worker along with the callback. An exception
     /// escaping ExecutarInfinitamente is logged here and ends DoWork, which then raises
     /// RunWorkerCompleted.
     /// </summary>
     private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarProcessamentoDeRetorno);
        }
        catch (Exception error)
        {
            var msg = $"Erro ao executar os processos Serviço de Processamento de Extrato Bancário [{error.Message}]";
            _log.LogError(error, msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, error, msg);
        }
    }
    
    protected override void OnStop()
    {
        try
        {
            _log.LogInformation("Serviço de Processamento de Extrato Bancário [PARANDO]");
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.CancelAsync();
            
            // Polls every 200 ms. While a child process is running, the worker thread is blocked
            // in WaitForExit, so IsBusy stays true and OnStop waits at least until that child
            // exits.
            do
            {
                Thread.Sleep(200);
            } while (_backgroundWorker.IsBusy);
            
            _log.LogInformation("Serviço de Processamento de Extrato Bancário [PARADO]");
        }
        catch (Exception error)
        {
           var msg = $"Erro ao para o Serviço de Processamento de Extrato Bancário [{error.Message}]";
            _log.LogError(error, msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, error, msg);  
        }
        
        base.OnStop();
    }

    /// <summary>
    /// One scheduled tick: it either returns because it is not yet time, or runs a whole child
    /// process synchronously.
    /// </summary>
    private void ExecutarProcessamentoDeRetorno()
    {
        try
        {
            if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao)) return;
               
            AbrirNovoProcessoParaServico();
            
            // Set after the child exits, so the next interval is measured from the end of the
            // previous run.
            _ultimaExecucao = DateTime.Now;
        }
        catch (Exception error)
        {
            var msg = $"Houve um erro ao tentar processar Serviço de Processamento de Extrato Bancário [{error.Message}]";
            _log.LogError(error, msg);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, error, msg);
        }
    }
        
    /// <summary>
    /// Public and not called within this class. Runs one pass over every bank configuration for the
    /// current company database.
    /// </summary>
    public void ProcessarExtratoBancario()
    {
        // Forces pt-BR on both the WinForms Application culture and the thread culture, so
        // formatting and parsing done by the services below use Brazilian conventions.
        Application.CurrentCulture = new CultureInfo("pt-BR");
        CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        
        var empresa = AppExtentions.Resolve<IEmpresaLogada>(this);
        var bancoDeDadosAtual = empresa.CompanyDb;

        _log.LogInformation($"Iniciando os processamentos da base de dados [{bancoDeDadosAtual}]");
        try
        {
            var servicoDeProcessamentoDeExtrato = AppExtentions.Resolve<IServicoDeProcessamentoDeExtrato>(this);
            var servicoDeExtratoConfiguracao = AppExtentions.Resolve<IServicoDeExtratoConfiguracao>(this);
            var filtroBancoExtratoProcessamento = AppExtentions.Resolve<IFiltraExtratoProcessamentoPorBanco>(this);
            var filtroStatusExtratoProcessamento = AppExtentions.Resolve<IFiltraExtratoProcessamentoPorStatus>(this);
            var servicoProcessamentoLogs = AppExtentions.Resolve<IServicoProcessamentoLogs>(this);
            
            var parametroTodos = AppExtentions.Resolve<ITodosOsParametrosGerais>(this);
            // When no parameters are stored, the pass defaults to one attempt.
            var parametro = parametroTodos.Obter() ?? new ParametroGeral { NrTentativaProcessamentoRetorno = 1 };
        
            // Clamps the attempt limit to at least 1. For example, 0 or -2 becomes 1, and 3 stays
            // 3.
            var nrTentativaProcessamentoRetorno = (parametro.NrTentativaProcessamentoRetorno) < 1
              ? decimal.One.To<int>() : parametro.NrTentativaProcessamentoRetorno;
        
            // Marks the resolved processing service as running under the service before any import
            // or processing call.
            servicoDeProcessamentoDeExtrato.ChamdoPeloServico = true;
        
            var extratoConfiguracoes = servicoDeExtratoConfiguracao.ObterTodos()
                .Where(x => x.ProcessarPeloServico).ToList();
        
            // When no configuration is marked ProcessarPeloServico, the method releases the DI API
            // connection and returns early.
            if (!extratoConfiguracoes.Any())
            {
                _log.LogInformation($"Nenhum banco configurado para processar extrato bancário pelo serviço na base de dados [{bancoDeDadosAtual}]");
                AppExtentions.Resolve<ISetStartup>(this).DesconectarDiApi();
                return;
            }

            foreach (var configuracao in extratoConfiguracoes)
            {
                var filtrosProcessamento = new List<IFiltraExtratoProcessamento>();
                
                // The same filter instances are shared across banks; the bank code is overwritten
                // for each configuration.
                filtroBancoExtratoProcessamento.BancoCodigo = configuracao.BancoCodigo;
                filtrosProcessamento.Add(filtroBancoExtratoProcessamento);
                
                filtroStatusExtratoProcessamento.StatusIds = new List<int> {ExtratoProcessamentoStatusEnum.Aberto.To<int>()};
                filtrosProcessamento.Add(filtroStatusExtratoProcessamento);
                
                try
                {
                    _log.LogInformation($"Importando arquivos do Banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoDeDadosAtual}]");
                    
                    // ExtratoOnlineApi selects the API import; otherwise the file import gets a
                    // callback that logs each error. An import failure is caught per bank, so open
                    // records already stored for that bank are still processed below.
                    if (configuracao.ExtratoOnlineApi)
                    {
                        servicoDeProcessamentoDeExtrato.ImportacaoAutomaticaPorApi(configuracao);
                    }else
                    {
                        servicoDeProcessamentoDeExtrato.ImportacaoAutomatica(configuracao, erro => _log.LogError(erro));   
                    }
                }
                catch (Exception error)
                {
                    var msg = $"Erro [{error.Message}] ao Importando arquivos do Banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoDeDadosAtual}]";
                    _log.LogError(error, msg);
                    _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, error, msg);   
                }
                
                // Keeps records without an error, or errored records with fewer attempts than the
                // limit. With a limit of 3, an errored record with 2 attempts is kept and one with
                // 3 is dropped.
                var extratoProcessamentos =servicoDeProcessamentoDeExtrato.ObterPor(filtrosProcessamento.ToArray())
                    .Where(x => !x.ErroDeProcessamento || 
                                x.NrTentativaProcessamento < nrTentativaProcessamentoRetorno).ToList();
                
                // Each record goes to Processar alone, so one failure does not stop the other
                // records.
                extratoProcessamentos.ForEach(r =>
                {
                    try
                    {
                        _log.LogInformation($"Processamento do arquivo [{r.Descricao}] de extratos do banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoDeDadosAtual}]");
                        servicoDeProcessamentoDeExtrato.Processar(new List<ExtratoProcessamento> { r });
                        var msgSucesso = $"Baixas do arquivo [{r.Descricao}] do banco [{configuracao.BancoNome}] da base de dados [{bancoDeDadosAtual}], processadas com sucesso!";
                        _log.LogInformation(msgSucesso);
                    }
                    catch (Exception error)
                    {
                        var msg = $"Erro [{error.Message}] no processamento de extrato [{r.Id}] da base de dados {bancoDeDadosAtual}";
                        
                        servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, error, msg);
                        _log.LogError(error, msg);
                        // A failed item is put back to Aberto with its error recorded, so
                        // the next run can retry it until the attempt limit filters it out. The
                        // other files in the loop still run.
                        servicoDeProcessamentoDeExtrato.AtualizarStatusExtratoComoErroNoProcessamento(new List<ExtratoProcessamento> {r},ExtratoProcessamentoStatusEnum.Aberto);
                    }
                    
                });
                
                // Reconciliation runs only for configurations with ConciliacaoAutomatica. It also
                // picks up records processed in earlier passes, not only the ones just processed.
                if (!configuracao.ConciliacaoAutomatica) continue;
                
                // The same filter instances are reused: the status filter is switched to
                // Processado here and reset to Aberto at the top of the next bank's
                // iteration. The bank filter still holds this configuration's code.
                filtroStatusExtratoProcessamento.StatusIds = new List<int> {ExtratoProcessamentoStatusEnum.Processado.To<int>()};
                
                var extratosProcessadosParaConciliacao = servicoDeProcessamentoDeExtrato.ObterPor(filtrosProcessamento.ToArray())
                    .Where(x => !x.ErroDeProcessamento || 
                                x.NrTentativaProcessamento < nrTentativaProcessamentoRetorno)
                    .ToList();
                
                if (!extratosProcessadosParaConciliacao.Any()) continue;
                
                // Each record is reconciled alone, so a failure affects only that record.
                extratosProcessadosParaConciliacao.ForEach(r =>
                {
                    try
                    {
                        _log.LogInformation($"Conciliando o arquivo [{r.Descricao}] do banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoDeDadosAtual}]");
                        servicoDeProcessamentoDeExtrato.Reconciliar(new List<ExtratoProcessamento> {r});
                        _log.LogInformation($"Conciliando do arquivo [{r.Descricao}] do banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoDeDadosAtual}] realizada");
                    }
                    catch (Exception error)
                    {
                        var msg = $"Erro [{error.Message}] na conciliação de extrato [{r.Id}] da base de dados {bancoDeDadosAtual}";
                        servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, error, msg);
                        
                        _log.LogError(error, msg);
                        // A failed reconciliation keeps the record in Processado with its error
                        // recorded, so later passes retry it until the attempt filter drops it.
                        servicoDeProcessamentoDeExtrato.AtualizarStatusExtratoComoErroNoProcessamento(new List<ExtratoProcessamento> {r}, ExtratoProcessamentoStatusEnum.Processado);
                    }
                });
            }
            
        }
        catch (Exception error)
        {
            // This outer catch writes only to the logger, not to the processing-log service, and
            // execution continues to the disconnect below.
            _log.LogError(error, $"Erro [{error.Message}] no processamento de Extrato Bancário da base de dados {bancoDeDadosAtual}");
        }
        
        // Disconnects after every pass, including after an outer error. The early return for no
        // configurations disconnects on its own and skips the collection below.
        var setStartup = AppExtentions.Resolve<ISetStartup>(this);
        setStartup.DesconectarDiApi();
        
        GC.Collect();
    }

    /// <summary>
    /// Starts the current assembly again as a separate process and blocks the calling thread until
    /// it ends.
    /// </summary>
    private void AbrirNovoProcessoParaServico()
    {
        var programPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
        // With connection id 7, the arguments read "--mult-extrato-leitura", a space, then
        // Program.ServiceIdExeArgumentName followed by "=7".
        var argumento = $"{ProcessoLeituraExtrato} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";
        // Shell execute with a visible, maximized window and the user profile loaded.
        var psi = new ProcessStartInfo(programPath, argumento)
        {
            WindowStyle = ProcessWindowStyle.Maximized,
            UseShellExecute = true,
            CreateNoWindow = false,
            LoadUserProfile = true
        };

        var programProcess = Process.Start(psi);

        // With UseShellExecute, Process.Start can return null. In that case the error is logged,
        // nothing is awaited, and the caller still records _ultimaExecucao.
        if (programProcess == null)
        {
            _log.LogError("Não foi possível criar o novo processo para o processamento de extrato !!");
        }
        
        programProcess?.WaitForExit();
    }
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Releases the designer container only on an explicit dispose, then lets ServiceBase
        // release its own resources.
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ServiceName = "BankPlusProcessamentoDeExtrato";
    }

    #endregion
}
