/*
 * Runs a self-hosted Nancy HTTP API as a Windows service. The constructor applies the database
 * configuration and sets the service name; OnStart then calls StartApiRest, which applies that
 * configuration again, switches to pt-BR culture and starts one NancyHost on localhost at the
 * configured port. OnStop cancels the background worker, stops and clears the host, then waits
 * until the worker is no longer busy. The _host field is shared state: a non-null value means the
 * API is running, and StartApiRest leaves it null after a failure so that a later start can try
 * again.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Service.Configuration;
using log4net;
using log4net.Config;
using Nancy.Hosting.Self;
using System;
using System.ComponentModel;
using System.Globalization;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;

namespace MeldeVel.Service.Servicos.Api
{
    internal class IntegrationBankApiRest : ServiceBase
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankApiRest).Name);
        private NancyHost _host;
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        /// <summary>
        /// Static description used to register the service: its name, the command-line switch, the
        /// display name, and a dependency on the monitor service's name.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusApiRest",
            ClasseDoServico = typeof(IntegrationBankApiRest),
            Commando = "--apiRest",
            NomeDeExibicao = $"BankPlus [API Rest]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        public IntegrationBankApiRest()
        {
            InitializeComponent();
            SetaConfiguracaoBanco();
            // Runs after InitializeComponent, so it overwrites the designer's ServiceName with the
            // registered name.
            this.ServiceName = DefinicaoDeServico.NomeDoServico;
            // The completion handler only logs; failures inside it are logged as fatal rather than
            // thrown.
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info($"Serviço de Api Rest  [Completed]");
            }
            catch (Exception ex)
            {
                Log.Fatal(ex);
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Inicia o serviço 
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // Start failures are logged and rethrown, so the service does not report as started
            // when the host did not come up.
            try
            {
                Log.Info($"Serviço de Api Rest [INICIANDO]");
                StartApiRest();

                Log.Info($"Serviço de Api Rest  [INICIADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal($"Erro ao iniciar serviço", ex);
                throw;
            }
            // Reached only when StartApiRest did not throw.
            base.OnStart(args);
        }

        /// <inheritdoc />
        /// <summary>
        /// Para o serviço
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                Log.Info($"Serviço de Api Rest  [PARANDO]");
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();

                if (_host != null)
                {
                    _host.Stop();
                    _host = null;
                }

                // The do-while sleeps at least once (200 ms), then keeps polling every 200 ms
                // until the worker has finished after CancelAsync.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                Log.Info($"Serviço de Api Rest  [PARADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal($"Erro ao iniciar serviço", ex);
                // After a failure, the host is disposed if it is still assigned.
                _host?.Dispose();
            }
            base.OnStop();
        }

        private void StartApiRest()
        {
            try
            {
                // The configuration and culture are reapplied on every call, even when the guard
                // below returns early.
                SetaConfiguracaoBanco();

                Application.CurrentCulture = new CultureInfo("pt-BR");
                CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

                // Prevents a second host when one is already running.
                if (_host != null) return;
                int porta = ServiceConfig.Porta;
                var baseUrl = string.Format("http://localhost:{0}", porta);

                Log.Debug("Iniciando a API em " + baseUrl);

                // CreateAutomatically asks Nancy to create the URL reservation for this address.
                // Unhandled request errors go to LogarExceptionDaAplicacao.
                _host = new NancyHost(new HostConfiguration
                {
                    UrlReservations = new UrlReservations() { CreateAutomatically = true },
                    UnhandledExceptionCallback = LogarExceptionDaAplicacao,
                }, new[] { new Uri(baseUrl) });

                _host.Start();

                Log.Debug("API iniciada com sucesso");

                // Collects generation 0 only.
                GC.Collect(0);
            }
            catch (Exception ex)
            {
                Log.Error("Houve um erro ao tentar processar", ex);
                // Clearing the field lets the guard above allow a new attempt on the next start.
                _host = null;
                throw;
            }
        }

        static void LogarExceptionDaAplicacao(Exception obj)
        {
            // Only the message is logged, not the stack trace.
            Log.Error($@"AppError : {obj.Message}");
        }

        private void SetaConfiguracaoBanco(ServicoDeEstrutruaDeBanco servicoDeEstrutruaDeBanco = null, EmpresaLocal empresaLocal = null)
        {
            // When no instance is passed, one is obtained through this.Resolve; empresaLocal is
            // passed on as given, possibly null.
            servicoDeEstrutruaDeBanco = servicoDeEstrutruaDeBanco ?? this.Resolve<ServicoDeEstrutruaDeBanco>();
            servicoDeEstrutruaDeBanco.SetaConfiguracaoBanco(Log, empresaLocal);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: the container is disposed only on explicit disposal and only if
            // InitializeComponent created it.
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
            components = new System.ComponentModel.Container();
            this.ServiceName = "IntegrationBankGeracaoDeBoleto";
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
