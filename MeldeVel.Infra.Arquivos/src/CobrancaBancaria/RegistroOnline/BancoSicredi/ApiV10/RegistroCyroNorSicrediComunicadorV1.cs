/*
 * Sends HTTP calls to the Sicredi API with RestSharp, using the credentials and identifiers set on
 * its properties. ObterToken posts form fields to WsBaseUri plus "/auth/openapi/token" and returns
 * either a typed token object or a typed error object. ExecutarRequisicao sends a JSON body with
 * bearer and cooperative headers and returns the raw response for the caller to read. Token,
 * Identificador and ChaveAutenticacao3 must all be set before ExecutarRequisicao runs, since it
 * reads them to build its headers.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSicredi.ApiV10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using Newtonsoft.Json.Linq;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSicredi.ApiV10
{
    public class RegistroCyroNorSicrediComunicadorV1 : IRegistroOnlineCobrancaComunicador
    {
        public string WsBaseUri { get; set; }

        public string ChaveAutenticacao1 { get; set; }

        public string ChaveAutenticacao2 { get; set; }

        public string ChaveAutenticacao3 { get; set; }

        public DataFormat WsFormat => DataFormat.Json;

        public string Token { get; set; }

        public string Identificador { get; set; }

        public X509Certificate2 Certificado { get; set; }

        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        public List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// The return type is object: a caller must check whether it got TokenSicrediApiV10 or
        /// RetornoErroSicrediApiV10. Only HTTP 200 counts as success, so any other status, even
        /// another 2xx code, is parsed as an error body.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            var url = WsBaseUri;
            var client = new RestClient(url);
            // WsBaseUri should hold only the host, or the host plus "/sb" for the sandbox, because
            // this path is added after it.
            var resource = $"/auth/openapi/token";
            RestRequest request = new RestRequest(resource, Method.POST);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            // The "context" header and the "scope" field both name the billing area, and
            // "grant_type=password" makes the user name and password the grant.
            request.AddHeader("x-api-key", ChaveAutenticacao3);
            request.AddHeader("context", "COBRANCA");

            request.AddParameter("username", ChaveAutenticacao1);
            request.AddParameter("password", ChaveAutenticacao2);
            request.AddParameter("scope", "cobranca");
            request.AddParameter("grant_type", "password");

            var response = client.Execute(request);
            var retorno =
                    response.StatusCode != HttpStatusCode.OK
                    ? (object)new JsonDeserializer().Deserialize<RetornoErroSicrediApiV10>(response)
                    : new JsonDeserializer().Deserialize<TokenSicrediApiV10>(response);

            return retorno;
        }

        /// <summary>
        /// complementoUrl, when given, is joined to WsBaseUri with Path.Combine; otherwise
        /// WsBaseUri is used unchanged as the full endpoint.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var baseUri = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : Path.Combine(WsBaseUri, complementoUrl);
            var client = new RestClient(baseUri);
            var request = new RestRequest(method: method) { RequestFormat = WsFormat };
            // Identificador must have the form "cooperativa#posto", for example "0101#02" gives
            // cooperativa "0101" and posto "02". With no '#', index 1 throws
            // IndexOutOfRangeException; when Identificador is null both values become null.
            string agencia = this.Identificador?.Split('#')[0];
            string posto = this.Identificador?.Split('#')[1];
            request.AddHeader("posto", posto);
            request.AddHeader("x-api-key", ChaveAutenticacao3);
            request.AddHeader("cooperativa", agencia);
            request.AddHeader("Authorization", "Bearer " + this.Token);
            request.AddHeader("Content-Type", "application/json");
            // corpo is serialized as JSON whatever the HTTP method, and the response is returned
            // without checking its status or parsing it.
            request.AddJsonBody(corpo);
            var response = client.Execute(request);
            return response;

        }
    }
}
