/*
 * Makes the HTTP calls for the FitBank webhook: a request that reads messages and a PUT that marks
 * one as read. Both are built on WsBaseUri plus an optional path suffix, so WsBaseUri must be set
 * before either is called.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.FitBankV1
{
    public class IntegracaoWebHookFitBankComunicadorV1 : IIntegracaoWebHookComunicador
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
        /// No token exchange takes place; every call returns a new empty object.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            return new object();    
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // This assignment changes the TLS setting for every connection in the process, not
            // just this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // A null complementoUrl becomes an empty string, so the request then goes to WsBaseUri
            // itself.
            var restClient = new RestClient(Path.Combine(WsBaseUri, complementoUrl ?? ""));
            var restRequest = new RestRequest
            {
                Method = Method.GET,
                RequestFormat = DataFormat.Json
            };
            var response = restClient.Execute(restRequest);
            return response;
        }

        public void MarcarComoLida(string complementoUrl = null)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var restClient = new RestClient(Path.Combine(WsBaseUri, complementoUrl ?? ""));
            var restRequest = new RestRequest
            {
                Method = Method.PUT,
                RequestFormat = DataFormat.Json
            };
            // The response is not inspected, and RestSharp's Execute reports HTTP failures inside
            // the response rather than by throwing.
            restClient.Execute(restRequest);
        }
    }
}
