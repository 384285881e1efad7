/*
 * Runs as a Windows service that repeatedly launches a second copy of its own executable to
 * process payment return files, waiting for each copy to exit. OnStart starts a BackgroundWorker
 * whose DoWork hands ExecutarProcessamentoDeRetorno to ProcessoDoServico.ExecutarInfinitamente.
 * Each call asks TempoDeExecucaoDosServicos whether it is time, then starts the child and records
 * when it finished. ProcessarRetornoPagamento holds the per-contract pipeline: import, validate,
 * then settle. Failures go to the LiteDB-backed ILogger and to IServicoProcessamentoLogs.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Service.Configuration;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using Microsoft.Extensions.Logging;

namespace MeldeVel.Service.Servicos.Pagamento
{
    internal partial class BankPlusProcessamentoDeRetornoDePagamento : ServiceBase
    {
        /// <summary>
        /// NomeDoServico becomes ServiceName in the constructor and is the source name for every
        /// GravarLogCasoNecessario call in this class, so renaming it changes both.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusProcessamentoDeRetornoDePagamento",
            ClasseDoServico = typeof(BankPlusProcessamentoDeRetornoDePagamento),
            Commando = "--procRetPag",
            NomeDeExibicao = "BankPlus [Processamento de Retorno de Pagamento]",
            ServicoDependencia = BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        /// <summary>
        /// Keeps the endless loop off the service control thread so OnStart can return; without
        /// cancellation support, CancelAsync in OnStop would throw InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new()
        {
            WorkerSupportsCancellation = true
        };

        /// <summary>
        /// Stays DateTime.MinValue until the first child run completes, and is set only when a tick
        /// finishes without an exception.
        /// </summary>
        private DateTime _ultimaExecucao;
        /// <summary>
        /// Not readonly because ProcessarRetornoPagamento resolves it again; every use goes through
        /// ?., so a null value only skips the extra log write.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;

        public const string ProcessoLeituraRetornoPagamento = "--mult-retorno-pag-leitura";

        /// <summary>
        /// Its Id is passed to the child on the command line, and the object itself goes to
        /// EhHoraDeExecutar.
        /// </summary>
        private readonly InventApp.Client.ServicesConnection.Service _servicoDeConexao;
        private readonly ILogger<BankPlusProcessamentoDeRetornoDePagamento> _log;

        /// <summary>
        /// Dependencies are resolved before InitializeComponent, so a resolution failure throws
        /// from the constructor. The logger writes to the EventoLog LiteDB repository.
        /// </summary>
        public BankPlusProcessamentoDeRetornoDePagamento()
        {
            var app = this.Resolve<IInformacoesAmbiente>();
            _servicoDeConexao = app.ServicoDeConexao;
            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

            var todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();

            var loggerFactory = LoggerFactory.Create(builder =>
            {
                builder.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug);
            });

            _log = loggerFactory.CreateLogger<BankPlusProcessamentoDeRetornoDePagamento>();
            InitializeComponent();

            // Overwrites the literal set by InitializeComponent, so the registered name always
            // comes from the definition.
            ServiceName = DefinicaoDeServico.NomeDoServico;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Raised once DoWork returns, after cancellation or after its catch logged an exception;
        /// it only logs, and nothing here restarts the worker.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                _log.LogInformation($"Serviço de Processamento de Retorno de Pagamento [Completed]");    
            }
            catch (Exception ex)
            {
                var msg = $"Erro ao parar Serviço de Processamento de Retorno de Pagamento [{ex.Message}]";
                _log.LogError(ex, msg);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg);
            }   
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                _log.LogInformation($"Serviço de Processamento de Retorno de Pagamento[INICIANDO]");

                // Throws InvalidOperationException if the worker is already busy; that is caught
                // below, and base.OnStart still runs, so the service reports started anyway.
                _backgroundWorker.RunWorkerAsync();

                _log.LogInformation($"Serviço de Processamento de Retorno de Pagamento[INICIADO]");
            }
            catch (Exception ex)
            {
                var msg = $"Erro ao iniciar Serviço de Processamento de Retorno de Pagamento [{ex.Message}]";
                _log.LogError(ex, msg);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg);
            }

            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // An exception escaping the loop is logged here and ends DoWork for good, because
                // the worker is only started from OnStart.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarProcessamentoDeRetorno);
            }
            catch (Exception ex)
            {
                var msg = $"Erro ao executar os processos Serviço de Processamento de Retorno de Pagamento [{ex.Message}]";
                _log.LogError(ex, msg);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg);
            }
        }

        protected override void OnStop()
        {
            try
            {
                _log.LogInformation($"Serviço de Processamento de Retorno de Pagamento [PARANDO]");

                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();

                // Polls every 200 ms, sleeping at least once, until DoWork returns. While a child
                // runs, the worker thread is blocked in WaitForExit, so stopping waits for the
                // child to exit.
                do Thread.Sleep(200); while (_backgroundWorker.IsBusy);

                _log.LogInformation($"Serviço de Processamento de Retorno de Pagamento [PARADO]");
            }
            catch (Exception ex)
            {
                var msg = $"Erro ao iniciar Serviço de Processamento de Retorno de Pagamento [{ex.Message}]";
                _log.LogError(ex, msg);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg);
            }

            base.OnStop();
        }

        /// <summary>
        /// One tick of the loop: returns at once when it is not time, otherwise blocks for the
        /// whole child run. If launching throws, _ultimaExecucao keeps its previous value.
        /// </summary>
        private void ExecutarProcessamentoDeRetorno()
        {
            try
            {
                if (!TempoDeExecucaoDosServicos.EhHoraDeExecutar(_servicoDeConexao, _ultimaExecucao)) return;

                AbrirNovoProcessoParaServico();
                
                // Stamped after the child exits, so the stored time marks the end of a run, not
                // its start.
                _ultimaExecucao = DateTime.Now;
                GC.Collect();
            }
            catch (Exception e)
            {
                var msg = $"Houve um erro ao tentar processar Serviço de Processamento de Retorno de Pagamento [{e.Message}]";
                _log.LogError(e, msg);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, msg);
                GC.Collect();
            }
        }

        /// <summary>
        /// Starts this same executable with ProcessoLeituraRetornoPagamento, a space, then
        /// Program.ServiceIdExeArgumentName, '=' and the connection Id. The child's exit code is
        /// not read.
        /// </summary>
        private void AbrirNovoProcessoParaServico()
        {
            var exePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            var argumentos = $"{ProcessoLeituraRetornoPagamento} {Program.ServiceIdExeArgumentName}={_servicoDeConexao.Id}";
            var startInfo = new System.Diagnostics.ProcessStartInfo(exePath, argumentos)
            {
                WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true,
            };
            
            var process = System.Diagnostics.Process.Start(startInfo);
            // With UseShellExecute set to true, Process.Start can return null; the tick then ends
            // without waiting, and the caller still stamps _ultimaExecucao.
            if (process == null)
            {
                _log.LogError("Não foi possível criar o novo processo para o processamento do retorno !!");
            }
            
            process?.WaitForExit();
            
        }

        /// <summary>
        /// This is the entry point for the child process started with
        /// ProcessoLeituraRetornoPagamento. It works through every contract that processes returns
        /// through the service in three stages: import, then validate Aberto files, then settle
        /// Validado files.
        /// </summary>
        public void ProcessarRetornoPagamento()
        {
            // Sets pt-BR for both the WinForms Application culture and the thread culture, so
            // formatting and parsing below follow it whatever the machine setting.
            Application.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            var bancoDeDadosAtual = this.Resolve<IEmpresaLogada>().CompanyDb;

            _log.LogInformation("Iniciando os processamentos da base de dados [" + bancoDeDadosAtual +"]");

            try
            {
                var todoOsRetornoDePagamento = this.Resolve<ITodosOsRetornoDePagamento>();
                var servicoDeRetornoDePagamento  = this.Resolve<IServicoDeRetornoDePagamento>();
                var todosOsContratos  = this.Resolve<ITodosOsContratos>();
                _servicoProcessamentoLogs  = this.Resolve<IServicoProcessamentoLogs>();
                var contratos = todosOsContratos.ObterTodosQueProcessaRetornoPeloServico();
                    
                // Set again before every service call in this method, so each call on the shared
                // instance sees true whatever an earlier call left in it.
                servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                    
                var parametroGeral =  this.Resolve<MeldeVel.Dominio.ParametroGerais.ITodosOsParametrosGerais>().Obter() ?? new MeldeVel.Dominio.ParametroGerais.ParametroGeral
                {
                    NrTentativaProcessamentoRetorno = 1
                };
                // Values below 1 become 1. With a limit of 1, files without ErroDeProcessamento
                // always pass the filters below, and failed files pass only with an attempt count
                // of 0.
                var nrTentativaProcessamentoRetorno = parametroGeral.NrTentativaProcessamentoRetorno < 1 
                    ? 1.To<int>() 
                    : parametroGeral.NrTentativaProcessamentoRetorno;
                    
                // An empty list only logs; the loop does nothing and the method still reaches
                // DesconectarDiApi.
                if (!contratos.Any())
                {
                    _log.LogInformation("Nenhum contrato configurado para processar retorno pelo serviço na base de dados [" + bancoDeDadosAtual + "]");
                }   
                    
                // Import failures are caught per contract, so that contract's validation and
                // settlement, and later contracts, still run.
                foreach ( var contrato in contratos )
                {
                    try
                    {
                        _log.LogInformation($"Importando arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosAtual}]");
                        servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                        // ExibirEGravarLogDoServico is passed as the callback, so messages from
                        // the import reach the same logs as this class.
                        servicoDeRetornoDePagamento.ProcessarRetornoAutomatico(contrato, ExibirEGravarLogDoServico);
                        _log.LogInformation($"Arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosAtual}], importados com sucesso!");
                    }
                    catch (Exception e)
                    {
                        var msg = $"Erro [{e.Message}] processo de importação de arquivos para contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosAtual}]";
                        _log.LogError(e, msg);
                        _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, msg);
                    }

                    // This re-reads from the repository after the import, so files brought in by
                    // this contract's import above are included, along with Aberto files left
                    // over from earlier cycles. A file that failed before is retried only while
                    // its attempt count is below the limit. For example, with a limit of 3, counts
                    // 0, 1 and 2 are retried and 3 is skipped.
                    var retornosCarregados = todoOsRetornoDePagamento
                        .ObterTodasPorStatus(contrato.Codigo, StatusDoRetornoDeOrdemDePagamento.Aberto)
                        .Where(x => !x.ErroDeProcessamento || x.NrTentativaProcessamento <  nrTentativaProcessamentoRetorno)
                        .ToList();
                    
                    if (retornosCarregados.Any())
                    {
                        // Each file is validated in its own one-item list, so one failure does not
                        // stop the rest. If marking a failed file itself throws, the exception
                        // leaves ForEach and reaches the outer catch, skipping all remaining
                        // contracts.
                        retornosCarregados.ForEach(retorno =>
                        {
                            try
                            {
                                _log.LogInformation($"Validando o arquivo [{retorno.Descricao}] do [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosAtual}]");
                                servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                                servicoDeRetornoDePagamento.Validar(new List<RetornoDeOrdemDePagamento> { retorno });
                                _log.LogInformation($"Arquivo [{retorno.Descricao}] do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosAtual}], validados com sucesso!");
                            }
                            catch (Exception ex)
                            {
                                var msg = $"Erro [{ex.Message}] ba validação do retorno [{retorno.Codigo}] de pagamento do contrato [{contrato.DescricaoComContaEBanco}] da base de dados {bancoDeDadosAtual}";
                                _log.LogError(ex, msg);
                                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg);
                                servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                                servicoDeRetornoDePagamento.AtualizarStatusRetornoComoErroNoProcessamento(new List<RetornoDeOrdemDePagamento>{ retorno });
                            }
                        });
                    }
                    
                    // Queried after validation, so files validated moments ago are settled in this
                    // same pass, under the same attempt filter.
                    var retornosValidados = todoOsRetornoDePagamento
                        .ObterTodasPorStatus(contrato.Codigo, StatusDoRetornoDeOrdemDePagamento.Validado)
                        .Where(x => !x.ErroDeProcessamento || x.NrTentativaProcessamento <  nrTentativaProcessamentoRetorno)
                        .ToList();
                    
                    if ( !retornosValidados.Any() ) continue;

                    _log.LogInformation($"Processando as baixas dos arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosAtual}]");

                    // Captured by the lambda below; any single failed file makes the summary
                    // report Erro even if the other files settled.
                    var houveErro = false;    
                    retornosValidados.ForEach(retorno =>
                    {
                        try
                        {
                            _log.LogInformation($"Processando o arquivo [{retorno.Descricao}] do [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosAtual}]");
                            servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                            // Settled one file at a time, with the same failure marking as
                            // validation.
                            servicoDeRetornoDePagamento.Processar(new List<RetornoDeOrdemDePagamento> { retorno }, ExibirEGravarLogDoServico);
                        }
                        catch (Exception ex)
                        {
                            var msg = $"Erro [{ex.Message}] no processamento de retorno [{retorno.Codigo}] de pagamento do contrato [{contrato.DescricaoComContaEBanco}] da base de dados {bancoDeDadosAtual}";
                            _log.LogError(ex, msg);
                            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, msg);
                            servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                            servicoDeRetornoDePagamento.AtualizarStatusRetornoComoErroNoProcessamento(new List<RetornoDeOrdemDePagamento> { retorno });
                            houveErro = true;
                        }
                    });
                        
                    var statusFinal = houveErro ? "Erro" : "Sucesso"; 
                    var msgFinal = $"Baixas dos arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosAtual}], processadas com {statusFinal}!";
                    _log.LogInformation(msgFinal);
                    // Only a contract with a failed settlement also writes its summary to the
                    // processing log.
                    if (houveErro) _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, "", msgFinal);

               }

                    
            }
            catch (Exception e)
            {
                // Reached by failures outside the per-item catches; the remaining contracts are
                // skipped, but execution continues to DesconectarDiApi.
                var msg = "Erro [" + e.Message + "] no processamento de retorno de pagamento da base de dados " + bancoDeDadosAtual;
                _log.LogError(e, msg);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, e, msg);
                GC.Collect();
            }

            _log.LogInformation("Processamentos concluídos para a base de dados [" + bancoDeDadosAtual + "]");

            // Outside the try, so it runs after success and after a caught failure; an exception
            // from it is not caught here.
            var setStartup = this.Resolve<ISetStartup>();
            setStartup.DesconectarDiApi();

            GC.Collect();
        }

        /// <summary>
        /// Messages containing "Erro:" (ordinal, case-sensitive) go to the processing log and are
        /// logged at Error, with the exception when one is given; others are logged as Information.
        /// For example, "Erro: arquivo" is an error and "erro: arquivo" is information. A null
        /// message throws at Contains, and a non-Exception objException throws at the cast.
        /// </summary>
        private void ExibirEGravarLogDoServico(string mensagemErro, object? objException)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro);

                if (objException != null)
                {
                    _log.LogError((Exception)objException, mensagemErro);
                }    
                else _log.LogError(mensagemErro);
            }
            else _log.LogInformation(mensagemErro);
            
        }
    }
    
}
