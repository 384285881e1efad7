/*
 * Performs online system registration by POST. After BaseRepository's checks, a 400 answer becomes
 * a plain Exception with the server's "code: message" text. Any other status returns the response
 * data.
 */
using System;
using System.Net;
using LicenseControlLib.ApiRequests.Models;
using RestSharp;

namespace LicenseControlLib.ApiRequests.Repositories
{
    public class SystemRepository : BaseRepository, IDisposable
    {
        private const string _registrarSistemaRoute = "licensing/registrar_sistema";

        public RetornoDoRegistroOnline RegistroOnline(RequisicaoDoRegistroOnline requisicaoDoRegistroOnline)
        {
            var response = Post<RetornoDoRegistroOnline>(requisicaoDoRegistroOnline, _registrarSistemaRoute);

            EstouraExcecaoEmCasosDeErroDoRegistroOnline(response);

            return response.Data;
        }

        private static void EstouraExcecaoEmCasosDeErroDoRegistroOnline(IRestResponse<RetornoDoRegistroOnline> response)
        {
            // Post's own check maps only 409 and 404 by code, so a 400 needs this separate test,
            // which runs after Post returns.
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                throw new Exception(response.Data.Codigo + ": " + response.Data.Mensagem);
            }
        }

        public void Dispose()
        {
        }
    }
}
