/*
 * Windows service that, on a timer, starts another copy of its own executable with the
 * ProcessoEnvioDeEmailCobranca argument and waits for it to exit. ProcessarEnvioEmailCobranca
 * sends billing slips (boletos) and DANFE/XML documents by email, and optionally WhatsApp, for
 * every configured database and company. OnStart runs a BackgroundWorker whose DoWork hands
 * ExecutarEnvioDeEmail to ProcessoDoServico.ExecutarInfinitamente. That method launches the child
 * process when EhHoraDeExecutar allows, based on _ultimaExecucao. OnStop cancels the worker and
 * waits until it is no longer busy. SetaConfiguracaoBanco applies the database settings and
 * refreshes _servicoProcessamentoLogs, which every error path uses with a null check.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Service.Configuration;
using log4net;

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class IntegrationBankEnvioDeEmail : ServiceBase
    {
        //Constantes
        private static readonly ILog Log =
            LogManager.GetLogger(typeof(IntegrationBankEnvioDeEmail).Name);
        /// <summary>
        /// Service registration data: the internal service name, the command-line switch, the
        /// display name, and a dependency on the monitor service's name.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusEnvioDeEmail",
            ClasseDoServico = typeof(IntegrationBankEnvioDeEmail),
            Commando = "--enviaemail",
            NomeDeExibicao = "BankPlus [Envio de Email]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };
        /// <summary>
        /// Set by SetaConfiguracaoBanco. Every error handler calls it with ?., so while it is null,
        /// errors reach only log4net.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;

        /// <summary>
        /// Command-line argument given to the child process started by
        /// AbrirNovoProcessoParaServico.
        /// </summary>
        public const string ProcessoEnvioDeEmailCobranca = "--mult-envio-email-cobranca";
        /// <summary>
        /// Last launch time passed to EhHoraDeExecutar. It starts as DateTime.MinValue and is
        /// updated after both successful and failed attempts.
        /// </summary>
        private DateTime _ultimaExecucao;
        /// <summary>
        /// Cancellation is enabled so that OnStop can call CancelAsync.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker {WorkerSupportsCancellation = true};
        private IContainer components = null;

        public IntegrationBankEnvioDeEmail()
        {
            // InitializeComponent sets ServiceName to "IntegrationBankEnvioDeEmail", so the
            // assignment below must come after it to leave the name from DefinicaoDeServico in
            // place.
            InitializeComponent();
            ServiceName = DefinicaoDeServico.NomeDoServico;
            // Runs before the handlers are attached, so _servicoProcessamentoLogs is resolved
            // before any worker code can log through it.
            SetaConfiguracaoBanco();

            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Only logs that the worker finished. The Result and Error in the event args are not
        /// inspected.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Envio de Email [Completed]");
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                    DefinicaoDeServico.NomeDoServico, exception, $"Erro no Serviço de Envio de Email [{exception.Message}]", "");

                Log.Fatal(exception);
            }
        }

        /// <summary>
        /// RunWorkerAsync returns at once, so both "INICIANDO" and "INICIADO" are logged before any
        /// sending work runs. If it throws, the exception is logged and base.OnStart still runs.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                Log.Info("Serviço de Envio de Email [INICIANDO]");
                
                _backgroundWorker.RunWorkerAsync();

                Log.Info("Serviço de Envio de Email [INICIADO]");
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                    DefinicaoDeServico.NomeDoServico, exception, $"Erro ao iniciar serviço [{exception.Message}]", "");

                Log.Fatal("Erro ao iniciar serviço", exception);
            }

            base.OnStart(args);
        }

        /// <summary>
        /// Runs on a thread-pool thread. An exception that escapes ExecutarInfinitamente is logged
        /// here and ends DoWork, which makes IsBusy false and lets the OnStop loop exit.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarEnvioDeEmail);
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                    DefinicaoDeServico.NomeDoServico, exception, $"Erro ao executar os processos [{exception.Message}]", "");

                Log.Fatal("Erro ao executar os processos", exception);
            }
        }

        /// <summary>
        /// Blocks the service stop until the worker finishes. The current iteration can include
        /// waiting for a running child process to exit.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                Log.Info("Serviço de Envio de Email [PARANDO]");

                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();

                // Polls every 200 ms. The do-while sleeps at least once, even if the worker is
                // already idle.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Envio de Email [PARADO]");
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                    DefinicaoDeServico.NomeDoServico, exception, $"Erro ao iniciar serviço [{exception.Message}]", "");

                Log.Fatal("Erro ao iniciar serviço", exception);
            }

            base.OnStop();
        }

        /// <summary>
        /// One iteration of the endless loop. When it is time, it starts the child process and
        /// records the time only after the child has exited, because AbrirNovoProcessoParaServico
        /// waits for it.
        /// </summary>
        private void ExecutarEnvioDeEmail()
        {
            try
            {
                if (IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoEnvioEmail, _ultimaExecucao))
                {
                    AbrirNovoProcessoParaServico();

                    _ultimaExecucao = DateTime.Now;
                }
            }
            catch (Exception exception)
            {
                // Also updated on failure, so a failed launch is timed from this moment instead of
                // being retried on the very next iteration.
                _ultimaExecucao = DateTime.Now;

                _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                    DefinicaoDeServico.NomeDoServico, exception, $"Erro: Houve um erro ao tentar processar [{exception.Message}]", "");

                Log.Error("Houve um erro ao tentar processar", exception);
            }
        }

        /// <summary>
        /// Starts the current assembly's executable again with ProcessoEnvioDeEmailCobranca through
        /// the shell. WaitForExit blocks the worker thread, so this instance never runs two
        /// children at once.
        /// </summary>
        private void AbrirNovoProcessoParaServico()
        {
            var exePath = Assembly.GetExecutingAssembly().Location;
            var startInfo =
                new ProcessStartInfo(exePath, ProcessoEnvioDeEmailCobranca)
                {
                    WindowStyle = ProcessWindowStyle.Maximized, UseShellExecute = true, CreateNoWindow = false
                };
            startInfo.LoadUserProfile = true;

            var proc = Process.Start(startInfo);
            // Process.Start can return null when the shell does not start a new process. In that
            // case the error is logged and nothing is waited on.
            if (proc == null)
            {
                Log.Error("Não foi possível criar o novo processo para envio de email de cobranca!");
            }

            proc?.WaitForExit();
        }

        /// <summary>
        /// Runs the actual sending. Both the WinForms culture and the thread culture are set to
        /// pt-BR, and then the base database configuration is applied. Version information for all
        /// configured database names (trimmed) is loaded once, and each database is then handled in
        /// turn.
        /// </summary>
        public void ProcessarEnvioEmailCobranca()
        {
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            SetaConfiguracaoBanco();

            var bancosDeDados =
                ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            var servicoResolver = AppExtentions.CurrentKernel(this).Resolve<ITodasAsVersaoDoBancoDeDados>();
            var todosAsVersoesDoBanco =
                servicoResolver.ObterSeExistirPor(bancosDeDados.Select(x =>
                        x.BancoDeDados.Trim())
                    .ToList());

            var servicoDeEstruturaDeBanco = AppExtentions.CurrentKernel(this).Resolve<ServicoDeEstrutruaDeBanco>();
            // Incremented before validation, so it always holds the 1-based position of
            // bancoDeDadosSap, even when a database is skipped. For the third database it is 3,
            // and bancosDeDados[2] is that same entry.
            var indiceBanco = 0;
            foreach (var bancoDeDadosSap in bancosDeDados)
            {
                indiceBanco++;
                if (!servicoDeEstruturaDeBanco.ValidaSeOBancoDeDadosEhValido(
                        bancoDeDadosSap, todosAsVersoesDoBanco, Log, _servicoProcessamentoLogs,
                        DefinicaoDeServico))
                {
                    continue;
                }

                // The first database uses the configuration applied at the start of the method.
                // Every later one is reconfigured using an EmpresaLocal that carries that
                // database's name.
                if (indiceBanco > 1)
                {
                    var empresaLocalSetar =
                        new EmpresaLocal() {BancoDeDados = bancosDeDados[indiceBanco - 1].BancoDeDados};

                    SetaConfiguracaoBanco(servicoDeEstruturaDeBanco, empresaLocalSetar);
                }

                var empresasConfiguradas =
                    AppExtentions.CurrentKernel(this).Resolve<IServicoDeEmpresaLocal>()
                        .ObterPor(bancosDeDados[indiceBanco - 1].BancoDeDados);

                if (!empresasConfiguradas.Any())
                {
                    Log.Info($"Nenhum empresa esta configurada no banco de dados [{bancosDeDados[indiceBanco - 1].BancoDeDados}]!");
                    continue;
                }

                // Keeps only the companies that send at least one of boleto, DANFE or XML. A
                // company with none of these flags is never processed.
                empresasConfiguradas = empresasConfiguradas.Where(x =>
                    x.EnviarBoleto || x.EnviarDanfe || x.EnviarXml).ToList();
                if (!empresasConfiguradas.Any())
                {
                    Log.Info($"Nenhum empresa esta configurada envio de [boletos / DANFE / XML] por E-mail");
                    continue;
                }

                // Resolved once per database, after any reconfiguration, and shared by all that
                // database's companies.
                var servicoBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();
                var servicoDeDocumentoImpressao = this.Resolve<IServicoDeDocumentoImpressao>();
                var servicoDeEnvioDeEmail = this.Resolve<IServicoDeEnvioDeEmail>();

                foreach (var empresa in empresasConfiguradas)
                {
                    // Boletos are queried for every remaining company, whichever of the three
                    // flags it has set.
                    var boletosParaEnvio = servicoBoletoDeCobranca
                        .ObterBoletosParaProcesso(empresa, ProcessoDoServicoEnum.EnviarEmail);
                    if (boletosParaEnvio.Any())
                    {
                        Log.Info($"Iniciando o envio de boletos por email, " +
                                 $"da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                        // The flag and the error callback are set on servicoBoletoDeCobranca
                        // before each send. The callback sends its messages to
                        // ExibirEGravarLogDoServico.
                        servicoBoletoDeCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                        servicoBoletoDeCobranca.LogDeErroServico = ExibirEGravarLogDoServico;
                        servicoBoletoDeCobranca.EnviarBoletoPorEmail(boletosParaEnvio,
                            empresa, null, null, true);

                        Log.Info($"Fim do envio de boletos por email, " +
                                 $"da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                        // WhatsApp reuses the same boleto list that was just sent by email.
                        if (empresa.EnviarMensagemWatsApp)
                        {
                            Log.Info($"Iniciando o envio de boletos por WhatsApp, " +
                                     $"da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                            servicoBoletoDeCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                            servicoBoletoDeCobranca.LogDeErroServico = ExibirEGravarLogDoServico;
                            servicoBoletoDeCobranca.EnviarBoletoPorWhatsApp(boletosParaEnvio,
                                empresa, null, null, true);

                            Log.Info($"Fim do envio de boletos por WhatsApp, " +
                                     $"da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                        }
                    }
                    else
                    {
                        Log.Info($"Nenhum boleto encontrado para o envio, na empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                    }

                    // A company that sends boletos only stops here and does not query documents.
                    if (!empresa.EnviarDanfe && !empresa.EnviarXml)
                    {
                        continue;
                    }

                    var documentosParaEnvio = servicoDeDocumentoImpressao
                        .ObterDocumentosParaProcesso(empresa, ProcessoDoServicoEnum.EnviarEmail, true);
                    if (documentosParaEnvio.Any())
                    {
                        Log.Info($"Iniciando o envio dos DANFEs por email, " +
                                 $"da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                        servicoBoletoDeCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                        servicoBoletoDeCobranca.LogDeErroServico = ExibirEGravarLogDoServico;
                        servicoDeEnvioDeEmail.EnviarEmailsDanfeXml(empresa, documentosParaEnvio, true);

                        Log.Info($"Fim do envio dos DANFEs por email, " +
                                 $"da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                        if (empresa.EnviarMensagemWatsApp)
                        {
                            // Resolved only for companies that have WhatsApp enabled and documents
                            // to send.
                            var servicoWatsApp = this.Resolve<IServicoWhatsAppMensagem>();
                            Log.Info($"Iniciando o envio dos DANFEs por WhatsApp, " +
                                     $"da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");

                            servicoBoletoDeCobranca.ChamadoPeloServicoDeEnvioDeEmail = true;
                            servicoBoletoDeCobranca.LogDeErroServico = ExibirEGravarLogDoServico;
                            servicoWatsApp.EnviarMensagemDanfeXml(empresa, documentosParaEnvio, true);

                            Log.Info($"Fim do envio dos DANFEs por WhatsApp, " +
                                     $"da empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                        }
                    }
                    else
                    {
                        Log.Info($"Nenhum DANFE encontrado para o envio por email, " +
                                 $"na empresa [{empresa.Codigo} - {empresa.NomeDaEmpresa}]");
                    }
                }

                // Requests a generation-0 collection after each database that reaches the company
                // loop.
                GC.Collect(0);
            }
        }

        /// <summary>
        /// Callback used by the sending services. A message that contains "Erro:" (case-sensitive)
        /// is stored through _servicoProcessamentoLogs and logged as an error. Any other message is
        /// logged as info only.
        /// </summary>
        private void ExibirEGravarLogDoServico(string mensagemErro)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                    DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro, "");
                Log.Error(mensagemErro);
            }
            else
                Log.Info(mensagemErro);
        }
        
        /// <summary>
        /// With no arguments, it resolves the structure service and applies the default
        /// configuration with a null EmpresaLocal. The logs service is resolved again afterwards,
        /// so it is always obtained after the newest database settings have been applied.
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
            components = new Container();
            ServiceName = "IntegrationBankEnvioDeEmail";
        }

        #endregion
    }
}
