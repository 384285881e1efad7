/*
 * Talks HTTP to the DDA API through RestSharp in two steps. ObterToken posts client credentials to
 * WsBaseUri and returns either the deserialized token or an error string. ExecutarRequisicao then
 * sends an authorized call to WsBaseUri plus a path. Both methods read only this object's
 * properties, so the caller must set WsBaseUri, the keys, Token and TipoDeAmbiente before each
 * step.
 */
using System;
using System.Collections.Generic;
using System.Net;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoDoBrasil.DdaV10
{
    public class DdaOnlineBbComunicadorV1 : IProcessoOnlineComunicador, IDdaOnlineComunicador
    {
        public string WsBaseUri { get; set; }

        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }

        public DataFormat WsFormat
        {
            get { return DataFormat.Json; }
        }
        public string Token { get; set; }
        public string Identificador { get; set; }
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        public List<IParametroApi> ParametrosApi { get; set; }
        
        /// <summary>
        /// Built-in application id, used when ChaveAutenticacao3 is blank. It depends on
        /// TipoDeAmbiente, so the environment must be set before this is read.
        /// </summary>
        internal string AplicacaoId
        {
            get
            {
                return TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste
                    ? "APP_KEY_TESTE_PLACEHOLDER" // Teste
                    : "APP_KEY_PRODUCAO_PLACEHOLDER"; // Producao
            }
        }
        /// <summary>
        /// Name of the query parameter that carries the application id; it differs between the test
        /// and production gateways.
        /// </summary>
        internal string AplicacaoIdKey
        {
            get
            {
                return TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "gw-dev-app-key" : "gw-app-key";
            }
        }

        public object ObterToken(object obj = null)
        {
            // HTTP Basic credentials are key 1 and key 2 joined by a colon, UTF-8 encoded and then
            // Base64 encoded. For example, "abc:xyz" becomes "YWJjOnh5eg==".
            var dadosLogin = ChaveAutenticacao1 + ":" + ChaveAutenticacao2;
            var encoding = System.Text.Encoding.UTF8;
            var autenticacao = Convert.ToBase64String(encoding.GetBytes(dadosLogin));

            var client = new RestClient(WsBaseUri);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Basic " + autenticacao);
            request.AddHeader("Content-Type", "application/json");

            request.AddObject(new {grant_type = "client_credentials"});
            request.AddObject(new {scope = "dda-info"});

            request.RequestFormat = WsFormat;
            var retorno = client.Execute(request);

            // Any status but 200 or 201 returns a string instead of throwing. The caller tells
            // success from failure by checking whether the result is a TokenDdaBbSisPag. Quotes in
            // the body are turned into spaces so the text can sit inside another message.
            var respostasOk = new List<HttpStatusCode> {HttpStatusCode.OK, HttpStatusCode.Created};
            if (!respostasOk.Contains(retorno.StatusCode))
                return ("Erro: na tentativa de obtenção do Token [" +
                           ((int?)retorno.StatusCode).To<int>() + " - " +
                           retorno.Content.NoSimbols().Replace("\"", " ") + "]");

            var deserializar = new JsonDeserializer();
            var tokenBbSisPag = deserializar.Deserialize<TokenDdaBbSisPag>(retorno);
            return tokenBbSisPag;
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var uri = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;

            var client = new RestClient(uri);
            var request = new RestRequest(method) {RequestFormat = WsFormat};
            // A non-blank ChaveAutenticacao3 wins over the built-in id; a value of only spaces
            // counts as blank.
            var aplicacaoIdVariavel = !string.IsNullOrEmpty(ChaveAutenticacao3?.Trim()) ? ChaveAutenticacao3 : AplicacaoId;
            // Token is sent exactly as stored, so it must already hold the token type, a space and
            // the access token, which is how the retorno class stores it.
            request.AddHeader("Authorization", Token);
            request.AddHeader("Accept", "application/json");
            request.AddQueryParameter(AplicacaoIdKey, aplicacaoIdVariavel);
            request.AddBody(corpo);

            // Returns the raw RestSharp response even for HTTP errors; the caller reads the status
            // code.
            return client.Execute(request);
        }
        private string UriProxy
        {
            get
            {
                return TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste
                    ? "https://proxy-stg.example/api/proxy/proxy"
                    : "https://proxy.example/api/proxy/proxy";
            }
        }
    }
}
