/*
 * Talks to the bank's batch payment service in two steps. ObterToken exchanges the two
 * authentication keys for a client-credentials token at WsBaseUri. ExecutarRequisicao then wraps a
 * call in a JSON envelope and posts it to a relay proxy. The caller sets WsBaseUri, Token,
 * ParametrosApi and TipoDeAmbiente as shared state: WsBaseUri is the token endpoint for the first
 * call and the base of the target URI for the second, and the token must be stored in Token before
 * requests are made.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10
{
    public class PagamentoOnlineBbComunicadorV1 : IPagamentoOnlineComunicador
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
        /// Chosen on each read from TipoDeAmbiente; any value other than Teste yields the
        /// production key.
        /// </summary>
        private string AplicacaoId => TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "TEST_APP_KEY_PLACEHOLDER" : "PROD_APP_KEY_PLACEHOLDER";

        /// <summary>
        /// Name of the query parameter that carries AplicacaoId in ExecutarRequisicao.
        /// </summary>
        private string KeyApi => "gw-dev-app-key";

        private string UriProxy => TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "https://proxy-stg.example/api/proxy/proxy"
                                   : "https://proxy.example/api/proxy/proxy";

        public List<IParametroApi> ParametrosApi { get; set; }

        #endregion Propriedades

        #region MÉTODOS

        /// <summary>
        /// Returns object. If the status is not 200 or 201, it is a string beginning with "Erro:"
        /// that holds the numeric status and the cleaned response content. Otherwise it is a
        /// TokenBbSisPag deserialized from the JSON body, so callers must test the type.
        /// </summary>
        public object ObterToken(object obj = null)
        {

            var cliente_id = ChaveAutenticacao1;
            string desenvAppKey = ChaveAutenticacao2;
            var enc = System.Text.Encoding.UTF8;
            string credenciais = $"{cliente_id}:{desenvAppKey}";
            // Basic credentials are ChaveAutenticacao1 and ChaveAutenticacao2 joined by a colon,
            // UTF-8 encoded, then Base64 encoded; for example, id "a" and secret "b" give "a:b",
            // which becomes "YTpi".
            string credenciaisBase64 = Convert.ToBase64String(enc.GetBytes(credenciais));

            var client = new RestClient(WsBaseUri);
            var Request = new RestRequest(Method.POST);
            Request.AddHeader("Authorization", "Basic " + credenciaisBase64);
            Request.AddHeader("Accept", "application/json");
            // Grant type and scope are added as request parameters, and the scope string asks for
            // the whole set of batch payment permissions at once.
            Request.AddObject(new { grant_type = "client_credentials" });
            Request.AddObject(new { scope = "pagamentos-lote.lotes-requisicao pagamentos-lote.transferencias-info pagamentos-lote.transferencias-requisicao pagamentos-lote.cancelar-requisicao pagamentos-lote.devolvidos-info pagamentos-lote.lotes-info pagamentos-lote.pagamentos-guias-sem-codigo-barras-info pagamentos-lote.pagamentos-info pagamentos-lote.pagamentos-guias-sem-codigo-barras-requisicao pagamentos-lote.pagamentos-codigo-barras-info pagamentos-lote.boletos-requisicao pagamentos-lote.guias-codigo-barras-info pagamentos-lote.guias-codigo-barras-requisicao pagamentos-lote.transferencias-pix-info pagamentos-lote.transferencias-pix-requisicao pagamentos-lote.pix-info pagamentos-lote.boletos-info" });
            Request.RequestFormat = WsFormat;
            var response = client.Execute(Request);

            var statusOk = new List<HttpStatusCode> { HttpStatusCode.OK, HttpStatusCode.Created };

            if (!statusOk.Contains(response.StatusCode))
                return string.Format("Erro: na tentativa de obtenção do Token [{0} - {1}]", response.StatusCode.To<int>(), response.Content.NoSimbols().Replace("\"", " "));

            return new JsonDeserializer().Deserialize<TokenBbSisPag>(response);

        }
        /// <summary>
        /// The target is never called directly. The proxy at UriProxy always gets a POST whose JSON
        /// body names the target URI, the caller's method, the headers, the query parameters and
        /// the TLS protocol code. The raw RestSharp response is returned without any status check.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {

            var wsClient = new RestClient() { BaseUrl = new Uri(UriProxy) };
            // A null complementoUrl becomes empty, which leaves WsBaseUri as the target URI.
            string uri = System.IO.Path.Combine(WsBaseUri, complementoUrl ?? "");

            var request = new RestRequest()
            {
                Method = Method.POST,
                RequestFormat = WsFormat
            };

            // Token is used as the whole Authorization value, so it must already include its
            // scheme prefix.
            var headesDic = new Dictionary<string, string>()
            {
                { "Authorization", Token },
                { "x-bb-portal-devx-cnpj-parceiro", "PARTNER_CNPJ_PLACEHOLDER" },
                { "Accept", "application/json" }
            };

            // Sent as a single query parameter, named by KeyApi, holding the application key for
            // the current environment.
            var queryParamsDic = new Dictionary<string, string>()
            {
                { KeyApi, AplicacaoId }
            };


            var jsonRequestCorpo = new JsonObject()
            {
                {"uri", uri },
                {"method", method.ToString()},
                {"headers", headesDic},
                {"queryParams", queryParamsDic},
                {"SecurityProtocol", SecurityProtocolType.Tls12.To<int>()},
            };

            var usuarioCriptografado = CryptoHelper.EncryptString("PROXY_AUTH_KEY_PLACEHOLDER");
            jsonRequestCorpo.Add("AuthorizationProxy", usuarioCriptografado);

            // The certificate and its password come from ParametrosApi by an upper-cased name
            // match. Entries with a null Nome never match, and each key is added only when a match
            // is found.
            var certificado = this.ParametrosApi?.FirstOrDefault(x => x.Nome?.ToUpper() == "CERTIFICADO");

            if (certificado != null)
            {
                jsonRequestCorpo.Add("certificate", certificado.Valor);
            }

            var certificadoSenha = this.ParametrosApi?.FirstOrDefault(x => x.Nome?.ToUpper() == "CERTIFICADOSENHA");

            if (certificadoSenha != null)
            {
                jsonRequestCorpo.Add("certificatePwd", certificadoSenha.Valor);
            }


            // The body key is added only when corpo's ToString is non-empty, so a null corpo or an
            // empty string sends no body; any other object is sent as its ToString text.
            if (!string.IsNullOrEmpty(corpo?.ToString()))
            {
                jsonRequestCorpo.Add("body", corpo.ToString());
            }


            request.AddJsonBody(jsonRequestCorpo);
            request.RequestFormat = WsFormat;

            return wsClient.Execute(request);

        }

        #endregion MÉTODOS
    }

}
