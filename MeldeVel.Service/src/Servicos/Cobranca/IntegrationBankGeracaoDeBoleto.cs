/*
 * Runs a Windows service whose background worker checks whether the configured boleto-generation
 * interval has passed. When it has, the worker starts a second copy of the running executable with
 * the ProcessoGeracaoDeBoletoDeCobranca argument and waits for it to exit.
 * ProcessarGeracaoCobranca is the work meant for that child process: for each configured database
 * it switches the data configuration, loads the local companies enabled for the automatic service,
 * and passes their pending print documents to the boleto service. _ultimaExecucao is kept between
 * runs to space them out, and _servicoProcessamentoLogs is re-resolved on every
 * SetaConfiguracaoBanco call and receives error entries alongside log4net.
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
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Service.Configuration;
using log4net;
using ServiceConfig = MeldeVel.Service.Configuration.ServiceConfig;

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class IntegrationBankGeracaoDeBoleto : ServiceBase
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankGeracaoDeBoleto).Name);

        /// <summary>
        /// Registration data for this service: its name, the service switch, the display name, and
        /// a dependency on the monitor service, whose name is read from
        /// IntegrationBankServiceMonitor so the two stay in step.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusGeracaoDeBoleto",
            ClasseDoServico = typeof(IntegrationBankGeracaoDeBoleto),
            Commando = "--geraboleto",
            NomeDeExibicao = "BankPlus [Geração de Boleto de Cobrança]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        private MeldeVel.Dominio.LogsServicos.IServicoProcessamentoLogs _servicoProcessamentoLogs;
        /// <summary>
        /// Argument given to the child process started by AbrirNovoProcessoParaServico; it is
        /// separate from the --geraboleto service switch.
        /// </summary>
        public const string ProcessoGeracaoDeBoletoDeCobranca = "--mult-geracao-boleto-cobranca";

        /// <summary>
        /// Set when a run ends or fails and passed to EhHoraDeExecutar; it starts as
        /// DateTime.MinValue before the first run.
        /// </summary>
        private DateTime _ultimaExecucao;
        /// <summary>
        /// Runs the polling loop away from the service control thread; cancellation support is
        /// required for the CancelAsync call in OnStop.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        private IContainer components = null;

        public IntegrationBankGeracaoDeBoleto()
        {
            InitializeComponent();
            // Replaces the name InitializeComponent just assigned, so the service name comes from
            // DefinicaoDeServico; swapping these two lines would leave the hard-coded name in
            // place.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            // Resolves _servicoProcessamentoLogs before any handler runs; while it is null, the ?.
            // calls skip the processing log.
            SetaConfiguracaoBanco();

            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Geração de Boleto [Completed]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, ex.Message, "");
                Log.Fatal(ex);
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Log.Info("Serviço de Geração de Boleto [INICIANDO]");
                // RunWorkerAsync returns at once, so OnStart does not block the service
                // controller; a second call while the worker is busy throws, and the catch below
                // logs it.
                _backgroundWorker.RunWorkerAsync();
                Log.Info("Serviço de Geração de Boleto [INICIADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex,
                    $"Erro ao iniciar serviço [{ex.Message}]", "");
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Anything thrown out of the loop helper is caught and logged here, after which
                // DoWork returns and RunWorkerCompleted fires.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarGeracaoDeBoleto);
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex,
                    $"Erro ao executar os processos [{ex.Message}]", "");
                Log.Fatal("Erro ao executar os processos", ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info("Serviço de Geração de Boleto [PARANDO]");

                _backgroundWorker.WorkerSupportsCancellation = true;
                // CancelAsync only sets CancellationPending, so this loop polls IsBusy every 200
                // ms; a run already waiting inside AbrirNovoProcessoParaServico keeps IsBusy true
                // until its child process exits.
                _backgroundWorker.CancelAsync();

                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Geração de Boleto [PARADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex,
                    $"Erro ao iniciar serviço [{ex.Message}]", "");
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStop();
        }

        private void ExecutarGeracaoDeBoleto()
        {
            try
            {
                // Returns without doing work until the configured interval has passed since
                // _ultimaExecucao.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoGeracaoBoleto, _ultimaExecucao))
                    return;

                AbrirNovoProcessoParaServico();
                // Stamped after the child exits, so the interval is counted from the end of a run.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception exception)
            {
                // Also stamped on failure, so a repeating error waits a full interval before the
                // next attempt.
                _ultimaExecucao = DateTime.Now;
                var mensagemDeErro = $"Erro: Houve um erro [{exception.Message}]  ao tentar processar";
                GravarLogErroServico(mensagemDeErro);
                Log.Error(mensagemDeErro);
            }
        }

        private void AbrirNovoProcessoParaServico()
        {
            // The child process is the same executable as the service, found through the path of
            // the executing assembly.
            var path1 = Assembly.GetExecutingAssembly().Location;
            var processStartInfo =
            new ProcessStartInfo(path1, ProcessoGeracaoDeBoletoDeCobranca)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };
            // With UseShellExecute set to true, Process.Start can return null when no new process
            // is started; that case is only logged and nothing is waited on.
            var process = Process.Start(processStartInfo);

            if (process == null)
            {
                Log.Error("Não foi possível criar o novo processo para geração de cobranca!");
            }

            // Blocks the worker until the child exits, so one service instance has at most one
            // generation process running at a time.
            process?.WaitForExit();
        }

        public void ProcessarGeracaoCobranca()
        {
            // Sets both the WinForms culture and the thread culture to pt-BR, so dates and numbers
            // in this process are formatted for that locale.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            // Applies the default configuration (no company) that the first valid database is
            // processed under.
            SetaConfiguracaoBanco();

            var bancosDeDados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            var servicoBuscaDeBanco = this.CurrentKernel().Resolve<ITodasAsVersaoDoBancoDeDados>();

            var bancosEncontrados = servicoBuscaDeBanco.ObterSeExistirPor(bancosDeDados.Select(x => x.BancoDeDados.Trim()).ToList());

            var servicoDeEstrutruaDeBanco = this.CurrentKernel().Resolve<ServicoDeEstrutruaDeBanco>();

            // Counts every configured database, including invalid ones. For example, with
            // databases A (invalid) and B, B is at position 2 and is still reconfigured
            // explicitly.
            var posicaoServico = 0;

            foreach (var banco in bancosDeDados)
            {
                posicaoServico++;
                if (!servicoDeEstrutruaDeBanco.ValidaSeOBancoDeDadosEhValido(banco, bancosEncontrados, Log, _servicoProcessamentoLogs, DefinicaoDeServico))
                    continue;

                if (posicaoServico > 1)
                {
                    var empresaLocal = new EmpresaLocal { BancoDeDados = banco.BancoDeDados };
                    // Points the data configuration at this database through an EmpresaLocal that
                    // carries only its name, and re-resolves _servicoProcessamentoLogs afterwards.
                    SetaConfiguracaoBanco(servicoDeEstrutruaDeBanco, empresaLocal);
                }

                var servicoEmpresa = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();

                var empresasLocal = servicoEmpresa.ObterPor(banco.BancoDeDados);

                if (!empresasLocal.Any())
                {
                    Log.Info($"Nenhum empresa esta configurada no banco de dados [{banco.BancoDeDados}]!");
                    continue;
                }

                var servicoBoleto = this.Resolve<IServicoDeBoletoDeCobranca>();

                var servicoDocumentos = this.Resolve<IServicoDeDocumentoImpressao>();

                // Keeps only companies flagged ServicoHabilitado; if none are left, the database
                // is skipped with an info log.
                empresasLocal = empresasLocal.Where(x => x.ServicoHabilitado).ToList();

                if (!empresasLocal.Any())
                {
                    Log.Info("Nenhum empresa esta configurada para os serviços automáticos de geração de boletos");
                    continue;
                }

                foreach (var empresaLocal in empresasLocal)
                {
                    var documentos = servicoDocumentos.ObterDocumentosParaProcesso(empresaLocal, ProcessoDoServicoEnum.Geracao, verificaListaDistribuicao: true);

                    if (!documentos.Any())
                    {
                        Log.Info($"Nenhum documento encontrado na empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}] para geração de boleto");
                        continue;
                    }

                    // Counts distinct (EmpresaId, TipoDeDocumentoEnum, DocumentoId) keys, not
                    // rows: three documents where two share all three values log 2.
                    Log.Info($"[{documentos.GroupBy(d => new { d.EmpresaId, d.TipoDeDocumentoEnum, d.DocumentoId }).Select(d => d.Key).ToList().Count}] novo(s) documento(s)  incluído(s) na fila");
                    Log.Info($"Iniciando geração de boletos da empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");
                    servicoBoleto.ChamadoPeloServico = true;
                    // The callback receives each message reported during generation and routes it
                    // to the right log level.
                    servicoBoleto.GerarBoletoPeloServico(empresaLocal, documentos, true, ExibirEGravarLogDoServico);
                }

                var setStartup = this.Resolve<ISetStartup>();
                // Runs once per database, after all of its companies, and before the next database
                // is configured.
                setStartup.DesconectarDiApi();

                GC.Collect(0);
            }
        }

        private void ExibirEGravarLogDoServico(string mensagemErro)
        {
            // Messages containing "Erro:" are sent to the processing log and logged at error
            // level; any other text is logged as info.
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro, "");
                Log.Error(mensagemErro);
            }
            else
                Log.Info(mensagemErro);
        }

        private void GravarLogErroServico(string mensagemErro)
        {
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, "", mensagemErro, "");
        }

        /// <summary>
        /// Without arguments, resolves the structure service and applies the default configuration;
        /// the database loop passes its own instance and an EmpresaLocal to target one database.
        /// The logs service is resolved after the configuration is applied.
        /// </summary>
        private void SetaConfiguracaoBanco(ServicoDeEstrutruaDeBanco servicoDeEstrutruaDeBanco = null, EmpresaLocal empresaLocal = null)
        {
            servicoDeEstrutruaDeBanco = servicoDeEstrutruaDeBanco ?? this.Resolve<ServicoDeEstrutruaDeBanco>();
            servicoDeEstrutruaDeBanco.SetaConfiguracaoBanco(Log, empresaLocal);

            _servicoProcessamentoLogs = this.Resolve<MeldeVel.Dominio.LogsServicos.IServicoProcessamentoLogs>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ServiceName = "IntegrationBankGeracaoDeBoleto";
        }
    }
}
