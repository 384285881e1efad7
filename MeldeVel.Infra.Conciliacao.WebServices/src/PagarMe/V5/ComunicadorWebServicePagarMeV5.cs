/*
 * Sends one GET request built from settable properties. The caller fills WsBaseUri, WsApi,
 * WsHeaders and WsParams, then calls ObtenhaResposta. That method joins the URI, adds each header
 * and parameter, and returns the RestSharp response typed as object. Nothing is cached: each call
 * creates a new client and a new request.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe.V5
{
    public class ComunicadorWebServicePagarMeV5 : IComunicadorWebService
    {
        private readonly IConversor _conversor;

        public ComunicadorWebServicePagarMeV5(IConversor conversor)
        {
            // Both dictionaries start empty, so ObtenhaResposta can enumerate them even when the
            // caller adds nothing.
            _conversor = conversor;
            WsHeaders = new Dictionary<string, string>();
            WsParams = new Dictionary<string, object>();
        }
        public string WsBaseUri { get; set; }
        public string WsApi { get; set; }
        public DataFormat WsFormat { get; set; }
        public Dictionary<string, string> WsHeaders { get; set; }
        public Dictionary<string, object> WsParams { get; set; }

        public object ObtenhaResposta()
        {
            var client = new RestClient(Path.Combine(WsBaseUri, WsApi));
            var request = new RestRequest()
            {
                Method = Method.GET,
                RequestFormat = DataFormat.Json
            };

            if (WsHeaders.Any())
            {
                foreach (var item in WsHeaders)
                {
                    // Every '#' is removed from the key before sending, so "#page" goes out as
                    // "page".
                    request.AddHeader(item.Key?.Replace("#", ""), item.Value);
                }
            }

            if (WsParams.Any())
            {
                foreach (var item in WsParams)
                {
                    // For a GET request, RestSharp sends these default-type parameters in the
                    // query string.
                    request.AddParameter(item.Key?.Replace("#", ""), item.Value);
                }
            }

            // Execute does not throw on HTTP error statuses or network failures. Those come back
            // inside the response, so callers must cast the result and check its status and error
            // fields.
            var response = client.Execute(request);

            return response;
        }

        public object ObterToken()
        {
            return new object();
        }
    }
}
