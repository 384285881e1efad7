/*
 * Controls the application's Windows services through ServiceController and WMI: starting,
 * stopping, restarting, force-killing a service's process, changing the account the listed
 * services run under, and building a status line with name, state and memory use.
 * AtualizarMoemoria writes memory figures into the shared ConsumoDeMemoria map, and
 * ObterConsumoDoServico reads them back, so the status line shows 0 MB until a refresh has run.
 * ExecutarInfinitamente drives a worker loop, and both it and Parar write a restart file holding
 * the exception text when something fails. Helpers also total the size of the .log files under the
 * log directory and delete them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using MeldeVel.Dominio.Comum;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos.Api;
using log4net;

namespace MeldeVel.Service.Servicos
{
    public static partial class ProcessoDoServico
    {
        private static readonly ILog Log = LogManager.GetLogger("ProcessoDoServico");
        internal const int ErrorInsufficientBuffer = 122;
        internal const int ScStatusProcessInfo = 0;
        
        /// <summary>
        /// Parameter names are compared after ToUpper on both sides, so a stored name such as
        /// "tempoexecucao" matches.
        /// </summary>
        public static string NomeParametroTempoExecucao => "TempoExecucao".ToUpper();

        public static string NomeParametroPortaApi => "Porta".ToUpper();
        public static string PortaPadraoApi => "9992";
        public static string NomeParametroHoraInicio => "HoraInicio".ToUpper();
        public static string NomeParametroHoraTermino => "HoraTermino".ToUpper();
        /// <summary>
        /// Maps a service name to its private memory in whole megabytes; it is shared across
        /// threads, written by AtualizarMoemoria and read by ObterConsumoDoServico.
        /// </summary>
        public static ConcurrentDictionary<string, long> ConsumoDeMemoria { get; set; } = new();

        /// <summary>
        /// P/Invoke into the service control manager; with SetLastError the Win32 error code of a
        /// failed call can be read afterwards through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool QueryServiceStatusEx(
            System.Runtime.InteropServices.SafeHandle hService,
            int infoLevel,
            IntPtr lpBuffer,
            uint cbBufSize,
            out uint pcbBytesNeeded);

        /// <summary>
        /// Managed layout of the Win32 SERVICE_STATUS_PROCESS structure; field order and 32-bit
        /// sizes must match it because the native call fills the buffer sequentially, and
        /// dwProcessId carries the id of the process hosting the service.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal sealed class ServiceStatusProcess
        {
            [MarshalAs(UnmanagedType.U4)] public uint dwServiceType;
            [MarshalAs(UnmanagedType.U4)] public uint dwCurrentState;
            [MarshalAs(UnmanagedType.U4)] public uint dwControlsAccepted;
            [MarshalAs(UnmanagedType.U4)] public uint dwWin32ExitCode;
            [MarshalAs(UnmanagedType.U4)] public uint dwServiceSpecificExitCode;
            [MarshalAs(UnmanagedType.U4)] public uint dwCheckPoint;
            [MarshalAs(UnmanagedType.U4)] public uint dwWaitHint;
            [MarshalAs(UnmanagedType.U4)] public uint dwProcessId;
            [MarshalAs(UnmanagedType.U4)] public uint dwServiceFlags;
        }

        public static bool KillProcesssById(this ServiceController sc, bool waitForExit = false)
        {
            // The service's process id is resolved first; a value of 0 or less makes
            // KillProcessById return false without touching any process.
            return KillProcessById(GetServiceProcessId(sc), waitForExit);
        }

        public static bool KillProcessById(int id, bool waitForExit = false)
        {
            if (id <= 0) return false;
            try
            {
                using Process process = Process.GetProcessById(id);
                // Returns false for a process that has already ended, so true means this call
                // issued the kill.
                if (process.HasExited) return false;
                process.Kill();
                // ^ There is no .Kill method for ServiceController so we kill the process manually.
                if (waitForExit)
                {
                    // Blocks with no timeout until the process has ended.
                    process.WaitForExit();
                }

                return true;
            }
            catch (Exception e)
            {
                // Any failure, including an id that no longer names a running process, is logged
                // and reported as false instead of being thrown.
                Log.Warn("Não foi possível matar o serviço", e);
                return false;
            }
        }

        public static void AtualizarMoemoria()
        {
            // Only services whose name starts with this prefix are measured.
            var servicos = ServiceController.GetServices().Where(d => d.ServiceName.StartsWith("BankPlus"));
            foreach (var servico in servicos)
            {
                // WMI is queried because ServiceController does not expose the hosting process id;
                // Get() loads the instance before ProcessId is read.
                var wmiService = new ManagementObject("Win32_Service.Name='" + servico.ServiceName + "'");
                wmiService.Get();
                int currentServiceProcessId = Convert.ToInt32(wmiService["ProcessId"]);


                var process = Process.GetProcessById(currentServiceProcessId);
                // Dividing by 1024 twice gives whole megabytes and truncates: 52,428,800 bytes
                // becomes 50, and 1,048,575 bytes becomes 0.
                var memorySize = process.PrivateMemorySize64 / 1024 / 1024;
                // Inserts or overwrites the entry, so each refresh replaces the previous reading
                // for that service.
                ConsumoDeMemoria.AddOrUpdate(servico.ServiceName, memorySize, (key, valye) => memorySize);
            }
        }

        public static string ObterTextoCompletoDoServico(DefinicaoDeServico servico)
        {
            // The API service gets its display name trimmed and the configured port appended;
            // every other service uses its display name unchanged.
            if (servico.NomeDoServico == BankPlusApiRest.DefinicaoDeServico.NomeDoServico)
            {
                // The administration screen (no service record bound) shows the default port.
                IInformacoesAmbiente? informacoesAmbiente = Ninject.ResolutionExtensions.TryGet<IInformacoesAmbiente>(SrvMeldeVelKernel.Instance);
                var parametro = informacoesAmbiente?.ServicoDeConexao.Parametros?.FirstOrDefault(p =>
                    p.Nome?.ToUpper() == NomeParametroPortaApi);

                // A missing environment, parameter or value falls back to 9992; a non-numeric
                // value makes Convert.ToInt32 throw.
                var porta = Convert.ToInt32(parametro?.Valor ?? PortaPadraoApi);

                // Keeps the text before the first hyphen: a display name "Api - Rest" yields "Api
                // ", which then becomes "Api  - Porta 9992".
                var nomeDoServico = servico.NomeDeExibicao.Split('-')[0];

                nomeDoServico += $" - Porta {porta}";

                return $"{nomeDoServico} " +
                       $"({ObterNomeDoStatusDoServico(servico.NomeDoServico)}) " +
                       $"[{ObterConsumoDoServico(servico.NomeDoServico)} MB] ";
            }

            // Produces text such as "Nome (Em Execução) [50 MB] ", with a trailing space.
            var textoCompleto = $"{servico.NomeDeExibicao} " +
                                $"({ObterNomeDoStatusDoServico(servico.NomeDoServico)}) " +
                                $"[{ObterConsumoDoServico(servico.NomeDoServico)} MB] ";

            return textoCompleto;
        }

        internal static long ObterConsumoDoServico(string servicoNomeDoServico)
        {
            // Returns 0 for services never measured, so an unknown name looks the same as a
            // service measured at under 1 MB.
            if (ConsumoDeMemoria.TryGetValue(servicoNomeDoServico, out var valor))
                return valor;
            return 0;
        }

        public static string ObterNomeDoStatusDoServico(string nomeDoServico)
        {
            try
            {
                // A new controller is created on each call to read the current status; if no
                // service with this name is installed, reading Status throws and the method
                // returns "ERROR".
                var serviceController = new ServiceController(nomeDoServico);
                return ObterNome(serviceController.Status);
            }
            catch (Exception e)
            {
                Log.Error("Error ao obter status do serviço", e);
                return "ERROR";
            }
        }


        public static ServiceControllerStatus ObterStatusDoServico(string nomeDoServico)
        {
            try
            {
                var serviceController = new ServiceController(nomeDoServico);
                return serviceController.Status;
            }
            catch (Exception e)
            {
                Log.Error("Error ao obter status do serviço", e);
                // A failure is reported as StopPending instead of being thrown, so callers cannot
                // tell an error from a service that is stopping.
                return ServiceControllerStatus.StopPending;
            }
        }

        public static string ObterNome(ServiceControllerStatus controleStatus)
        {
            // Maps each status to Portuguese display text; any value outside the seven listed
            // members throws ArgumentOutOfRangeException.
            return controleStatus switch
            {
                ServiceControllerStatus.ContinuePending => "Continuando...",
                ServiceControllerStatus.Paused => "Pausado",
                ServiceControllerStatus.PausePending => "Pausando...",
                ServiceControllerStatus.Running => "Em Execução",
                ServiceControllerStatus.StartPending => "Iniciando...",
                ServiceControllerStatus.Stopped => "Parado",
                ServiceControllerStatus.StopPending => "Parando...",
                _ => throw new ArgumentOutOfRangeException(nameof(controleStatus), controleStatus, null)
            };
        }

        public static void Iniciar(string nomeDoServico, bool aguardarIniciar = false)
        {
            try
            {
                ServiceController controleDeServico = new ServiceController(nomeDoServico);
                // Running or StartPending counts as already started, so Start is skipped and no
                // dependent check runs.
                var emExecucao = controleDeServico.Status == ServiceControllerStatus.Running ||
                                 controleDeServico.Status == ServiceControllerStatus.StartPending;

                if (!emExecucao)
                {
                    // Every dependent service must pass the minimum-interval check before Start;
                    // the first failure throws, and the service is not started.
                    foreach (var controleDependentService in controleDeServico.DependentServices)
                    {
                        ValidaTempoMinimoParaExecucao(controleDependentService);
                    }

                    controleDeServico.Start();
                }

                if (aguardarIniciar)
                {
                    // Waits at most one minute; if Running is not reached, the timeout exception
                    // is logged and rethrown by the catch below.
                    controleDeServico.WaitForStatus(ServiceControllerStatus.Running,
                        TimeSpan.FromMinutes(1));
                }
            }
            catch (Exception e)
            {
                Log.Error("Error ao iniciar o serviço", e);
                throw;
            }
        }

        /// <summary>
        /// Throws when the configured interval is under 15 seconds: a value of "0" becomes 10
        /// through ObterTempoOuPadrao and fails, while "20" passes.
        /// </summary>
        private static void ValidaTempoMinimoParaExecucao(ServiceController controleDependentService)
        {
            //SE FOR MONITOR NÃO VALIDA TEMPO
            if (controleDependentService.ServiceName == BankPlusServiceMonitor.DefinicaoDeServico.NomeDoServico)
                return;

            // Without the parameter (null) there is no configured time to check: the service runs
            // at its default of 10 seconds.
            var tempoParaExecucao = ObterTempoParaExecucao(controleDependentService.ServiceName);
            // This is a lifted comparison: null < 15 is false in C#, which is how a missing
            // parameter gets through.
            if (tempoParaExecucao < 15)
                throw new Exception("O tempo minimo para execução de Serviço é [15] segundos!" +
                                    $"\nO serviço [{controleDependentService.ServiceName}] está com tempo [{tempoParaExecucao} segundos]");
        }

        /// <summary>
        /// Takes the text after the last dot of a type name, so "A.B.Worker" gives "Worker", and
        /// runs the interval lookup for it, so a non-numeric parameter throws here.
        /// </summary>
        private static void SetTempoParaExecucao(string serviceFullName)
        {
            var partesDoFullName = serviceFullName.Split('.');
            var nomeDoServico = partesDoFullName[partesDoFullName.Length - 1];
            ObterTempoParaExecucao(nomeDoServico);
        }

        /// <summary>
        /// Null when the service record has no value for the run-time parameter.
        /// </summary>
        private static int? ObterTempoParaExecucao(string nomeDoServico)
        {
            // Resolves the environment from the kernel on each call and reads the parameter from
            // its connection service.
            var informacoesAmbiente = SrvMeldeVelKernel.Instance.Resolve<IInformacoesAmbiente>();
            var tempoParaExecucao = informacoesAmbiente.ServicoDeConexao.Parametros?.FirstOrDefault(x =>
                x.Nome?.ToUpper() == NomeParametroTempoExecucao.ToUpper());

            // Convert.ToInt32 throws on non-numeric text; 0 is turned into 10, and any other
            // number is returned as it is.
            return tempoParaExecucao?.Valor == null ? null : ObterTempoOuPadrao(Convert.ToInt32(tempoParaExecucao.Valor));
        }

        /// <summary>
        /// A parameter set to 0 becomes 10.
        /// </summary>
        private static int ObterTempoOuPadrao(int tempoParaExecucao)
        {
            //se for 0 define em 10 seg
            return tempoParaExecucao == 0 ? 10 : tempoParaExecucao;
        }

        public static void Parar(string nomeDoServico, bool aguardarParar = false)
        {
            try
            {
                ServiceController controleDeServico = new ServiceController(nomeDoServico);
                // Stopped or StopPending means no Stop request is sent; the wait below can still
                // run.
                bool emExecucao = controleDeServico.Status == ServiceControllerStatus.Stopped ||
                                  controleDeServico.Status == ServiceControllerStatus.StopPending;
                if (!emExecucao)
                {
                    controleDeServico.Stop();
                }

                // Without aguardarParar, the method returns as soon as Stop has been requested.
                if (!aguardarParar) return;
                try
                {
                    // 0.3 minutes is an 18-second limit.
                    controleDeServico.WaitForStatus(ServiceControllerStatus.Stopped,
                        TimeSpan.FromMinutes(0.3));
                }
                catch (Exception e)
                {
                    // On timeout, the failure is written to the restart file, the service process
                    // is killed and awaited, and only a warning is logged; the exception is not
                    // rethrown.
                    CriarArquivoDeReinicio(nomeDoServico, e);
                    KillProcesssById(controleDeServico, true);
                    Log.Warn("Houve erro ao tentar parar o serviço.", e);
                }
            }
            catch (Exception e)
            {
                // Errors outside the wait, such as an unknown service or a refused Stop, still
                // write the restart file before being rethrown.
                CriarArquivoDeReinicio(nomeDoServico, e);
                Log.Error("Error ao iniciar o serviço", e);
                throw;
            }
        }

        public static void Reiniciar(string nomeDoServico, bool aguardar = false)
        {
            try
            {
                // The stop is awaited first so that Start is not sent to a service that is still
                // stopping; the start itself is not awaited.
                Parar(nomeDoServico, true);
                Iniciar(nomeDoServico, false);
            }
            catch (Exception e)
            {
                Log.Error("Error ao iniciar o serviço", e);
                throw;
            }
        }

        public static void AlterarUsuarioDosServicos(string usuario, string senha)
        {
            // Each listed service is changed in turn; an error throws at that service, and the
            // services before it keep the new account.
            foreach (var definicaoDeServico in Program.ListaDeServicos)
            {
                var pathAntigo = "Win32_Service.Name='" + definicaoDeServico.NomeDoServico + "'";
                using ManagementObject managementObject = new ManagementObject(new ManagementPath(pathAntigo));

                // Win32_Service.Change takes eleven positional arguments; nulls leave those
                // settings unchanged, and only the seventh (start name) and eighth (password) are
                // set. A bare name like "svc" becomes "MACHINE\svc", while names with a backslash
                // or @ are passed as given.
                var result = (uint)managementObject.InvokeMethod("Change",
                    new object[]
                    {
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        usuario.Contains("\\") || usuario.Contains("@") ? usuario : Environment.MachineName + "\\" + usuario, //startName,
                        senha,
                        null,
                        null, null
                    });

                // Return code 22 is reported as an invalid user, and any other non-zero code as a
                // generic failure.
                if (result == 22)
                    throw new Exception("Usuário inválido");
                if (result != 0)
                    throw new Exception("Erro ao atualizar usuário");
            }
        }

        /// <summary>
        /// The body always runs at least once, and cancellation is checked only after a full pass,
        /// so a long-running executar delays stopping.
        /// </summary>
        public static void ExecutarInfinitamente(this BackgroundWorker backgroundWorker, Action executar)
        {
            do
            {
                // Uses the delegate's target object, or the declaring type's name for a static
                // method; this name later keys the restart file and the interval lookup.
                var nomeDoExecutor = executar.Target ?? executar.Method.ReflectedType?.FullName;
                try
                {
                    executar();
                }
                catch (Exception e)
                {
                    Log.Error(
                        "Houve um erro não protegido ao executar o procedimento." +
                        "Devido ao erro iremos parar 3x mais para analisar se não se trata somente de uma" +
                        " limpeza de memória ou reinicio",
                        e);
                    // Pauses 30 milliseconds before recording the error; the loop then continues
                    // instead of ending.
                    Thread.Sleep(30);
                    CriarArquivoDeReinicio(nomeDoExecutor?.ToString(), e);
                }

                // Runs the interval lookup on every pass for the last dot-separated part of the
                // executor name.
                SetTempoParaExecucao(nomeDoExecutor?.ToString());
                Thread.Sleep(10);
            } while (!backgroundWorker.CancellationPending);
        }

        private static void CriarArquivoDeReinicio(string nomeDoServico, Exception exception)
        {
            var arquivoCaminho = Program.ObterNomeDoArquivoDeReinicio(nomeDoServico);
            Log.Info($"Criando o arquivo de Reinicio do Serviço em [{arquivoCaminho}]");

            // The file ends up holding only the latest exception text, with type, message and
            // stack trace included.
            if (File.Exists(arquivoCaminho)) File.Delete(arquivoCaminho);
            File.WriteAllText(arquivoCaminho, exception.ToString());
        }

        public static long ObterConsumoInMegaBiteDoDiretorioDeLog()
        {
            var arquivos = GetAllLogs();
            long tamanho = 0;
            foreach (var arquivo in arquivos)
            {
                // Each file is truncated to whole megabytes before summing, so three files of 700
                // KB add up to 0.
                tamanho += new FileInfo(arquivo).Length / 1048576;
            }

            return tamanho;
        }

        private static IEnumerable<string> GetAllLogs()
        {
            // Lazily enumerates *.log files in the log directory and all its subdirectories; files
            // are found as the caller iterates.
            var arquivos = Directory.EnumerateFiles(Program.ObterCaminhoDosLogs(), "*.log",
                SearchOption.AllDirectories);
            return arquivos;
        }

        public static void RemoverLogsDe()
        {
            var arquivos = GetAllLogs();
            foreach (var arquivo in arquivos)
            {
                try
                {
                    // A file held open by a running service fails to delete; it is logged and
                    // skipped so the remaining files are still removed.
                    File.Delete(arquivo);
                }
                catch (Exception e)
                {
                    Log.Error(
                        $"Arquivo não pode ser deletado {arquivo} e será ignoradao. Ele está sendo usado pelo serviço",
                        e);
                }
            }
        }
    }
}
