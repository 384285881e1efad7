using MeldeVel.Dominio.ContextoDaAplicacao;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    /// <summary>
    /// Gives the DI API company of a database: the session already open for the connected company, or a new login.
    /// </summary>
    public interface ISboCompanyFactory
    {
        ICompany Crie(IEmpresaDoSapConectada empresaDoSap, IUsuarioConectado usuarioDoSap);
        ICompany ObterEmpresa(IEmpresaDoSapConectada empresaDoSap, IUsuarioConectado usuarioDoSap);
    }
}
