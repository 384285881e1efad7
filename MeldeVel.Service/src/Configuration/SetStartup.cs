/*
 * Rebinds per-session values in the current dependency kernel after a login. These cover the local
 * and add-on company databases, environment type, connection kind, signed-in user, connection
 * string and the SboCompany used for DI API access. Each call replaces the previous binding, and
 * most bindings build a new object from the values captured at call time. AtribuirSboCompany
 * resolves ITiposDeConexaoComBancoDeDados when it is called, so AtribuirEmpresaLogada has to run
 * first for the HANA flag to be current.
 */
using log4net;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using Microsoft.Extensions.Logging;
using SAPbobsCOM;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using InventApp.Client;
using InventApp.Client.LiteDbLoggers;
using InventApp.Client.InfrasLiteDb;

namespace MeldeVel.Service.Configuration
{
    public class SetStartup : ISetStartup
    {
        public void AtribuirEmpresaLocalLogada(string companyDb)
        {
            this.CurrentKernel().Rebind<IEmpresaLocal>().ToMethod(c => new EmpresaLocal { BancoDeDados = companyDb });
            this.CurrentKernel().Rebind<IEmpresaLocalLogada>().ToMethod(c => new EmpresaLocalLogada { BancoDeDados = companyDb });
        }

        public void DesconectarDiApi()
        {
            // Resolves whichever SboCompany is currently bound; Invalidate then disconnects it
            // only if a connection was actually opened.
            var connection = this.CurrentKernel().Resolve<ISboCompany<ICompany>>();
            if (connection == null)
                return;

            connection.Invalidate();
        }

        public void AtribuirBancoDeDadosAddOn(string companyDb, string bancoDeDadosAddon, bool ambienteCloud)
        {
            // In the cloud environment the add-on data lives in the company database itself, so
            // bancoDeDadosAddon is ignored; for example, with ambienteCloud true the binding
            // always yields companyDb.
            this.CurrentKernel().Rebind<IBancoDeDadosAddon>().ToMethod(c => new BancoDeDadosAddon { BancoDeDados = ambienteCloud ? companyDb : bancoDeDadosAddon });
            this.CurrentKernel().Rebind<ITipoDeAmbiente>().ToMethod(c => new TipoDeAmbiente { AmbienteCloud = ambienteCloud });
        }

        public void AtribuirEmpresaLogada(string companyDb, bool ambienteCloud, bool isHana)
        {
            this.CurrentKernel().Rebind<ITiposDeConexaoComBancoDeDados>().ToMethod(c => new TiposDeConexaoComBancoDeDados { EhHana = isHana });
            this.CurrentKernel().Rebind<IEmpresaLogada>().ToMethod(c => new EmpresaLogada { CompanyDb = companyDb });
            this.CurrentKernel().Rebind<IEmpresaDoSapConectada>().ToMethod(c => new EmpresaDoSapConectada(ambienteCloud, isHana) { CompanyDb = companyDb });
        }

        public void AtribuirSboCompany(string companyDb)
        {
            var tiposDeConexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // One SboCompany is created here and returned by every resolution, so all consumers
            // share a single cached DI API connection until this method runs again.
            var sboCompany = new SboCompany(tiposDeConexaoComBancoDeDados);
            this.CurrentKernel().Rebind<ISboCompany<ICompany>>().ToMethod(x => sboCompany);

            var companyFactory = this.CurrentKernel().Resolve<ISboCompanyFactory>();
            var dataConnectionFactory = this.CurrentKernel().Resolve<IDataConnectionFactory>();

            var empresaDoSapConectada = this.CurrentKernel().Resolve<IEmpresaDoSapConectada>();
            // The factories and connected-company info are resolved once, here, rather than at
            // each resolution, so ControleDeTransacoes keeps these instances even if their
            // bindings change later.
            this.CurrentKernel().Rebind<IControleDeTransacao>().ToMethod(x => new ControleDeTransacoes(companyFactory, dataConnectionFactory, empresaDoSapConectada));
        }

        public void AtribuirUsuarioConectado(int userId, string userName, string userPassw)
        {
            // The credentials are captured in the closure, so each resolution returns a new
            // UsuarioConectado carrying the same values.
            this.CurrentKernel().Rebind<IUsuarioConectado>().ToMethod(x =>
                new UsuarioConectado
                {
                    UserId = userId,
                    UserName = userName,
                    Password = userPassw
                }
            );
        }

        public void AtribuirConnectString(DbConnectionString dbConnectionString)
        {
            // The same DbConnectionString instance is returned on every resolution until the next
            // rebind.
            this.CurrentKernel().Rebind<IDbConnectionString>().ToMethod(c => dbConnectionString);
        }
    }
}
