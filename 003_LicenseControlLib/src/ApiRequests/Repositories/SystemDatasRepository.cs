/*
 * Sends system-data creation requests by POST to the dados_do_sistema route. The response body is
 * ignored, so callers learn of failure only through BaseRepository's exceptions. Dispose does
 * nothing.
 */
using System;
using LicenseControlLib.ApiRequests.Models;

namespace LicenseControlLib.ApiRequests.Repositories
{
    public class SystemDatasRepository : BaseRepository, IDisposable
    {
        private const string _dadosDoSistemaRoute = "licensing/dados_do_sistema";

        public void CriarDadosDoSistema(RequisicaoDeCriacaoDeDadosDoSistema requisicaoDeCriacaoDeDadosDoSistema)
        {
            Post<RetornoDaCriacaoDeDadosDoSistema>(requisicaoDeCriacaoDeDadosDoSistema, _dadosDoSistemaRoute);
        }

        public void Dispose()
        {
        }
    }
}
