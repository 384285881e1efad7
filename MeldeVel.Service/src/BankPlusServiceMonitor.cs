/*
 * Runs as a Windows service whose work happens on a BackgroundWorker. OnStart launches the worker,
 * DoWork calls Executar, and Executar repeats a pass over Program.ListaDeServicos and then sleeps.
 * OnStop only raises the cancellation flag that the loop polls. Each pass first refreshes
 * ProcessoDoServico's memory figures. It then applies the memory check, the restart-file check and
 * the log-size check, in that order, to each service definition except its own, with each service
 * inside its own try/catch. The worker's CancellationPending flag is the state shared between the
 * service control thread and the worker thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using MeldeVel.Service.Servicos;
using log4net;

namespace MeldeVel.Service
{
    /// <summary>
    /// Hosted as a Windows service; every 3 minutes it walks every other service definition,
    /// restarts it when its memory is over the configured limit and clears the log directory
    /// when it grows past 500 MB.
    /// </summary>
    internal class BankPlusServiceMonitor : ServiceBase
    {
        #region [Propriedades]

        private static readonly ILog Log = LogManager.GetLogger("BankPlusServiceMonitor");

        public const int TempoMinimoExecucaoServico = 15;
        public const int TempoDeEsperaEmSegundos = 10;

        /// <summary>
        /// Entry that Program adds to ListaDeServicos. ExecutarAnaliseDeConsumo compares its
        /// NomeDoServico to skip itself, and ExecuteService looks for its Commando "--monitor" in
        /// the command line.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusServiceMonitor",
            ClasseDoServico = typeof(BankPlusServiceMonitor),
            Commando = "--monitor",
            NomeDeExibicao = "BankPlus [Monitor de Serviço]",
            NaoPararParaBancoDeDados = true,
        };

        #endregion

        #region [Def]
        /// Responsável pela execução dos serviços
        private readonly BackgroundWorker _backgroundWorker;

        private System.ComponentModel.IContainer
            components = null;

        public BankPlusServiceMonitor()
            : base()
        {
            // WorkerSupportsCancellation must be true, or the CancelAsync call in OnStop throws
            // InvalidOperationException.
            this._backgroundWorker = new BackgroundWorker
            {
                WorkerSupportsCancellation = true
            };

            InitializeComponent();

            // InitializeComponent has just set the same text from nameof. Program.ExecuteService
            // later replaces it with INV_ plus the registered id.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            _backgroundWorker.DoWork += this._backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += this._backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Raised once DoWork returns, either after the loop has seen the cancellation flag or
        /// after DoWork has caught and logged an exception.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info($"Serviço de Monitor [Completed]");
            }
            catch (Exception ex)
            {
                Log.Fatal(ex);
            }
        }

        #endregion [Def]

        #region [Sobrescrita]

        protected override void OnStart(string[] args)
        {
            try
            {
                Log.Info("Serviço de monitoramento [INICIANDO]");

                // RunWorkerAsync returns at once and the loop runs on a pool thread, so OnStart
                // does not block the service control manager. If the worker is already busy, it
                // throws InvalidOperationException, which the catch below logs.
                this._backgroundWorker.RunWorkerAsync();

                Log.Info("Serviço de monitoramento [INICIADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal($"Erro ao iniciar serviço", ex);
            }

            // Because the exception is caught, OnStart returns normally and the service is
            // reported as running even when the worker did not start.
            base.OnStart(args);
        }


        protected override void OnStop()
        {
            try
            {
                Log.Info("Serviço de monitoramento [PARANDO]");

                // CancelAsync only sets CancellationPending and does not wait, so PARADO is logged
                // while the worker may still be sleeping or in the middle of a pass.
                this._backgroundWorker.CancelAsync();

                Log.Info("Serviço de monitoramento [PARADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal($"Erro ao parar serviço", ex);
            }


            base.OnStop();
        }

        #endregion [Sobrescrita]

        #region [Inicialização]

        /// <summary>
        /// Dispara a execução de todos os processos
        /// </summary>
        private void _backgroundWorker_DoWork(object? sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                Executar();
            }
            catch (Exception ex)
            {
                // After this, Executar is not called again, so no further passes run until the
                // service is started again.
                Log.Fatal("Erro ao executar os processos", ex);
            }
        }

        private void Executar()
        {
            // The do/while guarantees at least one pass. The flag is read here only after the
            // three-minute sleep, so a stop request made during the sleep takes effect when it
            // ends.
            do
            {
                Log.Info("<<<< Avaliando Consumo de Memória >>>>>");
                ExecutarAnaliseDeConsumo();

                Log.Info("<<<< Serviços foram analisados, aguardando mais 3 minutos >>>>>");
                Thread.Sleep(TimeSpan.FromMinutes(3));
            }
            while (!this._backgroundWorker.CancellationPending);
        }

        private void ExecutarAnaliseDeConsumo()
        {
            // Runs once per pass, before the loop reads any service's consumption.
            Servicos.ProcessoDoServico.AtualizarMoemoria();

            foreach (DefinicaoDeServico source in Program.ListaDeServicos)
            {
                // Skipping by name keeps the monitor out of its own restart checks.
                if (source.NomeDoServico == DefinicaoDeServico.NomeDoServico)
                {
                    continue;
                }

                // Checked before each service, so a stop request ends the pass early, but only
                // after the current service's checks finish.
                if (this._backgroundWorker.CancellationPending)
                {
                    Log.Info("Parado monitoramento.");
                    break;
                }

                // A failure on one service, such as a failing restart, is logged and the loop
                // moves on. A service restarted for memory can be restarted again in the same pass
                // if its .excep file also exists. The log-size check runs once per listed service,
                // not once per pass.
                try
                {
                    ReniciarServicoCasoNecessario(source);
                    ReniciarServicoPorException(source);
                    RemoverDiretoriosDeLogsCasoNecessario();
                }
                catch (Exception ex)
                {
                    Log.Error($"Houve um erro ao tentar analisar o consumo do serviço [{source.NomeDeExibicao}]", ex);
                }
            }
        }

        /// <summary>
        /// For a service named X, the marker is X.excep in the executable's directory
        /// (Program.ObterNomeDoArquivoDeReinicio). If it is absent, nothing happens.
        /// </summary>
        private static void ReniciarServicoPorException(DefinicaoDeServico source)
        {
            Log.Info(Servicos.ProcessoDoServico.ObterTextoCompletoDoServico(source));

            string nomeDoArquivo = Program.ObterNomeDoArquivoDeReinicio(source.NomeDoServico);

            if (!File.Exists(nomeDoArquivo))
                return;

            Log.Info($@"Reiniciando o serviço [{source.NomeDeExibicao}] pois foi encontrado arquivo com exceção.");

            // Deleting before restarting keeps the next pass from restarting again. If Delete
            // throws, no restart occurs, the caller logs the error, and the file stays for the
            // next pass.
            File.Delete(nomeDoArquivo);

            Servicos.ProcessoDoServico.Reiniciar(source.NomeDoServico, aguardar: true);
        }

        /// <summary>
        /// Restarts the service only when its memory, as sampled at the start of the pass, is above
        /// ServiceConfig.MemoriaParaReiniciarServico (MB); exactly the limit does not restart.
        /// </summary>
        private void ReniciarServicoCasoNecessario(DefinicaoDeServico source)
        {
            Log.Info(Servicos.ProcessoDoServico.ObterTextoCompletoDoServico(source));

            // Example: with a limit of 700 and a reading of 701, the service restarts.
            if (Servicos.ProcessoDoServico.ObterConsumoDoServico(source.NomeDoServico) <= Configuration.ServiceConfig.MemoriaParaReiniciarServico)
                return;

            Servicos.ProcessoDoServico.Reiniciar(source.NomeDoServico, aguardar: true);
        }

        private static void RemoverDiretoriosDeLogsCasoNecessario()
        {
            // A fixed limit, not taken from configuration. For example, 501 MB of logs triggers
            // RemoverLogsDe, while 500 does not.
            long maximoEmMegaBytes = 500;
            long tamanhoLogsEmMegaBytes = ProcessoDoServico.ObterConsumoInMegaBiteDoDiretorioDeLog();

            if (tamanhoLogsEmMegaBytes <= maximoEmMegaBytes)
                return;

            Log.Info($"Removendo todos os arquivos de LOGS pois o diretório de logs está superior a [{maximoEmMegaBytes} MB]");

            ProcessoDoServico.RemoverLogsDe();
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

        /// <summary>
        /// CanShutdown makes the service control manager deliver a system shutdown to OnShutdown.
        /// The logic in OnStop runs for an ordinary stop.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanShutdown = true;
            this.ServiceName = nameof(BankPlusServiceMonitor);
        }

        #endregion [Inicialização]
    }
}
