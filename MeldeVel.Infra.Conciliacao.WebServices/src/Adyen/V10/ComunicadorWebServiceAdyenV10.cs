/*
 * Performs a single HTTP GET against the address formed by combining WsBaseUri and WsApi, and
 * authenticates with HTTP Basic credentials read from WsParams. Before calling ObtenhaResposta,
 * the caller must set WsBaseUri and WsApi and add the "WsUsuario" and "WsSenha" entries. The raw
 * RestSharp response is returned as an object, without deserialization, and the caller interprets
 * it.
 */
using System.Linq;
using System.IO;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using RestSharp;
using RestSharp.Authenticators;
using MeldeVel.Infra.Tipos.Formatadoess;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Adyen.V10
{
    public class ComunicadorWebServiceAdyenV10 : IComunicadorWebService
    {
        private readonly IConversor _conversor;

        public ComunicadorWebServiceAdyenV10(IConversor conversor) 
        {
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
            var request = new RestRequest
            {
                Method = Method.GET,
                RequestFormat = DataFormat.Json
            };

            // A missing key yields a default pair whose Value is null, and the ToString calls
            // below then throw a NullReferenceException.
            var username = WsParams.FirstOrDefault(x=>x.Key == "WsUsuario").Value;
            var password = WsParams.FirstOrDefault(x=>x.Key == "WsSenha").Value;

            client.Authenticator = new HttpBasicAuthenticator(username.ToString(), password.ToString());
            var conversaoJsonParaObjeto = client.Execute(request);                                                         
            return conversaoJsonParaObjeto;
        }
        /// <summary>
        /// No token is requested; a new empty object is returned.
        /// </summary>
        public object ObterToken()
        {
            return new object();
        }
    }
}
