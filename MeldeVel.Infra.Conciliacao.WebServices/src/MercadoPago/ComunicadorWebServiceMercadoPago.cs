/*
 * Sends one GET request to an address built from a base URI and an API path, adding the configured
 * headers and parameters, and returns the raw RestSharp response as an object. Callers set
 * WsBaseUri, WsApi, WsHeaders and WsParams before calling ObtenhaResposta and cast the result back
 * to IRestResponse.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using RestSharp.Serializers;
using IRestResponse = RestSharp.IRestResponse;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.MercadoPago
{
    public class ComunicadorWebServiceMercadoPago : IComunicadorWebService
    {
        private readonly IConversor _conversor;

        public ComunicadorWebServiceMercadoPago(IConversor conversor)
        {
            _conversor = conversor;
            // Both dictionaries start empty and are never replaced here, so callers can Clear and
            // Add on them without a null check.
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
            // When WsBaseUri ends in '/', Path.Combine appends WsApi with no extra separator.
            var client = new RestClient(Path.Combine(WsBaseUri, WsApi));
            // Method and format are fixed to GET and JSON, whatever the properties hold.
            var request = new RestRequest()
            {
                Method = Method.GET,
                RequestFormat = DataFormat.Json
            };
            if (WsHeaders.Any())
            {
                foreach (KeyValuePair<string, string> keyValuePair in WsHeaders)
                {
                    // Every '#' is removed from a key before use, so "#api_key" is sent as
                    // "api_key"; values are passed unchanged.
                    request.AddHeader(keyValuePair.Key?.Replace("#", ""), keyValuePair.Value);
                }
            }

            if (WsParams.Any())
            {
                foreach (KeyValuePair<string, object> keyValuePair in WsParams)
                {
                    request.AddParameter(keyValuePair.Key?.Replace("#", ""), keyValuePair.Value);
                }
            }

            // The response is returned whatever its status code, and the caller checks it.
            var response = client.Execute(request);
            return response;
        }

        public object ObterToken()
        {
            return new object();
        }
    }
}
