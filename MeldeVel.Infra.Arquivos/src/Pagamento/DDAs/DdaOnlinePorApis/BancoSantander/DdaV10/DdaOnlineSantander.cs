/*
 * Describes the Santander DDA Online API and sends its calls through an HTTP proxy rather than
 * straight to the bank. DdaOnlineSantanderApiV1 only supplies fixed metadata: codes, production
 * and sandbox URLs, and labels for the credential fields. DdaOnlineSantanderComunicadorV1 wraps
 * each bank request in a JSON envelope that describes the target uri, method, headers and
 * parameters, and POSTs that envelope to a proxy URL picked by TipoDeAmbiente. Token, which a
 * caller fills from ObterToken's result, is what ExecutarRequisicao sends as the Authorization
 * header.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoSantander.DdaV10
{
    /// <summary>
    /// Static configuration for the Santander DDA V1.0 integration; each value is fixed except
    /// ParametrosApi, which starts as an empty list.
    /// </summary>
    public class DdaOnlineSantanderApiV1 : IDdaOnlineApi, IProcessoOnlineApi
    {
        public DdaOnlineSantanderApiV1()
        {
            ParametrosApi = new List<IParametroApi>();
        }
        public string CodigoApi => "033_DDA_V1.0";
        public string DescricaoApi => "Santander DDA Online V1.0";
        public string BancoCodigo => "033";
        public string Pais => "BR";
        public bool ExibirUriToken => true;
        public string LabelUriToken => "URL do Token";
        public string UriToken => "https://trust-open.api.santander.com.br/auth/oauth/v2/token";
        public string UriTokenTeste => "https://trust-sandbox.api.santander.com.br/auth/oauth/v2/token";
        public bool ExibirUriRegistro => true;
        public string LabelUriRegistro => "URL de DDA";
        public string UriRegistro => "https://trust-open.api.santander.com.br/management_payments_partners/v1";
        public string UriRegistroTeste => "https://trust-sandbox.api.santander.com.br/management_payments_partners/v1";
        public bool ExibirToken => true;
        public string LabelToken => "Token";
        public bool HabilitaChaveAutenticacao1 => true;
        /// <summary>
        /// Keys 1 and 2 (client id and secret) are flagged as password fields, while key 3, the
        /// workspace id, is shown as plain text.
        /// </summary>
        public bool ChaveAutenticacao1EhSenha => true;
        public string LabelChaveAutenticacao1 => "Cliente ID";
        public bool HabilitaChaveAutenticacao2 => true;
        public bool ChaveAutenticacao2EhSenha => true;
        public string LabelChaveAutenticacao2 => "Chave Secreta";
        public bool HabilitaChaveAutenticacao3 => true;
        public bool ChaveAutenticacao3EhSenha => false;
        public string LabelChaveAutenticacao3 => "Espaço de trabalho Id";
        public bool ExibirGravarValidadeToken => true;
        /// <summary>
        /// No certificate is asked of the user here, yet both envelopes below set
        /// EmbeddedCertificate to true for the proxy.
        /// </summary>
        public bool HabilitaCertificado => false;
        public string LabelCertificado => "Certificado Digital";
        public List<IParametroApi> ParametrosApi { get; set; }
        public TipoDeComunicacaoEnum TipoDeComunicacaoEnum => TipoDeComunicacaoEnum.us_WebService;
        /// <summary>
        /// The braces are placeholders in the file name, filled from the bank code, layout and
        /// start due date.
        /// </summary>
        public string TemplateNomeArquivo => "Dda-{BancoCodigo}-{Layout}-{VencimentoInicio}.json";
    }

    /// <summary>
    /// Holds the credentials and endpoint for one session and builds the proxy envelopes for token
    /// and API calls.
    /// </summary>
    public class DdaOnlineSantanderComunicadorV1 : IDdaOnlineComunicador, IProcessoOnlineComunicador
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
        public List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// Only the Teste environment uses the staging proxy; every other TipoDeAmbiente value goes
        /// to the production proxy.
        /// </summary>
        private string UriProxy => TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste
            ? "https://webhook-stg.proxy.example/api/proxy/proxy"
            : "https://webhook.proxy.example/api/proxy/proxy";
        private string KeyApi => "X-Application-Key";
        private string ClientId => ChaveAutenticacao1;

        public object ObterToken(object obj = null)
        {
            // This sets the process-wide ServicePointManager protocol, so it also applies to other
            // HTTP calls made afterwards in the same process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var cliente = new RestClient { BaseUrl = new Uri(UriProxy) };
            var requisicao = new RestRequest(Method.POST);
            var client_id = ChaveAutenticacao1;
            var client_secret = ChaveAutenticacao2;

            // These form fields make up an OAuth client-credentials grant that the proxy forwards
            // to WsBaseUri.
            var parametros = new Dictionary<string, string>() {
                        { "client_id", client_id },
                        { "client_secret", client_secret },
                        { "grant_type", "client_credentials" } };

            var headers = new Dictionary<string, string>() {
                      { "Content-Type", "application/x-www-form-urlencoded"}
                };

            // The outer request always goes to the proxy; the real target, its method, headers and
            // form parameters travel inside this object.
            var jsonObject = new JsonObject
            {
                {
                    "uri", WsBaseUri
                },
                {
                    "method",  Method.POST.ToString()
                },
                {
                    "headers", headers
                },
                {
                    "EmbeddedCertificate",  true
                },
                {
                    "Parameters", parametros
                },
                {
                    "SecurityProtocol", SecurityProtocolType.Tls12.To<int>()
                }
            };

            // The proxy authorization value is produced by CryptoHelper.EncryptString and added to
            // every envelope under AuthorizationProxy.
            var authorization = CryptoHelper.EncryptString("<PROXY_AUTHORIZATION_KEY>");
            jsonObject.Add("AuthorizationProxy", authorization);

            requisicao.AddJsonBody(jsonObject);
            requisicao.RequestFormat = WsFormat;

            var resultado = cliente.Execute(requisicao);

            // The proxy returns the JSON as a quoted, escaped string, so the outer quotes, literal
            // \n sequences and backslashes are removed before parsing; for example
            // "{\"access_token\":\"abc\"}" becomes {"access_token":"abc"}.
            var json = resultado.Content
                                .TrimStart('"')
                                .TrimEnd('"')
                                .Replace("\\n", "")
                                .Replace("\\", "");

            // The result is either a TokenSantanderApiDda or an error string, so callers have to
            // check its type; for example, a 401 gives "Erro: na tentativa de obtenção do Token
            // [401 - body]".
            return resultado.StatusCode == HttpStatusCode.OK
                          ? JsonConvert.DeserializeObject<TokenSantanderApiDda>(json)
                          : $"Erro: na tentativa de obtenção do Token [{resultado.StatusCode.To<int>()} - {json}]";
        }

        /// <summary>
        /// Returns the raw RestSharp response and leaves status checks and parsing to the caller.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var cliente = new RestClient { BaseUrl = new Uri(UriProxy) };
            // The suffix is joined with no separator, so complementoUrl has to start with "/" when
            // WsBaseUri has no trailing slash.
            var uri = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
            // The request to the proxy is always a POST; the method argument only fills the
            // envelope's "method" field.
            var requisicao = new RestRequest
            {
                Method = Method.POST,
                RequestFormat = WsFormat
            };

            // ClientId is sent as the application key, and Token is sent exactly as stored, with
            // no scheme prefix added here.
            var headers = new Dictionary<string, string>() {
                      { KeyApi, ClientId },
                      { "Authorization", Token },
                      { "Content-Type", "application/json"}
                };

            var jsonObject = new JsonObject
            {
                {
                    "uri", uri
                },
                {
                    "method",  method.ToString()
                },
                {
                    "headers", headers
                },
                {
                    "EmbeddedCertificate",  true
                },
                {
                    "SecurityProtocol", SecurityProtocolType.Tls12.To<int>()
                }
           };


            var authorization = CryptoHelper.EncryptString("<PROXY_AUTHORIZATION_KEY>");
            jsonObject.Add("AuthorizationProxy", authorization);

            // When corpo is null or its text is empty, no body key is added; otherwise the body is
            // its ToString() text, so callers pass JSON already serialized.
            if (!string.IsNullOrEmpty(corpo?.ToString()))
            {
                jsonObject.Add("body", corpo.ToString());
            }

            requisicao.AddJsonBody(jsonObject);
            requisicao.RequestFormat = WsFormat;

            return cliente.Execute(requisicao);
        }
    }
}
