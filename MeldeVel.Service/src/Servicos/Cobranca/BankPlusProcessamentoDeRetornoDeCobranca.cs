/*
 * Runs as a Windows service whose background worker repeatedly asks whether the configured
 * return-processing interval has passed. When it has, the worker starts this same executable again
 * with a return-processing switch and waits for that child to exit. The actual work is in
 * ProcessarRetornoDeCobranca, which sets the pt-BR culture and configures database access. It then
 * walks each configured database, takes its configured companies and their active automatic-return
 * contracts, and hands each contract to the return service. _ultimaExecucao links the scheduling
 * calls, and _servicoProcessamentoLogs stays null until SetaConfiguracaoBanco runs, so until then
 * only log4net writes.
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
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Service.Configuration;
using log4net;

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class BankPlusProcessamentoDeRetornoDeCobranca : ServiceBase
    {
        /// <summary>
        /// Switch placed first on the child process command line built in
        /// AbrirNovoProcessoParaServico; it is a different string from Commando in the service
        /// definition.
        /// </summary>
        public const string ProcessoProcessamentoDeRetornoDeCobranca = "--mult-retorno-cobranca";
        /// <summary>
        /// Time of the last launch attempt, read by the interval check; it is DateTime.MinValue
        /// until the first run and is updated after the child exits or after a failure.
        /// </summary>
        private DateTime _ultimaExecucao;
        private static readonly ILog Log = LogManager.GetLogger(typeof(BankPlusProcessamentoDeRetornoDeCobranca).Name);
        /// <summary>
        /// Cancellation support is required because OnStop calls CancelAsync, which throws
        /// InvalidOperationException on a worker that does not support it.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        /// <summary>
        /// The constructor never sets this, so on the OnStart and worker path every ?. call on it
        /// is skipped unless ProcessarRetornoDeCobranca has run on the same instance.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;

        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusProcessamentoDeRetornoDeCobranca",
            ClasseDoServico = typeof(BankPlusProcessamentoDeRetornoDeCobranca),
            Commando = "--processaretorno",
            NomeDeExibicao = "BankPlus [Processamento de Retorno de Cobrança]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico,
        };

        public BankPlusProcessamentoDeRetornoDeCobranca()
        {
            InitializeComponent();

            // Set after InitializeComponent, so the definition's name is the one that stays; here
            // both hold the same string.
            ServiceName = DefinicaoDeServico.NomeDoServico;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Raised once the DoWork handler returns, whether normally or after its own catch; it only
        /// logs completion.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Processamento de Retorno de Cobrança[Completed]");
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, exception.Message, "");

                Log.Fatal(exception);
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Log.Info("Serviço de Processamento de Retorno de Cobrança[INICIANDO]");

                // Returns at once because the loop runs on the worker thread; if the worker is
                // already busy RunWorkerAsync throws and the catch below logs it.
                _backgroundWorker.RunWorkerAsync();

                Log.Info("Serviço de Processamento de Retorno de Cobrança[INICIADO]");
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, "Erro ao iniciar serviço [" + exception.Message + "]", "");

                Log.Fatal("Erro ao iniciar serviço", exception);
            }
            // Reached even when starting the worker failed; that error is only logged, so the
            // service still reports as started.
            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try 
            {
                // Hands the worker and the scheduling callback to the shared loop; an exception
                // escaping it ends DoWork here, after which RunWorkerCompleted fires.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarProcessamentoDeRetorno);
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, "Erro ao executar os processos [" + exception.Message + "]", "");
                Log.Fatal("Erro ao executar os processos", exception);
            }
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info("Serviço de Processamento de Retorno de Cobrança[PARANDO]");

                // Set again just before CancelAsync, which needs it.
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();
                // Polls every 200 ms and returns only when IsBusy is false; a child still running
                // keeps the worker inside WaitForExit, so the stop waits for that child too.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Processamento de Retorno de Cobrança [PARADO]");
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, "Erro ao iniciar serviço [" + exception.Message + "]", "");
                Log.Fatal("Erro ao iniciar serviço", exception);
            }
            base.OnStop();
        }

        void ExecutarProcessamentoDeRetorno()
        {
            try
            {
                // Passes the configured interval and the last attempt time to the monitor's check
                // and returns without launching anything when it says no.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoProcessamentoRetorno, _ultimaExecucao))
                {
                    return;
                }

                AbrirNovoProcessoParaServico();

                // Stored only after the child has exited, because AbrirNovoProcessoParaServico
                // waits for it, so the value is the end of the run, not its start.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception exception)
            {
                // Also stored on failure, so the next check sees the failed attempt as the latest
                // run.
                _ultimaExecucao = DateTime.Now;
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, "Houve um erro ao tentar processar [" + exception.Message + "]", "");
                Log.Error("Houve um erro ao tentar processar", exception);
            }
        }

        /// <summary>
        /// Starts this same assembly with the return-processing argument and this service's id, and waits for it.
        /// Process.Start can return null when UseShellExecute reuses an existing process, and that
        /// case is only logged.
        /// </summary>
        private void AbrirNovoProcessoParaServico()
        {
            var appEndereco = Assembly.GetExecutingAssembly().Location;
            // Command line is the switch, a space, then the service-id argument name, '=' and the
            // Id of the connection service taken from the environment information.
            var arquivoSistema = new ProcessStartInfo(appEndereco, $"{ProcessoProcessamentoDeRetornoDeCobranca} {Program.ServiceIdExeArgumentName}={this.Resolve<MeldeVel.Dominio.Comum.IInformacoesAmbiente>().ServicoDeConexao.Id}")
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true,
            };

            var pStart = Process.Start(arquivoSistema);

            if (pStart == null)
            {
                Log.Error("Não foi possível criar o novo processo para processamento de retorno de cobranca!!");
            }

            // Blocks the worker thread until the child exits; when Start returned null nothing is
            // waited on.
            pStart?.WaitForExit();
        }

        /// <summary>
        /// Processes returns for every configured database in the current process; it uses neither
        /// the worker nor the interval check.
        /// </summary>
        public void ProcessarRetornoDeCobranca()
        {
            // Both the WinForms culture and the thread culture are set, so formatting and parsing
            // on this thread use pt-BR rules.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            // Initial setup without a company; the first listed database uses it, and the log
            // service is resolved here.
            SetaConfiguracaoBanco();

            var bancosDeDados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            var servicoDeTodasAsBancoDeDados = this.CurrentKernel().Resolve<ITodasAsVersaoDoBancoDeDados>();

            // Names are trimmed for this single lookup only; later calls in the loop get them
            // untrimmed.
            var todosOsBancoDeDados = servicoDeTodasAsBancoDeDados.ObterSeExistirPor(bancosDeDados.Select(x => x.BancoDeDados.Trim()).ToList());

            var servicoDeEstrutruaDeBanco = this.CurrentKernel().Resolve<ServicoDeEstrutruaDeBanco>();

            // Counts every listed database, valid or not. For A, B, C: A keeps the initial setup
            // while B and C are reconfigured; if A is invalid, B still has vez 2 and is
            // reconfigured.
            var vez = 0;
            foreach (var bancoDeDados in bancosDeDados)
            {
                vez++;

                var bancoDeDadoEhValido = servicoDeEstrutruaDeBanco.ValidaSeOBancoDeDadosEhValido(bancoDeDados, todosOsBancoDeDados, Log,_servicoProcessamentoLogs,DefinicaoDeServico);

                // Invalid databases are skipped before any reconfiguration or company lookup.
                if (!bancoDeDadoEhValido)
                {   
                    continue;
                }

                if (vez > 1)
                {
                    var empresaLocal = new EmpresaLocal { BancoDeDados = bancoDeDados.BancoDeDados };
                    SetaConfiguracaoBanco(servicoDeEstrutruaDeBanco, empresaLocal);
                }

                var servicoDeEmpresaLocal = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();

                var empresasConfiguradas = servicoDeEmpresaLocal.ObterPor(bancoDeDados.BancoDeDados);

                // With no configured company the DI API is disconnected before moving on, as at
                // the end of a fully processed database.
                if (!empresasConfiguradas.Any())
                {
                    Log.Info("Nenhum empresa esta configurada no banco de dados [" + bancoDeDados.BancoDeDados + "]!");
                    this.Resolve<ISetStartup>().DesconectarDiApi();
                    continue;
                }

                var servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();

                var servicoDeRetornoDeCobranca = this.Resolve<IServicoDeRetornoDeCobranca>();

                // Fetches only active contracts marked for automatic return, with their lines,
                // belonging to the configured companies.
                var filtros = new FiltroContratoBancario
                {
                    RetornoAutomatico = true,
                    ComLinhas = true,
                    Ativo = true,
                    EmpresasIds = empresasConfiguradas.Select(e => e.Codigo).ToList(),
                };

                var contratosDeCobranca = servicoDeContratoBancario.ObterPor(filtros);

                if (!contratosDeCobranca.Any())
                {
                    Log.Info("Nenhum contrato bancário esta configurado usar processamento automática de retorno pelo serviço");
                    this.Resolve<ISetStartup>().DesconectarDiApi();
                    continue;
                }

                foreach (var contratoBancario in contratosDeCobranca)
                {
                    // Contracts without a company are logged and skipped.
                    if (contratoBancario.EmpresaId == 0)
                    {
                        Log.Info(String.Format("Contrato bancário [{0} - {1}] está sem empresa configurada!", contratoBancario.Codigo, contratoBancario.Descricao));
                        continue;
                    }

                    // Null when the contract's EmpresaId is not among the configured companies; it
                    // is passed on as is.
                    var empresa = empresasConfiguradas.FirstOrDefault(f => f.Codigo == contratoBancario.EmpresaId);

                    // Set for every contract; one service instance is reused for all contracts of
                    // this database.
                    servicoDeRetornoDeCobranca.ChamadoPeloServico = true;
                    // The callback drops its second argument and routes each message through
                    // GravarLogErroServico.
                    servicoDeRetornoDeCobranca.ProcessarAutomatico(empresa, contratoBancario, (mensagem, _) => GravarLogErroServico(mensagem));

                }

                // Disconnects after each processed database, matching the early exits above;
                // GC.Collect(0) collects only generation 0.
                var servicoDeConfiguracao = this.Resolve<ISetStartup>();
                servicoDeConfiguracao.DesconectarDiApi();
                GC.Collect(0);
            }
        }


        /// <summary>
        /// A message containing "Erro:" anywhere (case-sensitive) goes to the persisted log and to
        /// log4net as an error; any other message is logged as info only. A null message throws on
        /// Contains.
        /// </summary>
        private void GravarLogErroServico(string mensagemErro)
        {   
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro, "");
                Log.Error(mensagemErro);
            }else
                Log.Info(mensagemErro);
        }

        /// <summary>
        /// With no arguments it resolves a new ServicoDeEstrutruaDeBanco and configures it without
        /// a company; with a company it sets up that company's database. The log service is
        /// resolved again after each configuration.
        /// </summary>
        private void SetaConfiguracaoBanco(ServicoDeEstrutruaDeBanco servicoDeEstrutruaDeBanco = null, EmpresaLocal empresaLocal = null)
        {
            servicoDeEstrutruaDeBanco = servicoDeEstrutruaDeBanco ?? this.Resolve<ServicoDeEstrutruaDeBanco>();
            servicoDeEstrutruaDeBanco.SetaConfiguracaoBanco(Log, empresaLocal);
            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();
        }

        #region Componentes do Servico

        IContainer _components;

        /// <summary>
        /// Disposes the component container only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            _components = new Container();
            ServiceName = "BankPlusProcessamentoDeRetornoDeCobranca";
        }

        #endregion
    }
}
