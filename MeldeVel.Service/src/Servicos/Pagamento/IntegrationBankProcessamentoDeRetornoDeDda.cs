/*
 * Runs as a Windows service that, on a background worker, repeatedly checks whether the configured
 * interval has elapsed and, when it has, launches this same executable with the DDA-return
 * argument and blocks until it exits. ProcessarRetornoDda does the actual work: for every
 * configured SAP database it points the services at that database, imports the DDA return files of
 * each eligible contract, and, for contracts with automatic linking, tries to link open DDAs to
 * payments in three passes. Per-database, per-contract and per-step failures are logged and
 * skipped, so one failure does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using log4net;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.LogsServicos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using MeldeVel.Service.Configuration;


namespace MeldeVel.Service.Servicos.Pagamento
{
    internal class IntegrationBankProcessamentoDeRetornoDeDda : ServiceBase
    {
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        /// <summary>
        /// Starts at MinValue and is assigned only after a launched child process has exited, so
        /// the interval is measured from the end of the previous run.
        /// </summary>
        private DateTime _ultimaExecucao = DateTime.MinValue;
        /// <summary>
        /// Both service fields are reassigned for each database inside ProcessarRetornoDda and read
        /// by the helper methods, which therefore act on the database of the current iteration.
        /// </summary>
        private IServicoProcessamentoLogs _servicoProcessamentoLogs;
        private IServicoDeDda _servicoDeDda;
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntegrationBankProcessamentoDeRetornoDeDda).Name);
        /// <summary>
        /// ServicoDependencia names the monitor service as a dependency of this one.
        /// </summary>
        public static readonly DefinicaoDeServico DefinicaoDeServico = new DefinicaoDeServico
        {
            NomeDoServico = "BankPlusProcessamentoDeRetornoDeDda",
            ClasseDoServico = typeof(IntegrationBankProcessamentoDeRetornoDeDda),
            Commando = "--procRetDda",
            NomeDeExibicao = "BankPlus [Processamento de Retorno de DDA]",
            ServicoDependencia = IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico
        };
        #region Processos

        /// <summary>
        /// Command-line argument passed to the child process started by
        /// AbrirNovoProcessoParaServico.
        /// </summary>
        public const string ProcessoLeituraRetornoDda = "--mult-retorno-dda-leitura";
        #endregion


        public IntegrationBankProcessamentoDeRetornoDeDda()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this name replaces the one set there.
            ServiceName = DefinicaoDeServico.NomeDoServico;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
        }
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Log.Info("Serviço de Processamento de Retorno de DDA [Completed]");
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
                Log.Info("Serviço de Processamento de Retorno de DDA[INICIANDO]");
                // Returns at once; DoWork runs on a thread-pool thread, so OnStart does not block
                // service start-up.
                _backgroundWorker.RunWorkerAsync();
                Log.Info("Serviço de Processamento de Retorno de DDA[INICIADO]");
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
                // The repeated loop and its handling of the worker's cancellation live in
                // ProcessoDoServico; an exception escaping it ends DoWork, after which
                // RunWorkerCompleted logs completion.
                ProcessoDoServico.ExecutarInfinitamente(_backgroundWorker, ExecutarProcessamentoDeDda);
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
                Log.Info("Serviço de Processamento de Retorno de DDA [PARANDO]");
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.CancelAsync();
                // Polls every 200 ms and returns only once DoWork has finished, so the service
                // reports stopped after the current cycle, including any child process it is
                // waiting on, has ended.
                do
                {
                    Thread.Sleep(200);
                } while (_backgroundWorker.IsBusy);
                Log.Info("Serviço de Processamento de Retorno de DDA [PARADO]");
            }
            catch (Exception ex)
            {
                Log.Fatal("Erro ao iniciar serviço", ex);
            }

            base.OnStop();
        }



        private void ExecutarProcessamentoDeDda()
        {
            try
            {
                // When the interval has not elapsed, returns without touching _ultimaExecucao, so
                // the next call checks again.
                if (!IntegrationBankServiceMonitor.EhHoraDeExecutar(
                    MeldeVel.Service.Configuration.ServiceConfig.TempoExecucaoProcessamentoDda, _ultimaExecucao)) return;
                // Blocks until the child process exits; if it throws, _ultimaExecucao is not
                // updated and the error is only logged.
                AbrirNovoProcessoParaServico();
                _ultimaExecucao = DateTime.Now;
                GC.Collect();
            }
            catch (Exception ex)
            {
                Log.Error("Houve um erro ao tentar processar", ex);
                GC.Collect();
            }
        }
        private void AbrirNovoProcessoParaServico()
        {

            // Location of the running assembly, so the child is a new instance of this same
            // program.
            var arquivo = Assembly.GetExecutingAssembly().Location;
            ProcessStartInfo startinfo = new ProcessStartInfo(arquivo, ProcessoLeituraRetornoDda)
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                UseShellExecute = true,
                CreateNoWindow = false,
                LoadUserProfile = true
            };
            // With UseShellExecute set, Start can return null when no new process is created; that
            // case is logged and the wait below is skipped.
            Process teste = Process.Start(startinfo);
            if (teste == null)
            {
                Log.Error("Não foi possível criar o novo processo para o processamento de retorno de Dda !!");
            }

            teste?.WaitForExit();

        }
        public void ProcessarRetornoDda()
        {

            // Both the WinForms and the thread culture are set to pt-BR so culture-sensitive
            // formatting and parsing in the resolved services follow that culture.
            Application.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");


            var bancosDeDados = ServiceConfig.ObterListaDeBancosDeDadosConfigurados();
            if (!bancosDeDados.Any())
            {
                Log.Error("Não há nenhum banco de dados do sap configurado");
                return;
            }

            foreach (var bancoDeDadosSap in bancosDeDados)
            {
                // Runs before the Resolve calls of this iteration, so the services resolved below
                // are created after the connection settings for this database are applied.
                SetaConfiguracaoBanco(bancoDeDadosSap);
                Log.Info($"Iniciando os processamentos da base de dados [{bancoDeDadosSap.BancoDeDados}]");
                try
                {
                    // Services are resolved again for each database instead of being kept from the
                    // previous iteration.
                    _servicoDeDda = this.Resolve<IServicoDeDda>();
                    var contratoBancarios = this.Resolve<ITodosOsContratos>();
                    _servicoProcessamentoLogs = this.Resolve<IServicoProcessamentoLogs>();



                    var contratosComArquivoParaProcessamentoDoRetorno = contratoBancarios.ObterTodosQueProcessaRetornoDdaPeloServico();

                    // With no contracts, the loop continues straight to the next database. The
                    // DI API is disconnected for this database before continuing.
                    _servicoDeDda.ChamadoPeloServico = true;

                    if (!contratosComArquivoParaProcessamentoDoRetorno.Any())
                    {
                        Log.Info($"Nenhum contrato configurado para processar retorno pelo serviço na base de dados [{bancoDeDadosSap.BancoDeDados}]");
                        this.Resolve<ISetStartup>().DesconectarDiApi();
                        continue;
                    }

                    // Each contract has two independent try blocks: an import failure is logged
                    // and linking is still attempted; a linking failure is logged and the loop
                    // moves to the next contract.
                    foreach (var contrato in contratosComArquivoParaProcessamentoDoRetorno)
                    {
                        try
                        {
                            Log.Info($"Importando arquivos do contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosSap.BancoDeDados}]");
                            _servicoDeDda.ChamadoPeloServico = true;
                            _servicoDeDda.ImportarDdaAutomatico(contrato, GravarLogErro);
                        }
                        catch (Exception ex2)
                        {
                            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico,
                                ex2, $"Erro [{ex2.Message}] processo de importação de arquivos para contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosSap.BancoDeDados}]");
                            Log.Error(ex2);
                        }

                        // Contracts without automatic linking stop after the import.
                        if (!contrato.VinculoAutomaticoServicoDda)
                            continue;

                        try
                        {
                            // From and to are the same date, so the filter covers a single due
                            // date: with NumeroDiasParaVinculoDda = 3 only DDAs due today plus 3
                            // days are taken, and a negative value looks back.
                            var dataFiltroVinculoDe = DateTime.Today.AddDays(contrato.NumeroDiasParaVinculoDda);
                            var dataFiltroVinculoAte = DateTime.Today.AddDays(contrato.NumeroDiasParaVinculoDda);
                            Log.Info($"Buscando os DDAs Não viculado com vencimento [{dataFiltroVinculoDe:dd/MM/yyyy}] para contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosSap.BancoDeDados}]");

                            var ddaNaoVinculados = _servicoDeDda.ObterPor(new FiltroDeDda
                            {
                                CodigoDoContrato = contrato.Codigo,
                                DataVencimentoDe = dataFiltroVinculoDe,
                                DataVencimentoAte = dataFiltroVinculoAte,
                                StatusId = (int)StatusDaDdaEnum.EmAberto,
                                ProcessoDdaServicoEnum = ProcessoDdaServicoEnum.VincularAutomatico
                            });
                            if (!ddaNaoVinculados.Any())
                            {
                                Log.Info($"Nenhum DDA Não viculado encontrado com o vencimento [{dataFiltroVinculoDe:dd/MM/yyyy}] para contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosSap.BancoDeDados}]");
                                // Inside the contract loop, so this skips only to the next
                                // contract.
                                continue;
                            }

                            Log.Info($"Vinculando os DDAs com vencimento [{dataFiltroVinculoDe:dd/MM/yyyy}] para contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosSap.BancoDeDados}]");
                            _servicoDeDda.ChamadoPeloServico = true;

                            // Every candidate is first saved with the not-found log; DDAs linked
                            // in the passes below overwrite it, so the ones left over keep this
                            // message.
                            AtualizarLogDeVinculoViaServico(ddaNaoVinculados); 
                            
                            // Passes run from the strictest key set (CNPJ, value and due date) to
                            // looser pairs, always over the same candidate list; which items each
                            // pass selects is decided by MontarListaDeDdaEmAberto.
                            VincularAutomaticoDda(ddaNaoVinculados, TipoVinculoDdaEnum.CnpjValorEVencimento);
                            VincularAutomaticoDda(ddaNaoVinculados, TipoVinculoDdaEnum.CnpjEValor);
                            VincularAutomaticoDda(ddaNaoVinculados, TipoVinculoDdaEnum.CnpjEVencimento);

                            Log.Info($"Fim do processo de vínculo automático para o contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosSap.BancoDeDados}]");

                        }
                        catch (Exception ex2)
                        {
                            _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico,
                                ex2, $"Erro [{ex2.Message}] no processo de vínculo automático  para contrato [{contrato.DescricaoComContaEBanco}] da base de dados [{bancoDeDadosSap.BancoDeDados}]");
                            Log.Error(ex2);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // A database-level failure is logged and execution falls through to the
                    // disconnect below, so the next database still runs.
                    GC.Collect();
                    Log.Error($"Erro [{ex.Message}] no processamento de retorno de DDA da base de dados {bancoDeDadosSap.BancoDeDados}");
                }

                GC.Collect();
                Log.Debug($"Processamentos concluídos para a base de dados [{bancoDeDadosSap.BancoDeDados}]");
                var configSeetaup = this.Resolve<ISetStartup>();
                // Disconnects after every database that reaches this point, whether its contracts
                // succeeded or not.
                configSeetaup.DesconectarDiApi();
            }
        }

        private void AtualizarLogDeVinculoViaServico(List<Dda> ddaNaoVinculados)
        {
            // Marks each DDA as handled by the service with user "SERVIÇO" and persists the whole
            // list in one Atualiza call.
            ddaNaoVinculados.ForEach(d =>
            {
                d.LogVinculo = "Não encontrado nenhum registro correspondente conforme as chaves CNPJ, vencimento e valor";
                d.UsuarioDoProcesso = "SERVIÇO";
                d.VinculoAutomaticoServico = true;
            });
            _servicoDeDda.Atualiza(ddaNaoVinculados);
        }

        private void VincularAutomaticoDda(List<Dda> ddaNaoVinculados, TipoVinculoDdaEnum tipoVinculoDdaEnum)
        {
            // When the builder returns nothing for this key type, nothing is updated.
            var listaDeDdaEmAberto = _servicoDeDda.MontarListaDeDdaEmAberto(ddaNaoVinculados, tipoVinculoDdaEnum);
            if (!listaDeDdaEmAberto.Any())
                return;
            // ContratoVinculo is set to the DDA's own contract before linking; the error branch
            // below resets it to 0.
            listaDeDdaEmAberto.ForEach(d => d.ContratoVinculo = d.CodigoDoContrato);
            var ddaParaAtualizar = new List<Dda>();
            var ddaVinculadosNoDocumento = new List<Dda>();
            var ddaNoErroVinculosDocumento = new List<Dda>();
            // VinculaPagamentoNoDda returns the DDAs that failed; everything else in the list is a
            // candidate for success.
            ddaNoErroVinculosDocumento.AddRange(_servicoDeDda.VinculaPagamentoNoDda(listaDeDdaEmAberto));
            // A DDA counts as linked only if it is absent from the failure list (compared by
            // Codigo) and has no ErroVinculo; one with an ErroVinculo that is not in the failure
            // list falls in neither group and is left out of the update.
            ddaVinculadosNoDocumento.AddRange(listaDeDdaEmAberto.Where(c =>
                   !ddaNoErroVinculosDocumento.Select(d => d.Codigo).Contains(c.Codigo)
                   && string.IsNullOrEmpty(c.ErroVinculo)));
            ddaVinculadosNoDocumento.ForEach(c =>
            {
                c.LogVinculo = $"Vínculo de DDA Automático via serviço";
                c.ErroVinculoAutomatico = false;
            });
            ddaNoErroVinculosDocumento.ForEach(c =>
            {
                // The failure message from ErroVinculo becomes the visible log text.
                c.LogVinculo = c.ErroVinculo;
                c.ErroVinculoAutomatico = true;
                c.ContratoVinculo = 0;
            });

            ddaParaAtualizar.AddRange(ddaVinculadosNoDocumento);
            ddaParaAtualizar.AddRange(ddaNoErroVinculosDocumento);
            // Linked and failed DDAs are saved together in a single update.
            _servicoDeDda.Atualiza(ddaParaAtualizar);
        }
        /// <summary>
        /// Callback passed to ImportarDdaAutomatico for its messages.
        /// </summary>
        private void GravarLogErro(string mensagemErro)
        {
            // The check is case-sensitive: a message containing "Erro" is written to the service
            // log store and logged as an error; anything else, such as "erro" in lower case, is
            // only logged as info.
            if (mensagemErro.Contains("Erro"))
            {
                _servicoProcessamentoLogs?.GravarLogCasoNecessario(DefinicaoDeServico.NomeDoServico, mensagemErro,
                            mensagemErro);
                Log.Error(mensagemErro);
                return;
            }
            Log.Info(mensagemErro);
        }


        private void SetaConfiguracaoBanco(BancoDeDadosSap bancoDeDadosSap)
        {
            var configBanco = this.Resolve<ServicoDeEstrutruaDeBanco>();
            // Only the database name is carried from the configured entry into the company
            // configuration applied here.
            var empresaConfig = new EmpresaLocal
            {
                BancoDeDados = bancoDeDadosSap.BancoDeDados
            };
            configBanco.SetaConfiguracaoBanco(Log, empresaConfig);
        }

        #region componentes
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "IntegrationBankProcessamentoDeRetornoDeDda";
        }


        #endregion
    }
}
