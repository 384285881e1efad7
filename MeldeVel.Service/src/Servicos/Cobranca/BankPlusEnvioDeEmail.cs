/*
 * Runs as a Windows service whose background worker repeatedly asks the schedule whether it is
 * time to run, and when it is, starts a new process from the same executable with a command-line
 * switch and waits for it to exit. ProcessarEnvioEmailCobranca holds the sending work: for each
 * local company of the logged-in database that has boleto, DANFE or XML delivery enabled, it
 * fetches pending boletos and printable documents and passes them to the email and WhatsApp
 * services. The only state shared between loop passes is the _ultimaExecucao timestamp. OnStart
 * launches the worker, and OnStop cancels it and waits until it is idle.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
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

namespace MeldeVel.Service.Servicos.Cobranca;

internal class BankPlusEnvioDeEmail : ServiceBase
{
    #region Initializes

    /// <summary>
    /// Registration data for the service: name, class, command-line switch and display name, plus a
    /// dependency on the monitor service's name.
    /// </summary>
    public static readonly DefinicaoDeServico DefinicaoDeServico = new()
    {
        NomeDoServico = "BankPlusEnvioDeEmail",
        ClasseDoServico = typeof(BankPlusEnvioDeEmail),
        Commando = "--enviaemail",
        NomeDeExibicao = "BankPlus [Envio de Email]",
        ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
    };

    /// <summary>
    /// Switch given to the child process so that it runs the email-sending routine instead of the
    /// service loop.
    /// </summary>
    public const string ProcessoEnvioDeEmailCobranca = "--mult-envio-email-cobranca";

    /// <summary>
    /// Starts at default(DateTime) and is reset after every launch attempt, whether it succeeds or
    /// fails, so the schedule check measures from the last attempt.
    /// </summary>
    private DateTime _ultimaExecucao;
    private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
    private readonly ILogger<BankPlusEnvioDeEmail> _log;
    private readonly IServicoProcessamentoLogs? _servicoProcessamentoLogs;
    /// <summary>
    /// Cancellation support must be enabled, because BackgroundWorker.CancelAsync throws
    /// InvalidOperationException when it is not.
    /// </summary>
    private readonly BackgroundWorker _backgroundWorker = new()
    { WorkerSupportsCancellation = true };

    public BankPlusEnvioDeEmail()
    {
        var informacoesAmbiente = this.Resolve<IInformacoesAmbiente>();
        _servicoDeConexao = informacoesAmbiente.ServicoDeConexao;
        _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

        // Log entries are written to the LiteDb EventoLog repository taken from the kernel, not to
        // a console or file sink.
        var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();
        var loggerFactory = LoggerFactory.Create(builder => builder.AddDbLiteProvider(todoOsEventoLogRepositorio));
        _log = loggerFactory.CreateLogger<BankPlusEnvioDeEmail>();

        InitializeComponent();

        // Overwrites the name set in InitializeComponent with the definition's name, which is the
        // same string.
        ServiceName = DefinicaoDeServico.NomeDoServico;

        // The handlers are attached here so they are in place before OnStart calls RunWorkerAsync.
        _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
    }

    /// <summary>
    /// Raised after DoWork returns; because DoWork catches its own exceptions, this handler
    /// normally sees a completed run.
    /// </summary>
    void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            _log.LogInformation("Serviço de Envio de Email [Completed]");
        }
        catch (Exception ex)
        {
            var msg = $"Erro no Serviço de Envio de Email [{ex.Message}]";
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");
            _log.LogError(ex, msg);
        }
    }

    protected override void OnStart(string[] args)
    {
        try
        {
            _log.LogInformation("Serviço de Envio de Email [INICIANDO]");

            // Returns immediately, so OnStart does not block the service controller; if the worker
            // is already busy it throws, and the catch below logs that.
            _backgroundWorker.RunWorkerAsync();

            _log.LogInformation("Serviço de Envio de Email [INICIADO]");
        }
        catch (Exception ex)
        {
            var msg = $"Erro ao iniciar serviço [{ex.Message}]";
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");
            _log.LogError(ex, msg);
        }

        base.OnStart(args);
    }

    private void _backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
    {
        try
        {
            // The worker is passed along with the callback, which runs the schedule check and
            // launch on each pass.
            ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarEnvioDeEmail);
        }
        catch (Exception ex)
        {
            var msg = $"Erro ao executar os processos [{ex.Message}]";
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");
            _log.LogError(ex, msg);
        }
    }

    protected override void OnStop()
    {
        try
        {
            _log.LogInformation("Serviço de Envio de Email [PARANDO]");

            // OnStop returns only after DoWork has finished, polling every 200 ms; if the loop
            // never ends, stopping never completes.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.CancelAsync();
            do
            {
                Thread.Sleep(200);
            }
            while (_backgroundWorker.IsBusy);

            _log.LogInformation("Serviço de Envio de Email [PARADO]");
        }
        catch (Exception ex)
        {
            var msg = $"Erro ao iniciar serviço [{ex.Message}]";
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");
            _log.LogError(ex, msg);
        }

        base.OnStop();
    }

    private void ExecutarEnvioDeEmail()
    {
        try
        {
            // When it is not yet time, the method returns without touching the timestamp.
            if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao))
                return;

            // This call blocks until the child exits, so this loop has at most one child running,
            // and the timestamp reflects when the child finished.
            AbrirNovoProcessoParaServico();

            _ultimaExecucao = DateTime.Now;
        }
        catch (Exception ex)
        {
            // Recording failures as executions stops a failing launch from being retried on every
            // loop pass.
            _ultimaExecucao = DateTime.Now;
            var msg = $"Erro: Houve um erro ao tentar processar [{ex.Message}]";
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg, "");
            _log.LogError(ex, msg);
        }
    }

    #endregion

    #region Methods
    private void AbrirNovoProcessoParaServico()
    {
        // The child is the same assembly as the service itself.
        var fileName = System.Reflection.Assembly.GetExecutingAssembly().Location;
        // With Id 42, the arguments become "--mult-envio-email-cobranca
        // <ServiceIdExeArgumentName>=42".
        var arguments = $"{ProcessoEnvioDeEmailCobranca} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";

        ProcessStartInfo startInfo = new(fileName, arguments)
        {
            WindowStyle = ProcessWindowStyle.Maximized,
            UseShellExecute = true,
            CreateNoWindow = false,
            LoadUserProfile = true
        };

        // Process.Start can return null, for example when the shell reuses an existing process;
        // the error is logged and WaitForExit is skipped through the null-conditional.
        var reqProcess = Process.Start(startInfo);
        if (reqProcess == null)
        {
            _log.LogError("Não foi possível criar o novo processo para envio de email de cobranca!");
        }
        reqProcess?.WaitForExit();
    }

    public void ProcessarEnvioEmailCobranca()
    {
        // Sets pt-BR on both the WinForms application and the current thread, so dates and numbers
        // formatted downstream use Brazilian conventions.
        System.Windows.Forms.Application.CurrentCulture = new CultureInfo("pt-BR");
        CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            
        var empresaLogada = this.Resolve<IEmpresaLogada>();
        var companyDb = empresaLogada.CompanyDb;
        var servicoEmpresa = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();
        List<EmpresaLocal> empresas = servicoEmpresa.ObterPor(companyDb);

        // Two separate early returns tell "no companies configured for this database" apart from
        // "companies exist but none sends anything".
        if (!empresas.Any())
        {
            _log.LogInformation($"Nenhum empresa esta configurada no banco de dados [{companyDb}]!");
            return;
        }

        // A company is kept if any one of the three delivery flags is set.
        empresas = empresas.Where(x => x.EnviarBoleto || x.EnviarDanfe || x.EnviarXml).ToList();
        if (!empresas.Any())
        {
            _log.LogInformation("Nenhum empresa esta configurada envio de [boletos / DANFE / XML] por E-mail");
            return;
        }

        var serviceBoletoCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
        var serviceDocumentosImpressao = this.Resolve<IServicoDeDocumentoImpressao>();
        var servicoEmail = this.Resolve<IServicoDeEnvioDeEmail>();

        foreach (var empresa in empresas)
        {
            // Boletos are requested for every company that survives the filter above.
            var boletosParaEnvio = serviceBoletoCobranca.ObterBoletosParaProcesso(empresa, ProcessoDoServicoEnum.EnviarEmail);
            if (boletosParaEnvio.Any())
            {
                _log.LogInformation($"Iniciando o envio de boletos por email, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                // The shared boleto service is flagged as called by the service, and its error
                // output is routed to ExibirEGravarLogDoServico before each send.
                serviceBoletoCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                serviceBoletoCobranca.LogDeErroServico = ExibirEGravarLogDoServico;
                serviceBoletoCobranca.EnviarBoletoPorEmail(boletosParaEnvio, empresa, chamadoPeloServico: true);
                _log.LogInformation($"Fim do envio de boletos por email, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                if (empresa.EnviarMensagemWatsApp)
                {
                    _log.LogInformation($"Iniciando o envio de boletos por WhatsApp, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                    serviceBoletoCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                    serviceBoletoCobranca.LogDeErroServico = ExibirEGravarLogDoServico;
                    // The WhatsApp send reuses the same boleto list that was just emailed, and
                    // only runs when boletos were found.
                    serviceBoletoCobranca.EnviarBoletoPorWhatsApp(boletosParaEnvio, empresa);
                    _log.LogInformation($"Fim do envio de boletos por WhatsApp, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                }
            }
            else
            {
                _log.LogInformation($"Nenhum boleto encontrado para o envio, na empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
            }

            // Companies with only boleto delivery stop here, so the document query runs only when
            // DANFE or XML delivery is enabled.
            if (!empresa.EnviarDanfe && !empresa.EnviarXml)
                continue;

            var documentosImpressaoParaEnvio = serviceDocumentosImpressao.ObterDocumentosParaProcesso(empresa, ProcessoDoServicoEnum.EnviarEmail, true);
            if (documentosImpressaoParaEnvio.Any())
            {
                _log.LogInformation($"Iniciando o envio dos DANFEs por email, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                serviceBoletoCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                serviceBoletoCobranca.LogDeErroServico = ExibirEGravarLogDoServico;
                servicoEmail.EnviarEmailsDanfeXml(empresa, documentosImpressaoParaEnvio, true);
                _log.LogInformation($"Fim do envio dos DANFEs por email, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                if (empresa.EnviarMensagemWatsApp)
                {
                    // Resolved per company, and only when WhatsApp delivery is enabled and
                    // documents exist.
                    var servicoWa = this.Resolve<IServicoWhatsAppMensagem>();
                    _log.LogInformation($"Iniciando o envio dos DANFEs por WhatsApp, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                    serviceBoletoCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                    serviceBoletoCobranca.LogDeErroServico = ExibirEGravarLogDoServico;
                    servicoWa.EnviarMensagemDanfeXml(empresa, documentosImpressaoParaEnvio, true);
                    _log.LogInformation($"Fim do envio dos DANFEs por WhatsApp, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                }
            }
            else
            {
                _log.LogInformation($"Nenhum DANFE encontrado para o envio por email, na empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
            }
        }

        // Collects generation 0 only, once after all companies have been processed.
        GC.Collect(0);
    }

    /// <summary>
    /// Classifies messages by the substring "Erro:". A message containing it is recorded through
    /// GravarLogCasoNecessario and logged as an error, and any other message is logged as
    /// information. When objException is not null it must be an Exception, because it is cast to
    /// one.
    /// </summary>
    private void ExibirEGravarLogDoServico(string mensagemErro, object? objException)
    {
        if (mensagemErro.Contains("Erro:"))
        {
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro, "");

            if (objException != null)
                _log.LogError((Exception)objException, mensagemErro);
            else
                _log.LogError(mensagemErro);
        }
        else
            _log.LogInformation(mensagemErro);
    }
    #endregion

    #region Designer
    private IContainer? components = null;

    /// <summary>
    /// Follows the designer dispose pattern: the components container is disposed only on explicit
    /// disposal, then the base class cleans up.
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
    /// Designer initialization; the constructor later sets the same ServiceName from the
    /// definition.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ServiceName = "BankPlusEnvioDeEmail";
    }
    #endregion
}
