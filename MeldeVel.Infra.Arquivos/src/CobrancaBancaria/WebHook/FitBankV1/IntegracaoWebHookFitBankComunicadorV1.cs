/*
 * Makes the HTTP calls for the FitBank webhook message queue through RestSharp. ExecutarRequisicao
 * joins WsBaseUri with a path suffix, sends the request and returns the raw response.
 * MarcarComoLida sends a PUT to one message's path. WsBaseUri must be set before either call, as
 * the processor does in PreencherDadosParaComunicacao.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.FitBankV1
{
    public class IntegracaoWebHookFitBankComunicadorV1 : IIntegracaoWebHookComunicador
    {
        public string WsBaseUri { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        public DataFormat WsFormat => DataFormat.Json;
        /// <summary>
        /// Corresponde a propriedade Token
        /// </summary>
        public string Token { get; set; }

        public string Identificador { get; set; }
        public X509Certificate2 Certificado { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        public List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// Returns an empty object; no token is requested for this queue.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            return new object();
        }



        /// <summary>
        /// Returns the RestSharp IRestResponse typed as object; callers cast it back and read
        /// StatusCode and Content.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {

            // Sets TLS 1.2 on the process-wide ServicePointManager, so the setting applies to
            // every later connection in the process, not just this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var client = new RestClient(Path.Combine(WsBaseUri, complementoUrl ?? ""));


            var request = new RestRequest
            {
                Method = Method.GET,
                RequestFormat = DataFormat.Json
            };
            var response = client.Execute(request);

            return response;

        }

        public void MarcarComoLida(string complementoUrl = null)
        {

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var client = new RestClient(Path.Combine(WsBaseUri, complementoUrl ?? ""));


            // Sends a PUT with no body, and the response is not read.
            var request = new RestRequest
            {
                Method = Method.PUT,
                RequestFormat = DataFormat.Json
            };
            client.Execute(request);

        }
    }
}
