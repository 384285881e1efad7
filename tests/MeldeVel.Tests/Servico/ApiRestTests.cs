using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using InventApp.Client.InfrasLiteDb;
using MeldeVel.Service;
using MeldeVel.Service.Servicos.Api;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    using InventApp.Client.ServicesConnection;

    /// <summary>The API mode: BankPlusApiRest serves the modules through the Nancy stand-in on the service's host and port.</summary>
    [Collection("ObberelDI")]
    public class ApiRestTests
    {
        /// <summary>A port on loopback that nothing listens on now.</summary>
        internal static int PortaLivre()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            var porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            return porta;
        }

        private static void Invocar(object alvo, Type tipo, string metodo, params object[] argumentos)
        {
            try
            {
                tipo.GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(alvo, argumentos);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void Api_recusa_com_401_sem_token_e_com_ele_a_rota_v2_de_cobranca_le_a_empresa_do_banco()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "meldevel-api-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            var porta = PortaLivre();
            Environment.SetEnvironmentVariable("INVENTAPP_LITEDB", Path.Combine(pasta, "registro.db"));
            // The company database (SAP's tables; in the cloud form the add-on's live in it too), with one local company.
            var banco = BancoDeTeste.NovaConexao("SBOAPIREST", "SBOAPIRESTADDON");
            BancoDeTeste.Executar(banco, banco.CompanyDb, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoSap.sql")),
                File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoAddon.sql")),
                "INSERT INTO \"IV_IB_CompanyLocal\" (\"Id\", \"CompanyDb\", \"CompanyName\") VALUES (7, 'SBOAPIREST', 'Empresa Sete')");
            new ServiceLiteDbRepositorio(null).Salvar(new Service
            {
                Id = "api-teste",
                Name = "BankPlus API teste",
                Arguments = BankPlusApiRest.DefinicaoDeServico.Commando,
                Schema = "http",
                Host = "127.0.0.1",
                Port = porta,
                BancoDadosLog = Path.Combine(pasta, "eventos.db"),
                Parametros = { new ServiceParametro { Nome = "Token", Valor = "segredo" } },
                Connection = new ServiceConnection
                {
                    Name = "teste", DBProviderEnum = DBProviderEnum.HANA, DBName = banco.CompanyDb, FullServerName = banco.Server,
                    DBUser = banco.DbUser, DBPassword = banco.DbPassword, AmbienteCloud = true
                }
            });

            Invocar(null, typeof(Program), "CriarInjecaoParaAmbiente", (object)new[] { "--apiRest", Program.ServiceIdExeArgumentName + "=api-teste" });
            var api = new BankPlusApiRest();
            Invocar(api, typeof(BankPlusApiRest), "OnStart", (object)new string[0]);
            try
            {
                using var http = new HttpClient();
                // One host per process (the kernel's bindings are made once): the v2 parceiros and cobrança modules.
                foreach (var rota in new[] { "parceiros", "cobranca/boletos/1" })
                {
                    var url = $"http://127.0.0.1:{porta}/api/v2/producao/{rota}";
                    Assert.Equal(HttpStatusCode.Unauthorized, http.GetAsync(url).Result.StatusCode);
                    // The service's Token parameter is the key: with it the request gets past the authentication.
                    var comToken = new HttpRequestMessage(HttpMethod.Get, url);
                    comToken.Headers.TryAddWithoutValidation("Authorization", "segredo");
                    Assert.NotEqual(HttpStatusCode.Unauthorized, http.SendAsync(comToken).Result.StatusCode);
                }
                // A v2 cobrança route with the company code in its path reads the company from the database.
                var empresa = new HttpRequestMessage(HttpMethod.Get, $"http://127.0.0.1:{porta}/api/v2/producao/cobranca/empresas/7");
                empresa.Headers.TryAddWithoutValidation("Authorization", "segredo");
                var resposta = http.SendAsync(empresa).Result;
                var corpo = resposta.Content.ReadAsStringAsync().Result;
                Assert.True(resposta.StatusCode == HttpStatusCode.OK, corpo);
                Assert.Contains("Empresa Sete", corpo);
            }
            finally
            {
                Invocar(api, typeof(BankPlusApiRest), "OnStop");
            }
        }
    }
}
