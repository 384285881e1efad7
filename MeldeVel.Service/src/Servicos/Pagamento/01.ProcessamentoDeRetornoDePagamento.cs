/*
 * Runs as a Windows service whose background worker repeatedly checks whether the configured
 * interval has passed and, when it has, starts this same executable again with the
 * --mult-retorno-pag-leitura switch and waits for that process to exit. ProcessarRetornoPagamento
 * holds the payment-return work. For each configured SAP database, it first applies that
 * database's configuration and then resolves its repositories and services. For each contract that
 * processes returns through the service, it runs three stages in order: import files, validate the
 * imported returns, then process the validated ones. _ultimaExecucao limits how often the child
 * process is launched, and _servicoProcessamentoLogs is replaced for each database and is also
 * used by the GravarLogErro callback.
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
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Util;
using log4net;
using Nancy.Extensions;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Service.Servicos.Pagamento
{
    internal partial class IntegrationBankProcessamentoDeRetornoDePagamento : ServiceBase
    {
        /// <summary>
        /// The logger is named after the class's short type name, without the namespace.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankProcessamentoDeRetornoDePagamento).Name);

        /// <summary>
        /// Registration data for this service: its internal name, command switch and display name,
        /// with the monitor service's name given as its dependency.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusProcessamentoDeRetornoDePagamento",
            ClasseDoServico = typeof(IntegrationBankProcessamentoDeRetornoDePagamento),
            Commando = "--procRetPag",
            NomeDeExibicao = "BankPlus [Processamento de Retorno de Pagamento]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        /// <summary>
        /// Wires the worker events once, at construction, so that OnStart only has to start the
        /// worker.
        /// </summary>
        public IntegrationBankProcessamentoDeRetornoDePagamento()
        {
            InitializeComponent();
            // Overrides the name set by InitializeComponent, so the service name always comes from
            // DefinicaoDeServico.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// DoWork catches every exception itself, so the worker always finishes normally and this
        /// handler only records that it ended.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info($"Serviço de Processamento de Retorno de Pagamento [Completed]");
            }
            catch (Exception exception)
            {
                Log.Fatal(exception);
            }
        }

        /// <summary>
        /// Starts the worker and returns at once, so the service control call is not blocked by the
        /// endless processing loop.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                Log.Info($"Serviço de Processamento de Retorno de Pagamento[INICIANDO]");
                // RunWorkerAsync throws InvalidOperationException if the worker is already busy;
                // the catch below logs that case as fatal.
                _backgroundWorker.RunWorkerAsync();
                Log.Info($"Serviço de Processamento de Retorno de Pagamento[INICIADO]");
            }
            catch (Exception exception)
            {
                Log.Fatal($"Erro ao iniciar serviço", exception);
            }

            base.OnStart(args);
        }

        /// <summary>
        /// Runs on the worker thread and hands the worker and the per-cycle callback to
        /// ProcessoDoServico.ExecutarInfinitamente.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarProcessamentoDeRetorno);
            }
            catch (Exception erro)
            {
                Log.Fatal($"Erro ao executar os processos", erro);
            }
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info($"Serviço de Processamento de Retorno de Pagamento [PARANDO]");
                // CancelAsync throws InvalidOperationException unless cancellation is supported,
                // so the flag is set again before the call.
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();
                // Polls every 200 ms until the worker stops being busy; there is no timeout, so
                // OnStop returns only after the worker has ended.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);
                Log.Info($"Serviço de Processamento de Retorno de Pagamento [PARADO]");
            }
            catch (Exception exception)
            {
                Log.Fatal($"Erro ao iniciar serviço", exception);
            }

            base.OnStop();
        }

        /// <summary>
        /// One cycle of the loop. Errors are logged and swallowed, so one failed cycle does not end
        /// the worker.
        /// </summary>
        private void ExecutarProcessamentoDeRetorno()
        {
            try
            {
                // _ultimaExecucao holds default(DateTime) until the first launch completes.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoProcessamentoRetornoPagamento, _ultimaExecucao))
                    return;

                AbrirNovoProcessoParaServico();

                // Updated only after the child process has exited, because
                // AbrirNovoProcessoParaServico waits for it. When an exception is thrown, this
                // line is skipped and the previous time is kept.
                _ultimaExecucao = DateTime.Now;
                GC.Collect();
            }
            catch (Exception e)
            {
                Log.Error($"Houve um erro ao tentar processar", e);
                GC.Collect();
            }
        }

        /// <summary>
        /// Starts the executing assembly's file with the reading switch as its argument and blocks
        /// until that process exits, so two launches from this service never overlap.
        /// </summary>
        public void AbrirNovoProcessoParaServico()
        {
            var location = System.Reflection.Assembly.GetExecutingAssembly().Location;

            var procStart = new ProcessStartInfo(location, ProcessoLeituraRetornoPagamento)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };

            // Process.Start can return null when shell execution does not start a new process;
            // that case is logged and no wait is made.
            var process = Process.Start(procStart);
            if (process == null)
            {
                Log.Error($"Não foi possível criar o novo processo para o processamento do retorno !!");
            }
            process?.WaitForExit();
        }

        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };

        /// <summary>
        /// Time at which the last child process finished. It is read and written only by the worker
        /// cycle.
        /// </summary>
        private DateTime _ultimaExecucao;

        /// <summary>
        /// Replaced for each database in ProcessarRetornoPagamento. Every use goes through ?., so a
        /// null instance only skips the persisted log.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;

        /// <summary>
        /// Command-line argument passed to the child process.
        /// </summary>
        public const string ProcessoLeituraRetornoPagamento = "--mult-retorno-pag-leitura";

        /// <summary>
        /// Both the application culture and the thread culture are set to pt-BR, so numbers and
        /// dates format with that culture, for example 1234.56 shown as "1.234,56".
        /// </summary>
        public void ProcessarRetornoPagamento()
        {
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            var bancosDeDadosSapConfigurados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();
            // With no databases configured, an error is logged and nothing else runs.
            if (!bancosDeDadosSapConfigurados.Any())
            {
                Log.Error($"Não há nenhum banco de dados do sap configurado");
                return;
            }

            foreach (var bancoConfigurado in bancosDeDadosSapConfigurados)
            {
                // Applied before the Resolve calls below, which run once for each database.
                SetaConfiguracaoBanco(bancoConfigurado);

                Log.Info($"Iniciando os processamentos da base de dados [{bancoConfigurado.BancoDeDados}]");

                try
                {
                    var todosOsRetornosDePagamento = this.Resolve<ITodosOsRetornoDePagamento>();
                    var servicoDeRetornoDePagamento = this.Resolve<IServicoDeRetornoDePagamento>();
                    var todosOsContratos = this.Resolve<ITodosOsContratos>();
                    _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();

                    var contratosParaImportacao = todosOsContratos.ObterTodosQueProcessaRetornoPeloServico();
                    servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                    var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();

                    // Missing general parameters fall back to a single allowed attempt.
                    if (parametroGeral == null)
                    {
                        parametroGeral = new ParametroGeral {NrTentativaProcessamentoRetorno = 1};
                    }

                    // Any attempt limit below 1 is raised to 1: 0 or -2 becomes 1, while 3 stays
                    // 3.
                    var nrTentativaProcessamentoRetorno = parametroGeral.NrTentativaProcessamentoRetorno < 1 ? 1.To<int>() : parametroGeral.NrTentativaProcessamentoRetorno;

                    if (!contratosParaImportacao.Any())
                    {
                        Log.Info($"Nenhum contrato configurado para processar retorno pelo serviço na base de dados [{bancoConfigurado.BancoDeDados}]");
                        // This continue belongs to the database loop. It moves straight to the
                        // next database, so the debug log, DesconectarDiApi and GC.Collect after
                        // the try block are not run for this one.
                        continue;
                    }

                    foreach (var contrato in contratosParaImportacao)
                    {
                        #region Importação dos arquivos.

                        // An import failure is caught for each contract, so returns that were
                        // already imported for that contract still go through validation and
                        // processing below.
                        try
                        {
                            Log.Info($"Importando arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoConfigurado.BancoDeDados}]");
                            servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                            // GravarLogErro is passed as a callback, so messages from the import
                            // are sorted into error or info logs.
                            servicoDeRetornoDePagamento.ProcessarRetornoAutomatico(contrato, GravarLogErro);
                            Log.Info($"Arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoConfigurado.BancoDeDados}], importados com sucesso!");
                        }
                        catch (Exception exception)
                        {
                            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, $"Erro [{exception.Message}] processo de importação de arquivos para contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoConfigurado.BancoDeDados}]");
                            Log.Error(exception);
                        }

                        #endregion

                        #region Validar

                        // Keeps returns that have no processing error, or that have failed fewer
                        // times than allowed. With a limit of 3, an errored return with 2 attempts
                        // is retried and one with 3 attempts is skipped.
                        var retornosParaValidar = todosOsRetornosDePagamento.ObterTodasPorStatus(contrato.Codigo, StatusDoRetornoDeOrdemDePagamento.Importada).Where(x => !x.ErroDeProcessamento || x.NrTentativaProcessamento < nrTentativaProcessamentoRetorno).ToList();

                        if (retornosParaValidar.Any())
                        {
                            // Each return is validated on its own list, so a failure marks only
                            // that return as errored and the loop goes on.
                            retornosParaValidar.ForEach(retorno =>
                            {
                                try
                                {
                                    Log.Info($"Validando o arquivo [{retorno.Descricao}] do [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoConfigurado.BancoDeDados}]");
                                    servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                                    servicoDeRetornoDePagamento.Validar(new List<RetornoDeOrdemDePagamento> {retorno});
                                    Log.Info($"Arquivo [{retorno.Descricao}] do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoConfigurado.BancoDeDados}], validados com sucesso!");
                                }
                                catch (Exception exception)
                                {
                                    var mensagemDeLog = string.Format("Erro [{0}] ba validação do retorno [{1}] de pagamento do contrato [{2}] da base de dados {3}", exception.Message, retorno.Codigo, contrato.DescricaoComContaEBanco, bancoConfigurado.BancoDeDados);
                                    _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, mensagemDeLog);
                                    Log.Error(mensagemDeLog);
                                    servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                                    servicoDeRetornoDePagamento.AtualizarStatusRetornoComoErroNoProcessamento(new List<RetornoDeOrdemDePagamento> { retorno });
                                }
                            });
                        }

                        #endregion

                        #region Processar

                        // Queried again after validation, so returns validated just above are
                        // processed in the same pass.
                        var retornosParaProcessar = todosOsRetornosDePagamento.ObterTodasPorStatus(contrato.Codigo, StatusDoRetornoDeOrdemDePagamento.Validada).Where(x => !x.ErroDeProcessamento || x.NrTentativaProcessamento < nrTentativaProcessamentoRetorno).ToList();

                        if (!retornosParaProcessar.Any())
                        {
                            // Here continue moves only to the next contract.
                            continue;
                        }
                        
                        Log.Info($"Processando as baixas dos arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoConfigurado.BancoDeDados}]");
                        // Captured by the lambda and set by any failure, so the summary below
                        // reports Erro if even one return failed.
                        var houveErro = false;
                        retornosParaProcessar.ForEach(retorno =>
                        {
                            try
                            {
                                Log.Info($"Processando o arquivo [{retorno.Descricao}] do [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoConfigurado.BancoDeDados}]");
                                servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                                servicoDeRetornoDePagamento.Processar(new List<RetornoDeOrdemDePagamento> {retorno}, GravarLogErro);
                            }
                            catch (Exception exception)
                            {
                                var mensagemDeLog = string.Format("Erro [{0}] no processamento de retorno [{1}] de pagamento do contrato [{2}] da base de dados {3}", exception.Message, retorno.Codigo, contrato.DescricaoComContaEBanco, bancoConfigurado.BancoDeDados);
                                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, mensagemDeLog);
                                Log.Error(mensagemDeLog);
                                servicoDeRetornoDePagamento.ChamadoPeloServico = true;
                                servicoDeRetornoDePagamento.AtualizarStatusRetornoComoErroNoProcessamento(new List<RetornoDeOrdemDePagamento> { retorno });
                                houveErro = true;
                            }
                        });

                        var sucessoOuComErro = houveErro ? "Erro" : "Sucesso";
                        var logDeConclusao = $"Baixas dos arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoConfigurado.BancoDeDados}], processadas com {sucessoOuComErro}!";
                        Log.Info(logDeConclusao);

                        // The summary is persisted only when a failure occurred, with an empty
                        // string in the error argument.
                        if (houveErro)
                            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, "", logDeConclusao);

                        #endregion
                    }
                }
                catch (Exception erro)
                {
                    GC.Collect();
                    Log.Error($"Erro [{erro.Message}] no processamento de retorno de pagamento da base de dados {bancoConfigurado.BancoDeDados}");
                }

                Log.Debug($"Processamentos concluídos para a base de dados [{bancoConfigurado.BancoDeDados}]");
                // Disconnects for each database before the next database's configuration is
                // applied.
                var setStartup = this.Resolve<ISetStartup>();
                setStartup.DesconectarDiApi();
                GC.Collect();

            }
        }

        /// <summary>
        /// Callback for the return service. A message containing "Erro" (an ordinal, case-sensitive
        /// match) is persisted and logged as an error, so "Erro ao ler arquivo" is an error while
        /// "erro ao ler" is only info. A null message throws.
        /// </summary>
        private void GravarLogErro(string mensagemErro)
        {
            if (mensagemErro.Contains("Erro"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro);
                Log.Error(mensagemErro);
            }
            else
                Log.Info(mensagemErro);
        }

        /// <summary>
        /// Builds an EmpresaLocal with only the database name set and hands it, along with this
        /// class's logger, to the structure service.
        /// </summary>
        private void SetaConfiguracaoBanco(BancoDeDadosSap bancoDeDadosSap)
        {
            var servicoDeEstrutruaDeBanco = this.Resolve<ServicoDeEstrutruaDeBanco>();
            var configEmpresa = new EmpresaLocal {BancoDeDados = bancoDeDadosSap.BancoDeDados};
            servicoDeEstrutruaDeBanco.SetaConfiguracaoBanco(Log, configEmpresa);
        }
    }
}
