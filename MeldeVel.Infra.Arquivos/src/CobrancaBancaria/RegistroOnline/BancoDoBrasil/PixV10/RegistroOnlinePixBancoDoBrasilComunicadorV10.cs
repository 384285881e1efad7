/*
 * Talks to the Banco do Brasil Pix API over HTTP with RestSharp. ObterToken trades the client id
 * and secret for an OAuth token at WsBaseUri, and ExecutarRequisicao then sends JSON calls that
 * carry Token. Both methods read these shared properties, so the caller must set WsBaseUri, the
 * credentials and Token before each call.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV10
{
    public class RegistroOnlinePixBancoDoBrasilComunicadorV10 : IRegistroOnlineCobrancaComunicador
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
        /// <summary>
        /// The value is picked from TipoDeAmbiente, so the environment must be set before this is
        /// read.
        /// </summary>
        internal  string AplicacaoId => TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "APLICACAO_ID_TESTE_PLACEHOLDER": "APLICACAO_ID_PRODUCAO_PLACEHOLDER";
        internal string KeyApi => "gw-dev-app-key";
        public System.Collections.Generic.List<IParametroApi> ParametrosApi { get; set; }

        public object ObterToken(object obj = null)
        {

            // Basic credentials are the base64 of "id:secret" in UTF-8, so id "a" and secret "b"
            // give "YTpi".
            string basicAuthToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(ChaveAutenticacao1 + ":" + ChaveAutenticacao2));

            var client = new RestClient(WsBaseUri);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Basic " + basicAuthToken);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddObject(new { grant_type = "client_credentials" });
            request.AddObject(new { scope = ChaveAutenticacao3 });
            request.RequestFormat = WsFormat;
            IRestResponse response = client.Execute(request);
            object retorno;
            // Any status other than 200 is parsed as the error type, so callers must check the
            // returned object's type before using it as a token.
            if (response.StatusCode != HttpStatusCode.OK)
                retorno = new JsonDeserializer().Deserialize<RetornoErroBancoDoBrasilPixV10>(response);
            else retorno = new JsonDeserializer().Deserialize<TokenBancoDoBrasilPixV10>(response);
            return retorno;
        }
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl)
        {
            string wsUrl = (string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : System.IO.Path.Combine(WsBaseUri, complementoUrl));
            var client = new RestClient(wsUrl);
            var request = new RestRequest(method);
            request.RequestFormat = DataFormat.Json;
            // Token is sent verbatim, so any scheme prefix must already be part of it.
            request.AddHeader("Authorization", Token);
            request.AddHeader("x-bb-portal-devx-cnpj-parceiro", "CNPJ_PARCEIRO_PLACEHOLDER");
            request.AddHeader("Content-Type", "application/json");
            request.AddBody(corpo);
            IRestResponse response = client.Execute(request);
            // The raw response is returned unparsed, which leaves status checks and
            // deserialization to the caller.
            return response;
        }
    }
}
