/*
 * Runs as a Windows service that, on a timer, relaunches its own executable with a print switch
 * and waits for that process to exit. The relaunched process does the real work in
 * ProcessarImpressaoBoleto. It walks every configured database, switches the connection to it, and
 * prints boletos and DANFEs for companies flagged for automatic printing. The constructor
 * configures the database and resolves the log service, OnStart starts the background worker, and
 * DoWork hands ExecutarImpressaoDeBoleto to ProcessoDoServico. OnStop cancels the worker and polls
 * until it is idle.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Service.Configuration;
using log4net;
using Ninject;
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

namespace MeldeVel.Service.Servicos.Cobranca
{
    internal class BankPlusImpressaoDeBoleto : ServiceBase
    {
        /// <summary>
        /// Set by SetaConfiguracaoBanco and replaced each time it runs; every use is
        /// null-conditional, so errors raised before it is set reach only Log.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;
        private static readonly ILog Log = LogManager.GetLogger(typeof(BankPlusImpressaoDeBoleto).Name);

        /// <summary>
        /// Registration data for this service: its name, the command switch, the display name, and
        /// a dependency on the monitor service.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusImpressaoDeBoleto",
            ClasseDoServico = typeof(BankPlusImpressaoDeBoleto),
            Commando = "--impressaoboleto",
            NomeDeExibicao = "BankPlus [Impressão de Boleto de Cobrança]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };

        /// <summary>
        /// Switch placed first in the arguments of the relaunched process.
        /// </summary>
        public const string ProcessoImpressaoDeBoleto = "--mult-impressao-cobranca";
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        /// <summary>
        /// Time of the last launch attempt; it holds default(DateTime) until the first attempt and
        /// is compared by EhHoraDeExecutar.
        /// </summary>
        private DateTime _ultimaExecucao;
        private IContainer components = null;

        public BankPlusImpressaoDeBoleto()
        {
            // InitializeComponent also sets ServiceName; the assignment below runs later, so it
            // wins, though both values are the same here.
            InitializeComponent();
            ServiceName = DefinicaoDeServico.NomeDoServico;

            // Called with no arguments, so no company is passed; this also resolves
            // _servicoProcessamentoLogs, so later error logging has a target.
            SetaConfiguracaoBanco();

            // The handlers must be attached before OnStart calls RunWorkerAsync.
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Raised once DoWork returns, including after DoWork caught and logged an exception; it
        /// only logs.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Impressão de Boleto [Completed]");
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
                Log.Info("Serviço de Impressão de Boleto [INICIANDO]");
                // RunWorkerAsync returns at once and runs DoWork on a pool thread, so OnStart does
                // not block. If the worker is already busy it throws, and that is caught below.
                _backgroundWorker.RunWorkerAsync();
                Log.Info("Serviço de Impressão de Boleto [INICIADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, "Erro ao iniciar serviço [" + ex.Message + "]", "");
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            // Reached even when starting the worker failed.
            base.OnStart(args);
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Passes the worker along with the callback, so the helper can see its
                // cancellation state.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarImpressaoDeBoleto);
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico,ex, "Erro ao executar os processos [" + ex.Message + "]", "");
                Log.Fatal("Erro ao executar os processos", ex);
            }
        }

        /// <summary>
        /// The timestamp is set only after AbrirNovoProcessoParaServico returns, which happens
        /// after the child exits, so the interval counts from the end of a run. It is also set on
        /// failure, so a failing launch is not retried on every call.
        /// </summary>
        private void ExecutarImpressaoDeBoleto()
        {
            try
            {
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(ServiceConfig.TempoExecucaoImpressaoBoleto, _ultimaExecucao)) return;
                AbrirNovoProcessoParaServico();
                _ultimaExecucao = DateTime.Now;
            }
            catch (Exception ex)
            {
                _ultimaExecucao = DateTime.Now;
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico,ex, "Houve um erro ao tentar processar [" + ex.Message + "]","");
                Log.Error("Houve um erro ao tentar processar", ex);
            }
        }

        /// <summary>
        /// Blocks the worker thread until the child exits, so two print runs never overlap and
        /// OnStop waits for a running child.
        /// </summary>
        private void AbrirNovoProcessoParaServico()
        {
            // Path of the assembly that holds this service, used to start the same program again.
            var assembly = Assembly.GetExecutingAssembly().Location;
            // Relaunches this executable with the print switch and this service's id. Each run
            // happens in its own process, which is released when it exits.
            var processStart = new ProcessStartInfo(assembly, $"{ProcessoImpressaoDeBoleto} {Program.ServiceIdExeArgumentName}={this.Resolve<MeldeVel.Dominio.Comum.IInformacoesAmbiente>().ServicoDeConexao.Id}")
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };
            // With UseShellExecute set, Process.Start can return null when no new process resource
            // is started; this is logged and the wait is skipped.
            var processo = Process.Start(processStart);
            if (processo == null)
            {
                Log.Error("Não foi possível criar o novo processo para impressao de cobranca!");
            }

            processo?.WaitForExit();
        }

        /// <summary>
        /// Sets pt-BR on both the WinForms application and the current thread, so values are
        /// formatted the Brazilian way, such as 1.234,56.
        /// </summary>
        public void ProcessarImpressaoBoleto()
        {
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            // Reapplies the base database configuration and resolves the log service again.
            SetaConfiguracaoBanco();

            var bancos = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();

            var servicoTodasVersoes = this.CurrentKernel().Resolve<ITodasAsVersaoDoBancoDeDados>();
            // Names are trimmed before lookup, so " DB1 " is matched as "DB1".
            var bancosDeDados = servicoTodasVersoes.ObterSeExistirPor(bancos.Select(x => x.BancoDeDados.Trim()).ToList());

            var servicoDeEstrutruaDeBanco = this.CurrentKernel().Resolve<ServicoDeEstrutruaDeBanco>();

            // Counts every configured entry, including ones skipped as invalid. The first entry
            // uses the connection set at the top of the method, and every later one switches it.
            // For [A, B], A runs on the base configuration and B switches to B. If A is invalid, B
            // still switches, because the counter is 2.
            int contador = 0;
            foreach (var banco in bancos)
            {
                contador++;

                if (!servicoDeEstrutruaDeBanco.ValidaSeOBancoDeDadosEhValido(banco, bancosDeDados, Log, _servicoProcessamentoLogs, DefinicaoDeServico)) continue;

                if (contador > 1)
                {
                    var empresaLocal = new EmpresaLocal() { BancoDeDados = banco.BancoDeDados };
                    // This also resolves _servicoProcessamentoLogs again, under the new
                    // configuration.
                    SetaConfiguracaoBanco(servicoDeEstrutruaDeBanco, empresaLocal);
                }

                var servicoDeEmpresaLocal = this.CurrentKernel().Resolve<IServicoDeEmpresaLocal>();
                // Only companies in this database that are marked for automatic printing are
                // returned.
                var filtro = new FiltroEmpresaLocal() { ImpressaoAutomatica = true, BancoDeDados = banco.BancoDeDados };
                var todasEmpresasLocais = servicoDeEmpresaLocal.ObterPor(filtro);

                if (!todasEmpresasLocais.Any())
                {
                    Log.Info($"Nenhum empresa configurada para impressão automática no banco de dados [{banco.BancoDeDados}]!");
                    // The DI API is disconnected before skipping, just as at the end of a normal
                    // iteration.
                    this.Resolve<ISetStartup>().DesconectarDiApi();
                    continue;
                }

                var servicoDeBoleto = this.Resolve<IServicoDeBoletoDeCobranca>();
                var servicoDeDocumentoImpressao = this.Resolve<IServicoDeDocumentoImpressao>();
                var servicoDeDanfeXml = this.Resolve<IServicoDeDanfeXml>();

                foreach (var empresaLocal in todasEmpresasLocais)
                {
                    // Both lists start empty, so a company whose flag is off contributes nothing,
                    // and the emptiness checks below still work.
                    var documentosOuParcelas = new List<DocumentoOuParcela>();
                    var listaDeBoletos = new List<BoletoDeCobranca>();

                    if (empresaLocal.ImpressaoBoleto)
                    {
                        listaDeBoletos = servicoDeBoleto.ObterBoletosParaProcesso(empresaLocal, ProcessoDoServicoEnum.ImprimirBoleto, 0);
                    }

                    if (empresaLocal.ImpressaoDeDanfe)
                    {
                        // Documents are fetched for DANFE printing (ImprimirDanfe), the boletos
                        // for boleto printing (ImprimirBoleto).
                        documentosOuParcelas = servicoDeDocumentoImpressao.ObterDocumentosParaProcesso(empresaLocal, ProcessoDoServicoEnum.ImprimirDanfe, true, 0);
                    }

                    // Companies with nothing to print are skipped without touching either print
                    // service.
                    if (!listaDeBoletos.Any() && !documentosOuParcelas.Any())
                    {
                        Log.Info($"Nenhum boleto ou DANFE disponível para impressão na empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");
                        continue;
                    }

                    if (listaDeBoletos.Any())
                    {
                        Log.Info($"Iniciando a impressão de boletos da empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");

                        // Set before every print call, on the service instance shared by all
                        // companies of this database.
                        servicoDeBoleto.ChamadoPeloServico = true;
                        servicoDeBoleto.ImprimirBoletos(listaDeBoletos, null, empresaLocal, null, empresaLocal.ImprimirBoletoEmCarne);
                        Log.Info($"Impressão de boletos realizado com sucesso, da empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");
                    }
                    else
                    {
                        Log.Info($"Nenhum boleto encontrado para impressão, na empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");
                    }

                    // When DANFE printing is off, the DANFE section is skipped, including its
                    // "none found" log.
                    if (!empresaLocal.ImpressaoDeDanfe) continue;

                    if (documentosOuParcelas.Any())
                    {
                        Log.Info($"Iniciando a impressão de DANFEs para a empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");

                        // Adapts the error callback: only the message is kept and written to the
                        // service log.
                        servicoDeDanfeXml.ImprimirDanfe(empresaLocal, documentosOuParcelas, (mensagem, _) => GravarLogErroServico(mensagem), null, null);
                        Log.Info($"Impressão de DANFEs realizada com sucesso, para a empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");
                    }
                    else
                    {
                        Log.Info($"Nenhum DANFE encontrado para impressão na empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]");
                    }
                }

                // After all companies of a database are done, the DI API is disconnected before
                // the next database. GC.Collect(0) collects only generation 0.
                var servicoSetStartup = this.Resolve<ISetStartup>();
                servicoSetStartup.DesconectarDiApi();
                GC.Collect(0);
            }

            GC.Collect(0);
        }

        /// <summary>
        /// Writes a callback message to the service log with an empty first text argument.
        /// </summary>
        private void GravarLogErroServico(string mensagemErro)
        {
            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, "", mensagemErro, "");
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info("Serviço de Impressão de Boleto [PARANDO]");

                // CancelAsync only raises CancellationPending; it ends the work only if the
                // running loop checks it.
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();

                // Polls every 200 ms until the worker is no longer busy. If a child process is
                // running, this waits for it to exit.
                do
                {
                    Thread.Sleep(200);
                }
                while (_backgroundWorker.IsBusy);

                Log.Info("Serviço de Impressão de Boleto [PARADO]");
            }
            catch (Exception ex)
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, ex, "Erro ao iniciar serviço [" + ex.Message + "]", "");
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            // Reached even when stopping failed.
            base.OnStop();
        }

        /// <summary>
        /// Both arguments are optional. A null service is resolved from the container, and a null
        /// company applies the base configuration. The log service is re-resolved on every call.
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
            ServiceName = "BankPlusImpressaoDeBoleto";
        }
    }
}
