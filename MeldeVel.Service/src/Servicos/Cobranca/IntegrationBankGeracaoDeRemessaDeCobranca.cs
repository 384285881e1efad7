/*
 * Runs a Windows service whose background worker waits until the configured remittance interval
 * has passed. It then starts a second copy of the running executable with the
 * ProcessoGeracaoDeRemessaDeCobranca argument and waits for it to exit.
 * ProcessarGeracaoRemessaCobranca is the work meant for that child process: for each configured
 * database it switches the data configuration and finds active bank contracts with automatic
 * remittance and lines for that database's local companies. It then asks the remittance service to
 * process each contract. _ultimaExecucao spaces the runs, and _servicoProcessamentoLogs,
 * re-resolved on each configuration change, receives error entries alongside log4net.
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
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Service.Configuration;
using log4net;
using ServiceConfig = MeldeVel.Service.Configuration.ServiceConfig;

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class IntegrationBankGeracaoDeRemessaDeCobranca : ServiceBase
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankGeracaoDeRemessaDeCobranca).Name);

        /// <summary>
        /// Registration data for this service, including a dependency on the monitor service, whose
        /// name is read from IntegrationBankServiceMonitor.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusGeracaoDeRemessaDeCobranca",
            ClasseDoServico = typeof(IntegrationBankGeracaoDeRemessaDeCobranca),
            Commando = "--remessacobranca",
            NomeDeExibicao = "BankPlus [Geração de Remessa de Cobrança]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        private MeldeVel.Dominio.LogsServicos.IServicoProcessamentoLogs _servicoProcessamentoLogs;
        /// <summary>
        /// Argument given to the child process started by AbrirNovoProcessoParaServico; it is
        /// separate from the --remessacobranca service switch.
        /// </summary>
        public const string ProcessoGeracaoDeRemessaDeCobranca = "--mult-geracao-remessa-cobranca";

        /// <summary>
        /// Set when a run ends or fails and compared by EhHoraDeExecutar against the configured
        /// interval; it starts as DateTime.MinValue.
        /// </summary>
        private DateTime _ultimaExecucao;
        /// <summary>
        /// Runs the polling loop away from the service control thread; OnStop relies on its
        /// cancellation support.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        private IContainer components = null;

        public IntegrationBankGeracaoDeRemessaDeCobranca()
        {
            InitializeComponent();
            // Replaces the name InitializeComponent just set, so the service name comes from
            // DefinicaoDeServico.
            ServiceName = DefinicaoDeServico.NomeDoServico;

            // Resolves _servicoProcessamentoLogs before any handler can run; the ?. calls skip it
            // while it is null.
            SetaConfiguracaoBanco();

            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Geração de Remssa de Cobrança [Completed]");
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
                Log.Info("Serviço de Geração de Remssa de Cobrança [INICIANDO]");
                // Returns at once so OnStart does not block; a call while the worker is already
                // busy throws, and the catch below logs it.
                _backgroundWorker.RunWorkerAsync();
                Log.Info("Serviço de Geração de Remssa de Cobrança [INICIADO]");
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
                // Errors escaping the loop helper are logged here, after which DoWork returns and
                // RunWorkerCompleted fires.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarGeracaoDeRemessaDeCobranca);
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
                Log.Info("Serviço de Geração de Remssa de Cobrança [PARANDO]");

                _backgroundWorker.WorkerSupportsCancellation = true;
                // CancelAsync only raises CancellationPending, so IsBusy is polled every 200 ms; a
                // run already blocked in WaitForExit holds the stop until its child process ends.
                _backgroundWorker.CancelAsync();

                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Geração de Remssa de Cobrança [PARADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex,
                    $"Erro ao iniciar serviço [{ex.Message}]", "");
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStop();
        }

        private void ExecutarGeracaoDeRemessaDeCobranca()
        {
            try
            {
                // Skips this pass until the configured remittance interval has elapsed since
                // _ultimaExecucao.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoRemessaCobranca, _ultimaExecucao))
                    return;

                AbrirNovoProcessoParaServico();
                // Stamped only after the child exits, so the next interval is counted from the end
                // of the run.
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception exception)
            {
                // Stamped on failure too, so a recurring error is retried once per interval.
                _ultimaExecucao = DateTime.Now;
                Log.Error(exception.Message);
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, exception,
                    $"Houve um erro ao tentar processar [{exception.Message}]", "");
            }
        }

        private void AbrirNovoProcessoParaServico()
        {
            // Starts the service's own executable again, found through the executing assembly's
            // location.
            var path1 = Assembly.GetExecutingAssembly().Location;
            var processStartInfo =
            new ProcessStartInfo(path1, ProcessoGeracaoDeRemessaDeCobranca)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };
            // With shell execution, Process.Start can return null when no new process is created;
            // that case is logged and nothing is waited on.
            var process = Process.Start(processStartInfo);

            if (process == null)
            {
                Log.Error("Não foi possível criar o novo processo para geração de remessa de cobranca!");
            }

            // Waiting here keeps the worker busy, so one service instance never overlaps two
            // remittance child processes.
            process?.WaitForExit();
        }

        public void ProcessarGeracaoRemessaCobranca()
        {
            // Sets the WinForms and thread cultures to pt-BR for all formatting done in this
            // process.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            // Applies the default configuration that the first valid database is processed under.
            SetaConfiguracaoBanco();

            var bancosDeDados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            var servicoBuscaDeBanco = this.CurrentKernel().Resolve<ITodasAsVersaoDoBancoDeDados>();

            var bancosEncontrados = servicoBuscaDeBanco.ObterSeExistirPor(bancosDeDados.Select(x => x.BancoDeDados.Trim()).ToList());

            var servicoDeEstrutruaDeBanco = this.CurrentKernel().Resolve<ServicoDeEstrutruaDeBanco>();

            // Incremented for every database, valid or not, so any valid entry after the first is
            // reconfigured explicitly; with A (invalid) and B, B is at position 2.
            var posicaoServico = 0;

            foreach (var banco in bancosDeDados)
            {
                posicaoServico++;
                if (!servicoDeEstrutruaDeBanco.ValidaSeOBancoDeDadosEhValido(banco, bancosEncontrados, Log, _servicoProcessamentoLogs, DefinicaoDeServico))
                    continue;

                if (posicaoServico > 1)
                {
                    var empresaLocal = new EmpresaLocal { BancoDeDados = banco.BancoDeDados };
                    // Targets this database through an EmpresaLocal that carries only its name;
                    // the logs service is re-resolved afterwards.
                    SetaConfiguracaoBanco(servicoDeEstrutruaDeBanco, empresaLocal);
                }

                var servicoEmpresa = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();

                var empresasLocal = servicoEmpresa.ObterPor(banco.BancoDeDados);

                if (!empresasLocal.Any())
                {
                    Log.Info($"Nenhum empresa esta configurada no banco de dados [{banco.BancoDeDados}]!");
                    continue;
                }

                var servicoContrato = this.Resolve<IServicoDeContratoBancario>();

                var servicoRemessa = this.Resolve<IServicoDeRemessaDeCobranca>();

                // Selects active contracts that have lines, are marked for automatic remittance,
                // and belong to one of this database's local companies by Codigo.
                var filtro = new FiltroContratoBancario
                {
                    RemessaAutomatica = true,
                    ComLinhas = true,
                    Ativo = true,
                    EmpresasIds = empresasLocal.Select(e => e.Codigo).ToList()
                };

                var contratos = servicoContrato.ObterPor(filtro);

                if (!contratos.Any())
                {
                    Log.Info("Nenhum contrato bancário esta configurado usar gerarção automática de remessa pelo serviço");
                    continue;
                }

                foreach (var contratoBancario in contratos)
                {
                    // EmpresaId 0 means the contract has no company; it is logged and skipped.
                    if (contratoBancario.EmpresaId == 0)
                    {
                        Log.Info($"Contrato bancário [{contratoBancario.Codigo} - {contratoBancario.Descricao}] está sem empresa configurada!");
                        continue;
                    }

                    // Matches the contract to its local company by Codigo; when no company
                    // matches, null is passed to ProcessarAutomatico.
                    var empresaLocal = empresasLocal.FirstOrDefault(e => e.Codigo == contratoBancario.EmpresaId);

                    // The same remittance service instance is reused for every contract of this
                    // database, so the flag is set before each call.
                    servicoRemessa.ChamadoPeloServico = true;
                    servicoRemessa.ProcessarAutomatico(contratoBancario, empresaLocal);
                }

                var setStartup = this.Resolve<ISetStartup>();
                // Disconnects once per database, after all of its contracts and before the next
                // database is configured.
                setStartup.DesconectarDiApi();

                // Collects generation 0 only, once per database.
                GC.Collect(0);
            }
        }

        /// <summary>
        /// Without arguments, applies the default configuration through a freshly resolved
        /// structure service; the loop passes its own instance and an EmpresaLocal naming the
        /// target database. _servicoProcessamentoLogs is resolved after the configuration change.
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
            ServiceName = "IntegrationBankGeracaoDeRemessaDeCobranca";
        }
    }
}
