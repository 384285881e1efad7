/*
 * Runs as a Windows service whose background worker hands ExecutarConciliacaoAutomaticaDeCartao to
 * ProcessoDoServico.ExecutarInfinitamente. When IntegrationBankServiceMonitor.EhHoraDeExecutar
 * allows it, that method starts this same executable with ProcessoConciliacaoAutomaticaCartao as
 * its argument and waits for it to exit. ProcessarConciliacaoAutomaticaCartao does the
 * reconciliation. For each configured SAP database it sets the connection and loads the
 * consolidators flagged for service reconciliation. It then fetches unreconciled card movements in
 * two queries, validates and processes sales and payments, and marks the fetched movements as
 * handled. _ultimaExecucao is the only state kept between runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using Obberel.DI;


namespace MeldeVel.Service.Servicos.ConciliacaoCartao
{
    internal partial class IntegrationBankConciliacaoAutomaticaDeCartao : ServiceBase
    {

        /// <summary>
        /// Registration data for this service: internal name, class, command-line switch, display
        /// name and the monitor service it depends on. NomeDoServico also becomes ServiceName in
        /// the constructor and is the source name passed to GravarLogCasoNecessario.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico()
        {
            NomeDoServico = "BankPlusConciliacaoAutomaticaDeCartao",
            ClasseDoServico = typeof(IntegrationBankConciliacaoAutomaticaDeCartao),
            Commando = "--procConcAutCartao",
            NomeDeExibicao = "BankPlus [Conciliação Automática de Cartão]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico,
        };
        
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(IntegrationBankConciliacaoAutomaticaDeCartao).Name);

        /// <summary>
        /// Argument given to the child process started by AbrirNovoProcessoParaServico; it is a
        /// different string from the Commando switch in DefinicaoDeServico.
        /// </summary>
        public const string ProcessoConciliacaoAutomaticaCartao = "--mult-conciliacao-automatica-cartao";
        /// <summary>
        /// Starts at DateTime.MinValue and is written only when a launch returns without throwing.
        /// </summary>
        private DateTime _ultimaExecucao;

        /// <summary>
        /// WorkerSupportsCancellation must be true, otherwise CancelAsync in OnStop throws
        /// InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };

        public IntegrationBankConciliacaoAutomaticaDeCartao()
        {
            InitializeComponent();
            // Replaces the name set by InitializeComponent, so the running service name is always
            // DefinicaoDeServico.NomeDoServico.
            ServiceName = DefinicaoDeServico.NomeDoServico;
            // Handlers are attached once, here, before OnStart can call RunWorkerAsync.
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        #region Eventos Servico

        /// <summary>
        /// Raised when DoWork returns, including after an exception was caught and logged inside
        /// DoWork; it only logs.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Conciliação Automática de Cartão [Completed]");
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
                Log.Info("Serviço de Conciliação Automática de Cartão [INICIANDO]");
                // RunWorkerAsync returns at once, so OnStart does not wait for any processing. If
                // the worker is already busy it throws; that is logged below and base.OnStart
                // still runs.
                _backgroundWorker.RunWorkerAsync();
                Log.Info("Serviço de Conciliação Automática de Cartão [INICIADO]");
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
                // The whole worker body: the worker and the tick callback go to
                // ExecutarInfinitamente. Any exception escaping it is logged as fatal and ends the
                // worker.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarConciliacaoAutomaticaDeCartao);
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
                Log.Info("Serviço de Conciliação Automática de Cartão [PARANDO]");
                // Already true from the field initializer; set again because CancelAsync depends
                // on it.
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();

                // Polls every 200 ms until DoWork has returned, with no time limit. A stop during
                // a run therefore also waits for the child process that
                // AbrirNovoProcessoParaServico is blocked on.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Conciliação Automática de Cartão [PARADO]");

            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStop();
        }

        private void ExecutarConciliacaoAutomaticaDeCartao()
        {
            try
            {
                // The configured interval is compared with _ultimaExecucao, which is
                // DateTime.MinValue before the first launch.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoConciliacaoAutomaticaDeCartao, _ultimaExecucao)) return;

                AbrirNovoProcessoParaServico();

                // Recorded only after the child process has exited, so the interval counts from
                // the end of a run, not its start.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so none reaches ExecutarInfinitamente;
                // _ultimaExecucao keeps its previous value.
                Log.Error("Houve um erro ao tentar processar", ex);
                GC.Collect();
            }
        }

        private void AbrirNovoProcessoParaServico()
        {

            // Location of the running assembly, so the child is this same executable started with
            // a different argument.
            var caminhoServico = System.Reflection.Assembly.GetExecutingAssembly().Location;

            var startInfo = new ProcessStartInfo(caminhoServico, ProcessoConciliacaoAutomaticaCartao)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };
            // Started through the shell with a visible, maximized window.
            var proc = Process.Start(startInfo);


            // Process.Start returns null when no new process is started. That case is only logged;
            // WaitForExit is skipped and the caller still records the run time.
            if (proc == null)
            {
                Log.Error("Não foi possível criar o novo processo para o processamento de conciliação de cartão !!");
            }
            
            // Blocks the calling thread until the child exits, so this call never returns while
            // its child is still running.
            proc?.WaitForExit();
        }

        public void ProcessarConciliacaoAutomaticaCartao()
        {
            // Sets pt-BR for the current thread through both Windows Forms and CultureInfo, so
            // dates and numbers (decimal comma) are formatted and parsed the Brazilian way.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            var bancosDeDados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            if (!bancosDeDados.Any())
            {
                Log.Error("Não há nenhum banco de dados do sap configurado");
                return;
            }

            // Databases are handled one after another; errors inside the try stay within one
            // database, and the DI API is disconnected at the end of each pass.
            foreach (var bancoDeDadosSap in bancosDeDados)
            {
                // Called before the try and before any service is resolved for this database; an
                // exception here leaves the loop and the method.
                SetaConfiguracaoBanco(bancoDeDadosSap);

                Log.Info("Iniciando os processamentos da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                IServicoDeMovimentoDeCartao servicoDeMovimentoCartao = null;
                IServicoProcessamentoLogs servicoProcessamentoLog = null;
                try
                {
                    var todosConsolidadores = this.Resolve<ITodosConsolidadorDeCartao>();
                    servicoDeMovimentoCartao = this.Resolve<IServicoDeMovimentoDeCartao>();
                    servicoProcessamentoLog = this.Resolve<IServicoProcessamentoLogs>();

                    // Only consolidators with ConciliarPeloServico set are processed; ToList reads
                    // them once before the loop.
                    var listaProcessarConciliacao = todosConsolidadores.ObterTodos().Where(x => x.ConciliarPeloServico).ToList();

                    servicoDeMovimentoCartao.ChamadoPeloServico = true;

                    if (!listaProcessarConciliacao.Any())
                    {
                        Log.Info("Nenhum Consolidador configurado para Conciliação Automática de Cartão pelo serviço na base de dados [" + bancoDeDadosSap.BancoDeDados + "]");
                        // Inside the try, this skips to the next database, so the DI API is
                        // disconnected here before the next database is configured.
                        this.Resolve<ISetStartup>().DesconectarDiApi();
                        continue;
                    }

                    foreach (var consolidadorDeCartao in listaProcessarConciliacao)
                    {
                        try
                        {
                            // One filter object serves both queries: this consolidator, the
                            // automatic service process, only status CartaoNaoConciliado, and at
                            // first the ArquivoBancario origin.
                            var filtro = new FiltroMovimentoDeCartao
                            {
                                ConsolidadorCodigo = consolidadorDeCartao.Codigo,
                                ProcessoConciliacaoServicoEnum = ProcessoConciliacaoServicoEnum.Automatico,
                                StatusIds = new List<int> { (int)StatusMovimentoDeCartaoEnum.CartaoNaoConciliado },
                                Origem = TipoDeConciliacao.ArquivoBancario.To<int>()
                            };

                            // Window from today minus DiasParaConciliacaoAutomatica days up to
                            // today. With 5, the start is midnight five days ago; with 0, both
                            // bounds are DateTime.Today.
                            var dtInicio = DateTime.Today.AddDays(consolidadorDeCartao.DiasParaConciliacaoAutomatica * -1);
                            var dtTermino = DateTime.Today;

                            filtro.DataTransacaoInicio = dtInicio;
                            filtro.DataTransacaoTermino = dtTermino;

                            // Set again before each consolidator's queries, as before the loop.
                            servicoDeMovimentoCartao.ChamadoPeloServico = true;

                            Log.Info("Buscando os movimentos de Cartão do Consolidador ["
                                                        + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                                        + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");


                            // First query: bank-file movements filtered by transaction date.
                            var movimentosDeCartao = servicoDeMovimentoCartao.ObterMovimentoParaConciliacaoAutomatica(filtro);


                            // The same filter is reused for the second query. Transaction dates
                            // are cleared so they no longer restrict it. The origin switches to
                            // ReportaDados, filtered by debit/credit date over the same window.
                            filtro.DataTransacaoTermino = null;
                            filtro.DataTransacaoInicio = null;
                            filtro.Origem = TipoDeConciliacao.ReportaDados.To<int>();
                            filtro.DataDebitoCreditoInicio = dtInicio;
                            filtro.DataDebitoCreditoTermino = dtTermino;

                            // Both results are merged into the list from the first query;
                            // OrigemEnum separates them again below.
                            movimentosDeCartao.AddRange(servicoDeMovimentoCartao.ObterMovimentoParaConciliacaoAutomatica(filtro));

                            if (!movimentosDeCartao.Any())
                            {
                                Log.Info("Nenhum movimento encontrato para a conciliação Consolidador [" + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");
                                // With nothing from either query, validation, processing and the
                                // final update are skipped for this consolidator.
                                continue;
                            }


                            Log.Debug("Realizando a identificação dos comprovantes do extrato da adquirente para o Consolidador ["
                                                            + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                                            + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                            // Sales validation gets only ArquivoBancario movements; payment
                            // validation gets only ReportaDados movements.
                            var listaParaProcessarConciliacaoVendasa = servicoDeMovimentoCartao.ValidaConciliacaoAutomaticaDeVenda(movimentosDeCartao
                                                        .Where(c => c.OrigemEnum == TipoDeConciliacao.ArquivoBancario).ToList());

                            var listaParaProcessarConciliacaoPagamentos = servicoDeMovimentoCartao.ValidaConciliacaoAutomaticaDePagamento(movimentosDeCartao
                                .Where(c => c.OrigemEnum == TipoDeConciliacao.ReportaDados).ToList());

                            if (!listaParaProcessarConciliacaoVendasa.Any() && !listaParaProcessarConciliacaoPagamentos.Any())
                                Log.Info("Nenhum movimento de extrato da adquirente foi identificado na conciliação, para o Consolidador ["
                                 + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                 + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                            if (listaParaProcessarConciliacaoVendasa.Any())
                            {
                                Log.Info("Conciliação de Cartão Vendas, para o Consolidador ["
                                      + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                      + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                                // Runs only when sales validation returned at least one movement.
                                servicoDeMovimentoCartao.ProcessarConciliacaoDeVenda(listaParaProcessarConciliacaoVendasa, null);
                            }

                            if (movimentosDeCartao.Any())
                            {
                                Log.Info("Conciliação de Cartão Pagamentos, para o Consolidador ["
                                      + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                      + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                                servicoDeMovimentoCartao.ProcessarConciliacaoDePagamento(listaParaProcessarConciliacaoPagamentos, true, null);
                            }

                            Log.Info("Finalizando a Conciliação dos movimentos para o Consolidador ["
                                  + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                  + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                            // Receives every fetched movement from both queries, not just the
                            // validated ones, after both processing steps.
                            servicoDeMovimentoCartao.AtualizarMovimentoProcessadoPeloServico(movimentosDeCartao);

                            Log.Info("Fim da Conciliação dos movimentos para o Consolidador ["
                                  + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                  + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]");
                        }
                        catch (Exception ex)
                        {

                            // A failure for one consolidator is written through
                            // GravarLogCasoNecessario and to log4net, and the loop goes on to the
                            // next consolidator.
                            if (servicoProcessamentoLog != null)
                                servicoProcessamentoLog.GravarLogCasoNecessario(
                                                DefinicaoDeServico.NomeDoServico, ex,
                                                "Erro na Conciliação dos movimentos, conciliaç1ao de cartão do Consolidador ["
                                                + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome
                                                + "] da base de dados [" + bancoDeDadosSap.BancoDeDados + "]", "");

                            Log.Error(ex);
                            continue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    GC.Collect();
                    // Reached when resolving services or listing consolidators fails. Only the
                    // message is logged, and the code after the catch still runs for this
                    // database.
                    Log.Error("Erro [" + ex.Message + "] na Conciliação Automática de Cartão da base de dados " + bancoDeDadosSap.BancoDeDados);
                }

                // Forces a collection after every database, whether it succeeded or failed.
                GC.Collect();

                Log.Debug("Processamentos concluídos para a base de dados [" + bancoDeDadosSap.BancoDeDados + "]");

                // Disconnects the DI API at the end of each database; the early continue above
                // does the same before skipping this.
                var appService = this.Resolve<ISetStartup>();
                appService.DesconectarDiApi();
            }
        }

        /// <summary>
        /// Builds an EmpresaLocal holding only the database name and passes it, with this class's
        /// logger, to ServicoDeEstrutruaDeBanco.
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
