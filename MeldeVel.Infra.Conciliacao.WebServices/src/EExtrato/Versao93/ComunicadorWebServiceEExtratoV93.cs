/*
 * Sends a POST request to a REST endpoint and returns the raw RestSharp response without examining
 * it. The caller sets the base URI, API path, headers and parameters before calling
 * ObtenhaResposta. The URL is WsBaseUri and WsApi joined with Path.Combine. Headers are copied
 * onto the request, and the parameters become an XML filter body. ObterToken hands back an empty
 * object.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93
{
    public class ComunicadorWebServiceEExtratoV93 : IComunicadorWebService
    {
        private readonly IConversor _conversor;

        public ComunicadorWebServiceEExtratoV93(IConversor conversor)
        {
            // Both dictionaries start empty, so the Any() checks in ObtenhaResposta work even when
            // the caller adds nothing.
            _conversor = conversor;
            WsHeaders = new Dictionary<string, string>();
            WsParams = new Dictionary<string, object>();
        }

        #region Propriedades e métodos que pode ser alteradas pela operadora

        public string WsBaseUri { get; set; }

        public string WsApi { get; set; }

        public RestSharp.DataFormat WsFormat { get; set; }

        public Dictionary<string, string> WsHeaders { get; set; }

        public Dictionary<string, object> WsParams { get; set; }

        public object ObtenhaResposta()
        {
            RestClient client = new RestClient(Path.Combine(WsBaseUri, WsApi));
            RestRequest request = new RestRequest(RestSharp.Method.POST);
            string filtros = string.Empty;

            if (WsHeaders.Any())
            {
                foreach (var header in WsHeaders)
                {
                    // Every '#' is stripped from the header name, so "#Authorization" is sent as
                    // "Authorization".
                    request.AddHeader(header.Key?.Replace("#", ""), header.Value);
                }
            }

            // With no parameters the POST goes out with no body at all.
            if (WsParams.Any())
            {
                foreach (var field in WsParams)
                {
                    // Each pair becomes an element followed by a space and a newline. For example,
                    // key "Pagina" with value 1 gives "<Pagina>1</Pagina> \n". Values are written
                    // through their string formatting with no escaping.
                    filtros += string.Format("<{0}>{1}</{2}> \n", field.Key, field.Value, field.Key);
                }

                string data = "<Filtro>" + filtros + "</Filtro>";
                request.AddParameter("application/xml", data, RestSharp.ParameterType.RequestBody);
            }

            // The response comes back typed as object, so callers must cast it and check its
            // status themselves.
            IRestResponse response = client.Execute(request);

            return response;
        }

        public object ObterToken()
        {
            return new object();
        }

        #endregion Propriedades e métodos que pode ser alteradas pela operadora
    }
}
