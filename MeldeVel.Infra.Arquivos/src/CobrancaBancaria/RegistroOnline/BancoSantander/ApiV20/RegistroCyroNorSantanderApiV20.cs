/*
 * Describes a bank's online collection-registration API for a settings screen and sends its token
 * and registration calls through an HTTP proxy rather than to the bank directly. The first class
 * returns fixed metadata: codes, production and test addresses, and which credential fields to
 * show and mask. The second class holds the credentials, token and environment for one use. It
 * wraps each outgoing call in a JSON envelope that the proxy forwards to the address in WsBaseUri.
 * WsBaseUri must therefore hold the address each call should reach. Token must be filled, normally
 * from the ObterToken result, before ExecutarRequisicao sends the bearer header.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoSantander.V10;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using RestSharp;
using System;
using System.Net;
using Newtonsoft.Json;
using MeldeVel.Infra.Tipos.Extensoes;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV20
{
    public class RegistroCyroNorSantanderApiV20 : IRegistroOnlineCobrancaApi
    {
        public RegistroCyroNorSantanderApiV20()
        {
            // Created here because the property has no setter, so callers always get an empty list
            // rather than null, even though HabilitaParametros is false.
            ParametrosApi = new List<IParametroApi>();
        }

        /// <summary>
        /// Combines the bank code from BancoCodigo with the API version, e.g. "033" and "V2.0".
        /// </summary>
        public string CodigoApi { get => "033_V2.0"; }

        public string DescricaoApi { get => "Santander CyroNor V2.0 - JSON"; }

        public string BancoCodigo { get => "033"; }

        public string Pais { get => "BR"; }

        public bool ExibirUriToken { get => true; }

        public string LabelUriToken { get => "URL do Token"; }

        public string UriToken { get => "https://trust-open.api.santander.com.br/auth/oauth/v2/token"; }

        public string UriTokenTeste { get => "https://trust-sandbox.api.santander.com.br/auth/oauth/v2/token"; }

        public bool ExibirUriRegistro { get => true; }

        public string LabelUriRegistro { get => "URL de Registro"; }

        public string UriRegistro { get => "https://trust-open.api.santander.com.br/collection_bill_management/v2"; }

        public string UriRegistroTeste { get => "https://trust-sandbox.api.santander.com.br/collection_bill_management/v2"; }

        public bool ExibirToken { get => true; }

        public string LabelToken { get => "Token"; }

        public bool HabilitaChaveAutenticacao1 { get => true; }

        /// <summary>
        /// Client Id and Client Secret are flagged as passwords for masking, while Workspace Id
        /// below is not.
        /// </summary>
        public bool ChaveAutenticacao1EhSenha { get => true; }

        public string LabelChaveAutenticacao1 { get => "Client Id"; }

        public bool HabilitaChaveAutenticacao2 { get => true; }

        public bool ChaveAutenticacao2EhSenha { get => true; }

        public string LabelChaveAutenticacao2 { get => "Client Secret"; }

        public bool HabilitaChaveAutenticacao3 { get => true; }

        public bool ChaveAutenticacao3EhSenha { get => false; }

        public string LabelChaveAutenticacao3 { get => "Workspace Id"; }

        public bool ExibirGravarValidadeToken { get => false; }

        public bool HabilitaCertificado { get => false; }

        public string LabelCertificado { get => "Certificado Digital"; }

        public bool HabilitaAtualizarCodigoDeBarras { get => true; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get => ModalidadeDeBoletoEnum.NaoDefinido; }

        public bool HabilitaParametros { get => false; }

        public List<IParametroApi> ParametrosApi { get; }
    }

    public class RegistroCyroNorSantanderComunicadorApiV20 : IRegistroOnlineCobrancaComunicador
    {
        public string WsBaseUri { get; set; }

        public string ChaveAutenticacao1 { get; set; }

        public string ChaveAutenticacao2 { get; set; }

        public string ChaveAutenticacao3 { get; set; }

        public DataFormat WsFormat { get => DataFormat.Json; }

        public string Token { get; set; }

        public string Identificador { get; set; }

        public X509Certificate2 Certificado { get; set; }

        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        /// <summary>
        /// TipoDeAmbiente Teste selects the staging proxy, and any other value selects the
        /// production proxy.
        /// </summary>
        private string UriProxy => this.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "https://proxy-webhook-stg.example/api/proxy/proxy" : "https://proxy-webhook.example/api/proxy/proxy";

        public List<IParametroApi> ParametrosApi { get; set; }

        public object ObterToken(object obj = null)
        {
            // This is a process-wide ServicePointManager setting, so it also covers later
            // connections such as those made by ExecutarRequisicao.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            RestClient client = new RestClient { BaseUrl = new Uri(this.UriProxy) };
            // The proxy is always called with POST, and the method to forward travels inside the
            // envelope.
            RestRequest request = new RestRequest(Method.POST);

            var clientId = this.ChaveAutenticacao1;
            var clientSecret = this.ChaveAutenticacao2;

            // These are client-credentials grant fields, and ChaveAutenticacao3 is not sent here.
            var parameters = new Dictionary<string, string>
            {
                { "grant_type", "client_credentials" },
                { "client_id", clientId },
                { "client_secret", clientSecret }
            };


            // SecurityProtocol is sent as the enum's integer value, so the proxy receives a number
            // rather than the name Tls12.
            var proxyData = new JsonObject
            {
                { "uri", WsBaseUri },
                { "method", Method.POST.ToString() },
                { "EmbeddedCertificate", true },
                { "Parameters", parameters },
                { "SecurityProtocol", SecurityProtocolType.Tls12.To<int>() }
            };

            // The proxy authorization value is rebuilt and attached on every call.
            var proxyAuthorizationToken = CryptoHelper.EncryptString("PROXY_AUTHORIZATION_KEY");
            proxyData.Add("AuthorizationProxy", proxyAuthorizationToken);

            request.AddJsonBody(proxyData);

            request.RequestFormat = this.WsFormat;

            IRestResponse response = client.Execute(request);

            // The proxy can return the JSON as a quoted, escaped string, and this strips that
            // layer, e.g. "{\"a\":1}" becomes {"a":1}; every backslash in the body is removed, not
            // only the escaping ones.
            var jsonDeserialization = response.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace("\\", "");

            // The result is either a TokenSantanderApi on status 200 or an error string holding
            // the numeric status and the cleaned body, so callers must test the type; any other
            // status, 201 included, gives the string.
            return response.StatusCode == HttpStatusCode.OK
                ? JsonConvert.DeserializeObject<TokenSantanderApi>(jsonDeserialization)
                : "Erro: na tentativa de obtenção do Token [" + response.StatusCode.To<int>() + " - " + jsonDeserialization + "]";
        }

        /// <summary>
        /// Returns the raw IRestResponse unparsed, leaving status checks and deserialization to the
        /// caller.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            RestClient client = new RestClient { BaseUrl = new Uri(this.UriProxy) };

            // complementoUrl is appended as-is with no separator added, so it must start with "/"
            // when WsBaseUri ends without one.
            string uri = string.IsNullOrEmpty(complementoUrl) ? this.WsBaseUri : this.WsBaseUri + complementoUrl;

            RestRequest request = new RestRequest { Method = Method.POST, RequestFormat = this.WsFormat };

            // The Client Id is also sent as the application key, and an unset Token still produces
            // the header "Bearer ".
            var headers = new Dictionary<string, string>{
                { "Authorization", $"Bearer {Token}" },
                { "X-Application-Key", this.ChaveAutenticacao1 }
            };

            var proxyData = new JsonObject
            {
                { "uri", uri },
                { "method", method.ToString() },
                { "headers", headers },
                { "EmbeddedCertificate", true },
                { "SecurityProtocol", SecurityProtocolType.Tls12.To<int>() }
            };

            var proxyAuthorizationToken = CryptoHelper.EncryptString("PROXY_AUTHORIZATION_KEY");
            proxyData.Add("AuthorizationProxy", proxyAuthorizationToken);

            // A null corpo, or one whose ToString is empty, sends no body, and the body is sent as
            // the text that ToString returns, so corpo must render as the JSON to forward.
            if (!String.IsNullOrEmpty(corpo?.ToString()))
            {
                proxyData.Add("body", corpo.ToString());
            }

            request.AddJsonBody(proxyData);

            request.RequestFormat = this.WsFormat;

            IRestResponse response = client.Execute(request);

            return response;
        }
    }
}
