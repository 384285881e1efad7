using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Service.Configuration
{
    /// <summary>
    /// Binds the connection context of the service (connection string, company, add-on database,
    /// user, DI API company) into the kernel for the jobs that follow.
    /// </summary>
    public interface ISetStartup
    {
        void AtribuirConnectString(DbConnectionString dbConnectionString);
        void AtribuirBancoDeDadosAddOn(string companyDb, string bancoDeDadosAddon, bool ambienteCloud);
        void AtribuirEmpresaLogada(string companyDb, bool ambienteCloud, bool isHana);
        void AtribuirUsuarioConectado(int userId, string userName, string userPassw);
        void AtribuirSboCompany(string companyDb);
        void AtribuirEmpresaLocalLogada(string companyDb);
        void DesconectarDiApi();
    }
}
