/*
 * Sends requests for the FitBank payment webhook over RestSharp: one reads unread messages from
 * WsBaseUri plus a relative path, the other marks a message read with a PUT.
 * ProcessamentoPagamentoWebHookFitBankV1 sets WsBaseUri before either is called.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.WebHook.Pagamentos.FitbankV1
{
    public class IntegracaoPagamentoWebHookFitBankComunicadorV1 : IIntegracaoWebHookComunicador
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

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // Changes the protocol for every ServicePointManager connection in the process, on
            // each call.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new RestClient(Path.Combine(WsBaseUri, complementoUrl??""));
            var request = new RestRequest {Method = Method.GET, RequestFormat = DataFormat.Json};
            // HTTP errors don't throw here; the caller inspects StatusCode, Content and
            // ErrorMessage on the returned response.
            IRestResponse response = client.Execute(request);
            return response;
        }

        public void MarcarComoLida(string complementoUrl = null)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new RestClient(Path.Combine(WsBaseUri, complementoUrl??""));
            var request = new RestRequest {Method = Method.PUT, RequestFormat = DataFormat.Json};
            // The PUT has no body and its response is dropped, so a failed mark is not reported to
            // the caller.
            client.Execute(request);
        }
    }
}
