using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace MeldeVel.Service.Servicos
{
    public static partial class ProcessoDoServico
    {
        /// <summary>
        /// The process id of the service, read from its status with QueryServiceStatusEx (a first
        /// call asks for the buffer size); 0 when it can't be read, which KillProcessById ignores.
        /// </summary>
        internal static int GetServiceProcessId(ServiceController sc)
        {
            IntPtr buffer = IntPtr.Zero;
            try
            {
                QueryServiceStatusEx(sc.ServiceHandle, ScStatusProcessInfo, IntPtr.Zero, 0, out uint bytesNecessarios);
                if (Marshal.GetLastWin32Error() != ErrorInsufficientBuffer)
                    return 0;

                buffer = Marshal.AllocHGlobal((int)bytesNecessarios);
                if (!QueryServiceStatusEx(sc.ServiceHandle, ScStatusProcessInfo, buffer, bytesNecessarios, out bytesNecessarios))
                    return 0;

                var status = new ServiceStatusProcess();
                Marshal.PtrToStructure(buffer, status);
                return (int)status.dwProcessId;
            }
            catch (Exception e) when (e is InvalidOperationException || e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                Log.Warn("Não foi possível obter o processo do serviço", e);
                return 0;
            }
            finally
            {
                if (buffer != IntPtr.Zero)
                    Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
