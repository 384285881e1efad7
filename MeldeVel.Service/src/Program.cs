/*
 * Entry point that picks one of three modes. No arguments opens the administration window. A
 * leading --mult- argument runs one job once, and the process then exits. Anything else runs a
 * single Windows service, chosen by finding a Commando from ListaDeServicos in the command line.
 * The job path and the service path both first call CriarInjecaoParaAmbiente, which loads the
 * registered service record named by registered_service_id and binds it, its event-log repository
 * and the connection settings into SrvMeldeVelKernel. The service path then refuses to start when
 * a sibling with the same class and connection is running or an old-style install exists, and
 * otherwise runs the service as INV_ plus the record id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows.Forms;
using InventApp.Client;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using LiteDB;
using MeldeVel.Dominio.Comum;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos;
using MeldeVel.Service.Servicos.Api;
using MeldeVel.Service.Servicos.Cobranca;
using MeldeVel.Service.Servicos.ConciliacaoBancaria;
using MeldeVel.Service.Servicos.ConciliacaoCartao;
using MeldeVel.Service.Servicos.IntegracaoVanApi;
using MeldeVel.Service.Servicos.Pagamento;
using log4net;
using Microsoft.Extensions.Logging;
using Ninject;

namespace MeldeVel.Service
{
    using InventApp.Client.ServicesConnection;

    internal static class Program
    {
        public static readonly string ServiceIdExeArgumentName = "registered_service_id";

        /// <summary>
        /// Order matters: ExecuteService takes the first entry whose Commando appears in the
        /// command line, and the monitor walks this list on every pass.
        /// </summary>
        internal static readonly List<DefinicaoDeServico> ListaDeServicos = new List<DefinicaoDeServico>
        {
            BankPlusServiceMonitor.DefinicaoDeServico,
            BankPlusGeracaoDeBoleto.DefinicaoDeServico,
            BankPlusGeracaoDeRemessaDeCobranca.DefinicaoDeServico,
            BankPlusRegistroDeCyroNorPelaApi.DefinicaoDeServico,
            BankPlusImpressaoDeBoleto.DefinicaoDeServico,
            BankPlusEnvioDeEmail.DefinicaoDeServico,
            BankPlusEnvioDeTempateEmail.DefinicaoDeServico,
            BankPlusImportacaoDeRetornoDeCobranca.DefinicaoDeServico,
            BankPlusProcessamentoDeRetornoDeCobranca.DefinicaoDeServico,
            BankPlusApiRest.DefinicaoDeServico,
            BankPlusProcessamentoDeRetornoDePagamento.DefinicaoDeServico,
            BankPlusProcessamentoDeRetornoDeDda.DefinicaoDeServico,
            BankPlusImportacaoRetornoConciliacaoCartao.DefinicaoDeServico,
            BankPlusConciliacaoAutomaticaDeCartao.DefinicaoDeServico,
            BankPlusProcessamentoDeExtrato.DefinicaoDeServico,
            BankPlusIntegracaoVanOnlineApi.DefinicaoDeServico,
            BankPlusWebHook.DefinicaoDeServico
        };

        /// <summary>
        /// Win32 call that sets a window title. Within this class, ChangeName is its caller.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowText")]
        private static extern int SetWindowText(IntPtr hWnd, string text);

        [MTAThread]
        private static void Main(string[] arg)
        {
            // The WinForms culture and the thread culture are both set to pt-BR, so numbers and
            // dates format the same way in the window and in the services.
            Application.CurrentCulture = new CultureInfo("pt-BR");
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

            // Without arguments the start opens the services' administration screen (a service is
            // always started with its command and its registered_service_id).
            if (arg.Length == 0)
            {
                Application.Run(new TelaDeAdministracaoDosServicos());
                return;
            }

            // True only after a one-shot job has run. False means no job prefix matched, and the
            // process continues as a service.
            if (ExecuteMultProcess(arg))
                return;

            ExecuteService(arg);
        }

        private static void ExecuteService(string[] args)
        {
            try
            {
                // Environment.CommandLine is the whole command line, executable path included. The
                // first definition whose Commando is a substring of it wins, so list order decides
                // between commands that contain one another.
                string command = Environment.CommandLine;

                var o = ListaDeServicos.FirstOrDefault(d => command.Contains(d.Commando));
                // With no matching command, Main ends and the process exits without starting a
                // service or writing anything.
                if (o == null)
                    return;

                // Must run before the Resolve below, because IInformacoesAmbiente is bound there.
                CriarInjecaoParaAmbiente(args);

                Service service = SrvMeldeVelKernel.Instance.Resolve<IInformacoesAmbiente>()
                    .ServicoDeConexao;

                try
                {
                    // Both checks refuse the start by throwing. The inner catch then logs the
                    // reason instead of running the service.
                    VarificaSeHaOutroServicoDeMesmaClasseEConexaoIniciado(service);
                    VerificaSeHaServicoAntigoInstaladoNaMaquina(service);

                    ChangeName(service.Name);

                    List<ServiceBase> allService = new List<ServiceBase>();

                    // Instantiated by reflection through a parameterless constructor. If the
                    // result is not a ServiceBase, nothing is added to the list.
                    if (Assembly.GetAssembly(o.ClasseDoServico)?.CreateInstance(o.ClasseDoServico.FullName ?? "") is
                        ServiceBase serviceBankPlus)
                    {
                        // VarificaSeHaOutroServicoDeMesmaClasseEConexaoIniciado queries siblings
                        // by this same INV_ plus id pattern, so both places must keep it.
                        serviceBankPlus.ServiceName = $"INV_{service.Id}";
                        allService.Add(serviceBankPlus);
                    }

                    // Blocks while the service runs and returns after the service control manager
                    // has stopped it.
                    ServiceBase.Run(allService.ToArray());
                }
                catch (Exception ex)
                {
                    // CriarInjecaoParaAmbiente bound this repository to the record's
                    // BancoDadosLog, so start failures land in that connection's log database. The
                    // category is BankPlusApiRest, whichever service failed.
                    RepositorioLiteDb<EventoLog> todoOsEventoLogRepositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<EventoLog>>();

                    var loggerFactory =
                        LoggerFactory.Create(c => c.AddDbLiteProvider(todoOsEventoLogRepositorio, LogLevel.Debug));
                    var logger = loggerFactory.CreateLogger<BankPlusApiRest>();

                    logger.LogError(ex, "Execução do serviço: " + ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Failures before the inner try, such as a missing registered_service_id, and
                // failures while logging reach only the console.
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// The definition is found by exact equality between the record's Arguments and a Commando.
        /// Any installed service named with that plain NomeDoServico, for example
        /// BankPlusServiceMonitor, counts as an old install and blocks the start.
        /// </summary>
        private static void VerificaSeHaServicoAntigoInstaladoNaMaquina(Service service)
        {
            var classeDoServico =
                ListaDeServicos.FirstOrDefault(d => d.Commando == service.Arguments) ?? new DefinicaoDeServico();

            var servicoInstalado = ObterServicosInstalados()
                .FirstOrDefault(c => classeDoServico.NomeDoServico.Equals(c.ServiceName));

            if (servicoInstalado != null)
            {
                throw new Exception($"Já existe um serviço antigo de nome [{classeDoServico.NomeDoServico}] da classe [{classeDoServico.NomeDeExibicao}] instalado na máquina! Remova o serviço [{classeDoServico.NomeDoServico}] ou faça a desinstalação do pacote BankPlus Service");
            }
        }

        /// <summary>
        /// The services installed on the machine; none where the platform has no service control
        /// manager to ask (Mono outside Windows, whose ServiceController is not implemented).
        /// </summary>
        private static ServiceController[] ObterServicosInstalados()
        {
            try
            {
                return ServiceController.GetServices();
            }
            catch (NotImplementedException)
            {
                return new ServiceController[0];
            }
        }

        /// <summary>
        /// Finds other records with the same AppName, Arguments and ServiceConnectionId but a
        /// different Name. It throws on the first one whose INV_ service reports Running, so
        /// stopped or paused siblings do not block the start.
        /// </summary>
        private static void VarificaSeHaOutroServicoDeMesmaClasseEConexaoIniciado(Service service)
        {
            var repositorio = SrvMeldeVelKernel.Instance.Resolve<RepositorioLiteDb<Service>>();
            var serviceResult = repositorio.ObterQuery()
                .Where(x =>
                    x.AppName == service.AppName &&
                    x.Arguments == service.Arguments &&
                    x.Name != service.Name &&
                    x.ServiceConnectionId == service.ServiceConnectionId)
                .ToList();

            serviceResult.ForEach(serv =>
            {
                var serviceController = new ServiceController($"INV_{serv.Id}");
                // Querying Status for a name that is not installed throws
                // InvalidOperationException; where the platform has no service control manager to
                // ask (Mono outside Windows), none is taken as running.
                try
                {
                    if (serviceController.Status != ServiceControllerStatus.Running)
                    {
                        // A return inside the ForEach lambda only moves on to the next sibling,
                        // like continue.
                        return;
                    }
                }
                catch (NotImplementedException)
                {
                    return;
                }

                var classeDoServico =
                    ListaDeServicos.FirstOrDefault(d => d.Commando == serv.Arguments) ?? new DefinicaoDeServico();

                // The exception leaves ForEach at the first running sibling and reaches the inner
                // catch of ExecuteService.
                throw new Exception($"Já existe um serviço de nome [{serv.Name}] versão [{serv.AppVersion}] da classe [{classeDoServico.NomeDeExibicao}] iniciado para a mesma conexão [{service.Connection.Name}]");
            });
        }

        /// <summary>
        /// Must run before any job or service resolves its dependencies. The Service repository is
        /// bound first because the record it loads feeds every later binding.
        /// </summary>
        private static void CriarInjecaoParaAmbiente(string[] args)
        {
            SrvMeldeVelKernel.Instance.Bind<RepositorioLiteDb<Service>>()
                .ToMethod(x => new ServiceLiteDbRepositorio(null));

            string serviceIdExe = ObterServicoDeConexaoId(args);

            RepositorioLiteDb<Service> repositorioLiteDb = SrvMeldeVelKernel.Instance
                .Resolve<RepositorioLiteDb<Service>>();

            Service serviceConexao = repositorioLiteDb.ObterPorId(serviceIdExe);
            // A record without a connection falls back to an empty ServiceConnection, so the
            // settings below take its defaults instead of failing here.
            ServiceConnection serviceConnection = serviceConexao.Connection ?? new ServiceConnection();

            // Ninject ToMethod bindings are transient by default, so each Resolve builds a new
            // object, and all of them share the serviceConexao captured here.
            SrvMeldeVelKernel.Instance.Bind<RepositorioLiteDb<EventoLog>>()
                .ToMethod(x => new EventoLogLiteDbRepository(serviceConexao.BancoDadosLog));

            SrvMeldeVelKernel.Instance.Bind<IInformacoesAmbiente>().ToMethod(c =>
                new InformacoesAmbiente
                {
                    ServicoDeConexao = serviceConexao,
                    NomeMaquina = Environment.MachineName,
                }
            );

            ISetStartup startup = SrvMeldeVelKernel.Instance.Resolve<ISetStartup>();

            // Every provider other than SQLServer is treated as HANA.
            bool isHana = serviceConnection.DBProviderEnum != DBProviderEnum.SQLServer;

            AtualizarConnectString(serviceConnection, startup);

            // The literal IntegrationBank is passed along with the cloud flag here, while
            // ObterConnectionString resolves BancoDoAddon itself.
            startup.AtribuirBancoDeDadosAddOn(serviceConnection.DBName, "IntegrationBank", serviceConnection.AmbienteCloud);
            startup.AtribuirEmpresaLogada(serviceConnection.DBName, serviceConnection.AmbienteCloud, isHana);
            // The connected user is registered with id 1 and the SAP credentials stored in the
            // connection.
            startup.AtribuirUsuarioConectado(1, serviceConnection.SAPUserName, serviceConnection.SAPUserPassword);
            startup.AtribuirSboCompany(serviceConnection.DBName);
            startup.AtribuirEmpresaLocalLogada(serviceConnection.DBName);
        }

        private static DbConnectionString ObterConnectionString(ServiceConnection serviceConnection)
        {
            // For example, DBName "EMPRESA" with AmbienteCloud true gives BancoDoAddon "EMPRESA".
            // With AmbienteCloud false, it gives "IntegrationBank".
            DbConnectionString dataBaseConnectionString = new DbConnectionString
            {
                IsHana = serviceConnection.DBProviderEnum != DBProviderEnum.SQLServer,
                Server = serviceConnection.FullServerName,
                DbUser = serviceConnection.DBUser,
                DbPassword = serviceConnection.DBPassword,
                CompanyDb = serviceConnection.DBName,
                UserName = serviceConnection.SAPUserName,
                AmbienteCloud = serviceConnection.AmbienteCloud,
                BancoDoAddon = serviceConnection.AmbienteCloud ? serviceConnection.DBName : "IntegrationBank"
            };
            return dataBaseConnectionString;
        }

        private static void AtualizarConnectString(ServiceConnection serviceConnection, ISetStartup setStartup)
        {
            DbConnectionString dataBaseConnectionString = ObterConnectionString(serviceConnection);

            setStartup.AtribuirConnectString(dataBaseConnectionString);
        }

        private static string ObterServicoDeConexaoId(string[] args)
        {
            // Takes the first argument that contains the name anywhere and keeps the text after
            // its last '='. For example, registered_service_id=42 gives "42", and
            // registered_service_id= gives an empty string, which throws below.
            string? value = args.FirstOrDefault(x => x.Contains(ServiceIdExeArgumentName));

            string? servicoConexaoId = value?.Split('=').LastOrDefault();

            if (string.IsNullOrEmpty(servicoConexaoId))
            {
                throw new Exception("Não foi encontrado nos argumentos o parametro com o nome [" + ServiceIdExeArgumentName + "]");
            }

            return servicoConexaoId;
        }

        public static string ObterCaminhoDosLogs()
        {
            // Appends a backslash-separated logs folder to the executable's directory, so the
            // result ends with a separator.
            return ObterNomeDoDiretorio() + @"\logs\";
        }

        public static string ObterNomeDoArquivoDeReinicio(string nomeDoServico)
        {
            // For a service X, this gives X.excep in the executable's directory. When the file
            // exists, the monitor deletes it and restarts X on its next pass.
            string nomeDoDiretorio = Path.Combine(ObterNomeDoDiretorio(), nomeDoServico + ".excep");
            return nomeDoDiretorio;
        }

        public static string? ObterNomeDoDiretorio()
        {
            Assembly? executingAssemblyPath = Assembly.GetExecutingAssembly();

            // Location is empty for an assembly loaded from memory or bundled into a single-file
            // executable. In that case a fixed text is returned in place of a path, and callers
            // use it unchanged.
            if (string.IsNullOrEmpty(executingAssemblyPath.Location))
                return "Versão Não Definida";

            FileInfo fileInfo = new(executingAssemblyPath.Location);

            return fileInfo.Directory?.FullName;
        }

        private static void ChangeName(string windowName)
        {
            Process currentProcess = Process.GetCurrentProcess();
            // A service process usually has no main window, so the handle is zero and there is
            // nothing to rename (where user32 does not exist, as under Mono, the call would throw).
            if (currentProcess.MainWindowHandle == IntPtr.Zero)
                return;
            SetWindowText(currentProcess.MainWindowHandle, windowName);
        }

        ///Use o argumento --mult-extrato-leitura para iniciar o processamento do extrato no aplicativo do BankPlus Service
        private static bool ExecuteMultProcess(string[] args)
        {
            // Arguments are joined with no separator, so the job prefix must be in the first
            // argument. For example, --mult-geracao-cobranca followed by registered_service_id=7
            // still starts with --mult-geracao-cobranca.
            string arg = string.Concat(args);

            // The jobs of the older settings layer log through log4net only (an unconfigured database list or a
            // configured database not found ends the run there): a one-shot run writes that log to the console.
            if (arg.StartsWith("--mult-", StringComparison.OrdinalIgnoreCase) && !log4net.LogManager.GetRepository().Configured)
                log4net.Config.BasicConfigurator.Configure();

            // Tests are case-insensitive and tried in order. None of these prefixes begins
            // another, so their order does not change which job runs.
            if (arg.ToLowerInvariant().StartsWith("--mult-extrato-leitura"))
            {
                // Each job sets up the environment just as the service path does, so
                // registered_service_id is required. Its exception is not caught here and ends the
                // process.
                CriarInjecaoParaAmbiente(args);

                BankPlusProcessamentoDeExtrato bankPlusService = new BankPlusProcessamentoDeExtrato();

                // The job runs once on this thread. Returning true makes Main return, so the
                // process exits when the job finishes.
                bankPlusService.ProcessarExtratoBancario();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-retorno-pag-leitura"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusProcessamentoDeRetornoDePagamento bankPlusService = new BankPlusProcessamentoDeRetornoDePagamento();

                bankPlusService.ProcessarRetornoPagamento();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-retorno-dda-leitura"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusProcessamentoDeRetornoDeDda bankPlusService = new BankPlusProcessamentoDeRetornoDeDda();

                bankPlusService.ProcessarRetornoDda();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-importacao-retorno-cartao"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusImportacaoRetornoConciliacaoCartao bankPlusService = new BankPlusImportacaoRetornoConciliacaoCartao();

                bankPlusService.ProcessarImportacaoRetornoCartao();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-conciliacao-automatica-cartao"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusConciliacaoAutomaticaDeCartao bankPlusService = new BankPlusConciliacaoAutomaticaDeCartao();

                bankPlusService.ProcessarConciliacaoAutomaticaCartao();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-integracao-van-api"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusIntegracaoVanOnlineApi bankPlusService = new BankPlusIntegracaoVanOnlineApi();

                bankPlusService.ProcessarIntegracaoComVan();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-webhook-api"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusWebHook bankPlusService = new BankPlusWebHook();

                bankPlusService.ProcessarWebHook();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-registro-online-api"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusRegistroDeCyroNorPelaApi service = new BankPlusRegistroDeCyroNorPelaApi();

                service.ProcessarRegistroOnlineViaApi();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-retorno-cobranca"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusProcessamentoDeRetornoDeCobranca service = new BankPlusProcessamentoDeRetornoDeCobranca();

                service.ProcessarRetornoDeCobranca();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-impressao-cobranca"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusImpressaoDeBoleto service = new BankPlusImpressaoDeBoleto();

                service.ProcessarImpressaoBoleto();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-importacao-retorno-cobranca"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusImportacaoDeRetornoDeCobranca service = new BankPlusImportacaoDeRetornoDeCobranca();

                service.ProcessarImportacaoRetornoCobranca();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-geracao-remessa-cobranca"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusGeracaoDeRemessaDeCobranca service = new BankPlusGeracaoDeRemessaDeCobranca();

                service.ProcessarGeracaoRemessaCobranca();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-geracao-cobranca"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusGeracaoDeBoleto service = new BankPlusGeracaoDeBoleto();

                service.ProcessarGeracaoCobranca();
                return true;
            }

            // The template and cobranca e-mail jobs share the text --mult-envio-email-, so each
            // one is recognised only by its full prefix.
            if (arg.ToLowerInvariant().StartsWith("--mult-envio-email-template"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusEnvioDeTempateEmail service = new BankPlusEnvioDeTempateEmail();

                service.ProcessarEnvioEmailTemplate();
                return true;
            }

            if (arg.ToLowerInvariant().StartsWith("--mult-envio-email-cobranca"))
            {
                CriarInjecaoParaAmbiente(args);

                BankPlusEnvioDeEmail service = new BankPlusEnvioDeEmail();

                service.ProcessarEnvioEmailCobranca();
                return true;
            }

            // Any other argument, including an unknown --mult- prefix, falls through to
            // ExecuteService.
            return false;
        }
    }
}
