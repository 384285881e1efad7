/*
 * Talks to the Banco do Brasil statement API. ObterToken makes an OAuth client-credentials call
 * straight to WsBaseUri, authenticating with HTTP Basic built from keys 1 and 2.
 * ExecutarRequisicao does not call the bank directly. It posts a JSON envelope to a proxy chosen
 * by environment, and the envelope carries the target URI, verb, headers, TLS protocol, an
 * encrypted proxy credential and an optional certificate. Callers must set WsBaseUri to the token
 * URI before ObterToken and to the statement URI before ExecutarRequisicao. They must also set
 * Token, TipoDeAmbiente and ParametrosApi beforehand.
 */
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoDoBrasil.ExtratoV10.Retorno;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoDoBrasil.ExtratoV10
{
    public class ExtratoBancarioOnlineBancoDoBrasilComunicadorV1 : IExtratoBancarioOnlineComunicador
    {        
        public string WsBaseUri { get; set; }

        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        public DataFormat WsFormat => DataFormat.Json;
        public string Token { get; set; }
        public string Identificador { get; set; }
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        public List<IParametroApi> ParametrosApi { get; set; }

        public List<ContasApi> ContasApi { get; set; }

        /// <summary>
        /// This value is only sent as a header when TipoDeAmbiente is Teste.
        /// </summary>
        private static string MciPadraoTeste => "178961031";
        /// <summary>
        /// Any environment other than Teste selects the production proxy.
        /// </summary>
        private string UriProxy => TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste
                    ? "https://webhook-stg.proxy.example/api/proxy/proxy"
                    : "https://webhook.proxy.example/api/proxy/proxy";

        public dynamic ObterToken(dynamic obj = null)
        {
            var clientId = ChaveAutenticacao1;
            var clientSecret = ChaveAutenticacao2;
            var encoding = System.Text.Encoding.UTF8;
            // For example, an id of "abc" and a secret of "xyz" give "abc:xyz", which encodes to
            // "YWJjOnh5eg==".
            var stringBasic = $"{clientId}:{clientSecret}";
            var autenticacao = Convert.ToBase64String(encoding.GetBytes(stringBasic));

            var restClient = new RestClient(WsBaseUri);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", $"Basic {autenticacao}");
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // Each AddObject call adds the anonymous object's properties as request parameters, so
            // grant_type and scope go as two separate form fields.
            request.AddObject(new { grant_type = "client_credentials" });
            request.AddObject(new { scope = "extrato-info" });
            request.RequestFormat = WsFormat;
            IRestResponse resposta = restClient.Execute(request);

            dynamic respostaRegistro;
            // Any status other than 200 is read as an error body. The caller must tell success
            // from failure by the runtime type that comes back.
            if (resposta.StatusCode != HttpStatusCode.OK)
                respostaRegistro = new JsonDeserializer().Deserialize<ErroTokenBancoDoBrasilExtratoApiV1>(resposta);
            else
                respostaRegistro = new JsonDeserializer().Deserialize<TokenBancoDoBrasilExtratoV1>(resposta);

            return respostaRegistro;
        }

        public dynamic ExecutarRequisicao(Method method, dynamic corpo, string complementoUrl = null)
        {
            // The HTTP call goes to the proxy, and the bank URI travels inside the JSON body.
            var restClient = new RestClient { BaseUrl = new Uri(UriProxy) };
            // The complement is appended with no separator, so it must bring its own leading slash
            // or query mark.
            var uri = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
            
            // The proxy is always called with POST. The verb meant for the bank is sent in the
            // body's "method" field.
            var request = new RestRequest
            {
                Method = Method.POST,
                RequestFormat = WsFormat
            };

            // Token is copied unchanged, so it must already include its scheme prefix, such as
            // "Bearer ".
            var headers = new Dictionary<string, string>
            {
                { "Authorization", Token },
                { "x-bb-portal-devx-cnpj-parceiro", "<CNPJ_PARCEIRO>" },
                { "Accept", "application/json" }
            };

            if(TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste)
                headers.Add("x-br-com-bb-ipa-mciteste", MciPadraoTeste);

            var jsonBody = new JsonObject
            {
                { "uri", uri },
                { "method", method.ToString() },
                { "headers", headers },
                { "SecurityProtocol", SecurityProtocolType.Tls12.To<int>()}
            };
            var tokenProxy = CryptoHelper.EncryptString("<PROXY_AUTH_KEY>");
            jsonBody.Add("AuthorizationProxy", tokenProxy);

            // Names are compared after ToUpper, so the match ignores case, and the first match
            // wins. A null ParametrosApi skips both certificate fields.
            var certificadoParam = ParametrosApi?.FirstOrDefault(x => x.Nome?.ToUpper() == "CERTIFICADO");
            if (certificadoParam != null)
            {
                jsonBody.Add("certificate", certificadoParam.Valor);
            }

            var certificadoPasParam = ParametrosApi?.FirstOrDefault(x => x.Nome?.ToUpper() == "CERTIFICADOSENHA");
            if (certificadoPasParam != null)
            {
                jsonBody.Add("certificatePwd", certificadoPasParam.Valor);
            }

            request.AddJsonBody(jsonBody);

            request.RequestFormat = WsFormat;

            // Returns the proxy's raw IRestResponse without deserializing it.
            return restClient.Execute(request);
        }
    }
}
