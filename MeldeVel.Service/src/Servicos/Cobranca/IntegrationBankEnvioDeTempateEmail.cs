/*
 * Runs as a Windows service that, on a timed interval, starts a second copy of its own executable
 * with the ProcessoEnvioDeTempateEmail argument and waits for it to finish.
 * ProcessarEnvioEmailTemplate is the per-run work: it goes through each configured SAP database
 * and company and asks the billing-slip service for slips tied to active "slip about to fall due"
 * email templates. OnStart launches a BackgroundWorker whose DoWork passes ExecutarEnvioDeEmail to
 * ProcessoDoServico.ExecutarInfinitamente. OnStop cancels that worker and blocks until it ends.
 * _ultimaExecucao and _servicoProcessamentoLogs are the state shared between these steps.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Infra.BancoDeDados.Cobranca;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class IntegrationBankEnvioDeTempateEmail : ServiceBase
    {
        /// <summary>
        /// Set only by SetaConfiguracaoBanco, so every use goes through the null-conditional
        /// operator in case configuration failed first.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;

        /// <summary>
        /// Command-line argument handed to the child process started by
        /// AbrirNovoProcessoParaServico.
        /// </summary>
        public const string ProcessoEnvioDeTempateEmail = "--mult-envio-email-template";

        /// <summary>
        /// Starts at DateTime.MinValue and is reset after every launch attempt, whether it
        /// succeeded or failed. EhHoraDeExecutar compares the configured interval against it.
        /// </summary>
        private DateTime _ultimaExecucao;

        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankEnvioDeTempateEmail).Name);
        /// <summary>
        /// Cancellation support is required for the CancelAsync call in OnStop to be accepted.
        /// </summary>
        private readonly BackgroundWorker
             _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Registration data for the service host; it names the monitor service as a dependency.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusEnvioDeTemplateEmail",
            ClasseDoServico = typeof(IntegrationBankEnvioDeTempateEmail),
            Commando = "--enviatemplateemail",
            NomeDeExibicao = "BankPlus [Envio de Template Email]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        public IntegrationBankEnvioDeTempateEmail()
        {
            // InitializeComponent assigns a designer ServiceName, which the next line replaces
            // with the registered name.
            InitializeComponent();
            ServiceName = DefinicaoDeServico.NomeDoServico;
            // Called with no company, so the default database configuration applies and the logs
            // service is resolved before any handler can need it.
            SetaConfiguracaoBanco();
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Only logs completion. The catch exists only in case logging itself throws.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info($"Serviço de Envio de Email [Completed]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, $"Erro no Serviço de Envio de Email [{ex.Message}]");
                Log.Fatal(ex);
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Log.Info($"Serviço de Envio de Email [INICIANDO]");
                // Returns at once; the loop runs on the worker thread. Calling it while the worker
                // is busy throws, and the catch below logs that.
                _backgroundWorker.RunWorkerAsync();
                Log.Info($"Serviço de Envio de Email [INICIADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, $"Erro ao iniciar serviço [{ex.Message}]");
                Log.Fatal($"Erro ao iniciar serviço", ex);
            }

            // Reached even when starting the worker failed, so the service still reports as
            // started.
            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any exception escaping the infinite loop ends DoWork here. It is logged, and the
                // worker then raises RunWorkerCompleted.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarEnvioDeEmail);
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, $"Erro ao executar os processos [{ex.Message}]");
                Log.Fatal($"Erro ao executar os processos", ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info($"Serviço de Envio de Email [PARANDO]");
                _backgroundWorker.WorkerSupportsCancellation = true;
                // CancelAsync only sets CancellationPending. The loop must notice the flag and
                // return itself.
                _backgroundWorker.CancelAsync();
                // Polls every 200 ms until the worker stops. A child process still running inside
                // WaitForExit keeps this shutdown waiting.
                do
                {
                    Thread.Sleep(200);
                }
                while (_backgroundWorker.IsBusy);
                Log.Info($"Serviço de Envio de Email [PARADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, $"Erro ao iniciar serviço [{ex.Message}]");
                Log.Fatal($"Erro ao iniciar serviço", ex);
            }

            base.OnStop();
        }

        private void ExecutarEnvioDeEmail()
        {
            try
            {
                // Returns without doing anything until the configured interval has passed since
                // _ultimaExecucao.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoEnvioTemplateEmail, _ultimaExecucao))
                    return;
                AbrirNovoProcessoParaServico();
                // Set after WaitForExit returns, so the next interval counts from the end of the
                // child run, not its start.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Also set on failure, so the next interval check counts from the failed attempt
                // instead of retrying on the very next cycle.
                _ultimaExecucao = DateTime.Now;
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, $"Erro: Houve um erro ao enviar [{ex.Message}]");
                Log.Error($"Houve um erro ao tentar Enviar", ex);
            }
        }

        private void AbrirNovoProcessoParaServico()
        {
            // The child runs the same executable as this service.
            string assembleyPath = Assembly.GetExecutingAssembly().Location;
            ProcessStartInfo startInfo = new ProcessStartInfo
                (assembleyPath, ProcessoEnvioDeTempateEmail)
            { WindowStyle = ProcessWindowStyle.Maximized, UseShellExecute = true, CreateNoWindow = false, LoadUserProfile = true };

            // With UseShellExecute, Start may return null when no new process was created. That
            // case is logged and the wait is skipped.
            Process p = Process.Start(startInfo);
            if (p == null)
            {
                Log.Error("Não foi possível criar o novo processo para envio de template email de cobranca!");
            }
            // Blocks the worker thread, so runs never overlap.
            p?.WaitForExit();
        }

        /// <summary>
        /// Sets up culture and database configuration, then for each configured database loads its
        /// companies and their eligible templates and requests the matching slips. Per-database
        /// failures are handled by validation and logging, and that database is skipped.
        /// </summary>
        public void ProcessarEnvioEmailTemplate()
        {
            // pt-BR culture affects how dates and numbers are formatted, for example dataVenciento
            // in the log messages.
            System.Windows.Forms.Application.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            SetaConfiguracaoBanco();
            List<BancoDeDadosSap> bancoDeDadosSaps = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            var todasAsVersoes = this.CurrentKernel().Resolve<ITodasAsVersaoDoBancoDeDados>();
            // Database names are trimmed before the lookup of which ones have version records.
            var bancosComRegistroNaBase = todasAsVersoes.ObterSeExistirPor(bancoDeDadosSaps.Select(c => c.BancoDeDados.Trim()).ToList());

            var servicoDeEstrutruaDeBanco = this.CurrentKernel().Resolve<ServicoDeEstrutruaDeBanco>();

            int indice = 0;
            foreach (BancoDeDadosSap bancosDeDadosSap in bancoDeDadosSaps)
            {
                // Counts every database, including ones that fail validation. The first one uses
                // the configuration set a few lines above, and every later one is reconfigured.
                indice++;
                var validado = servicoDeEstrutruaDeBanco
                    .ValidaSeOBancoDeDadosEhValido(bancosDeDadosSap, bancosComRegistroNaBase, Log, _servicoProcessamentoLogs, DefinicaoDeServico);
                if (!validado)
                    continue;

                if (indice > 1)
                {
                    EmpresaLocal empresaTemp = new EmpresaLocal()
                    {
                        BancoDeDados = bancosDeDadosSap.BancoDeDados,
                    };
                    // A temporary EmpresaLocal carrying only the database name points the
                    // connection at this database before its services are resolved.
                    SetaConfiguracaoBanco(servicoDeEstrutruaDeBanco, empresaTemp);
                }

                var servicoDeEmpresaLocal = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();
                var empresas = servicoDeEmpresaLocal.ObterPor(bancosDeDadosSap.BancoDeDados);
                if (!empresas.Any())
                {
                    Log.Info("Nenhum empresa esta configurada no banco de dados [" + bancosDeDadosSap.BancoDeDados + "]!");
                    continue;
                }

                var servicoBoletoCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                var servicoTemplastEmail = this.Resolve<IServicoDeTemplateEmail>();
                // Only the "about to fall due" template type is eligible for sending.
                var tiposTemplatesParaEnvioBoletos = new List<TemplateEmailTipoEnum>()
                {
                    TemplateEmailTipoEnum.EnvioDeEmailBoletoAVencer //Boletos a vencer que será enviado para cobranca
                };
                foreach (var empresaLocal in empresas)
                {
                    // Keeps templates that are active and whose type is in the list above.
                    var templatesEmail = servicoTemplastEmail.ObterTemplateEmailPor(empresaLocal.Codigo)
                       .Where(c => !c.Inativo && tiposTemplatesParaEnvioBoletos.Contains(c.TipoEnum))
                       .ToList();

                    if (!templatesEmail.Any())
                    {
                        string mensagemDeNenhum = string.Format("Nenhum Template encontrado para empresa [{0}] - [{1}] para o envio.",
                            empresaLocal.Codigo, empresaLocal.NomeDaEmpresa);
                        Log.Info(mensagemDeNenhum);
                        continue;
                    }

                    foreach (TemplateEmail templateEmail in templatesEmail)
                    {
                        // Templates without automatic sending enabled are skipped.
                        if (!templateEmail.DiasParaEnvioAutomatico) continue;

                        // With NumeroDiasParaEnvio = 3, this is three days before now, passed
                        // through FirstHour. It is used only in the "none found" message; the
                        // query receives the template and company instead.
                        DateTime dataVenciento = DateTime.Now.AddDays(templateEmail.NumeroDiasParaEnvio * -1).FirstHour();
                        Log.Info(string.Format("Iniciando o envio de boletos, da empresa [{0} - {1}]", empresaLocal.Codigo, empresaLocal.NomeDaEmpresa));

                        // Flags and the error callback are set on the resolved service before each
                        // query, so its errors are routed to ExibirEGravarLogDoServico.
                        servicoBoletoCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                        servicoBoletoCobranca.LogDeErroServico = ExibirEGravarLogDoServico;

                        var boletos = servicoBoletoCobranca.ObterBoletosParaEnvioEmailTemplate(templateEmail, empresaLocal);
                        if (!boletos.Any())
                            Log.Info(string.Format("Nenhum boleto encontrado com vencimento [{0}] para o envio, empresa [{1} - {2}]", dataVenciento, empresaLocal.Codigo, empresaLocal.NomeDaEmpresa));
                    }
                }

                // Requests a generation-0 collection after each database.
                GC.Collect(0);
            }
        }

        /// <summary>
        /// Messages containing "Erro:" are persisted through the logs service and written as
        /// errors. All other messages are logged at Info level only.
        /// </summary>
        private void ExibirEGravarLogDoServico(string mensagemErro)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro);
                Log.Error(mensagemErro);
                return;
            }
            Log.Info(mensagemErro);
        }

        /// <summary>
        /// A null service is resolved fresh, and a null company selects the default configuration.
        /// Every call also re-resolves _servicoProcessamentoLogs, so it follows the database just
        /// configured.
        /// </summary>
        private void SetaConfiguracaoBanco(ServicoDeEstrutruaDeBanco servicoDeEstrutruaDeBanco = null, EmpresaLocal empresaLocal = null)
        {
            servicoDeEstrutruaDeBanco = servicoDeEstrutruaDeBanco ?? this.Resolve<ServicoDeEstrutruaDeBanco>();
            servicoDeEstrutruaDeBanco.SetaConfiguracaoBanco(Log, empresaLocal);
            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container needs disposing; the BackgroundWorker is not added to
            // it.
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "IntegrationBankEnvioDeTemplateEmail";
        }

        #endregion
    }
}
