/*
 * Runs as a Windows service that, on a timer, relaunches its own executable with a return-import
 * switch and waits for it to exit. The relaunched process runs ProcessarImportacaoRetornoCobranca.
 * For each configured database it loads all companies, picks the active contracts with automatic
 * return and lines, and imports the bank return for each one. Startup, timing, process launch and
 * stop follow the same worker pattern as the printing service, with _ultimaExecucao as the shared
 * timing state.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Configuration.DI;
using log4net;
using Ninject;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class IntegrationBankImportacaoDeRetornoDeCobranca : ServiceBase
    {
        /// <summary>
        /// Replaced by each SetaConfiguracaoBanco call; every use is null-conditional.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankImportacaoDeRetornoDeCobranca).Name);

        /// <summary>
        /// Registration data for this service: its name, the command switch, the display name, and
        /// a dependency on the monitor service.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusImportacaoDeRetornoDeCobranca",
            ClasseDoServico = typeof(IntegrationBankImportacaoDeRetornoDeCobranca),
            Commando = "--importacaoretorno",
            NomeDeExibicao = "BankPlus [Importação de Retorno de Cobrança]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        /// <summary>
        /// Switch passed as the only argument to the relaunched process.
        /// </summary>
        public const string ProcessoImportacaoDeRetornoDeCobranca = "--mult-importacao-retorno-cobranca";
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        /// <summary>
        /// Time of the last launch attempt; it is set after success or failure and compared by
        /// EhHoraDeExecutar.
        /// </summary>
        private DateTime _ultimaExecucao;
        private IContainer components = null;

        public IntegrationBankImportacaoDeRetornoDeCobranca()
        {
            InitializeComponent();
            // InitializeComponent sets a different literal name; this later assignment replaces
            // it.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            SetaConfiguracaoBanco();

            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Raised when DoWork returns, after its own exceptions were already caught; it only logs.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Importação de Retorno de Cobrança[Completed]");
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
                Log.Info("Serviço de Importação de Retorno de Cobrança[INICIANDO]");
                // Starts DoWork on a pool thread so that OnStart returns at once. An exception
                // from a busy worker is caught below.
                _backgroundWorker.RunWorkerAsync();
                Log.Info("Serviço de Importação de Retorno de Cobrança[INICIADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, "Erro ao iniciar serviço [" + ex.Message + "]", "");
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The worker is passed along, so the helper can see its cancellation state.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarImportacaoDeRetorno);
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, "Erro ao executar os processos [" + ex.Message + "]", "");
                Log.Fatal("Erro ao executar os processos", ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info("Serviço de Importação de Retorno de Cobrança[PARANDO]");

                _backgroundWorker.WorkerSupportsCancellation = true;
                // CancelAsync only raises CancellationPending. The loop then waits in 200 ms steps
                // until the worker is idle, which includes waiting for a running child process.
                _backgroundWorker.CancelAsync();

                do
                {
                    Thread.Sleep(200);
                }
                while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Importação de Retorno de Cobrança [PARADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, "Erro ao iniciar serviço [" + ex.Message + "]", "");
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStop();
        }

        private void ExecutarImportacaoDeRetorno()
        {
            try
            {
                // The timestamp is updated after the child exits, or after an error, so a failing
                // launch is not retried on every call.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoImportacaoRetorno, _ultimaExecucao)) return;
                AbrirNovoProcessoParaServico();
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                _ultimaExecucao = DateTime.Now;
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, "Houve um erro ao tentar processar [" + ex.Message + "]", "");
                Log.Error("Houve um erro ao tentar processar", ex);
            }
        }

        /// <summary>
        /// Unlike the printing service, it passes only the switch and no service id. The call
        /// blocks until the child exits, so import runs never overlap.
        /// </summary>
        private void AbrirNovoProcessoParaServico()
        {
            var assembly = Assembly.GetExecutingAssembly().Location;
            var processStart = new ProcessStartInfo(assembly, ProcessoImportacaoDeRetornoDeCobranca)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };
            // Process.Start can return null under shell execute; this is logged and the wait is
            // skipped.
            var processo = Process.Start(processStart);
            if (processo == null)
            {
                Log.Error("Não foi possível criar o novo processo para importação de retorno de cobranca!");
            }

            processo?.WaitForExit();
        }

        public void ProcessarImportacaoRetornoCobranca()
        {
            // Sets pt-BR on both the WinForms application and the thread, so dates and numbers are
            // read and written in the Brazilian format.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            SetaConfiguracaoBanco();

            var bancos = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            var servicoTodasVersoes = this.CurrentKernel().Resolve<ITodasAsVersaoDoBancoDeDados>();
            // Names are trimmed before checking which configured databases exist.
            var bancosDeDados = servicoTodasVersoes.ObterSeExistirPor(bancos.Select(x => x.BancoDeDados.Trim()).ToList());

            var servicoDeEstrutruaDeBanco = this.CurrentKernel().Resolve<ServicoDeEstrutruaDeBanco>();

            // Counts every entry, including invalid ones. Only the first uses the base
            // configuration from the top of the method, and every later entry switches the
            // connection to its own database.
            int contador = 0;
            foreach (var banco in bancos)
            {
                contador++;

                if (!servicoDeEstrutruaDeBanco.ValidaSeOBancoDeDadosEhValido(banco, bancosDeDados, Log, _servicoProcessamentoLogs, DefinicaoDeServico)) continue;

                if (contador > 1)
                {
                    var empresaLocal = new EmpresaLocal() { BancoDeDados = banco.BancoDeDados };
                    SetaConfiguracaoBanco(servicoDeEstrutruaDeBanco, empresaLocal);
                }

                var servicoDeEmpresaLocal = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();
                // All companies of the database are loaded, with no automatic-printing filter.
                var todasEmpresasLocais = servicoDeEmpresaLocal.ObterPor(banco.BancoDeDados);
                if (!todasEmpresasLocais.Any())
                {
                    Log.Info($"Nenhum empresa esta configurada no banco de dados [{banco.BancoDeDados}]!");
                    continue;
                }

                var servicoDeContratoBancario = this.CurrentKernel().Resolve<IServicoDeContratoBancario>();
                var servicoDeRetorno = this.CurrentKernel().Resolve<IServicoDeRetornoDeCobranca>();
                // Keeps active contracts marked for automatic return that have lines and belong to
                // one of the loaded companies.
                var filtroContratos = new FiltroContratoBancario { RetornoAutomatico = true, ComLinhas = true, Ativo = true, EmpresasIds = todasEmpresasLocais.Select(e => e.Codigo).ToList() };
                var contratosBancarios = servicoDeContratoBancario.ObterPor(filtroContratos);
                if (!contratosBancarios.Any())
                {
                    Log.Info("Nenhum contrato bancário esta configurado usar processamento automática de retorno pelo serviço");
                    continue;
                }

                foreach (var contratoBancario in contratosBancarios)
                {
                    // A contract with EmpresaId 0 is logged and skipped.
                    if (contratoBancario.EmpresaId == 0)
                    {
                        Log.Info($"Contrato bancário [{contratoBancario.Codigo} - {contratoBancario.Descricao}] está sem empresa configurada!");
                        continue;
                    }

                    // Null if no loaded company has that code.
                    var empresaLocal = todasEmpresasLocais.FirstOrDefault(e => e.Codigo == contratoBancario.EmpresaId);
                    // Set before each import on the instance shared by every contract of this
                    // database.
                    servicoDeRetorno.ChamadoPeloServico = true;
                    // Messages from the import go to GravarLogErroServico.
                    servicoDeRetorno.ImportacaoRetorno(contratoBancario, empresaLocal, GravarLogErroServico, null);
                }

                // Collects generation 0 once per database.
                GC.Collect(0);
            }
        }

        /// <summary>
        /// Only messages containing "Erro:" are written to the service log and logged as errors;
        /// all others are logged as info. For example, "Erro: arquivo" is recorded in both places,
        /// while "Processado" goes only to Log.Info.
        /// </summary>
        private void GravarLogErroServico(string mensagemErro)
        {
            if (mensagemErro.Contains("Erro:"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro, mensagemErro,"");
                Log.Error(mensagemErro);
            }
            else
                Log.Info(mensagemErro);
        }

        /// <summary>
        /// Both arguments are optional. A null service is resolved from the container, and a null
        /// company applies the base configuration. The log service is re-resolved each time.
        /// </summary>
        private void SetaConfiguracaoBanco(ServicoDeEstrutruaDeBanco servicoDeEstrutruaDeBanco = null, EmpresaLocal empresaLocal = null)
        {
            servicoDeEstrutruaDeBanco ??= this.Resolve<ServicoDeEstrutruaDeBanco>();
            servicoDeEstrutruaDeBanco.SetaConfiguracaoBanco(Log, empresaLocal);

            _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();
        }

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then the service base.
        /// </summary>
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
            ServiceName = "IntegrationBankImportacaoDeRetornoDeCobranca";
        }
    }
}
