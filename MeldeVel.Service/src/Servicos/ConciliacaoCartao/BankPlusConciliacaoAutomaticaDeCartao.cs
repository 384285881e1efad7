/*
 * Runs card reconciliation as a Windows service that starts a copy of its own executable at
 * scheduled times and waits for it to exit; that child run does the reconciliation in
 * ProcessarConciliacaoAutomaticaCartao. OnStart starts a BackgroundWorker whose DoWork hands
 * ExecutarConciliacaoAutomaticaDeCartao to ProcessoDoServico.ExecutarInfinitamente, and OnStop
 * cancels the worker and waits for it to finish. Each callback checks the schedule against
 * _ultimaExecucao and, when it is due, launches the child process with the service connection id.
 * The reconciliation pass loads the consolidators enabled for the service, fetches their open card
 * movements from two origins, validates and reconciles sales and payments, and marks the fetched
 * movements as processed.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.ServiceProcess;
using System.Windows.Forms;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using InventApp.Client.ServicesConnection;
using Microsoft.Extensions.Logging;

using ReleaseApp = MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.ProcessoConciliacaoServicoEnum;

namespace MeldeVel.Service.Servicos.ConciliacaoCartao;

internal class BankPlusConciliacaoAutomaticaDeCartao : ServiceBase
{
    /// <summary>
    /// Registration data for this service: its name, class, command-line switch, display name, and
    /// the monitor service it depends on by that service's name.
    /// </summary>
    public static readonly DefinicaoDeServico DefinicaoDeServico = new()
    {
        NomeDoServico = nameof(BankPlusConciliacaoAutomaticaDeCartao),
        ClasseDoServico = typeof(BankPlusConciliacaoAutomaticaDeCartao),
        Commando = "--procConcAutCartao",
        NomeDeExibicao = "BankPlus [Conciliação Automática de Cartão]",
        ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
    };
    /// <summary>
    /// First argument of the child process started by AbrirNovoProcessoParaServico.
    /// </summary>
    public const string ProcessoConciliacaoAutomaticaCartao = "--mult-conciliacao-automatica-cartao";
    /// <summary>
    /// Time of the last run that launched and waited for a child process without an exception. It
    /// stays DateTime.MinValue until then and is handed to EhHoraDeExecutar on every check.
    /// </summary>
    private DateTime _ultimaExecucao;

    private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
    private readonly IServicoProcessamentoLogs? _servicoProcessamentoLogs;
    private readonly ILogger<BankPlusConciliacaoAutomaticaDeCartao> _log;
    /// <summary>
    /// Cancellation must be supported, or the CancelAsync call in OnStop would throw.
    /// </summary>
    private readonly BackgroundWorker _backgroundWorker = new() {WorkerSupportsCancellation = true};
    private IContainer? components = null;

    public BankPlusConciliacaoAutomaticaDeCartao()
    {
        // Only the connection service is kept from the environment info; its Id goes on the
        // child's command line and it is also passed to the schedule check.
        var informacoesAmbiente = this.Resolve<IInformacoesAmbiente>();
        _servicoDeConexao = informacoesAmbiente.ServicoDeConexao;
        _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

        var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();
        // The logger sends entries to the provider added by AddDbLiteProvider, which is given the
        // EventoLog repository resolved from the kernel.
        var loggerFactory = Microsoft.Extensions.Logging.LoggerFactory.Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio));
        _log = loggerFactory.CreateLogger<BankPlusConciliacaoAutomaticaDeCartao>();
            
        InitializeComponent();
        // Assigned after InitializeComponent, so this name replaces the ServiceName set inside
        // that method.
        ServiceName = DefinicaoDeServico.NomeDoServico;
        _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
    }

    /// <summary>
    /// Only logs completion. The event args, including any error the worker ended with, are not
    /// read.
    /// </summary>
    void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            _log.LogInformation("Serviço de Conciliação Automática de Cartão [Completed]");
        }
        catch (Exception ex)
        {
            var erro = $"Erro ao parar Serviço de Conciliação Automática de Cartão [{ex.Message}]";
            _log.LogError(ex, erro);   
            _servicoProcessamentoLogs?.GravarLogCasoNecessario((DefinicaoDeServico.NomeDoServico), ex, erro);
        }
    }

    /// <summary>
    /// RunWorkerAsync returns at once and DoWork runs on a pool thread. If the worker is already
    /// busy it throws InvalidOperationException, which the catch logs. base.OnStart is reached
    /// either way.
    /// </summary>
    protected override void OnStart(string[] args)
    {
        try
        {
            _log.LogInformation("Serviço de Conciliação Automática de Cartão [INICIANDO]");
            _backgroundWorker.RunWorkerAsync();
            _log.LogInformation("Serviço de Conciliação Automática de Cartão [INICIADO]");
        }
        catch (Exception ex)
        {
            var erro = $"Erro ao iniciar serviço Serviço de Conciliação Automática de Cartão [{ex.Message}]";
            _log.LogError(ex, erro);   
            _servicoProcessamentoLogs?.GravarLogCasoNecessario((DefinicaoDeServico.NomeDoServico), ex, erro);
        }

        base.OnStart(args);
    }

    /// <summary>
    /// Runs on the worker thread for the service's lifetime. An exception that escapes
    /// ExecutarInfinitamente is logged here, DoWork then returns, and RunWorkerCompleted fires.
    /// </summary>
    private void _backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
    {
        try
        {
            ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarConciliacaoAutomaticaDeCartao);
        }
        catch (Exception ex)
        {
            var erro = $"Erro ao executar os processos Serviço de Conciliação Automática de Cartão [{ex.Message}]";
            _log.LogError(ex, erro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario((DefinicaoDeServico.NomeDoServico), ex, erro);
        }
    }

    protected override void OnStop()
    {
        try
        {
            _log.LogInformation("Serviço de Conciliação Automática de Cartão [PARANDO]");
            // CancelAsync only sets CancellationPending. The loop below then polls IsBusy every
            // 200 ms with no timeout, so OnStop returns only once DoWork has finished, which
            // includes any child process still being waited on.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.CancelAsync();

            do
            {
                Thread.Sleep(200);
            } while (_backgroundWorker.IsBusy);
            _log.LogInformation("Serviço de Conciliação Automática de Cartão [PARADO]");
        }
        catch (Exception ex)
        {
            var erro = $"Erro ao iniciar serviço Serviço de Conciliação Automática de Cartão [{ex.Message}]";
            _log.LogError(ex, erro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario((DefinicaoDeServico.NomeDoServico), ex, erro);
        }

        base.OnStop();
    }

    /// <summary>
    /// Callback for each pass of the loop. A launch or wait that throws leaves _ultimaExecucao
    /// unchanged, so the next schedule check still uses the previous run time. GC.Collect runs only
    /// after such a failure.
    /// </summary>
    private void ExecutarConciliacaoAutomaticaDeCartao()
    {
        try
        {
            // When the schedule check says it is not yet time, this pass returns without starting
            // a child process.
            if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao)) return;
            AbrirNovoProcessoParaServico();
            _ultimaExecucao = DateTime.Now;
        }
        catch (Exception ex)
        {
            var erro = $"Houve um erro ao tentar processar Serviço de Conciliação Automática de Cartão [{ex.Message}]";
            _log.LogError(ex, erro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario((DefinicaoDeServico.NomeDoServico), ex, erro);
            GC.Collect();
        }
    }

    /// <summary>
    /// Starts the service's own assembly as a new process. With a connection Id of 7 the arguments
    /// are "--mult-conciliacao-automatica-cartao", a space, then Program.ServiceIdExeArgumentName,
    /// "=" and 7.
    /// </summary>
    private void AbrirNovoProcessoParaServico()
    {
        var pathExecutable = System.Reflection.Assembly.GetExecutingAssembly().Location;
        var arguments = $"{ProcessoConciliacaoAutomaticaCartao} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";

        // UseShellExecute is true, so the start goes through the shell and Process.Start can
        // return null when no new process is created.
        var startInfo = new ProcessStartInfo(pathExecutable, arguments)
        {
            WindowStyle = ProcessWindowStyle.Maximized,
            UseShellExecute = true,
            CreateNoWindow = false,
            LoadUserProfile = true
        };

        var processoFlex = System.Diagnostics.Process.Start(startInfo);
        if (processoFlex == null)
        {
            _log.LogError("Não foi possível criar o novo processo para o processamento de conciliação de cartão !!");
        }
        // Blocks the worker thread until the child exits, so runs never overlap. When no process
        // was returned, only the error is logged and the method returns.
        processoFlex?.WaitForExit();
    }
        
    /// <summary>
    /// Reconciliation pass for the company returned by IEmpresaLogada. Because that resolve sits
    /// outside the try, a failure there leaves the method before DesconectarDiApi is called.
    /// </summary>
    public void ProcessarConciliacaoAutomaticaCartao()
    {
        // pt-BR culture is set on both Application and the current thread, so dates and numbers
        // are formatted and parsed the Brazilian way during the rest of the pass.
        Application.CurrentCulture = new CultureInfo("pt-BR");
        System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");

        var empresaLogada = this.Resolve<IEmpresaLogada>();
        var companyDb = empresaLogada.CompanyDb;
        _log.LogInformation($"Iniciando os processamentos da base de dados [{companyDb}]");

        try
        {
            var todosConsolidadorDeCartao = this.Resolve<ITodosConsolidadorDeCartao>();
            var servicoDeMovimentoDeCartao = this.Resolve<IServicoDeMovimentoDeCartao>();
            
            // Only consolidators with ConciliarPeloServico set take part, and they are loaded once
            // per pass.
            var consolidadorCartaos = todosConsolidadorDeCartao.ObterTodos()
                .Where(x => x.ConciliarPeloServico)
                .ToList();

            // The movement service is flagged as called by the service before any query. The flag
            // is set again inside the loop at the start of each consolidator.
            servicoDeMovimentoDeCartao.ChamadoPeloServico = true;

            // With no consolidator enabled for the service, the loop below does nothing and the
            // method still reaches the final GC.Collect and DesconectarDiApi.
            if (!consolidadorCartaos.Any())
            {
                _log.LogInformation($"Nenhum Consolidador configurado para Conciliação Automática de Cartão pelo serviço na base de dados [{companyDb}]");
            }

            // Each consolidator has its own try, so an error logged for one does not stop the
            // rest.
            foreach (var consolidadorDeCartao in consolidadorCartaos)
            {
                try
                {
                    // Only pending movements for this consolidator in the automatic reconciliation service
                    // state are fetched. The first query asks for the FluxoFinanceiro origin.
                    var filtroMovimentoDeCartao = new FiltroMovimentoDeCartao
                    {
                        ConsolidadorCodigo = consolidadorDeCartao.Codigo,
                        ProcessoConciliacaoServicoEnum = ReleaseApp.ServicoConciliacaoAutomatica,
                        StatusIds = new List<int> {(int) MeldeVel.Dominio.ConciliacaoDeCartao.Enums.StatusDoMovimentoDeCartaoEnum.Aberto},
                        Origem = TipoDeConciliacao.FluxoFinanceiro.To<int>()
                    };

                    #region Conciliação CARTÃO X EXTRATO ADQUIRENTE

                    // DiasParaConciliacaoAutomatica is turned into a negative offset. AddDays
                    // counts calendar days, so a value of 5 gives a start five days before today
                    // at midnight and an end of today at midnight, and 0 makes start and end
                    // equal.
                    var diasUteis = consolidadorDeCartao.DiasParaConciliacaoAutomatica * -1;
                    var dataTransacaoInicio = DateTime.Today.AddDays(diasUteis);
                    var dataTransacaoTermino = DateTime.Today;
                    
                    filtroMovimentoDeCartao.DataTransacaoInicio = dataTransacaoInicio;
                    filtroMovimentoDeCartao.DataTransacaoTermino = dataTransacaoTermino;

                    servicoDeMovimentoDeCartao.ChamadoPeloServico = true;
                    _log.LogInformation($"Buscando os movimentos de Cartão do Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]");
                    // First query for the FluxoFinanceiro origin, limited by transaction date.
                    var movimentosDeCartaoAConciliar = servicoDeMovimentoDeCartao.ObterMovimentoParaConciliacaoAutomatica(filtroMovimentoDeCartao);

                    // The same filter is reused for the Transacao origin. The transaction dates
                    // are cleared and the same window is applied to the debit/credit date, while
                    // consolidator, status and process stay as they were.
                    filtroMovimentoDeCartao.DataTransacaoInicio = null;
                    filtroMovimentoDeCartao.DataTransacaoTermino = null;
                    filtroMovimentoDeCartao.Origem = TipoDeConciliacao.Transacao.To<int>();
                    filtroMovimentoDeCartao.DataDebitoCreditoInicio = dataTransacaoInicio;
                    filtroMovimentoDeCartao.DataDebitoCreditoTermino = dataTransacaoTermino;

                    // The second result is appended to the list returned by the first query, so
                    // one list holds both origins.
                    movimentosDeCartaoAConciliar.AddRange(servicoDeMovimentoDeCartao.ObterMovimentoParaConciliacaoAutomatica(filtroMovimentoDeCartao));
                    #endregion

                    // When neither query finds anything, nothing is validated or marked processed
                    // for this consolidator.
                    if (!movimentosDeCartaoAConciliar.Any())
                    {
                        _log.LogInformation($"Nenhum movimento encontrato para a conciliação Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]");
                        continue;
                    }

                    _log.LogInformation($"Realizando a identificação dos comprovantes do extrato da adquirente para o Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]");
                    // The combined list is split again by OrigemEnum: FluxoFinanceiro movements go
                    // to sale validation and Transacao movements to payment validation.
                    var movimentosRelatorioVendas = servicoDeMovimentoDeCartao.ValidaConciliacaoAutomaticaDeVenda
                    (
                        movimentosDeCartaoAConciliar
                        .Where(c => c.OrigemEnum == TipoDeConciliacao.FluxoFinanceiro).ToList()
                    );

                    var movimentosRelatorioGenerico = servicoDeMovimentoDeCartao.ValidaConciliacaoAutomaticaDePagamento
                    (
                        movimentosDeCartaoAConciliar
                        .Where(c => c.OrigemEnum == TipoDeConciliacao.Transacao).ToList()
                    );

                    // Only logs. The marking step below still runs when neither validation
                    // identified anything.
                    if (!movimentosRelatorioVendas.Any() && !movimentosRelatorioGenerico.Any())
                        _log.LogInformation($"Nenhum movimento de extrato da adquirente foi identificado na conciliação, para o Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]");

                    
                    // Sales and payments are processed separately, and each only when its
                    // validation returned something.
                    if (movimentosRelatorioVendas.Any())
                    {
                        _log.LogInformation($"Conciliação de Cartão Vendas, para o Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]");
                        servicoDeMovimentoDeCartao.ProcessarConciliacaoDeVenda(movimentosRelatorioVendas);
                    }

                    if (movimentosRelatorioGenerico.Any())
                    {
                        _log.LogInformation($"Conciliação de Cartão Pagamentos, para o Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]");
                        servicoDeMovimentoDeCartao.ProcessarConciliacaoDePagamento(movimentosRelatorioGenerico, true);
                    }
                    
                    _log.LogInformation($"Finalizando a Conciliação dos movimentos para o Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]");
                    // Marks the whole fetched list as processed by the service, including
                    // movements that neither validation identified.
                    servicoDeMovimentoDeCartao.AtualizarMovimentoProcessadoPeloServico(movimentosDeCartaoAConciliar);
                    _log.LogInformation($"Fim da Conciliação dos movimentos para o Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]");
                }
                catch (Exception ex)
                {
                    // Unlike the other error messages, this one does not include ex.Message. The
                    // exception is still passed to both logging calls.
                    var erro = $"Erro na Conciliação dos movimentos, conciliaç1ao de cartão do Consolidador [{consolidadorDeCartao.Codigo} - {consolidadorDeCartao.Nome}] da base de dados [{companyDb}]";
                    _log.LogError(ex, erro);
                    _servicoProcessamentoLogs?.GravarLogCasoNecessario((DefinicaoDeServico.NomeDoServico), ex, erro);
                }
            }
        }
        catch (Exception ex)
        {
            // Reached when resolving the services or loading the consolidators fails. GC.Collect
            // also runs again just after this block.
            GC.Collect();
            var erro = $"Erro [{ex.Message}] na Conciliação Automática de Cartão da base de dados {companyDb}";
            _log.LogError(ex, erro);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario((DefinicaoDeServico.NomeDoServico), ex, erro);
        }
        GC.Collect();

        _log.LogInformation($"Processamentos concluídos para a base de dados [{companyDb}]");
        var setStartup = this.Resolve<ISetStartup>();
        // Disconnects at the end of the run. This is reached after errors as well.
        setStartup.DesconectarDiApi();
    }
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is the container created in InitializeComponent and is disposed only when
        // disposing is true.
        if (disposing && components != null)
        {
            components.Dispose();
        }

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
        ServiceName = "BankPlusImportacaoRetornoConciliacaoCartao";
    }

    #endregion

}
