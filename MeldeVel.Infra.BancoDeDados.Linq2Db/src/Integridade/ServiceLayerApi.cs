/*
 * Opens a B1SLayer Service Layer connection from stored connection settings, using the injected
 * settings unless the caller passes others.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;

public class ServiceLayerApi : IServiceLayerApi
{
    private readonly IDbConnectionStringApi _dbConnectionStringApi;
    /// <summary>
    /// Passed as the last SLConnection argument on every connection.
    /// </summary>
    private const int LnPortugueseBr = 29;
    
    public ServiceLayerApi(IDbConnectionStringApi dbConnectionStringApi)
    {
        _dbConnectionStringApi = dbConnectionStringApi;
    }
    
    public B1SLayer.SLConnection ObterServiceLayer(IDbConnectionStringApi dbConnectionStringApi = null)
    {
        // A null argument falls back to the injected settings.
        dbConnectionStringApi ??= _dbConnectionStringApi;
        return new B1SLayer.SLConnection(dbConnectionStringApi.ServiceLayer, dbConnectionStringApi.CompanyDb, dbConnectionStringApi.UserName, dbConnectionStringApi.Password, LnPortugueseBr);
    }
}
