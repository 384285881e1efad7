/*
 * Builds a Ninject kernel over a fresh pair of test databases, the company's and its add-on's,
 * both named from the company. It binds the connection, a HANA connection type, the logged
 * company, a mocked user and DI API session, and the factories and transaction control that the
 * linq2db repositories take. Callers then add the bindings for the repositories they test.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using Moq;
using Ninject;
using SAPbobsCOM;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// A kernel over fresh test databases (BancoDeTeste) with what the linq2db repositories need, as the kernels bind
    /// it; each test binds the repositories it reads.
    /// </summary>
    internal static class KernelDosRepositorios
    {
        /// <summary>
        /// The logged company the kernel hands out. With no branch code set, CodigoDaFilial stays
        /// at zero, so TemFilial is false.
        /// </summary>
        internal class EmpresaLogada : IEmpresaDoSapConectada
        {
            public string CompanyDb { get; set; }
            public string NomeDaEmpresa { get; set; }
            public bool TemFilial => CodigoDaFilial > 0;
            public int CodigoDaFilial { get; set; }
            /// <summary>
            /// Defaults to HANA, which matches the connection type bound in Novo, so IsSqlServer is
            /// false.
            /// </summary>
            public bool IsHana { get; set; } = true;
            public bool IsSqlServer => !IsHana;
            public bool AmbienteCloud { get; set; }
        }

        public static (IKernel kernel, DbConnectionString conexao) Novo(string companhia)
        {
            // The add-on database name is the company name with ADDON appended, so SBOCREDITO
            // gives SBOCREDITOADDON.
            var conexao = BancoDeTeste.NovaConexao(companhia, companhia + "ADDON");
            var kernel = new StandardKernel();
            kernel.Bind<IDbConnectionString>().ToConstant(conexao);
            kernel.Bind<ITiposDeConexaoComBancoDeDados>().ToConstant(new TiposDeConexaoComBancoDeDados { EhHana = true });
            // One instance serves both company interfaces, so anything that reads either one sees
            // the same company database.
            var empresa = new EmpresaLogada { CompanyDb = conexao.CompanyDb };
            kernel.Bind<IEmpresaLogada>().ToConstant(empresa);
            kernel.Bind<IEmpresaDoSapConectada>().ToConstant(empresa);
            kernel.Bind<IUsuarioConectado>().ToConstant(new Mock<IUsuarioConectado>().Object);
            // The DI API session is never opened by these linq2db repositories.
            kernel.Bind<ISboCompany<ICompany>>().ToConstant(new Mock<ISboCompany<ICompany>>().Object);
            kernel.Bind<ISboCompanyFactory>().To<SboCompanyFactory>();
            kernel.Bind<IBancoDeDadosAddon>().ToConstant(new BancoDeDadosAddon { BancoDeDados = conexao.BancoDoAddon });
            kernel.Bind<IDataConnectionFactory>().To<DataConnectionFactory>();
            kernel.Bind<IControleDeTransacao>().To<ControleDeTransacoes>();
            return (kernel, conexao);
        }
    }
}
