/*
 * Sends one GET request to the Stripe API through RestSharp. Callers first set WsBaseUri, WsApi,
 * WsFormat, WsHeaders and WsParams, then call ObtenhaResposta. ObtenhaResposta builds a new client
 * and request from those properties and returns the executed response as object. ObterToken is not
 * supported here and throws.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using RestSharp;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stripe.V10
{
    public class ComunicadorWebServiceStripeV10 : IComunicadorWebService
    {
        public ComunicadorWebServiceStripeV10()
        {
            // Both collections start empty, so the loops in ExecutarRequisicao run zero times when
            // nothing is added; assigning null through the setters would make those loops throw.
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
            return ExecutarRequisicao();
        }

        private object ExecutarRequisicao()
        {
            var client = new RestClient(WsBaseUri);
            var request = new RestRequest(WsApi, Method.GET);
            foreach (var wsParam in WsParams)
            {
                request.AddParameter(wsParam.Key, wsParam.Value);
            }

            foreach (var wsHeadersParam in WsHeaders)
            {
                request.AddHeader(wsHeadersParam.Key, wsHeadersParam.Value);
            }

            // The format is applied after the parameters are added and before execution.
            request.RequestFormat = WsFormat;

            // The response is returned as object, so callers cast it back to a RestSharp response
            // to read status and content.
            return client.Execute(request);
        }

        public object ObterToken()
        {
            // Always throws, whatever properties are set.
            throw new Exception("Método não implementado para essa operadora");
        }
    }
}
