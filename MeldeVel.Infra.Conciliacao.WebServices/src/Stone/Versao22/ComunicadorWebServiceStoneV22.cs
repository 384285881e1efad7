/*
 * Talks to the Stone reconciliation API over RestSharp. Callers set the base URI, API path,
 * format, headers and parameters, and each call builds a new client and request from those values.
 * ObtenhaResposta sends a GET and deserializes an OK XML body into ConciliationV22 through the
 * injected IConversor. Any other status is turned into an exception whose message comes from the
 * status line or from the body's Message element. ObterToken sends a PUT and only reports the
 * outcome as a text message; it never throws for an HTTP status.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stone.Versao22
{
    public class ComunicadorWebServiceStoneV22 : IComunicadorWebService
    {
        private readonly IConversor _conversor;

        /// <summary>
        /// Both dictionaries start empty, so a request carries only what callers add before
        /// calling.
        /// </summary>
        public ComunicadorWebServiceStoneV22(IConversor conversor)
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

        /// <summary>
        /// Parameters and headers are copied in dictionary enumeration order. RequestFormat is left
        /// at the enum's default if WsFormat was never set.
        /// </summary>
        public object ObtenhaResposta()
        {
            var client = new RestClient(WsBaseUri);
            var request = new RestRequest(WsApi, Method.GET);

            foreach (var param in WsParams)
            {
                request.AddParameter(param.Key, param.Value);
            }

            foreach (var header in WsHeaders)
            {
                request.AddHeader(header.Key, header.Value);
            }

            request.RequestFormat = WsFormat;

            IRestResponse response = client.Execute(request);

            // Only status 200 counts as success. Every other status, including other 2xx codes,
            // goes to the error path.
            if (response.StatusCode == HttpStatusCode.OK) return _conversor.ConverteXmlParaObjeto<ConciliationV22>(response.Content);

            string msgRetornada = string.Empty;
            // An empty body yields a message such as "404 - Not Found" from the numeric code and
            // its description.
            if (response.Content is null || string.IsNullOrEmpty(response.Content))
            {
                msgRetornada = $"{Convert.ToInt32(response.StatusCode)} - {response.StatusDescription}";
            }
            else
            {
                // A body that is not XML makes XDocument.Parse throw here, before the message is
                // built. A missing root or Message element leaves the message null.
                var xml = XDocument.Parse(response.Content);
                msgRetornada = xml.Root?.Element("Message")?.FirstNode.ToString();
            }

            // The transport exception RestSharp captured, if any, is kept as the inner exception.
            throw new Exception("Erro [" + msgRetornada + "] na comunicação com o webservice", response.ErrorException);
        }

        /// <summary>
        /// Sends a PUT to the same configured endpoint and turns the status into a user-facing
        /// message. Any status not listed below falls to the default, which shows the status name
        /// and description.
        /// </summary>
        public object ObterToken()
        {
            var client = new RestClient(WsBaseUri);
            var request = new RestRequest(WsApi, Method.PUT);

            foreach (var param in WsParams)
            {
                request.AddParameter(param.Key, param.Value);
            }

            foreach (var header in WsHeaders)
            {
                request.AddHeader(header.Key, header.Value);
            }

            request.RequestFormat = WsFormat;

            IRestResponse response = client.Execute(request);

            switch (response.StatusCode)
            {
                case HttpStatusCode.OK: return "A empresa, identificada pelo [application-key], já está autorizada a acessar os dados de conciliação do logista identificando pelo stone-code informado na URL!";
                case HttpStatusCode.Accepted: return "A empresa, identificada pelo [application-key], ainda não tem acesso aos dados de conciliação do lojista identificando pelo [stone-code] informado na URL.\\n O e-mail de solicitação foi enviado para o lojista, para que ele conceda o acesso ou não.";
                case HttpStatusCode.BadRequest: return "Erro nos dados informados para API";
                case HttpStatusCode.NotFound: return "Erro no formato da URL ou no metodo enviado";
                case HttpStatusCode.InternalServerError: return "Ocorreu um erro interno na API, por favor nos informe";
                case HttpStatusCode.ServiceUnavailable: return "Um dos sistemas da Stone falhou, por favor nos informe";
                case HttpStatusCode.GatewayTimeout: return "Ocorreu um timeout e não foi possivel concluir o trabalho, tente novamente";
                default: return $"{response.StatusCode}  - {response.StatusDescription}";
            }
        }

    }
}
