/*
 * Runs as a Windows service whose background worker hands ExecutarImportacaoDeRetorno to
 * ProcessoDoServico.ExecutarInfinitamente. When IntegrationBankServiceMonitor.EhHoraDeExecutar
 * allows it, that method starts this same executable with
 * ProcessoImportacaoRetornoConciliacaoCartao as its argument and waits for it to exit.
 * ProcessarImportacaoRetornoCartao does the import. For each configured SAP database it sets the
 * connection and loads the consolidators flagged for import by the service. It imports each one's
 * return, reloads the created records by id and approves them one at a time. _ultimaExecucao is
 * the only state kept between runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Service.Configuration;
using Obberel.DI;


namespace MeldeVel.Service.Servicos.ConciliacaoCartao
{
    internal partial class IntegrationBankImportacaoRetornoConciliacaoCartao : ServiceBase
    {

        /// <summary>
        /// Registration data for this service; NomeDoServico becomes ServiceName and is the source
        /// name passed to GravarLogCasoNecessario.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico()
        {
            NomeDoServico = "BankPlusImportacaoRetornoConciliacaoCartao",
            ClasseDoServico = typeof(IntegrationBankImportacaoRetornoConciliacaoCartao),
            Commando = "--procRetConcCartao",
            NomeDeExibicao = "BankPlus [Importação de Retorno de Conciliação de Cartão]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico,
        };
        
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(IntegrationBankImportacaoRetornoConciliacaoCartao).Name);

        /// <summary>
        /// Argument given to the child process; a different string from the Commando switch above.
        /// </summary>
        public const string ProcessoImportacaoRetornoConciliacaoCartao = "--mult-importacao-retorno-cartao";
        /// <summary>
        /// Starts at DateTime.MinValue and is written only when a launch returns without throwing.
        /// </summary>
        private DateTime _ultimaExecucao;

        /// <summary>
        /// Must support cancellation, otherwise CancelAsync in OnStop throws.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };

        public IntegrationBankImportacaoRetornoConciliacaoCartao()
        {
            InitializeComponent();
            // Replaces the name set by InitializeComponent with DefinicaoDeServico.NomeDoServico.
            ServiceName = DefinicaoDeServico.NomeDoServico;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        #region Eventos Servico

        /// <summary>
        /// Raised when DoWork returns, including after a caught exception; it only logs.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Importação de Retorno de Conciliação de Cartão [Completed]");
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
                Log.Info("Serviço de Importação de Retorno de Conciliação de Cartão [INICIANDO]");
                // Returns immediately; if the worker is already busy it throws, which is logged
                // while base.OnStart still runs.
                _backgroundWorker.RunWorkerAsync();
                Log.Info("Serviço de Importação de Retorno de Conciliação de Cartão [INICIADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any exception escaping ExecutarInfinitamente is logged as fatal and ends the
                // worker.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarImportacaoDeRetorno);
            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao executar os processos", ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info("Serviço de Importação de Retorno de Conciliação de Cartão [PARANDO]");
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();

                // Polls every 200 ms with no time limit until DoWork returns, including while a
                // child process is being waited on.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Importação de Retorno de Conciliação de Cartão [PARADO]");

            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStop();
        }

        private void ExecutarImportacaoDeRetorno()
        {
            try
            {
                // The configured interval is compared with _ultimaExecucao, which is
                // DateTime.MinValue before the first launch.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoImportacaoDeRetornoCartao, _ultimaExecucao)) return;

                AbrirNovoProcessoParaServico();

                // Set after the child has exited, so the interval counts from the end of a run.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Logged and swallowed; _ultimaExecucao keeps its previous value.
                Log.Error("Houve um erro ao tentar processar", ex);
                GC.Collect();
            }
        }

        private void AbrirNovoProcessoParaServico()
        {

            // The child is this same executable, started with a different argument.
            var caminhoServico = System.Reflection.Assembly.GetExecutingAssembly().Location;

            var startInfo = new ProcessStartInfo(caminhoServico, ProcessoImportacaoRetornoConciliacaoCartao)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };
            var proc = Process.Start(startInfo);


            // Process.Start returns null when no new process is started; that is only logged, and
            // WaitForExit is skipped.
            if (proc == null)
            {
                Log.Error("Não foi possível criar o novo processo para o importação de retorno de cartão !!");
            }
            
            // Blocks the calling thread until the child exits.
            proc?.WaitForExit();
        }
        
        public void ProcessarImportacaoRetornoCartao()
        {
            // pt-BR culture for this thread, through both Windows Forms and CultureInfo, for date
            // and number formatting and parsing.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            var bancosDeDados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            if (!bancosDeDados.Any())
            {
                Log.Error("Não há nenhum banco de dados do sap configurado");
                return;
            }

            foreach (var bancoDeDadosSap in bancosDeDados)
            {
                // Runs outside the try; an exception here leaves the loop and the method.
                SetaConfiguracaoBanco(bancoDeDadosSap);

                Log.Info("Iniciando os processamentos da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                IServicoDeImportacaoDeMovimentoDeCartao servicoDeImportacaoDeMovimentoCartao = null;
                IServicoProcessamentoLogs servicoProcessamentoLog = null;
                try
                {
                    var todosConsolidadores = this.Resolve<ITodosConsolidadorDeCartao>();
                    servicoDeImportacaoDeMovimentoCartao = this.Resolve<IServicoDeImportacaoDeMovimentoDeCartao>();
                    servicoProcessamentoLog = this.Resolve<IServicoProcessamentoLogs>();

                    // Only consolidators with ImportacaoPeloServico set are processed.
                    var listaProcessarImportacao = todosConsolidadores.ObterTodos().Where(x => x.ImportacaoPeloServico).ToList();

                    if (!listaProcessarImportacao.Any())
                    {
                        Log.Info("Nenhum Consolidador configurado para importação de retorno de conciliação de Cartão pelo serviço na base de dados [" + bancoDeDadosSap.BancoDeDados + "]");
                        // Disconnects the DI API before continuing to the next database.
                        this.Resolve<ISetStartup>().DesconectarDiApi();
                        continue;
                    }

                    foreach (var consolidadorDeCartao in listaProcessarImportacao)
                    {
                        try
                        {
                            // Set before each consolidator's import.
                            servicoDeImportacaoDeMovimentoCartao.ChamadoPeloServico = true;

                            Log.Info("Importando do Retorno de Cartão do Consolidador ["
                                        + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                        + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                            // The returned ids are the only link between this import and the
                            // approval step below.
                            var ids = servicoDeImportacaoDeMovimentoCartao.ImportacaoAutomatica(consolidadorDeCartao, null);

                            Log.Info("Importando do Retorno de Cartão [" + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                    + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "], importados com sucesso!");

                            Log.Info("Aprovandos os movimentos de Cartão ["
                                                    + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                                    + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                            // Reloads the records created by the import so each can be approved.
                            var lista = servicoDeImportacaoDeMovimentoCartao.ObterPor(ids);

                            foreach (var importacaoDeMovimentoDeCartao in lista)
                            {
                                // Each approval has its own try, so a failure is logged to log4net
                                // only and the rest are still approved; the success message below
                                // is written either way.
                                try
                                {
                                    servicoDeImportacaoDeMovimentoCartao.Aprovar(importacaoDeMovimentoDeCartao);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex);
                                }
                            }

                            Log.Info("Movimentos de Cartão ["
                                            + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                            + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "], aprovado com sucesso!");
                        }
                        catch (Exception ex)
                        {
                            // A failure for one consolidator is recorded through
                            // GravarLogCasoNecessario and log4net, then the next consolidator
                            // runs.
                            if (servicoProcessamentoLog != null)
                                servicoProcessamentoLog.GravarLogCasoNecessario(
                                                DefinicaoDeServico.NomeDoServico, ex,
                                                "Erro ao importar o retorno de conciliaç1ao de cartão do Consolidador ["
                                                + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                                + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]", "");

                            Log.Error(ex);
                            continue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Covers failures resolving services or listing consolidators; only the
                    // message is logged, and the code after the catch still runs.
                    GC.Collect();
                    Log.Error("Erro [" + ex.Message + "] na Importação de Retorno de Cartão de Crédito da base de dados " + bancoDeDadosSap.BancoDeDados);
                }

                // Forced collection after every database, success or failure.
                GC.Collect();

                Log.Debug("Processamentos concluídos para a base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                // Disconnects the DI API at the end of each database; the early continue above
                // does the same before skipping this.
                var appService = this.Resolve<ISetStartup>();
                appService.DesconectarDiApi();
            }
        }

        /// <summary>
        /// Passes an EmpresaLocal holding only the database name, with this class's logger, to
        /// ServicoDeEstrutruaDeBanco.
        /// </summary>
        private void SetaConfiguracaoBanco(BancoDeDadosSap bancoDeDadosSap)
        {
            var servicoDeEstrutruaDeBanco = this.Resolve<ServicoDeEstrutruaDeBanco>();
            var localDeConfiguracao = new EmpresaLocal { BancoDeDados = bancoDeDadosSap.BancoDeDados };
            servicoDeEstrutruaDeBanco.SetaConfiguracaoBanco(Log, localDeConfiguracao);
        }
        #endregion
    }
}
