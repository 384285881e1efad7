/*
 * A Windows service that, when it is time, starts a child run of its own executable to import DDA
 * return files and automatically link DDAs to payments. OnStart hands a loop to the
 * BackgroundWorker, and each round of that loop calls ExecutarProcessamentoDeDda, which checks the
 * schedule against _ultimaExecucao, starts the child and blocks until it exits.
 * ProcessarRetornoDda does the work itself: per contract it imports files, then for contracts
 * flagged for automatic linking it fetches unlinked DDAs with one due date, stamps them with a
 * default log and runs three linking passes. OnStop cancels the worker and polls until it
 * finishes. Failures are caught at the service, contract and step level, logged, and written
 * through the processing-log service, so one failing contract does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using MeldeVel.Service.Configuration;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.ServicesConnection;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;

namespace MeldeVel.Service.Servicos.Pagamento;

internal class BankPlusProcessamentoDeRetornoDeDda : ServiceBase
{
    /// <summary>
    /// Registers this service under its name, display name and command-line switch, with the
    /// monitor service's name as its dependency.
    /// </summary>
    public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
    {
        NomeDoServico = "BankPlusProcessamentoDeRetornoDeDda",
        ClasseDoServico = typeof(BankPlusProcessamentoDeRetornoDeDda),
        Commando = "--procRetDda",
        NomeDeExibicao = "BankPlus [Processamento de Retorno de DDA]",
        ServicoDependencia =  BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
        
    }; 
    /// <summary>
    /// OnStop depends on cancellation support here for CancelAsync and on IsBusy to know when the
    /// loop has ended.
    /// </summary>
    private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker {WorkerSupportsCancellation = true};
    private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
    /// <summary>
    /// Starts at DateTime.MinValue and is passed to EhHoraDeExecutar; it is set only after a child
    /// run returns.
    /// </summary>
    private DateTime _ultimaExecucao;
    private readonly ILogger<BankPlusProcessamentoDeRetornoDeDda> _log;
    private IServicoProcessamentoLogs _servicoProcessamentoLogs;
    private IServicoDeDda _servicoDeDda;
    /// <summary>
    /// Switch placed first in the child process's arguments.
    /// </summary>
    public const string ProcessoLeituraRetornoDda = "--mult-retorno-dda-leitura";
    private IContainer components = null;

    /// <summary>
    /// The worker handlers must be attached here, before OnStart calls RunWorkerAsync; the logger
    /// writes at Debug level and above into the LiteDb event-log repository.
    /// </summary>
    public BankPlusProcessamentoDeRetornoDeDda()
    {
        var informacoesAmbiente = this.Resolve<IInformacoesAmbiente>();
        _servicoDeConexao = informacoesAmbiente.ServicoDeConexao;

        _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

        var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();
        var loggerFactory = LoggerFactory.Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));
        _log = loggerFactory.CreateLogger<BankPlusProcessamentoDeRetornoDeDda>();

        InitializeComponent();
        ServiceName = DefinicaoDeServico.NomeDoServico;

        _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
    }

    /// <summary>
    /// Raised once DoWork returns, whether after cancellation or after its catch has logged an
    /// exception.
    /// </summary>
    private void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            _log.LogInformation($"Serviço de Processamento de Retorno de DDA [Completed]");
        }
        catch (Exception exception)
        {
            var mensagem = "Erro ao parar Serviço de Processamento de Retorno de DDA [" + exception.Message + "]";
            _log.LogError(exception, mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, mensagem);
        }
    }

    protected override void OnStart(string[] args)
    {
        try
        {
            _log.LogInformation($"Serviço de Processamento de Retorno de DDA[INICIANDO]");
            
            // RunWorkerAsync returns at once and runs DoWork on a pool thread, so OnStart is not
            // blocked; calling it while the worker is busy throws InvalidOperationException, which
            // the catch below logs.
            _backgroundWorker.RunWorkerAsync();
            
            _log.LogInformation($"Serviço de Processamento de Retorno de DDA[INICIADO]");
        }
        catch (Exception exception)
        {
            var mensagem = "Erro ao iniciar Serviço de Processamento de Retorno de DDA [" + exception.Message + "]";
            _log.LogError(exception, mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, mensagem);
        }

        // Reached even when starting failed, so the service reports as started without a running
        // loop.
        base.OnStart(args);

    }

    private void _backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
    {
        try
        {
            // If an exception escapes the loop, it is logged and DoWork ends; the worker is not
            // restarted while the service keeps running.
            ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarProcessamentoDeDda);
        }
        catch (Exception ex)
        {
            var mensagem = $"Erro ao executar os processos Serviço de Processamento de Retorno de DDA [{ex.Message}]";
            _log.LogError(ex, mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, mensagem);
        }

    }

    protected override void OnStop()
    {
        
        try
        {
            _log.LogInformation($"Serviço de Processamento de Retorno de DDA [PARANDO]");
            // CancelAsync throws InvalidOperationException when cancellation is not supported, so
            // the flag is set again just before it.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.CancelAsync();
            // Polls every 200 ms; while a child process is being waited on, DoWork stays busy, so
            // stopping can last as long as that child runs.
            do
            {
                Thread.Sleep(200);
            } while (_backgroundWorker.IsBusy);

            _log.LogInformation($"Serviço de Processamento de Retorno de DDA [PARADO]");

        }
        catch (Exception exception)
        {
            var mensagem = "Erro ao iniciar Serviço de Processamento de Retorno de DDA [" + exception.Message + "]";
            _log.LogError(exception, mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, mensagem);
        }

        base.OnStop();
    }

    /// <summary>
    /// Executa processo de leitura de retorno de DDA
    /// </summary>
    private void ExecutarProcessamentoDeDda()
    {
        try
        {
            // Returns without starting a child when the schedule says it is not yet time.
            if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao)) return;

            AbrirNovoProcessoParaServico();
            // Stamped after the child has exited, so the next interval counts from the end of the
            // previous run; an exception from the launch skips this, and the next round tries
            // again.
            _ultimaExecucao = DateTime.Now;

            GC.Collect();

        }
        catch (Exception e)
        {
            var mensagem = "Houve um erro ao tentar processar Serviço de Processamento de Retorno de DDA [" + e.Message + "]";
            _log.LogError(e, mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, mensagem);
            GC.Collect();
        }
    }

    private void AbrirNovoProcessoParaServico()
    {
        // The child runs this same executable with the DDA-read switch and this service's
        // connection Id.
        var executavelPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
        var argumentos = $"{ProcessoLeituraRetornoDda} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";


        var processStartInfo = new ProcessStartInfo(executavelPath, argumentos)
        {
            WindowStyle = ProcessWindowStyle.Maximized,
            UseShellExecute = true,
            CreateNoWindow = false,
            LoadUserProfile = true
        };

        // With shell execute, Process.Start can return null when no new process was started; that
        // case is logged and the wait is skipped.
        var process = Process.Start(processStartInfo);
        
        if (process == null)
        {
            _log.LogError($"Não foi possível criar o novo processo para o processamento de retorno de Dda !!");
        }
        // Blocks the worker thread until the child exits, so this service instance never has two
        // children running at once.
        process?.WaitForExit();
    }

    /// <summary>
    /// Sets pt-BR on both the WinForms application and the current thread, so the "/" in the
    /// dd/MM/yyyy log formats and other culture-dependent formatting follow Brazilian conventions.
    /// </summary>
    public void ProcessarRetornoDda()
    {

        Application.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        
        var empresaLogada = this.Resolve<IEmpresaLogada>();

        var empresaDb = empresaLogada.CompanyDb;
        
        _log.LogInformation($"Iniciando os processamentos da base de dados [{empresaDb}]");

        
        ISetStartup setStartup;

        try
        {
            // Resolved inside the try, so a resolution failure goes to the outer catch and the DI
            // API disconnect below still runs.
            _servicoDeDda = this.Resolve<IServicoDeDda>();
            var todosOsContratos = this.Resolve<ITodosOsContratos>();

            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

            
            //processa vinculado automaticamente
            var todosContratosComVinculoConfigurado = todosOsContratos.ObterTodosQueProcessaRetornoDdaPeloServico();

            _servicoDeDda.ChamadoPeloServico = true;
            // With an empty contract list the loop below does nothing; the GC, the logging and the
            // DI API disconnect at the end of the method still run.
            if (!todosContratosComVinculoConfigurado.Any())
            {
                _log.LogInformation($"Nenhum contrato configurado para processar retorno pelo serviço na base de dados [{empresaDb}]");
            }

            foreach (var contratoBancarioDePagamento in todosContratosComVinculoConfigurado)
            {
                try
                {
                    _log.LogInformation($"Importando arquivos do contrato [{contratoBancarioDePagamento.DescricaoComContaEBanco}] da base de dados [{empresaDb}]");
                    _servicoDeDda.ChamadoPeloServico = true;
                    // ExibirEGravarLogDoServico is handed over as the callback for the messages
                    // the import reports.
                    _servicoDeDda.ImportarDdaAutomatico(contratoBancarioDePagamento, ExibirEGravarLogDoServico);


                }
                catch (Exception e)
                {
                    var mensagem = $"Erro [{e.Message}] processo de importação de arquivos para contrato [{contratoBancarioDePagamento.DescricaoComContaEBanco}] da base de dados [{empresaDb}]";
                    _log.LogError(e,mensagem);
                    _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, mensagem);
                }

                // An import failure for this contract does not stop the linking step; only the
                // contract's flag decides whether linking runs.
                if (!contratoBancarioDePagamento.VinculoAutomaticoServicoDda) continue;

                try
                {

                    // Both bounds are the same day, so the search covers one due date: today plus
                    // NumeroDiasParaVinculoDda, e.g. today plus 3 days for a value of 3, or an
                    // earlier day for a negative value.
                    var dtaVencimentoDe = DateTime.Today.AddDays(contratoBancarioDePagamento.NumeroDiasParaVinculoDda);
                    var dtaVencimentoAte = DateTime.Today.AddDays(contratoBancarioDePagamento.NumeroDiasParaVinculoDda);

                    _log.LogInformation($"Buscando os DDAs Não viculado com vencimento [{dtaVencimentoDe:dd/MM/yyyy}] para contrato [{contratoBancarioDePagamento.DescricaoComContaEBanco}] da base de dados [{empresaDb}]");
                    var ddaNaoVinculados = _servicoDeDda.ObterPor(new FiltroDeDda{CodigoDoContrato = contratoBancarioDePagamento.Codigo ,
                        DataVencimentoDe = dtaVencimentoDe ,DataVencimentoAte = dtaVencimentoAte ,
                        StatusId = 0 ,
                        ProcessoDdaServicoEnum = ProcessoDdaServicoEnum.ServicoVinculo });

                    if (!ddaNaoVinculados.Any())
                    {
                        _log.LogInformation($"Nenhum DDA Não viculado encontrado com o vencimento [{dtaVencimentoDe:dd/MM/yyyy}] para contrato [{contratoBancarioDePagamento.DescricaoComContaEBanco}] da base de dados [{empresaDb}]");
                        continue;
                    }

                    _log.LogInformation($"Vinculando os DDAs com vencimento [{dtaVencimentoDe:dd/MM/yyyy}] para contrato [{contratoBancarioDePagamento.DescricaoComContaEBanco}] da base de dados [{empresaDb}]");

                    _servicoDeDda.ChamadoPeloServico = true;
                    // Every fetched DDA is first saved with the "not found" log, the service user
                    // and the service flag; any DDA the passes below do not link or fail keeps
                    // that default, and the others are overwritten in VincularAutomaticoDda.
                    AtualizarLogDeVinculoViaServico(ddaNaoVinculados);

                    // The pass order sets the matching priority: fiscal id first, then
                    // document number, then invoice number. The same list goes into every pass,
                    // so which bills a later pass still offers depends on what
                    // MontarListaDeDdaEmAberto does with bills linked earlier.
                    VincularAutomaticoDda(ddaNaoVinculados, TipoVinculoDdaEnum.VinculoAutomaticoPorIdentificacaoFiscal);
                    VincularAutomaticoDda(ddaNaoVinculados, TipoVinculoDdaEnum.VinculoAutomaticoPorDocumento);
                    VincularAutomaticoDda(ddaNaoVinculados, TipoVinculoDdaEnum.VinculoAutomaticoPorNumeroFatura);
                    
                    _log.LogInformation( $"Fim do processo de vínculo automático para o contrato [{contratoBancarioDePagamento.DescricaoComContaEBanco}] da base de dados [{empresaDb}]");
                    
                }
                catch (Exception e)
                {
                    var mensagem = $"Erro [{e.Message}] no processo de vínculo automático  para contrato [{contratoBancarioDePagamento.DescricaoComContaEBanco}] da base de dados [{empresaDb}]";
                    _log.LogError(e, mensagem);
                    _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, mensagem);
                    
                }
            }

        }
        catch (Exception e)
        {
            var mensagem = "Erro [" + e.Message + "] no processamento de retorno de DDA da base de dados " + empresaDb;
                
            _log.LogError(e, mensagem);
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, mensagem);
        }

        // These steps sit outside the try, so they run after any caught failure; an exception from
        // resolving ISetStartup or disconnecting reaches the caller.
        GC.Collect();

        _log.LogInformation($"Processamentos concluídos para a base de dados [{empresaDb}]");
        
        setStartup = this.Resolve<ISetStartup>();
        setStartup.DesconectarDiApi();

    }

    /// <summary>
    /// Changes the instances in place, so the same objects, already flagged, are the ones passed to
    /// the linking passes.
    /// </summary>
    private void AtualizarLogDeVinculoViaServico(List<Dda> ddaNaoVinculados)
    {
        ddaNaoVinculados.ForEach(d =>
        {
            d.LogVinculo = "Não encontrado nenhum registro correspondente conforme as chaves CNPJ, vencimento e valor";
            d.UsuarioDoProcesso = "SERVIÇO";
            d.VinculoAutomaticoServico = true;
        });

        _servicoDeDda.Atualiza(ddaNaoVinculados);
    }

    /// <summary>
    /// One linking pass: the DDA service picks the DDAs eligible for the given match type,
    /// VinculaPagamentoNoDda links them and returns those that failed, and the result is sorted and
    /// saved; an empty selection saves nothing.
    /// </summary>
    private void VincularAutomaticoDda(List<Dda> ddaNaoVinculados, TipoVinculoDdaEnum tipoVinculoDdaEnum)
    {
        var listaParaVinculoAutomatico = _servicoDeDda.MontarListaDeDdaEmAberto(ddaNaoVinculados, tipoVinculoDdaEnum);
        if (!listaParaVinculoAutomatico.Any()) return;

        // Each candidate is pointed at its own contract before linking; failures have this reset
        // to 0 below.
        listaParaVinculoAutomatico.ForEach(d => d.ContratoVinculo = d.CodigoDoContrato);

        var listaDdaFormatadas = new List<Dda>();

        var ddaComVinculos =  new List<Dda>();

        var ddaComErrosVinclosDocumento = new List<Dda>();
        ddaComErrosVinclosDocumento.AddRange(_servicoDeDda.VinculaPagamentoNoDda(listaParaVinculoAutomatico, null));

        // Matching is by Codigo, not by reference. Example: candidates A, B and C; B is returned
        // as failed and C has ErroVinculo set without being returned; A counts as linked, B as
        // failed, and C is neither, so it keeps ContratoVinculo and is not saved in this pass.
        ddaComVinculos.AddRange(listaParaVinculoAutomatico.Where(c => !ddaComErrosVinclosDocumento.Select(d=>d.Codigo).Contains(c.Codigo) && string.IsNullOrEmpty(c.ErroVinculo)));


        ddaComVinculos.ForEach(c =>
        {
            c.LogVinculo = "Vínculo de DDA Automático via serviço";
            c.ErroVinculoAutomatico = false;
        });


        ddaComErrosVinclosDocumento.ForEach(c =>
        {
            // The failure reason is copied into LogVinculo, so it replaces the default "not found"
            // message.
            c.LogVinculo = c.ErroVinculo;
            c.ErroVinculoAutomatico = true;
            c.ContratoVinculo = 0;
        });

        listaDdaFormatadas.AddRange(ddaComVinculos);
        listaDdaFormatadas.AddRange(ddaComErrosVinclosDocumento);

        // Only linked and failed DDAs are saved here.
        _servicoDeDda.Atualiza(listaDdaFormatadas);
    }

    /// <summary>
    /// Messages containing "Erro:" are treated as errors: they go to the processing-log service,
    /// with the message as both arguments, and to the logger with the exception when one is given;
    /// any other message is logged as information.
    /// </summary>
    private void ExibirEGravarLogDoServico(string mensagemErro, object? objException)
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
            _log.LogInformation( mensagemErro);
           
    }

    /// <summary>
    /// Disposes the container created in InitializeComponent before the base ServiceBase cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// ServiceName set here is set again by the constructor from DefinicaoDeServico right after
    /// this call.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ServiceName = "BankPlusProcessamentoDeRetornoDeDda";
    }
}
