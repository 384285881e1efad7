/*
 * Talks HTTP to the Banco do Brasil API with RestSharp. The caller fills the settable properties
 * (base URI, credentials, token, environment) and then calls one of two methods. ObterToken runs
 * the OAuth client-credentials exchange against WsBaseUri. ExecutarRequisicao sends a JSON body
 * with the stored Token to WsBaseUri plus an optional suffix. Both share WsBaseUri, so the caller
 * must point it at the token URL or the issuance URL before each call.
 */
using System;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;
using RestSharp.Deserializers;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV20
{
    public class RegistroCyroNorBancoDoBrasilComunicadorV20 : IRegistroOnlineCobrancaComunicador
    {
        #region Implementação da Interface IRegistroOnlineCobrancaComunicador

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

        public X509Certificate2 Certificado { get; set; }

        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        public List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// Chosen by TipoDeAmbiente: Teste gets the test id, and every other environment gets the
        /// production id.
        /// </summary>
        internal string AplicacaoId
        {
            get { return TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "TEST_APPLICATION_ID" : "PRODUCTION_APPLICATION_ID"; }
        }

        /// <summary>
        /// Teste maps to "gw-app-key". Any other environment maps to "gw-dev-app-key".
        /// </summary>
        internal string KeyApi
        {
            get { return TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "gw-app-key" : "gw-dev-app-key"; }
        }

        /// <summary>
        /// Returns object: the error model when the status is not 200 OK, otherwise the token model
        /// from the PixV23 namespace, so callers must check the runtime type.
        /// </summary>
        public object ObterToken(object obj = null)
        {

            var clientId = this.ChaveAutenticacao1;
            var clientSecret = this.ChaveAutenticacao2;
            Encoding encoding = Encoding.UTF8;
            // Basic credentials are base64 of "id:secret" in UTF-8. For example, "abc" and "xyz"
            // give "abc:xyz", which encodes to "YWJjOnh5eg==".
            string clientCredentials = clientId + ":" + clientSecret;
            var authToken = Convert.ToBase64String(encoding.GetBytes(clientCredentials));

            var clientOauth = new RestClient(this.WsBaseUri);
            var requestToken = new RestRequest(Method.POST);
            requestToken.AddHeader("Authorization", "Basic " + authToken);
            requestToken.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // grant_type and scope go in as separate parameters, matching the form-urlencoded
            // Content-Type set above.
            requestToken.AddObject(new { grant_type = "client_credentials" });
            requestToken.AddObject(new { scope = this.ChaveAutenticacao3 });
            requestToken.RequestFormat = this.WsFormat;
            var resultToken = clientOauth.Execute(requestToken);

            if (resultToken.StatusCode != System.Net.HttpStatusCode.OK)
                return new JsonDeserializer().Deserialize<RetornoErroBancoDoBrasilApiV20>(resultToken);
            return new JsonDeserializer().Deserialize<PixV23.TokenBancoDoBrasilPixV23>(resultToken);
        }

        /// <summary>
        /// Returns the raw RestSharp response without checking its status, so callers must inspect
        /// the status code and deserialize the body themselves.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // Plain concatenation with no separator. complementoUrl must carry its own leading "/"
            // or "?", for example "/123" giving ".../boletos/123".
            string url = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;

            var clientIntegracao = new RestClient(url);

            var requestIntegracao = new RestRequest(method)
            {
                RequestFormat = DataFormat.Json
            };

            // The header value is sent exactly as stored, so any scheme prefix must already be
            // part of Token.
            requestIntegracao.AddHeader("Authorization", Token);//usar o acess_token selecionado
            requestIntegracao.AddHeader("x-bb-portal-devx-cnpj-parceiro", "PARTNER_CNPJ_PLACEHOLDER");
            requestIntegracao.AddHeader("Content-Type", "application/json");
            requestIntegracao.AddBody(corpo);

            var resultIntegracao = clientIntegracao.Execute(requestIntegracao);

            return resultIntegracao;
        }
        #endregion
    }
}
