using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;
using MeldeVel.Tests.BancoDeDados;
using MeldeVel.UI;
using MeldeVel.UI.Inicializacao;
using Obberel.DI;
using Xunit;

namespace MeldeVel.Tests.UI
{
    /// <summary>
    /// The screens' tests run apart from the others: their start binds into the process's AppMeldeVelKernel.Instance and
    /// points the database layer's kernel (DefaultKernelBaseForDb) at it, which other tests set to kernels of their own.
    /// Every test that builds a screen belongs here, so the screens run on one thread as the client's do (under Mono, a
    /// screen's background work otherwise reported its end to the thread of another collection's screen, and hung).
    /// </summary>
    [CollectionDefinition("Telas", DisableParallelization = true)]
    public class ColecaoDasTelas { }

    /// <summary>
    /// The company the screens run on, brought up as the add-on's start brings it up before its licence check (Program's
    /// start handler calls the check only after these steps; nothing here calls or skips it): the client stand-in logged
    /// on to a fresh company database with SAP's tables (TabelasDoSap.sql), Obberel.DI's connection parameters pointed at
    /// it, then MeldeVelStartup's Start and PreMigracao, 008's add-on tables (DbMeldeVel) and Migracao. The session is the
    /// client's hosted (cloud) one, whose add-on tables live in the company database, so each run starts from a fresh
    /// database of its own (on premise they go to the shared IntegrationBank). Seeded with TelasSemeadas.sql. Once per
    /// test run.
    /// </summary>
    internal static class EmpresaDasTelas
    {
        const string Companhia = "SBOTELAS";
        static readonly Lazy<DbConnectionString> Preparada = new Lazy<DbConnectionString>(Preparar);

        /// <summary>The company, brought up on first use; a start that failed fails every later use the same way.</summary>
        public static DbConnectionString Conexao => Preparada.Value;

        static DbConnectionString Preparar()
        {
            var conexao = BancoDeTeste.NovaConexao(Companhia, Companhia + "ADDON");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoSap.sql")));
            var endereco = conexao.Server.Substring(ProvedorMariaDb.Prefixo.Length);
            var stringDeConexao = $"Server={endereco.Split(':')[0]};Port={endereco.Split(':')[1]};User ID={conexao.DbUser};Password={conexao.DbPassword}";
            Environment.SetEnvironmentVariable("SAPBOBSCOM_CONNECTIONSTRING", stringDeConexao);
            Environment.SetEnvironmentVariable("MELDEVEL_UI_UNATTENDED", "1");

            var cliente = Obberel.UI.ApplicationSAP.GetInstance().SAPApp.Company;
            (cliente.DatabaseName, cliente.ServerName, cliente.UserName) = (Companhia, conexao.Server, "manager");
            Connection.Instance.ConnectionParameter = new ConnectionParameter
            {
                Server = conexao.Server, CompanyDb = Companhia, IsHostedEnvironment = true, UserName = "manager", DBUser = conexao.DbUser, DBPassword = conexao.DbPassword,
                DbServerType = DbServerType.dst_HANADB, ConnectionType = "MySqlConnector.MySqlConnection, MySqlConnector",
                ConnectionString = stringDeConexao + ";Database=" + Companhia,
            };
            DefaultKernelBaseForDb.Instance = AppMeldeVelKernel.Instance;

            var inicio = new MeldeVelStartup();
            inicio.Start(Companhia, Companhia, 1, "manager", string.Empty);
            inicio.PreMigracao();
            new DbMeldeVel().Start(Connection.Instance.ConnectionParameter);
            inicio.Migracao();
            BancoDeTeste.Executar(conexao, Companhia, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TelasSemeadas.sql")));
            return conexao;
        }

        /// <summary>Calls a form's own (private) event handler, as its button or grid calls it.</summary>
        public static void Acionar(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!
                .Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>A control of the form by its field name.</summary>
        public static T Controle<T>(object form, string nome) =>
            (T)form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(form);

        /// <summary>
        /// Runs the action on a dialog of type T once the form's handler opens it (ShowDialog's loop keeps the timer
        /// ticking), as a user would fill and confirm it; a dialog the action leaves open (its save refused) is closed.
        /// Where T alone doesn't tell the dialog (a framework dialog's form), qual picks it.
        /// </summary>
        public static void QuandoAbrir<T>(Action<T> acao, Func<T, bool>? qual = null) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (qual == null || qual(f)));
                if (dialogo == null) return;
                timer.Stop();
                timer.Dispose();
                try { acao(dialogo); }
                finally { if (dialogo.Visible) dialogo.Close(); }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the file dialog the form's handler opens as a user would: the path typed in its file-name box, then Open.
        /// </summary>
        public static void QuandoPedirArquivo(string caminho) => QuandoAbrir<Form>(d =>
        {
            d.ActiveControl.Text = caminho;
            ((Button)d.AcceptButton).PerformClick();
        }, d => d.Modal);

        /// <summary>What the add-on wrote to stderr (its message boxes and error dialogs, unattended) while the action ran.</summary>
        public static string Mensagens(Action acao)
        {
            var antes = Console.Error;
            var escrito = new StringWriter();
            Console.SetError(escrito);
            try { acao(); }
            finally { Console.SetError(antes); }
            return escrito.ToString();
        }
    }
}
