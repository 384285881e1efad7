/*
 * Contract that returns a B1SLayer SLConnection, optionally for given IDbConnectionStringApi
 * settings.
 */
using B1SLayer;

namespace MeldeVel.Dominio.ContextoDaAplicacao {
    public interface IServiceLayerApi
    {
        SLConnection ObterServiceLayer(IDbConnectionStringApi dbConnectionStringApi = null);
    }
}
