/*
 * A Windows service that runs a background loop which, when the schedule allows, starts a second
 * copy of the current executable with a template-email argument and waits for it to finish.
 * OnStart launches the BackgroundWorker, whose DoWork hands ExecutarEnvioDeEmail to
 * ProcessoDoServico.ExecutarInfinitamente, and OnStop cancels the worker and polls until it is
 * idle. _ultimaExecucao is shared between runs so the schedule check can compare against the
 * previous run. ProcessarEnvioEmailTemplate walks the logged company's records and their active
 * TituloBancario templates and asks the billing service for the boletos of each automatic
 * template. Failures go both to a LiteDb-backed logger and to GravarLogCasoNecessario.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class BankPlusEnvioDeTempateEmail : ServiceBase
    {
        /// <summary>
        /// Static so the name, command switch and dependency on the monitor service can be read
        /// without an instance; ServiceName is taken from here in the constructor.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new()
        {
            NomeDoServico = "BankPlusEnvioDeTemplateEmail",
            ClasseDoServico = typeof(BankPlusEnvioDeTempateEmail),
            Commando = "--enviatemplateemail",
            NomeDeExibicao = "BankPlus [Envio de Template Email]",
            ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico,
        };

        private readonly IServicoProcessamentoLogs _servicoProcessamentoLogs;

        private readonly BackgroundWorker _backgroundWorker = new() { WorkerSupportsCancellation = true };
        /// <summary>
        /// Passed as the first argument when AbrirNovoProcessoParaServico starts the child copy of
        /// this executable.
        /// </summary>
        public const string ProcessoEnvioDeTempateEmail = "--mult-envio-email-template";
        /// <summary>
        /// Holds the previous run's time; default(DateTime) until the first run, and it is updated
        /// on success and on failure alike.
        /// </summary>
        private DateTime _ultimaExecucao;
        private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
        private readonly ILogger<BankPlusEnvioDeTempateEmail> _log;
        private IContainer components = null;

        public BankPlusEnvioDeTempateEmail()
        {
            //Obtendo serviço para buscar informações
            var informacoesAmbiente = this.Resolve<IInformacoesAmbiente>();
            _servicoDeConexao = informacoesAmbiente.ServicoDeConexao;

            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

            // The logger writes into this LiteDb repository at Debug level and above, so every
            // _log call below is persisted there.
            RepositorioLiteDb<EventoLog> todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();
            var loggerFactory = LoggerFactory.Create(c =>
            {
                c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug);
            });
            _log = loggerFactory.CreateLogger<BankPlusEnvioDeTempateEmail>();

            this.InitializeComponent();
            // Must run after InitializeComponent, which assigns a different ServiceName; this
            // assignment overrides it with the definition's name.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            // Handlers are attached once here; OnStart only calls RunWorkerAsync.
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _log.LogInformation("Serviço de Envio de Email [Completed]");
            }
            catch (Exception ex)
            {
                var msgError = "Erro no Serviço de Envio de Email [" + ex.Message + "]";
                _log.LogError(ex, msgError);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msgError);
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                _log.LogInformation("Serviço de Envio de Email [INICIANDO]");

                _backgroundWorker.RunWorkerAsync();

                _log.LogInformation("Serviço de Envio de Email [INICIADO]");
            }
            catch (Exception ex)
            {
                var msgError = "Erro ao iniciar serviço [" + ex.Message + "]";
                _log.LogError(ex, msgError);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msgError);
            }
            // Reached whether or not starting the worker threw, since the exception is only
            // logged.
            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarEnvioDeEmail);
            }
            catch (Exception ex)
            {
                var msgError = "Erro ao executar os processos [" + ex.Message + "]";
                _log.LogError(ex, msgError);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msgError);
            }
        }

        protected override void OnStop()
        {
            try
            {
                _log.LogInformation("Serviço de Envio de Email [PARANDO]");

                // CancelAsync throws if cancellation is not supported, so the flag is set again
                // before calling it.
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();
                // do-while sleeps at least once, 200 ms, even when the worker is already idle,
                // then keeps polling IsBusy until DoWork returns.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                _log.LogInformation("Serviço de Envio de Email [PARADO]");
            }
            catch (Exception ex)
            {
                string msgError = "Erro ao iniciar serviço [" + ex.Message + "]";
                _log.LogError(ex, msgError);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msgError);
            }
            base.OnStop();
        }

        private void ExecutarEnvioDeEmail()
        {
            try
            {
                // Returns without touching _ultimaExecucao, so the next iteration checks again
                // against the same last-run time.
                if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao))
                {
                    return;
                }
                // Blocks until the child process exits, so _ultimaExecucao records the end of the
                // run rather than its start.
                AbrirNovoProcessoParaServico();

                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception e)
            {
                // Setting the time on failure as well means an error counts as a run for
                // scheduling, instead of being retried on the very next check.
                _ultimaExecucao = DateTime.Now;
                var msgError = "Erro: Houve um erro ao enviar [" + e.Message + "]";
                _log.LogError(e, msgError);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, msgError);
            }
        }

        private void AbrirNovoProcessoParaServico()
        {
            var exeAtualDoServico = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Produces, for example, "--mult-envio-email-template
            // <ServiceIdExeArgumentName>=<connection Id>", so the child knows both the task and
            // which connection to use.
            var argsStr = $"{ProcessoEnvioDeTempateEmail} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";

            var startInfo = new ProcessStartInfo(exeAtualDoServico, argsStr)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true,
            };
            // Process.Start can return null with UseShellExecute; that case is only logged, and
            // the null-conditional below skips the wait.
            var processoDoServicoEmExecucao = Process.Start(startInfo);
            if (processoDoServicoEmExecucao == null)
            {
                _log.LogError("Não foi possível criar o novo processo para envio de template email de cobranca!");
            }
            // Waiting here keeps runs from overlapping, because the worker cannot reach the next
            // schedule check until the child exits.
            processoDoServicoEmExecucao?.WaitForExit();
        }


        public void ProcessarEnvioEmailTemplate()
        {
            // Both cultures are set to pt-BR, which governs how dates such as dataVencimentoBoleto
            // are formatted in the log messages.
            Application.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            var codigoEmpresa = this.Resolve<IEmpresaLogada>().CompanyDb;
            var servDeEmpresa = AppExtentions.CurrentKernel(this).Resolve<IServicoDeEmpresaLocal>();

            var empresas = servDeEmpresa.ObterPor(codigoEmpresa);
            // With no company found for the code the method logs and returns before resolving the
            // billing services.
            if (!empresas.Any())
            {
                _log.LogInformation("Nenhum empresa esta configurada no banco de dados [" + codigoEmpresa + "]!");
                return;
            }

            var servEnvioEmail = this.Resolve<IServicoDeBoletoDeCobranca>();
            var servEnvioTemplateEmail = this.Resolve<IServicoDeTemplateEmail>();

            // Only templates of type TituloBancario are used. Inactive templates are filtered out
            // below.
            var tiposTemplatesParaEnvioBoletos = new List<TemplateEmailTipoEnum>()
            {
                TemplateEmailTipoEnum.TituloBancario,
            };

            foreach (var empresa in empresas)
            {
                // Only templates with Inativo false and a type in the list above are kept; a
                // company with none is logged and skipped.
                var templatesEmail = servEnvioTemplateEmail.ObterTemplateEmailPor(empresa.Codigo)
                    .Where(c => c.Inativo == false && tiposTemplatesParaEnvioBoletos.Contains(c.TipoEnum)).ToList();
                if (!templatesEmail.Any())
                {
                    var msg = $"Nenhum Template encontrado para empresa [{empresa.Codigo}] - [{empresa.NomeDaEmpresa}] para o envio.";
                    _log.LogInformation(msg);
                    continue;
                }

                foreach (var template in templatesEmail)
                {
                    // Templates without automatic sending are skipped silently.
                    if (!template.DiasParaEnvioAutomatico)
                    {
                        continue;
                    }

                    // Goes back NumeroDiasParaEnvio days from now, so 3 gives the day three days
                    // ago; the value only appears in the log message, and the boleto query
                    // receives the template itself.
                    var dataVencimentoBoleto = DateTime.Now.AddDays(template.NumeroDiasParaEnvio * -1).FirstHour();
                    _log.LogInformation($"Iniciando o envio de boletos, da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                    // These are set on the shared service instance before each query, so every
                    // call runs flagged as coming from this service and reports through
                    // ExibirEGravarLogDoServico.
                    servEnvioEmail.ChamadoPeloServicoDeEnvioDeEmail = true;
                    servEnvioEmail.LogDeErroServico = ExibirEGravarLogDoServico;

                    var boletos = servEnvioEmail.ObterBoletosParaEnvioEmailTemplate(template, empresa);
                    if (!boletos.Any())
                        _log.LogInformation($"Nenhum boleto encontrado com vencimento [{dataVencimentoBoleto}] para o envio, empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                }
            }

            // Requests collection of generation 0 only.
            GC.Collect(0);
        }

        private void ExibirEGravarLogDoServico(string mensagemErro, object objException)
        {
            // Routing depends on the text alone: a message containing "Erro:" is persisted and
            // logged as an error, anything else becomes an information entry.
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro);

                // objException is cast to Exception only when present; otherwise the error is
                // logged from the message alone.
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
            // components is created in InitializeComponent and is released here only on explicit
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "IntegrationBankEnvioDeTemplateEmail";
        }
    }
}
