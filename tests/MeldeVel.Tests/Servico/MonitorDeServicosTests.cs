using System;
using System.IO;
using System.Reflection;
using MeldeVel.Service;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos;
using MeldeVel.Service.Servicos.Cobranca;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// The monitor's pass over the other services (BankPlusServiceMonitor), in a domain of its own that reads a copy of the
    /// service's config (ServiceConfig, its memory limit). No service by these names is installed here, so a restart that
    /// is tried fails to stop the service and leaves its restart file beside the program.
    /// </summary>
    public class MonitorDeServicosTests
    {
        private static readonly DefinicaoDeServico NoLimite = BankPlusGeracaoDeBoleto.DefinicaoDeServico;
        private static readonly DefinicaoDeServico AcimaDoLimite = BankPlusEnvioDeEmail.DefinicaoDeServico;

        [Fact]
        public void Monitor_reinicia_somente_o_servico_com_consumo_de_memoria_acima_do_limite()
        {
            var exe = typeof(Program).Assembly.Location;
            var config = Path.Combine(Path.GetTempPath(), "meldevel-monitor-" + Guid.NewGuid().ToString("N") + ".config");
            File.Copy(exe + ".config", config);
            var arquivosDeReinicio = new[] { Program.ObterNomeDoArquivoDeReinicio(NoLimite.NomeDoServico), Program.ObterNomeDoArquivoDeReinicio(AcimaDoLimite.NomeDoServico) };
            foreach (var arquivo in arquivosDeReinicio) File.Delete(arquivo);
            var dominio = AppDomain.CreateDomain("monitor", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe), ConfigurationFile = config });
            try
            {
                dominio.DoCallBack(AnalisarConsumo);
                Assert.Null(dominio.GetData(NoLimite.NomeDoServico));
                Assert.False(File.Exists(arquivosDeReinicio[0]));
                Assert.NotNull(dominio.GetData(AcimaDoLimite.NomeDoServico));
                Assert.True(File.Exists(arquivosDeReinicio[1]));
            }
            finally
            {
                AppDomain.Unload(dominio);
                File.Delete(config);
                foreach (var arquivo in arquivosDeReinicio) File.Delete(arquivo);
            }
        }

        /// <summary>In the monitor's domain: one service at the limit (1024 MB by default), one a megabyte above it.</summary>
        private static void AnalisarConsumo()
        {
            ProcessoDoServico.ConsumoDeMemoria[NoLimite.NomeDoServico] = ServiceConfig.MemoriaParaReiniciarServico;
            ProcessoDoServico.ConsumoDeMemoria[AcimaDoLimite.NomeDoServico] = ServiceConfig.MemoriaParaReiniciarServico + 1;
            var monitor = new BankPlusServiceMonitor();
            var metodo = typeof(BankPlusServiceMonitor).GetMethod("ReniciarServicoCasoNecessario", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var servico in new[] { NoLimite, AcimaDoLimite })
            {
                try
                {
                    metodo.Invoke(monitor, new object[] { servico });
                }
                catch (TargetInvocationException e)
                {
                    AppDomain.CurrentDomain.SetData(servico.NomeDoServico, e.InnerException.Message);
                }
            }
        }
    }
}
