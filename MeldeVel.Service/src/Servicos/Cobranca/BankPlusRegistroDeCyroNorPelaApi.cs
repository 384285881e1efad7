/*
 * Runs as a Windows service whose background worker repeatedly asks whether the configured
 * interval for online boleto registration by API has passed. When it has, the worker starts this
 * same executable with a registration switch and waits for it to exit.
 * ProcessarRegistroOnlineViaApi holds the work: it sets the pt-BR culture and configures database
 * access. For each configured database it then gathers the active API-registration contracts tied
 * to that database's configured companies, by main company or by linked companies, and passes each
 * to the boleto service. The constructor already configures the database and resolves the log
 * service, so persisted logging works from the start.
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
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Service.Configuration;
using log4net;

namespace MeldeVel.Service.Servicos.Cobranca
{
    class BankPlusRegistroDeCyroNorPelaApi : ServiceBase
    {
        /// <summary>
        /// Switch placed first on the child's command line; it is a different string from Commando
        /// in the definition.
        /// </summary>
        public const string ProcessoRegistroDeCyroNorPelaApi = "--mult-registro-online-api";
        /// <summary>
        /// Last launch attempt, read by the interval check; DateTime.MinValue until the first run.
        /// </summary>
        private DateTime _ultimaExecucao;
        private static readonly ILog Log = LogManager.GetLogger(typeof(BankPlusRegistroDeCyroNorPelaApi).Name);
        /// <summary>
        /// Cancellation support is required because OnStop calls CancelAsync.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;

        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusRegistroDeCyroNorPelaApi",
            ClasseDoServico = typeof(BankPlusRegistroDeCyroNorPelaApi),
            Commando = "--registroBoletoAPI",
            NomeDeExibicao = "BankPlus [Registro Online de Boleto pela API]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico,
        };

        /// <summary>
        /// InitializeComponent sets a different ServiceName, and the next line overwrites it with
        /// the definition's name. Database setup and log-service resolution run here without a try,
        /// so a failure in them escapes the constructor.
        /// </summary>
        public BankPlusRegistroDeCyroNorPelaApi()
        {
            InitializeComponent();
            ServiceName = DefinicaoDeServico.NomeDoServico;
            SetaConfiguracaoBanco();
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;  
            // Resolved again after SetaConfiguracaoBanco has already set it; this later value is
            // kept.
            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();
        }

        /// <summary>
        /// Raised once DoWork returns; it only logs completion.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Registro Online de Boleto pela API [Completed]");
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
                Log.Info("Serviço de Registro Online de Boleto pela API [INICIANDO]");

                // Returns at once because the loop runs on the worker thread; starting a busy
                // worker throws and is logged below.
                _backgroundWorker.RunWorkerAsync();

                Log.Info("Serviço de Registro Online de Boleto pela API [INICIADO]");
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, "Erro ao iniciar serviço [" + exception.Message + "]", "");

                Log.Fatal("Erro ao iniciar serviço", exception);
            }
            // Reached even if starting the worker failed, so the service still reports as started.
            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try 
            {
                // Shared loop calling the scheduling callback; an exception escaping it ends the
                // worker and is logged here.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarRegistroOnlineDeBoletoPelaApi);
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
                Log.Info("Serviço de Registro Online de Boleto pela API [PARANDO]");

                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();
                // Polls every 200 ms until DoWork has returned, which includes waiting for any
                // running child through WaitForExit.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Registro Online de Boleto pela API [PARADO]");
            }
            catch (Exception exception)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, "Erro ao iniciar serviço [" + exception.Message + "]", "");
                Log.Fatal("Erro ao iniciar serviço", exception);
            }
            base.OnStop();
        }

        void ExecutarRegistroOnlineDeBoletoPelaApi()
        {
            try
            {
                // Returns without launching when the monitor's check, given the configured
                // interval and the last attempt, says no.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoRegistroOnlineBoletoApi, _ultimaExecucao)) 
                    return;

                AbrirNovoProcessoParaServico();

                // Stored after the child has exited, so the value is the end of the run.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception exception)
            {
                // Also stored on failure; only the message, without the stack, goes to log4net
                // before the persisted log.
                _ultimaExecucao = DateTime.Now;
                Log.Error(exception.Message);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception, "Houve um erro ao tentar processar [" + exception.Message + "]", "");
            }
        }

        private void AbrirNovoProcessoParaServico()
        {
            var appEndereco = Assembly.GetExecutingAssembly().Location;
            // Command line is the switch, a space, then the service-id argument name, '=' and the
            // Id of the connection service from the environment information.
            var arquivoSistema = new ProcessStartInfo(appEndereco, $"{ProcessoRegistroDeCyroNorPelaApi} {Program.ServiceIdExeArgumentName}={this.Resolve<MeldeVel.Dominio.Comum.IInformacoesAmbiente>().ServicoDeConexao.Id}")
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true,
            };

            var pStart = Process.Start(arquivoSistema);

            if (pStart == null)
                Log.Error("Não foi possível criar o novo processo para registro online via API!!");

            // Blocks the worker thread until the child exits; when Start returned null nothing is
            // waited on.
            pStart?.WaitForExit();
        }

        /// <summary>
        /// Registers boletos by API for every configured database in the current process, without
        /// the worker or the interval check.
        /// </summary>
        public void ProcessarRegistroOnlineViaApi()
        {
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            // Configures without a company and resolves the log service again; the first listed
            // database uses this setup.
            SetaConfiguracaoBanco();

            var bancosDeDadosConfigurados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            var servicoDeTodasAsBancoDeDados = this.CurrentKernel().Resolve<ITodasAsVersaoDoBancoDeDados>();

            // Names are trimmed only for this lookup; later calls use them untrimmed.
            var todosOsBancoDeDados = servicoDeTodasAsBancoDeDados.ObterSeExistirPor(bancosDeDadosConfigurados.Select(postBox => postBox.BancoDeDados).Select(x => x.Trim()).ToList());

            var servicoDeEstrutruaDeBanco = this.CurrentKernel().Resolve<ServicoDeEstrutruaDeBanco>();

            // Counts invalid databases too, so every database after the first listed one is
            // reconfigured for its own company.
            var vez = 0;
            foreach (var bancoDeDados in bancosDeDadosConfigurados)
            {
                vez++;

                var bancoDeDadoEhValido = servicoDeEstrutruaDeBanco.ValidaSeOBancoDeDadosEhValido(bancoDeDados, todosOsBancoDeDados, Log,_servicoProcessamentoLogs,DefinicaoDeServico);

                if (!bancoDeDadoEhValido)
                    continue;

                if (vez > 1)
                {
                    var empresaLocal = new EmpresaLocal { BancoDeDados = bancoDeDados.BancoDeDados };
                    SetaConfiguracaoBanco(servicoDeEstrutruaDeBanco, empresaLocal);
                }

                var servicoDeEmpresaLocal = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();

                var empresasConfiguradas = servicoDeEmpresaLocal.ObterPor(bancoDeDados.BancoDeDados);

                if (!empresasConfiguradas.Any())
                {
                    Log.Info("Nenhum empresa esta configurada no banco de dados [" + bancoDeDados.BancoDeDados + "]!");
                    this.Resolve<ISetStartup>().DesconectarDiApi();
                    continue;
                }

                var servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();

                var servicoDeBoletoDeCobranca = this.Resolve<IServicoDeBoletoDeCobranca>();

                var empresasIds = empresasConfiguradas.Select(e => e.Codigo).ToList();

                // No company ids are passed here, unlike the automatic-return filter; companies
                // are matched in memory below.
                var filtros = new FiltroContratoBancario 
                {
                    RegistraBoletoPelaApi = true,
                    ComLinhas = true,
                    Ativo = true,
                };

                var contratosDeCobrancas = servicoDeContratoBancario.ObterPor(filtros);

                // Contracts whose main company is configured; one with EmpresaId 0 is kept only if
                // 0 is among the configured codes.
                var contratos = contratosDeCobrancas.Where(c => empresasIds.Contains(c.EmpresaId)).ToList();

                // Contracts linked to any configured company through their Empresas list.
                var contratosMultEmpresas = contratosDeCobrancas.Where(x => x.Empresas.Any(e => empresasIds.Contains(e.EmpresaCodigo))).ToList();

                // Adds linked contracts not already present by Codigo. With companies {1, 2}, C10
                // (EmpresaId 1) and C11 (EmpresaId 3, linked to 2) give [C10, C11]; C10 is not
                // added twice even if it is also linked.
                contratosMultEmpresas.ForEach(x => 
                {
                    if(contratos.All(c=>c.Codigo != x.Codigo))
                        contratos.Add(x);
                });

                // The merged list replaces the query result; an empty merge skips the database
                // after disconnecting the DI API.
                contratosDeCobrancas = contratos;
                if (!contratosDeCobrancas.Any())
                {
                    Log.Info("Nenhum contrato bancário esta configurado para o Registro Online de Boleto pela API");
                    this.Resolve<ISetStartup>().DesconectarDiApi();
                    continue;
                }

                foreach (var contrato in contratosDeCobrancas)
                {
                    // Set for every contract on the one instance reused for this database.
                    servicoDeBoletoDeCobranca.ChamadoPeloServico = true; 
                    // The callback drops its second argument and routes each message through
                    // ExibirEGravarLogDoServico.
                    servicoDeBoletoDeCobranca.RegistrarCobrancaOnlineApiPeloServico(contrato, (mensagem, _) => ExibirEGravarLogDoServico(mensagem));
                }

                // Disconnects after each processed database, as the early exits do; GC.Collect(0)
                // collects only generation 0.
                var servicoDeConfiguracao = this.Resolve<ISetStartup>();
                servicoDeConfiguracao.DesconectarDiApi();
                GC.Collect(0); 
            }
        }

        /// <summary>
        /// Messages containing "Erro:" (case-sensitive) go to the persisted log and log4net as
        /// errors; others are info only. A null message throws on Contains.
        /// </summary>
        private void ExibirEGravarLogDoServico(string mensagemErro)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro, "");
                Log.Error(mensagemErro);
            }
            else
                Log.Info(mensagemErro);
        }

        /// <summary>
        /// Resolves a ServicoDeEstrutruaDeBanco when none is given, configures it for the given
        /// company or none, then resolves the log service again.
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
            ServiceName = "IntegrationBankGeracaoDeRemessaDeCobranca";
        }

        #endregion
    }
}
