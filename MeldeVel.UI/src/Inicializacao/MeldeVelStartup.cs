/*
 * Records the logged-in SAP session in the DI kernel and runs the add-on's database migrations.
 * PreMigracao runs a pre-migration runner on its own. Start binds the user, company, connection
 * details, add-on database and environment type, reading flags from Connection.Instance. Migracao
 * runs SapMigration and turns a false result into a startup error. The class has no fields: the
 * kernel bindings and Connection.Instance hold all shared state.
 */
using System;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations;
using MeldeVel.UI.Inicializacao.Migracoes;
using Obberel.DI;
using SAPbobsCOM;
using Company = SAPbobsCOM.Company;

namespace MeldeVel.UI.Inicializacao;

public class MeldeVelStartup
{
    /// <summary>
    /// Runs the pre-migrations on their own, before Start and Migracao.
    /// </summary>
    public void PreMigracao()
    {
        var preMigrationRunner = this.Resolve<IBankPlusCobrancaPreMigrationRunner>();
        preMigrationRunner.MigrateUpAll();
    }
    
    public void Start(string companyDb, string databaseName, int userId, string userName, string passWord)
    {
        // Start binds everything as singletons; the order matters only for calls that read
        // Connection.Instance.
        SetConnectionString(databaseName, companyDb);
        // The user must be bound before the company bindings because it does not depend on
        // Connection.Instance, while those that follow do.
        AtribuirUsuarioConectado(userId, userName, passWord);
        // The cloud and HANA flags come from the live SAP connection parameters, not from the
        // method arguments.
        AtribuirEmpresaLogada(companyDb, Connection.Instance.ConnectionParameter.IsHostedEnvironment, Connection.Instance.ConnectionParameter.DbServerType == DbServerType.dst_HANADB, databaseName);
        // This must run after the SAP connection exists, since the bound value is chosen from
        // IsHostedEnvironment when first resolved.
        AtribuirBancoDeDadosAddOn(companyDb, databaseName);
        AtribuiTipoDeAmbiente(Connection.Instance.ConnectionParameter.IsHostedEnvironment);
        AtribuirEmpresaLocalLogada(companyDb);
    }

    public void Migracao()
    {
        var sapMigration = this.Resolve<SapMigration>();
        // The callback is called with false only if a runner reports failure; then startup stops
        // with "database outdated".
        sapMigration.RunMigrationUp(everthingFine =>
        {
            if (!everthingFine)
                throw new Exception("Addon Fechado : Banco de Dados Desatualizado");
        });
    }

    /// <summary>
    /// Two environment bindings are created here. Only ITipoDeAmbiente is marked InSingletonScope,
    /// so IInformacoesAmbiente is not declared a singleton.
    /// </summary>
    private void AtribuiTipoDeAmbiente(bool ambienteCloud)
    {
        this.CurrentKernel().Bind<ITipoDeAmbiente>().ToMethod(c => new TipoDeAmbiente
        {
            AmbienteCloud = ambienteCloud
        }).InSingletonScope();
        this.CurrentKernel().Bind<IInformacoesAmbiente>().ToMethod(c => new InformacoesAmbiente
        {
            NomeMaquina = Environment.MachineName
        });
    }

    /// <summary>
    /// Four company and connection bindings are built from the Start arguments and the live SAP
    /// connection parameters.
    /// </summary>
    private void AtribuirEmpresaLogada(string companyDb, bool ambienteCloud, bool isHana, string databaseName)
    {
        this.CurrentKernel().Bind<IEmpresaLogada>().ToMethod(c => new EmpresaLogada
        {
            CompanyDb = companyDb
        }).InSingletonScope();
            
        // Rebind replaces any earlier binding, unlike the Bind calls around it.
        this.CurrentKernel().Rebind<ITiposDeConexaoComBancoDeDados>().ToMethod(c => new TiposDeConexaoComBancoDeDados
        {
            EhHana = isHana
        });
            
        this.CurrentKernel().Bind<IEmpresaDoSapConectada>().ToMethod(c => new EmpresaDoSapConectada(ambienteCloud, isHana)
        {
            CompanyDb = companyDb
        }).InSingletonScope();
        // When Connection.Instance.IsHana is true, Replace swaps every "13" in param.Server for
        // "15". For example, "srv13:30013" gives "srv15:30015".
        var param = Connection.Instance.ConnectionParameter;
            
        // The server address is read when the binding is first resolved, not here; only param is
        // captured now.
        this.CurrentKernel().Bind<IDbConnectionString>().ToMethod(c => new DbConnectionString
        {
            IsHana = Connection.Instance.IsHana,
            Server = Connection.Instance.IsHana ? (param.Server.Replace("13", "15")) : param.Server,
            DbUser = param.DBUser,
            DbPassword = param.DBPassword,
            CompanyDb = param.CompanyDb,
            UserName = param.UserName,
            AmbienteCloud = param.IsHostedEnvironment,
            BancoDoAddon = databaseName
        }).InSingletonScope();
    }

    /// <summary>
    /// The same company database name is bound to two interfaces, each as its own singleton.
    /// </summary>
    private void AtribuirEmpresaLocalLogada(string companyDb)
    {
        this.CurrentKernel().Bind<IEmpresaLocal>().ToMethod(c => new EmpresaLocal
        {
            BancoDeDados = companyDb
        }).InSingletonScope();
        this.CurrentKernel().Bind<IEmpresaLocalLogada>().ToMethod(c => new EmpresaLocalLogada
        {
            BancoDeDados = companyDb
        }).InSingletonScope();
    }

    /// <summary>
    /// Gets the user through the SBO user repository by code and returns that user's stored font
    /// size.
    /// </summary>
    public int ObterTamanhoFonte(string userName)
    {
        var usuario = this.Resolve<ITodosOsUsuariosSbo>().ObterPorCodigo(userName);
        // Throws if no user exists with this code.
        return usuario.TamanhoDaFonte;
    }
        
    /// <summary>
    /// Delegates the SAP version check to the bound ITodosSboVersion.
    /// </summary>
    public bool EhSap10OuSuperior()
    {
        return this.Resolve<ITodosSboVersion>().EhSap10OuSuperior();
    }

    private void AtribuirBancoDeDadosAddOn(string companyDb, string bancoDeDadosAddon)
    {
        // In a hosted environment the company database doubles as the add-on database. For
        // example, companyDb "SBODEMO" with hosted true binds "SBODEMO" and ignores
        // bancoDeDadosAddon.
        this.CurrentKernel().Bind<IBancoDeDadosAddon>().ToMethod(c => new BancoDeDadosAddon
        {
            BancoDeDados = Connection.Instance.ConnectionParameter.IsHostedEnvironment ? companyDb : bancoDeDadosAddon
        }).InSingletonScope();
    }

    /// <summary>
    /// The id, name and password passed to Start are captured in the closure, and every resolve of
    /// IUsuarioConectado returns that one instance.
    /// </summary>
    private void AtribuirUsuarioConectado(int userId, string userName, string password)
    {
        this.CurrentKernel().Bind<IUsuarioConectado>().ToMethod(c => new UsuarioConectado
        {
            UserId = userId,
            UserName = userName,
            Password = password
        }).InSingletonScope();
    }

    /// <summary>
    /// This body is empty, so the call at the top of Start binds nothing.
    /// </summary>
    private void SetConnectionString(string databaseName, string companyDb)
    {

    }
}
