/*
 * Shared HTTP layer for the licensing API, built on RestSharp. Each call builds a request whose
 * route gets a format suffix and an authentication header, then sends it to
 * ApiConfigurations.baseUrl with a new RestClient. Any exception in that step is wrapped in
 * RequisicaoException. The response then passes two checks in order: transport errors reported by
 * RestSharp become ComDadosDaRespostaException or ServidorIndisponivelException, and 409 or 404
 * answers are mapped by the server's error code to specific exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using LicenseControlLib.ApiRequests.Exceptions;
using LicenseControlLib.ApiRequests.Interfaces;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.ApiRequests.Serializers;
using RestSharp;

namespace LicenseControlLib.ApiRequests.Repositories
{
    public abstract class BaseRepository
    {
        /// <summary>
        /// Concatenates segments of v. Segment i has length arr[i] and starts at (i + 1) * 20 plus
        /// the sum of the earlier lengths, so lengths 6 and 8 start at 20 and 46. The string must
        /// reach the end of the last segment, or Substring throws.
        /// </summary>
        private static string Destruct(string v, int[] arr) => string.Join("", arr.Select((x, i) => v.Substring((i + 1) * 20 + arr.Take(i).Aggregate(0, (a, b) => a + b), x)));

        /// <summary>
        /// Appends the format to the route, e.g. "licensing/licenca_ok" becomes
        /// "licensing/licenca_ok.json". The method defaults to POST.
        /// </summary>
        protected static RestRequest BuildRequest(string rota, Method metodo = Method.POST, string formato = "json")
        {
            rota = $"{rota}.{formato}";
            var request = new RestRequest(rota, metodo);
            // Every repository call builds its request here, so all of them carry the header named
            // by ApiConfigurations.n, whose value is assembled from ApiConfigurations.k.
            request.AddHeader(ApiConfigurations.n, Destruct(ApiConfigurations.k, new[] { 6, 8, 10, 6, 7, 3 }));
            return request;
        }

        /// <summary>
        /// Sends the request's InSnakeCase object as PATCH parameters. A request type whose
        /// InSnakeCase throws NotSupportedException therefore ends as a RequisicaoException.
        /// </summary>
        public static IRestResponse<T> Patch<T>(IRequisicaoDaLicenca requisicao, string rota) where T : RetornoDaLicenca, new()
        {
            IRestResponse<T> response;
            try
            {
                // Building the parameters sits inside the try, so a failure there is reported with
                // the full URL like any network failure.
                var snakelizeObject = requisicao.InSnakeCase();
                var request = BuildRequest(rota, Method.PATCH).AddObject(snakelizeObject);
                // RestSharp normally records transport failures in the response instead of
                // throwing, which is why the checks below still run after this call returns.
                response = new RestClient(ApiConfigurations.baseUrl).Patch<T>(request);
            }
            catch (Exception e)
            {
                throw new RequisicaoException(ApiConfigurations.baseUrl + "/" + rota, e);
            }

            // Order matters. When RestSharp set an ErrorMessage, the first check throws before the
            // server's error code is ever examined.
            EstouraExcecaoEmCasosComunsDeErroHttp(response);
            EstouraExcecaoEmCasoDeConflitoENaoEncontrado(response);
            return response;
        }

        /// <summary>
        /// Same flow as Patch, but as a GET, so the snake-case object's properties become
        /// query-string parameters.
        /// </summary>
        public static IRestResponse<T> Get<T>(IRequisicaoDaLicenca requisicao, string rota) where T : RetornoDaLicenca, new()
        {
            IRestResponse<T> response;
            try
            {
                var snakelizeObject = requisicao.InSnakeCase();
                var request = BuildRequest(rota, Method.GET).AddObject(snakelizeObject);
                response = new RestClient(ApiConfigurations.baseUrl).Get<T>(request);
            }
            catch (Exception e)
            {
                throw new RequisicaoException(ApiConfigurations.baseUrl + "/" + rota, e);
            }

            EstouraExcecaoEmCasosComunsDeErroHttp(response);
            EstouraExcecaoEmCasoDeConflitoENaoEncontrado(response);
            return response;
        }

        /// <summary>
        /// Unlike Get and Patch, this sends the request object itself as a JSON body instead of
        /// calling InSnakeCase.
        /// </summary>
        public static IRestResponse<T> Post<T>(IRequisicaoDaLicenca requisicao, string rota) where T : RetornoDaLicenca, new()
        {
            IRestResponse<T> response;
            try
            {
                // Sets the process-wide SimpleJson strategy so property names are written in snake
                // case. The setting is static and stays in effect for any later SimpleJson
                // serialization in the process.
                SimpleJson.CurrentJsonSerializerStrategy = new SnakeJsonSerializerStrategy();
                var request = BuildRequest(rota).AddJsonBody(requisicao);
                response = new RestClient(ApiConfigurations.baseUrl).Post<T>(request);
            }
            catch (Exception e)
            {
                throw new RequisicaoException(ApiConfigurations.baseUrl + "/" + rota, e);
            }

            EstouraExcecaoEmCasosComunsDeErroHttp(response);
            EstouraExcecaoEmCasoDeConflitoENaoEncontrado(response);
            return response;
        }

        /// <summary>
        /// Returns quietly when ErrorMessage is empty, so HTTP error statuses without it pass on to
        /// the conflict and not-found check.
        /// </summary>
        protected static void EstouraExcecaoEmCasosComunsDeErroHttp(IRestResponse response)
        {
            if (!string.IsNullOrEmpty(response.ErrorMessage))
            {
                // For an HTML body the raw error text is left out, keeping only the status label
                // and the explanation. A null ContentType counts as not HTML.
                var isProbablyAHtmlDocument = response.ContentType?.Contains("text/html") ?? false;

                // Null or empty parts are dropped before joining with spaces. For example, a 503
                // with error text E reads "503 - Indisponivel: E O servidor esta indisponivel no
                // momento."
                var messages = new List<string>
                {
                    TextoParaStatus(response.StatusCode, response.ResponseStatus),
                    isProbablyAHtmlDocument ? null : response.ErrorMessage,
                    MensagemParaStatus(response.StatusCode, response.ResponseStatus)
                }.Where(x => !string.IsNullOrEmpty(x)).ToList();

                var message = string.Join(" ", messages);

                // Status 0 means no HTTP answer arrived, as with a failed connection or a timeout.
                // It and 503 raise ServidorIndisponivelException; every other status raises the
                // base type.
                if (response.StatusCode == 0 ||
                    response.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    throw new ServidorIndisponivelException(message, response.Request.Resource, response.Content);
                }

                throw new ComDadosDaRespostaException(message, response.Request.Resource, response.Content);
            }
        }

        /// <summary>
        /// Other statuses return at once. Every 409 or 404 throws, chosen by Data.Codigo: L001
        /// gives LicencaServidorNaoEncontradaException, L002 or L003
        /// SistemaServidorNaoEncontradoException, L007 LicencaExpiradaException, L019
        /// LimiteMaximoUsuariosPorLicencaException.
        /// </summary>
        public static void EstouraExcecaoEmCasoDeConflitoENaoEncontrado<T>(IRestResponse<T> restResponse)
            where T : RetornoDeErroDoServidor
        {
            if (restResponse.StatusCode != HttpStatusCode.Conflict &&
                restResponse.StatusCode != HttpStatusCode.NotFound) return;

            // The text has the form "code: message". LicenseRepository.CNPJValido relies on that
            // prefix when it looks for L013.
            var mensagemDeErro = restResponse.Data.Codigo + ": " + restResponse.Data.Mensagem;
            // Each ErrosDoServidor member's text is compared with the code string by ordinal
            // equality, so letter case must match exactly.
            if (ErrosDoServidor.L001.ToString().Equals(restResponse.Data.Codigo))
            {
                throw new LicencaServidorNaoEncontradaException(mensagemDeErro);
            }
            else if (ErrosDoServidor.L003.ToString().Equals(restResponse.Data.Codigo) ||
                     ErrosDoServidor.L002.ToString().Equals(restResponse.Data.Codigo))
            {
                throw new SistemaServidorNaoEncontradoException(mensagemDeErro);
            }
            else if (ErrosDoServidor.L007.ToString().Equals(restResponse.Data.Codigo))
            {
                throw new LicencaExpiradaException(mensagemDeErro);
            }
            else if (ErrosDoServidor.L019.ToString().Equals(restResponse.Data.Codigo))
            {
                throw new LimiteMaximoUsuariosPorLicencaException(mensagemDeErro);
            }

            // Any other code, including a missing one, ends in a plain Exception carrying the same
            // text.
            throw new Exception(mensagemDeErro);
        }

        /// <summary>
        /// Short label placed first in the message. For status 0 it gives "Tempo excedido:" only on
        /// a timeout and an empty string otherwise. Unlisted codes give the number and enum name,
        /// e.g. 400 gives "400 - BadRequest:".
        /// </summary>
        private static string TextoParaStatus(HttpStatusCode statusCode, ResponseStatus responseStatus)
        {
            switch (statusCode)
            {
                case HttpStatusCode.NotFound:
                    return "404 - Não encontrado:";
                case HttpStatusCode.ServiceUnavailable:
                    return "503 - Indisponivel:";
                case HttpStatusCode.InternalServerError:
                    return "500 - Erro interno:";
                case HttpStatusCode.Forbidden:
                    return "403 - Proibido:";
                case HttpStatusCode.Unauthorized:
                    return "401 - Não autorizado:";
                default:
                    if (statusCode == 0)
                    {
                        if (responseStatus == ResponseStatus.TimedOut)
                        {
                            return "Tempo excedido:";
                        }
                        return string.Empty;
                    }
                    return $"{(int)statusCode} - {statusCode.ToString()}:";
            }
        }

        /// <summary>
        /// Explanation placed last. For status 0 it asks the user to check the network and proxy
        /// unless the request timed out. Unlisted codes return an empty string, which the caller's
        /// filter drops.
        /// </summary>
        private static string MensagemParaStatus(HttpStatusCode statusCode, ResponseStatus responseStatus)
        {
            switch (statusCode)
            {
                case HttpStatusCode.NotFound:
                    return "O recurso requisitado ao servidor não foi encontrado.";
                case HttpStatusCode.ServiceUnavailable:
                    return "O servidor esta indisponivel no momento.";
                case HttpStatusCode.InternalServerError:
                    return "Ocorreu um erro interno no servidor";
                case HttpStatusCode.Forbidden:
                    return "Não foi possivel requisitar ao servidor, favor verificar a conexão com a rede, credenciais e configurações de proxy.";
                case HttpStatusCode.Unauthorized:
                    return "A requisição não foi autorizada pelo servidor";
                default:
                    if (statusCode == 0)
                    {
                        if (responseStatus == ResponseStatus.TimedOut)
                        {
                            return "O servidor excedeu o tempo para responder a requisição";
                        }
                        return "Favor verificar a conexão com a rede e as configurações de proxy.";
                    }
                    return string.Empty;
            }
        }
    }
}
