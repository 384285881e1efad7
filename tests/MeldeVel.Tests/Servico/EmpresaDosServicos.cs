using System;
using System.IO;
using System.Reflection;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Sbo.ConsultasFormatada;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ConsultasFormatada;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Service;
using MeldeVel.Service.Configuration;
using MeldeVel.Tests.BancoDeDados;
using Xunit;
using Ninject;

namespace MeldeVel.Tests.Servico
{
    using InventApp.Client.ServicesConnection;

    /// <summary>
    /// A company database as the service's jobs find it, and a job run as Program runs it. The company (add-on data in
    /// the company database, as in a cloud install, so each test has its own) is migrated as the add-on's start
    /// migrates it: the collection pre-migrations, 008's DbMeldeVel.Start through the Obberel.DI stand-in, the company
    /// migrations and the collection migrations; then Dados/EmpresaSemeada.sql gives it what its users enter.
    /// </summary>
    internal static class EmpresaDosServicos
    {
        public static DbConnectionString Nova(string companhia)
        {
            var kernel = RepositoriosNoBancoTests.Kernel(companhia);
            var conexao = (DbConnectionString)kernel.Get<IDbConnectionString>();
            conexao.BancoDoAddon = companhia;
            conexao.AmbienteCloud = true;
            var ambiente = new TipoDeAmbiente { AmbienteCloud = true };
            kernel.Rebind<IBancoDeDadosAddon>().ToConstant(new BancoDeDadosAddon { BancoDeDados = companhia });
            kernel.Bind<ITipoDeAmbiente>().ToConstant(ambiente);
            kernel.Bind<IEmpresaLocalLogada>().ToConstant(new EmpresaLocalLogada { BancoDeDados = companhia });
            kernel.Bind<ICriarCampoCentrosDeCustoSbo>().To<CriarCampoCentrosDeCustoSbo>();
            kernel.Bind<ITodosOsCamposDeUsuariosDoSap>().To<TodosOsCamposDeUsuariosDoSap>();
            kernel.Bind<ITodasAsConsultaFormatadaDoSap>().To<TodasAsConsultaFormatadaDoSap>();
            DefaultKernelBaseForDb.Instance = kernel;

            new BankPlusCobrancaPreMigrationRunner(conexao, ambiente).MigrateUpAll();
            Obberel.DI.Connection.Instance = new Obberel.DI.Connection { ConnectionParameter = ParametroObberelDi(conexao) };
            new DbMeldeVel().Start(null);
            new MeldeVelMigrationRunner(kernel.Get<ITiposDeConexaoComBancoDeDados>(), conexao).MigrateUpAll();
            new MeldeVelCobrancaMigrationRunner(conexao, ambiente).MigrateUpAll();
            // The jobs resolve through the service's kernel, which takes this place when it is empty.
            DefaultKernelBaseForDb.Instance = null;

            BancoDeTeste.Executar(conexao, companhia, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "EmpresaSemeada.sql")));
            return conexao;
        }

        /// <summary>The add-on client's database session (Obberel.DI) on the company, hosted: its own tables there too.</summary>
        public static Obberel.DI.ConnectionParameter ParametroObberelDi(DbConnectionString conexao) => new Obberel.DI.ConnectionParameter
        {
            CompanyDb = conexao.CompanyDb,
            IsHostedEnvironment = true,
            DbServerType = Obberel.DI.DbServerType.dst_HANADB,
            DBUser = conexao.DbUser,
            DBPassword = conexao.DbPassword,
            ConnectionType = "MySqlConnector.MySqlConnection, MySqlConnector",
            ConnectionString = conexao.StringDeConexaoMariaDb(conexao.CompanyDb)
        };

        /// <summary>
        /// The service record of the job in the InventApp.Client registry (a LiteDB file of its own, INVENTAPP_LITEDB), on
        /// the company: what README's 002 section writes with csharp.
        /// </summary>
        public static Service Registrar(DbConnectionString conexao, string comando, string pasta)
        {
            Directory.CreateDirectory(pasta);
            Environment.SetEnvironmentVariable("INVENTAPP_LITEDB", Path.Combine(pasta, "registro.db"));
            var servico = new Service
            {
                Id = conexao.CompanyDb,
                Name = "BankPlus " + comando,
                Arguments = comando,
                BancoDadosLog = Path.Combine(pasta, "eventos.db"),
                Connection = new ServiceConnection
                {
                    Name = "teste", DBName = conexao.CompanyDb, DBProviderEnum = DBProviderEnum.HANA, FullServerName = conexao.Server,
                    DBUser = conexao.DbUser, DBPassword = conexao.DbPassword, AmbienteCloud = true, SAPUserName = "manager", SAPHost = conexao.Server
                }
            };
            new ServiceLiteDbRepositorio(null).Salvar(servico);
            return servico;
        }

        /// <summary>
        /// Runs the job as `mono MeldeVel.Service.exe --mult-... registered_service_id=...` does (Program's
        /// ExecuteMultProcess, which binds the service's environment in SrvMeldeVelKernel and calls the job's entry).
        /// The bindings Program makes with Bind (once per process) are dropped before and after, so each test runs its own.
        /// </summary>
        public static void Executar(Service servico)
        {
            var kernel = SrvMeldeVelKernel.Instance;
            void DesfazerLigacoesDoAmbiente()
            {
                kernel.Unbind<RepositorioLiteDb<Service>>();
                kernel.Unbind<RepositorioLiteDb<EventoLog>>();
                kernel.Unbind<MeldeVel.Dominio.Comum.IInformacoesAmbiente>();
            }
            DesfazerLigacoesDoAmbiente();
            var metodo = typeof(Program).GetMethod("ExecuteMultProcess", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                metodo.Invoke(null, new object[] { new[] { servico.Arguments, Program.ServiceIdExeArgumentName + "=" + servico.Id } });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            finally
            {
                // The next test that starts the service (a job, or the API) binds its own environment again.
                DesfazerLigacoesDoAmbiente();
            }
        }

        /// <summary>A new folder name of its own under the machine's temp folder for a job's files.</summary>
        public static string Pasta(string nome) => Path.Combine(Path.GetTempPath(), "meldevel-" + nome + "-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// `mono MeldeVel.Service.exe <job> registered_service_id=...`, as the README runs it: the program (a copy beside its
        /// own config, its libraries by MONO_PATH) finds the seeded company in its ServiceConfig section, as the admin screen
        /// saves it.
        /// </summary>
        public static void ExecutarPrograma(DbConnectionString conexao, Service servico, string pasta, string impressos = "")
        {
            var exe = typeof(Program).Assembly.Location;
            var programa = Path.Combine(pasta, Path.GetFileName(exe));
            File.Copy(exe, programa);
            var bancos = ServiceConfig.SerializeBase64(new System.Collections.Generic.List<BancoDeDadosSap> { new BancoDeDadosSap { Ambiente = "Local", BancoDeDados = conexao.CompanyDb, UsuarioSap = "manager", SenhaSap = "manager" } });
            File.WriteAllText(programa + ".config", File.ReadAllText(exe + ".config").Replace($"serverName=\"{conexao.Server}\" instanceName=\"\" />",
                $"serverName=\"{conexao.Server}\" instanceName=\"\" dbUser=\"{conexao.DbUser}\" dbPassword=\"{conexao.DbPassword}\" ambienteCcc=\"true\" bancoDeDadosConfigurados=\"{bancos}\" />"));
            var inicio = new System.Diagnostics.ProcessStartInfo("mono", $"\"{programa}\" {servico.Arguments} {Program.ServiceIdExeArgumentName}={servico.Id}")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            inicio.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(exe);
            inicio.EnvironmentVariables["PdfPrintFolder"] = impressos;
            using var processo = System.Diagnostics.Process.Start(inicio);
            var saida = processo.StandardOutput.ReadToEndAsync();
            var erros = processo.StandardError.ReadToEnd();
            processo.WaitForExit();
            Assert.True(processo.ExitCode == 0, saida.Result + erros);
        }
    }
}
