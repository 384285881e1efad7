/*
 * Runs as a Windows service whose background worker loops forever and, on each tick where the
 * configured interval has passed, starts a new copy of the executing assembly with the
 * extract-reading argument and blocks until it exits. ProcessarExtratoBancario does the statement
 * work. For each configured SAP database it points the resolved services at that database, then
 * imports statement files for every bank flagged for the service. It then processes pending files
 * one at a time and, where automatic reconciliation is enabled, reconciles the processed ones.
 * SetaConfiguracaoBanco must run first for each database, because it also refreshes the shared
 * _servicoProcessamentoLogs used by every error path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using log4net;

namespace MeldeVel.Service.Servicos.ConciliacaoBancaria
{
    internal class IntegrationBankProcessamentoDeExtrato : ServiceBase
    {
        /// <summary>
        /// Named after the class, so log4net configuration can route this service's output
        /// separately.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankProcessamentoDeExtrato).Name);
        /// <summary>
        /// Stays null until SetaConfiguracaoBanco runs. Every use goes through ?., so before then
        /// errors only reach Log.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;

        /// <summary>
        /// Identifies the service: its installed name, the command-line switch that selects it, its
        /// display name, and the monitor service it depends on.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusProcessamentoDeExtrato",
            ClasseDoServico = typeof(IntegrationBankProcessamentoDeExtrato),
            Commando = "--procExtBan",
            NomeDeExibicao = "BankPlus [Processamento de Extrato Bancário]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        /// <summary>
        /// Argument passed to the child process started by AbrirNovoProcessoParaServico.
        /// </summary>
        public const string ProcessoLeituraExtrato = "--mult-extrato-leitura";
        /// <summary>
        /// Cancellation support must be on, or CancelAsync in OnStop throws
        /// InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        /// <summary>
        /// Holds DateTime.MinValue until the first successful launch, and is only updated after the
        /// child process has exited.
        /// </summary>
        private DateTime _ultimaExecucao;
        private IContainer components = null;

        public IntegrationBankProcessamentoDeExtrato()
        {
            InitializeComponent();
            // Overrides the name InitializeComponent assigned, so the runtime name matches
            // DefinicaoDeServico.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        #region BackgroundWork

        /// <summary>
        /// Fires once DoWork returns, including when DoWork swallowed an exception, so a
        /// "Completed" entry does not by itself mean a clean run.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Processamento de Extrato Bancário [Completed]");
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
                Log.Info("Serviço de Processamento de Extrato Bancário [INICIANDO]");
                // Returns at once, so OnStart does not block the service control manager. A second
                // call while the worker is busy throws and is logged as fatal below.
                _backgroundWorker.RunWorkerAsync();
                Log.Info("Serviço de Processamento de Extrato Bancário[INICIADO]");
            }
            catch (Exception e)
            {
                Log.Fatal("Erro ao iniciar serviço", e);
            }

            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // OnStop's wait loop only ends when this call returns, so the loop must give up
                // once cancellation is requested on the worker it receives.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarProcessamentoDeRetorno);
            }
            catch (Exception ex)
            {
                Log.Fatal($"Erro ao executar os processos", ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info($"Serviço de Processamento de Extrato Bancário [PARANDO]");
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();
                // Polls every 200 ms with no timeout. A stop therefore waits for the current tick
                // to finish, including a child process still being awaited in
                // AbrirNovoProcessoParaServico.
                do
                {
                    Thread.Sleep(200);
                }
                while (_backgroundWorker.IsBusy);
                Log.Info($"Serviço de Processamento de Extrato Bancário [PARADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStop();
        }
        #endregion

        /// <summary>
        /// Callback run on each loop iteration. Exceptions are logged here so a single failed
        /// launch does not end the infinite loop.
        /// </summary>
        private void ExecutarProcessamentoDeRetorno()
        {
            try
            {
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoProcessamentoDeExtrato, _ultimaExecucao))
                    return;

                AbrirNovoProcessoParaServico();
                // Set only after the child exits, so the interval counts from the end of the last
                // run. If the launch throws, the timestamp is left unchanged and the next tick
                // tries again.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                Log.Error("Houve um erro ao tentar processar", ex);
            }
        }

        public void ProcessarExtratoBancario()
        {
            // Sets both the WinForms application culture and the thread culture to pt-BR, so
            // number and date formatting during processing follows that culture, for example a
            // comma as the decimal separator.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            var bancosDeDados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            if (!bancosDeDados.Any())
            {
                Log.Info($"Não há nenhum banco de dados do sap configurado");
                return;
            }

            foreach (var bancoConfigurado in bancosDeDados)
            {
                // Runs outside the try below, so a failure here ends the whole method instead of
                // skipping one database.
                SetaConfiguracaoBanco(bancoConfigurado);

                Log.Info($"Iniciando os processamentos da base de dados [{bancoConfigurado.BancoDeDados}]");

                try
                {
                    var servicoDeProcessamentoDeExtrato =
                        this.Resolve<IServicoDeProcessamentoDeExtrato>();
                    var servicoDeExtratoConfiguracao =
                        this.Resolve<IServicoDeExtratoConfiguracao>();
                    var filtraExtratoProcessamentoPorBanco =
                        this.Resolve<IFiltraExtratoProcessamentoPorBanco>();
                    var filtraExtratoProcessamentoPorStatus =
                        this.Resolve<IFiltraExtratoProcessamentoPorStatus>();
                    // When no general parameter row exists, falls back to a single allowed
                    // attempt.
                    var servicoDeParametroGeral =
                        this.Resolve<ITodosOsParametrosGerais>().Obter() ?? new ParametroGeral {NrTentativaProcessamentoRetorno = 1};
                    // Clamps the limit to at least 1. A value of 0 or -2 becomes 1, and 3 stays 3.
                    var nrTentativaProcessamentoRetorno = servicoDeParametroGeral.NrTentativaProcessamentoRetorno < 1 ? 1 : servicoDeParametroGeral.NrTentativaProcessamentoRetorno;

                    servicoDeProcessamentoDeExtrato.ChamdoPeloServico = true;

                    // Loads the configurations through ObterTodos(true, true) and keeps only those
                    // marked for processing by the service.
                    var extratoConfiguracoes = servicoDeExtratoConfiguracao.ObterTodos(true, true)
                        .Where(x => x.ProcessarPeloServico).ToList();

                    if (!extratoConfiguracoes.Any())
                    {
                        Log.Info(
                            $"Nenhum banco configurado para processar extrato bancário pelo serviço na base de dados [{bancoConfigurado.BancoDeDados}]");
                        continue;
                    }

                    foreach (var configuracao in extratoConfiguracoes)
                    {
                        // The list is rebuilt for each configuration, but the two filter objects
                        // are shared instances that are mutated in place. Whatever BancoCodigo and
                        // StatusIds hold when ObterPor runs decides the query.
                        var filtros = new List<IFiltraExtratoProcessamento>();

                        filtraExtratoProcessamentoPorBanco.BancoCodigo = configuracao.BancoCodigo;
                        filtros.Add(filtraExtratoProcessamentoPorBanco);

                        filtraExtratoProcessamentoPorStatus.StatusIds = new List<int> { (int)ExtratoProcessamentoStatusEnum.PendenteDeImportacao };
                        filtros.Add(filtraExtratoProcessamentoPorStatus);

                        List<ExtratoProcessamento> extratos;

                        try
                        {
                            Log.Info($"Importando arquivos do Banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoConfigurado.BancoDeDados}]");

                            // API-based banks and file-based banks use different import paths.
                            // Both report progress through ExibirEGravarLogDoServico.
                            if (configuracao.ExtratoOnlineApi)
                                servicoDeProcessamentoDeExtrato.ImportacaoAutomaticaPorApi(configuracao,
                                    ExibirEGravarLogDoServico);
                            else
                                servicoDeProcessamentoDeExtrato.ImportacaoAutomatica(configuracao,
                                    ExibirEGravarLogDoServico);
                        }
                        catch (Exception exceptionAoImportar)
                        {
                            // An import failure is logged and the loop carries on, so pending
                            // files already stored for this bank are still processed.
                            _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                                DefinicaoDeServico.NomeDoServico,
                                exceptionAoImportar,
                                $"Erro [{exceptionAoImportar.Message}] ao Importando arquivos do Banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoConfigurado.BancoDeDados}]");
                            Log.Error(exceptionAoImportar);
                        }

                        // Keeps records with no processing error, plus errored records still under
                        // the attempt limit. With a limit of 3, an errored record at 2 attempts is
                        // kept and one at 3 is skipped.
                        extratos = servicoDeProcessamentoDeExtrato.ObterPor(filtros.ToArray())
                            .Where(x => !x.ErroDeProcessamento || x.NrTentativaProcessamento < nrTentativaProcessamentoRetorno).ToList();

                        extratos.ForEach(registro =>
                        {
                            try
                            {
                                Log.Info($"Processamento do arquivo [{registro.Descricao}] de extratos do banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoConfigurado.BancoDeDados}]");
                                // Each file is processed in its own call and try block, so one
                                // failing file does not stop the rest.
                                servicoDeProcessamentoDeExtrato.Processar(new List<ExtratoProcessamento> { registro });
                                var msgSucesso = $"Baixas do arquivo [{registro.Descricao}] do banco [{configuracao.BancoNome}] da base de dados [{bancoConfigurado.BancoDeDados}], processadas com sucesso!";
                                Log.Info(msgSucesso);
                            }
                            catch (Exception ex)
                            {
                                var msgErro = $"Erro [{ex.Message}] no processamento de extrato [{registro.Id}] da base de dados {bancoConfigurado.BancoDeDados}";
                                _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                                    DefinicaoDeServico.NomeDoServico, ex, msgErro);
                                Log.Error(msgErro);

                                // Marks only the failing record as ErroAoProcessar, leaving the
                                // others untouched.
                                servicoDeProcessamentoDeExtrato.AtualizarStatusExtratoComoErroNoProcessamento(
                                    new List<ExtratoProcessamento> { registro },
                                    ExtratoProcessamentoStatusEnum.ErroAoProcessar);
                            }
                        });

                        if (!configuracao.ConciliacaoAutomatica)
                            continue;

                        // Changes the shared status filter that filtros already holds, so the next
                        // ObterPor returns Processado records for the same bank.
                        filtraExtratoProcessamentoPorStatus.StatusIds = new List<int> { (int)ExtratoProcessamentoStatusEnum.Processado };

                        extratos = servicoDeProcessamentoDeExtrato.ObterPor(filtros.ToArray())
                            .Where(x => !x.ErroDeProcessamento || x.NrTentativaProcessamento < nrTentativaProcessamentoRetorno)
                            .ToList();

                        if (!extratos.Any())
                            continue;

                        extratos.ForEach(registro =>
                        {
                            try
                            {
                                Log.Info($"Conciliando o arquivo [{registro.Descricao}] do banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoConfigurado.BancoDeDados}]");
                                // Reconciliation failures are handled per record, as above, and
                                // mark the record as ErroAoConciliar.
                                servicoDeProcessamentoDeExtrato.Reconciliar(new List<ExtratoProcessamento> { registro });
                                Log.Info($"Conciliando do arquivo [{registro.Descricao}] do banco [{configuracao.BancoCodigo} - {configuracao.BancoNome}] da base de dados [{bancoConfigurado.BancoDeDados}] realizada");
                            }
                            catch (Exception ex)
                            {
                                var msgErro = $"Erro [{ex.Message}] na conciliação de extrato [{registro.Id}] da base de dados {bancoConfigurado.BancoDeDados}";

                                _servicoProcessamentoLogs?.GravarLogCasoNecessario(
                                    DefinicaoDeServico.NomeDoServico, ex, msgErro);
                                Log.Error(msgErro);

                                servicoDeProcessamentoDeExtrato.AtualizarStatusExtratoComoErroNoProcessamento(
                                    new List<ExtratoProcessamento> { registro },
                                    ExtratoProcessamentoStatusEnum.ErroAoConciliar);
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures in resolving services or loading configurations for this
                    // database. Only the message is logged, and nothing is written through
                    // _servicoProcessamentoLogs.
                    Log.Error($"Erro [{ex.Message}] no processamento de Extrato Bancário da base de dados {bancoConfigurado.BancoDeDados}");
                }

                // Disconnects after each database so the next iteration's SetaConfiguracaoBanco
                // starts from its own connection.
                var servicoSetStartup = this.Resolve<ISetStartup>();
                servicoSetStartup.DesconectarDiApi();

                GC.Collect();
            }
        }

        /// <summary>
        /// Callback for the import methods. A message containing "Erro:" is persisted and logged as
        /// an error, and anything else is logged as information only.
        /// </summary>
        private void ExibirEGravarLogDoServico(string mensagemErro)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro);
                Log.Error(mensagemErro);
            }
            else
            {
                Log.Info(mensagemErro);
            }
        }

        /// <summary>
        /// Applies the database name through ServicoDeEstrutruaDeBanco, then resolves the logs
        /// service again, so each database gets its own resolution made after the new setting.
        /// </summary>
        private void SetaConfiguracaoBanco(BancoDeDadosSap bancoDeDadosSap)
        {
            var configuracaoBanco = this.Resolve<ServicoDeEstrutruaDeBanco>();
            var empresaLocal = new EmpresaLocal
            {
                BancoDeDados = bancoDeDadosSap.BancoDeDados
            };
            configuracaoBanco.SetaConfiguracaoBanco(Log, empresaLocal);
            _servicoProcessamentoLogs =
                this.Resolve<IServicoProcessamentoLogs>();
        }

        /// <summary>
        /// Starts the current executable with ProcessoLeituraExtrato and blocks the worker thread
        /// until it exits, so two runs never overlap.
        /// </summary>
        private void AbrirNovoProcessoParaServico()
        {
            var path = Assembly.GetExecutingAssembly().Location;

            var startInfo = new ProcessStartInfo(path, ProcessoLeituraExtrato)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };

            var proc = Process.Start(startInfo);

            // With UseShellExecute set, Process.Start can return null when no new process is
            // started. That case is only logged, and the tick still counts as run.
            if (proc == null)
            {
                Log.Error($"Não foi possível criar o novo processo para o processamento de extrato !!");
            }

            proc?.WaitForExit();
        }

        /// <summary>
        /// Disposes the container built in InitializeComponent before the base service cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container. The ServiceName set here is replaced in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ServiceName = "IntegrationBankProcessamentoDeExtrato";
        }
    }
}
