/*
 * Connects to the Santander payments API through an intermediary proxy rather than calling the
 * bank directly. PagamentoOnlineSantanderApiV1 holds the fixed settings a configuration screen
 * needs: bank and API codes, token and payment endpoints for production and sandbox, labels for
 * three authentication keys, and default parameters. PagamentoOnlineSantanderComunicadorV1 wraps
 * each bank call in a JSON envelope (target uri, method, headers, optional body) and POSTs it to a
 * proxy chosen by TipoDeAmbiente. Callers set WsBaseUri, the keys and TipoDeAmbiente before
 * ObterToken, and must set Token before ExecutarRequisicao, because Token is copied as-is into the
 * Authorization header.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoSantander.V10
{
    public class PagamentoOnlineSantanderApiV1 : IPagamentoOnlineApi
    {

        public PagamentoOnlineSantanderApiV1()
        {
            // Each new instance starts with Ativar_DDA and Ativar_Webhook both set to "Sim";
            // because the list has a public setter, a caller can replace the defaults entirely.
            ParametrosApi = new List<IParametroApi>()
            {
                     new ParametroApi(){Nome = "Ativar_DDA",Valor ="Sim"},
                     new ParametroApi(){Nome = "Ativar_Webhook",Valor = "Sim"},
            };
        }
        public string CodigoApi { get { return "033_PGCT_V1.0"; } }
        public string DescricaoApi { get { return "Santander Pagamentos de Contas V1.0"; } }
        public string BancoCodigo { get { return "033"; } }
        public string Pais { get { return "BR"; } }

        public bool ExibirUriToken { get { return true; } }
        public string LabelUriToken { get { return "URL do Token"; } }
        public string UriToken { get { return "https://trust-open.api.santander.com.br/auth/oauth/v2/token"; } }
        public string UriTokenTeste { get { return "https://trust-sandbox.api.santander.com.br/auth/oauth/v2/token"; } }

        public bool ExibirUriRegistro { get { return true; } }
        public string LabelUriRegistro { get { return "URL de Pagamento"; } }
        public string UriRegistro { get { return "https://trust-open.api.santander.com.br/management_payments_partners/v1"; } }
        public string UriRegistroTeste { get { return "https://trust-sandbox.api.santander.com.br/management_payments_partners/v1"; } }
        public bool ExibirToken { get { return true; } }
        public string LabelToken { get { return "Token"; } }

        public bool ExibirGravarValidadeToken { get { return true; } }

        public bool HabilitaChaveAutenticacao1 { get { return true; } }
        /// <summary>
        /// Keys 1 and 2 are flagged as secrets for the screen, while key 3 (the workspace id) is
        /// shown in plain text.
        /// </summary>
        public bool ChaveAutenticacao1EhSenha { get { return true; } }
        public string LabelChaveAutenticacao1 { get { return "Cliente ID"; } }

        public bool HabilitaChaveAutenticacao2 { get { return true; } }
        public bool ChaveAutenticacao2EhSenha { get { return true; } }
        public string LabelChaveAutenticacao2 { get { return "Chave Secreta"; } }
        
        public bool HabilitaChaveAutenticacao3 { get { return true; } }
        public bool ChaveAutenticacao3EhSenha { get { return false; } }
        public string LabelChaveAutenticacao3 { get { return "Espaço de trabalho Id"; } }

        /// <summary>
        /// The certificate input is switched off, but its label is still supplied.
        /// </summary>
        public bool HabilitaCertificado { get { return false; } }
        public string LabelCertificado { get { return "Certificado Digital"; } }

        public List<IParametroApi> ParametrosApi { get; set; }
    }

    public class PagamentoOnlineSantanderComunicadorV1 : IPagamentoOnlineComunicador
    {
        public string WsBaseUri { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        public DataFormat WsFormat { get { return DataFormat.Json; } }
        public string Token { get; set; }
        public string Identificador { get; set; }
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        /// <summary>
        /// Only the Teste environment selects the staging proxy; every other TipoDeAmbiente value
        /// selects the production proxy.
        /// </summary>
        private string UriProxy
        {
            get
            {
                return (TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "https://webhook-stg.example/api/proxy/proxy" : "https://webhook.example/api/proxy/proxy");
            }
        }

        private string KeyApi { get { return "X-Application-Key"; } }
        /// <summary>
        /// This is the same value as ChaveAutenticacao1, and it is sent under the X-Application-Key
        /// header on every request.
        /// </summary>
        private string ClientId { get { return ChaveAutenticacao1; } }


        public List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// Gets the result by asking the proxy to POST the client-credentials form to WsBaseUri.
        /// The return is typed object: on HTTP 200 it is a TokenSantanderApi, and otherwise it is
        /// an error string carrying the numeric status and the cleaned body, so callers must check
        /// the runtime type.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            // This static setting applies TLS 1.2 to the whole process, not just to this request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var cliente = new RestClient { BaseUrl = new Uri(UriProxy) };
            var request = new RestRequest { Method = Method.POST };
            var ec = ChaveAutenticacao1;
            var ec2 = ChaveAutenticacao2;
            // Client id and secret come from keys 1 and 2, so both must be set before this call.
            Dictionary<string, string> parametros = new Dictionary<string, string>()
            {
                {"client_id", ec}, {"client_secret", ec2}, {"grant_type", "client_credentials"}
            };
            Dictionary<string, string> headers = new Dictionary<string, string>()
            {
                {"Content-Type", "application/x-www-form-urlencoded"}
            };

            var jsonBody = new SimpleJson.JsonObject
            {
                { "uri", WsBaseUri},
                { "method", Method.POST.ToString() },
                { "headers", headers},
                { "EmbeddedCertificate", true},
                { "Parameters", parametros},
                { "SecurityProtocol", ((int)SecurityProtocolType.Tls12).To<int>() }
            };

            // The proxy credential is whatever CryptoHelper.EncryptString returns for a fixed
            // string, and it travels in the envelope as AuthorizationProxy.
            var chaveProceso = CryptoHelper.EncryptString("<PROXY_AUTHORIZATION_KEY>");

            jsonBody.Add("AuthorizationProxy", chaveProceso);
            request.AddJsonBody(jsonBody);
            request.RequestFormat = WsFormat;
            var resposta = cliente.Execute(request);
            // Unwraps a body the proxy returns as a quoted, escaped string. For example,
            // "{\"a\":\"b\"}" with its outer quotes loses them, then loses the backslashes, giving
            // {"a":"b"}. Every backslash anywhere is removed, including any inside values.
            var jsonRetorno = resposta.Content.TrimStart('\"').TrimEnd('\"').Replace("\\n", "").Replace("\\", "");
            dynamic guardarDados;
            if (resposta.StatusCode != HttpStatusCode.OK)
                guardarDados = $"Erro: na tentativa de obtenção do Token [{resposta.StatusCode.To<int>()} - {jsonRetorno}]";
            else
                guardarDados = JsonConvert.DeserializeObject<TokenSantanderApi>(jsonRetorno);
            return guardarDados;
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var cliente = new RestClient { BaseUrl = new Uri(this.UriProxy) };
            var wsBaseUri = this.WsBaseUri;
            // The suffix is joined by plain concatenation with no separator added, so base plus
            // "/x" gives base/x.
            var urlAcesso = !string.IsNullOrEmpty(complementoUrl) ? wsBaseUri + complementoUrl : wsBaseUri;
            // The outer call to the proxy is always a POST; the caller's method travels only
            // inside the envelope's "method" field.
            var request = new RestRequest { Method = Method.POST, RequestFormat = WsFormat };

            Dictionary<string, string> headers = new Dictionary<string, string>()
            {
                {KeyApi, ClientId}, {"Authorization", Token}, {"Content-Type", "application/json"}
            };

            var jsonBody = new SimpleJson.JsonObject
            {
                { "uri", urlAcesso},
                { "method", method.ToString() },
                { "headers", headers},
                { "EmbeddedCertificate", true},
                { "SecurityProtocol", ((int)SecurityProtocolType.Tls12).To<int>() }
            };

            var chaveProceso = CryptoHelper.EncryptString("<PROXY_AUTHORIZATION_KEY>");
            jsonBody.Add("AuthorizationProxy", chaveProceso);

            // A body is added only when corpo's ToString is non-empty, so null or "" sends no
            // body. A non-string object is sent as whatever its ToString returns.
            if (!string.IsNullOrEmpty(corpo?.ToString()))
            {
                jsonBody.Add("body", corpo.ToString());
            }

            request.AddJsonBody(jsonBody);
            request.RequestFormat = WsFormat;

            // Returns the raw RestSharp response as object without checking the status, so callers
            // handle errors themselves.
            return cliente.Execute(request);
        }
    }
}
