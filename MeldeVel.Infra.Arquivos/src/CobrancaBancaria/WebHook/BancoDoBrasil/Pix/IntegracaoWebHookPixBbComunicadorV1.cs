using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using FileHelpers;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Extensions;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Pix
{
    /// <summary>
    /// Same relay client as the slip communicator: always GET for queries and PUT for marking read,
    /// with TLS 1.2 and no authentication.
    /// </summary>
    public class IntegracaoWebHookPixBbComunicadorV1 : IIntegracaoWebHookComunicador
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

        public object ObterToken(object obj = null)
        {
            return new object();
        }

        /// <summary>
        /// The method and body arguments are ignored; the request is always a bodyless GET to the
        /// base URI joined with the suffix.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // Path.Combine adds a backslash when the base lacks a trailing slash, so the base URI
            // should end with one.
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
        /// Fire-and-forget PUT; a failure response is neither returned nor raised.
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
