using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Extensions;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Cobranca
{
    /// <summary>
    /// Sends requests to the webhook relay over TLS 1.2. Authentication keys, token, certificate
    /// and parameters are stored but not read by any request built here.
    /// </summary>
    public class IntegracaoWebHookCobrancaBbComunicadorV1 : IIntegracaoWebHookComunicador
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
        /// Returns an empty object; this relay is called without a token.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            return new object();
        }

        /// <summary>
        /// The request is always sent as GET with no body, whatever method and body are passed in;
        /// only the URL suffix is used. Returns the raw RestSharp response for the caller to
        /// inspect.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // Sets the process-wide protocol, so every connection opened afterwards in the process
            // uses TLS 1.2.
            ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // Path.Combine joins with a backslash only when the base lacks a trailing separator,
            // so the base URI should end with a slash for the suffix to form a valid URL.
            var client = new RestClient(System.IO.Path.Combine(WsBaseUri, complementoUrl ?? ""));
            
            var request = new RestRequest
            {
                Method = Method.GET,
                RequestFormat = DataFormat.Json
            };
            
            IRestResponse response = client.Execute(request);
            return response;
        }

        /// <summary>
        /// Sends a PUT to the given message URL with an empty body; the response is discarded, so a
        /// failed mark is not reported.
        /// </summary>
        public void MarcarComoLida(string complementoUrl = null)
        {
            ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var client = new RestClient(System.IO.Path.Combine(WsBaseUri, complementoUrl ?? ""));
            
            var request = new RestRequest
            {
                Method = Method.PUT,
                RequestFormat = DataFormat.Json
            };
            
            client.Execute(request);
        }
    }
}
