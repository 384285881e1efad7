/*
 * Talks to the bank's PIX API in two ways. ObterToken exchanges the client id and secret for an
 * OAuth token by a direct call to WsBaseUri. ExecutarRequisicao sends later calls through a relay
 * endpoint, wrapping the real URL, HTTP method, headers, certificate parameters and body in one
 * JSON envelope. The two methods share state only through the settable properties, so WsBaseUri,
 * the keys, Token and ParametrosApi must be set before each call. TipoDeAmbiente picks the test or
 * production values for the application id and the relay address.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV23
{

    public class RegistroOnlinePixBancoDoBrasilComunicadorV23 : IRegistroOnlineCobrancaComunicador
    {
        #region Propriedades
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
        /// Teste yields the test id, and any other environment value yields the production one.
        /// </summary>
        internal string AplicacaoId =>
            TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "APP_ID_TESTE_PLACEHOLDER" : "APP_ID_PRODUCAO_PLACEHOLDER";
        internal string KeyApi => "gw-dev-app-key";

        /// <summary>
        /// The relay address follows the same rule: test for Teste, production otherwise.
        /// </summary>
        private string UriProxy =>
            TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "https://webhook-stg.proxy.example/api/proxy/proxy" : "https://webhook.proxy.example/api/proxy/proxy";

        public List<IParametroApi> ParametrosApi { get; set; }
        #endregion

        #region Métodos
        /// <summary>
        /// Builds a Basic credential from "ChaveAutenticacao1:ChaveAutenticacao2" in UTF-8 Base64;
        /// for example, id "a" and secret "b" give "YTpi". It posts grant_type and scope to
        /// WsBaseUri and returns either a TokenBancoDoBrasilPixV23 or an error string, both typed
        /// as object, so callers must check the runtime type.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            var usuario = ChaveAutenticacao1;
            var senha = ChaveAutenticacao2;
            var encoding = System.Text.Encoding.UTF8;
            var dados = usuario + ":" + senha;
            var tokenFinal = Convert.ToBase64String(encoding.GetBytes(dados));

            var client = new RestClient(WsBaseUri);

            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Basic " + tokenFinal);
            request.AddHeader("Content-Type", "application/json");
            // For a POST, RestSharp's AddObject turns each property of the anonymous object into a
            // request parameter, so grant_type and scope travel as parameters next to the headers.
            request.AddObject(new { grant_type = "client_credentials" });

            request.AddObject(new { scope = ChaveAutenticacao3 });
            request.RequestFormat = WsFormat;

            var retorno = client.Execute(request);

            var status = new List<HttpStatusCode>() { HttpStatusCode.OK,HttpStatusCode.Created };
            // Any status other than 200 or 201 returns an error text instead of throwing; that
            // text holds the numeric status and the content after NoSimbols, with double quotes
            // turned into spaces.
            if (!status.Contains(retorno.StatusCode))
                return $"Erro: na tentativa de obtenção do Token [{retorno.StatusCode.To<int>()} - {retorno.Content.NoSimbols().Replace(@"""", @" ")}]";

            var deserializer = new JsonDeserializer();
            var tokenDeserializado = deserializer.Deserialize<TokenBancoDoBrasilPixV23>(retorno);
            return tokenDeserializado;

        }

        /// <summary>
        /// The outgoing request is always a POST to UriProxy, and the requested method travels as
        /// text inside the envelope. The raw RestSharp response is returned unparsed, so checking
        /// the status and deserializing are left to the caller.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var client = new RestClient()
            {
                BaseUrl = new Uri(UriProxy)
            };

            // A null suffix becomes empty, which leaves the URL equal to WsBaseUri. When the base
            // ends with "/", no separator is added, so "…/v2/" plus "cob" gives "…/v2/cob".
            var url = Path.Combine(WsBaseUri, complementoUrl ?? "");
            var request = new RestRequest()
            {
                Method = Method.POST,
                RequestFormat = this.WsFormat
            };


            // Token is placed in the Authorization header as-is, with nothing prepended here.
            var headers = new Dictionary<string, string>()
            {
                { "Authorization", Token },
                { "Accept", "application/json" },
                { "x-bb-portal-devx-cnpj-parceiro", "CNPJ_PARCEIRO_PLACEHOLDER" },

            };

            // SecurityProtocol carries the enum's integer value, so the relay receives a number
            // rather than the name Tls12.
            var clientProxy = new JsonObject
            {
                { "uri", url },
                { "method", method.ToString() },
                { "headers", headers },
                { "SecurityProtocol", SecurityProtocolType.Tls12.To<int>() }
            };

            // The relay authorization value is encrypted with CryptoHelper on every call before it
            // goes into the envelope.
            string keyProxy = CryptoHelper.EncryptString("PROXY_AUTHORIZATION_KEY_PLACEHOLDER");
            clientProxy.Add("AuthorizationProxy", keyProxy);

            clientProxy.Add("ContentMediaType", "application/json");

            // Parameter names are compared in upper case, so "Certificado" matches, and the first
            // match wins. Entries with a null name are skipped, and a null list or no match leaves
            // the key out of the envelope.
            var certificadoPFX = ParametrosApi?.FirstOrDefault(x => x.Nome?.ToUpper() == "CERTIFICADO");
            if (certificadoPFX != null)
            {
                clientProxy.Add("certificate", certificadoPFX.Valor);
            }

            var certificadoPFXSenha = ParametrosApi?.FirstOrDefault(x => x.Nome?.ToUpper() == "CERTIFICADOSENHA");
            if (certificadoPFXSenha != null)
            {
                clientProxy.Add("certificatePwd", certificadoPFXSenha.Valor);
            }

            // corpo is sent as its ToString text, so a JSON string passes through unchanged; a
            // null or empty value omits "body" entirely.
            if (!String.IsNullOrEmpty(corpo?.ToString()))
            {
                clientProxy.Add("body", corpo.ToString());
            }
            request.AddJsonBody(clientProxy);
            request.RequestFormat = WsFormat;

            var response = client.Execute(request);
            return response;
        }
        #endregion
    }

}
