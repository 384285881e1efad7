/*
 * Runs as a Windows service that uses a background worker to check every other registered service.
 * It restarts a service when its memory use exceeds the configured limit or when a restart-marker
 * file exists for it, and clears the log directory once it grows past 500 MB. OnStart launches the
 * worker, whose DoWork handler runs the loop in Executar. OnStop only requests cancellation, which
 * the loop notices between services and after each three-minute sleep. The per-service checks
 * share the static helpers of ProcessoDoServico and the service list held by Program.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos;
using log4net;
using log4net.Core;

namespace MeldeVel.Service
{
    class IntegrationBankServiceMonitor : ServiceBase
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankServiceMonitor).Name);
        /// <summary>
        /// The monitor's own definition. Its NomeDoServico is also what the analysis loop compares
        /// against so the monitor never checks itself.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico()
        {
            NomeDoServico = "BankPlusServiceMonitor",
            ClasseDoServico = typeof(IntegrationBankServiceMonitor),
            Commando = "--monitor",
            NomeDeExibicao = "BankPlus [Monitor de Serviço]",
            NaoPararParaBancoDeDados = true,
        };

        public const int TempoMinimoExecucaoServico = 15000;
        public static int TempoDeEsperaEmMilisegundos = 10000;

        /// <summary>
        /// Cancellation support is required for the CancelAsync call in OnStop; without it
        /// BackgroundWorker.CancelAsync throws InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker() { WorkerSupportsCancellation = true };
        private System.ComponentModel.IContainer components = null;

        public IntegrationBankServiceMonitor()
        {
            InitializeComponent();
            // Assigned after InitializeComponent so the name from the definition replaces the name
            // set in the designer method.
            this.ServiceName = DefinicaoDeServico.NomeDoServico;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Monitor [Completed]");
            }
            catch (Exception ex)
            {
                Log.Fatal(ex);
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Log.Info("Serviço de monitoramento [INICIANDO]");

                // Failures here are logged and not rethrown, so the service still reports as
                // started even if the worker did not begin.
                _backgroundWorker.RunWorkerAsync();

                Log.Info("Serviço de monitoramento [INICIADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStart(args);
        }
        protected override void OnStop()
        {
            try
            {
                Log.Info("Serviço de monitoramento [PARANDO]");

                // This only requests cancellation and does not wait. The worker can keep running
                // until its current service check or three-minute sleep ends, so the stopped
                // message may be logged before the work really ends.
                _backgroundWorker.CancelAsync();

                Log.Info("Serviço de monitoramento [PARADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao parar serviço", ex);
            }

            base.OnStop();
        }

        /// <summary>
        /// An exception escaping Executar ends the loop for good. It is logged here, and the worker
        /// then completes and raises RunWorkerCompleted.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Executar();
            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao executar os processos", ex);
            }
        }

        /// <summary>
        /// Example: with a last run at 10:00:00 and a null tempoExecucao, the 10000 ms default
        /// gives 10:00:10, and the result is true from then on. DateTime.MinValue means never run,
        /// so it is always due.
        /// </summary>
        public static bool EhHoraDeExecutar(int? tempoExecucao, DateTime ultimaExecucao)
        {
            var horaDeExecutar = ultimaExecucao.AddMilliseconds(tempoExecucao ?? TempoDeEsperaEmMilisegundos);
            var horaAgora = DateTime.Now;

            return horaDeExecutar <= horaAgora || ultimaExecucao == DateTime.MinValue;
        }

        private void Executar()
        {
            // Because this is a do-while, one analysis always runs even if cancellation was
            // requested first. Cancellation is checked only after the three-minute sleep.
            do
            {
                Log.Info("<<<< Avaliando Consumo de Memória >>>>>");
                ExecutarAnaliseDeConsumo();
                Log.Info("<<<< Serviços foram analisados, aguardando mais 3 minutos >>>>>");
                Thread.Sleep(TimeSpan.FromMinutes(3));
            }
            while (!_backgroundWorker.CancellationPending);
        }

        private void ExecutarAnaliseDeConsumo()
        {
            // Called once per cycle, before any per-service reading.
            ProcessoDoServico.AtualizarMoemoria();
            foreach (var servico in Program.ListaDeServicos)
            {
                if (servico.NomeDoServico == DefinicaoDeServico.NomeDoServico) continue;
                if (_backgroundWorker.CancellationPending)
                {
                    Log.Debug("Parado monitoramento.");
                    break;
                }

                // The try wraps each service separately, so a failing check is logged and the loop
                // moves on to the next service.
                try
                {
                    ReniciarServicoCasoNecessario(servico);
                    ReniciarServicoPorException(servico);
                    // This runs once for each monitored service, so the log-size check repeats
                    // within a single cycle.
                    RemoverDiretoriosDeLogsCasoNecessario();
                }
                catch (Exception ex)
                {
                    Log.Error($"Houve um erro ao tentar analisar o consumo do serviço [{servico.NomeDeExibicao}]", ex);
                }
            }
        }

        private static void ReniciarServicoPorException(DefinicaoDeServico source)
        {
            Log.Info(ProcessoDoServico.ObterTextoCompletoDoServico(source));
            var nomeEsperadoDoArquivo = Program.ObterNomeDoArquivoDeReinicio(source.NomeDoServico);
            if(!File.Exists(nomeEsperadoDoArquivo))
                return;
            Log.Info($"Reiniciando o serviço [{source.NomeDeExibicao}] pois foi encontrado arquivo com exceção.");
            // The marker is deleted before the restart, so one marker causes a single restart
            // rather than one every cycle.
            File.Delete(nomeEsperadoDoArquivo);
            ProcessoDoServico.Reiniciar(source.NomeDoServico, true);
        }

        private static void ReniciarServicoCasoNecessario(DefinicaoDeServico source)
        {
            Log.Info(ProcessoDoServico.ObterTextoCompletoDoServico(source));
            var consumo = ProcessoDoServico.ObterConsumoDoServico(source.NomeDoServico);
            // A restart happens only when consumption is strictly above the configured limit,
            // which the log message states in MB; an equal value does not trigger one.
            if(consumo <= ServiceConfig.MemoriaParaReiniciarServico)
                return;
            Log.Info($"Reiniciando o serviço [{source.NomeDeExibicao}] pois o consumo está superior a [{ServiceConfig.MemoriaParaReiniciarServico} MB]");
            ProcessoDoServico.Reiniciar(source.NomeDoServico, true);
        }

        private static void RemoverDiretoriosDeLogsCasoNecessario()
        {
            var tamanho = ProcessoDoServico.ObterConsumoInMegaBiteDoDiretorioDeLog();
            // A directory of exactly 500 MB is kept; only larger ones are cleared.
            if(tamanho <= 500)
                return;
            Log.Info($"Removendo todos os arquivos de LOGS pois o diretório de logs está superior a [{500} MB]");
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanShutdown = true;
            this.ServiceName = "IntegrationBankServiceMonitor";
        }

        #endregion
    }
}
