/*
 * Sends raw HTTP calls to a webhook endpoint through RestSharp. ExecutarRequisicao issues a GET
 * and hands back the IRestResponse for the caller to inspect, while MarcarComoLida issues a PUT
 * and keeps no result. Both build the target from WsBaseUri plus an optional path suffix, so
 * WsBaseUri must be set before either is called. Of the other properties, the request methods read
 * only WsFormat.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.BancoDoBrasil.Pix
{
    public class IntegracaoWebHookPixBbComunicadorV1 : IIntegracaoWebHookComunicador, IProcessoOnlineComunicador
    {
        public string WsBaseUri
        {
            get; set;
        }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }

        public RestSharp.DataFormat WsFormat => RestSharp.DataFormat.Json;

        public string Token { get; set; }
        public string Identificador { get; set; }

        public X509Certificate2 Certificado { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { set; get; }

        public List<IParametroApi> ParametrosApi { set; get; }

        #region IProcessamentoOnlineComunicador
        public object ObterToken(object obj = null)
        {
            return new object();
        }

        public object ExecutarRequisicao(RestSharp.Method method, object corpo, string complementoUrl = null)
        {
            // ServicePointManager is process-wide, so this setting affects every other HTTPS
            // connection that goes through it, not only this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Path.Combine throws when WsBaseUri is null; a null suffix becomes an empty string,
            // so the base URI is used alone.
            var client = new RestSharp.RestClient(Path.Combine(WsBaseUri, complementoUrl ?? ""));

            RestSharp.IRestRequest request = new RestSharp.RestRequest
            {
                Method = RestSharp.Method.GET,
                RequestFormat = WsFormat
            };
            RestSharp.IRestResponse resProc = client.Execute(request);

            return resProc;
        }

        public void MarcarComoLida(string complementoUrl = null)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new RestSharp.RestClient(Path.Combine(WsBaseUri, complementoUrl ?? ""));

            RestSharp.IRestRequest request = new RestSharp.RestRequest
            {
                Method = RestSharp.Method.PUT,
                RequestFormat = WsFormat
            };
            RestSharp.IRestResponse resProc = client.Execute(request);
        }
        #endregion
    }
}
