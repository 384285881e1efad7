/*
 * Describes an API variant through fixed settings and carries out its HTTP calls. The API class
 * exposes constant codes, labels, endpoint addresses and which credential slots and certificate a
 * settings screen should enable. The communicator first obtains a token with mutual-TLS client
 * credentials, then sends JSON requests that carry that token and a fresh correlation id. Both
 * calls read the same WsBaseUri, so the caller must point it at the token endpoint before
 * ObterToken and at the registration endpoint before ExecutarRequisicao.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Deserializers;
using System.Net;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV20BC
{
    public class RegistroCyroNorItauApiV20Bc : IRegistroOnlineCobrancaApi, IProcessoOnlineApi
    {
        /// <summary>
        /// The list instance is created once and has no setter, so callers add parameters to this
        /// list rather than replace it.
        /// </summary>
        public RegistroCyroNorItauApiV20Bc()
        {
            this.ParametrosApi = new List<IParametroApi>();
        }
        
        public string CodigoApi { get => "341_V2.0_BC"; }
        public string DescricaoApi { get => "Itau CyroNor V2.0 Com BoleCode - JSON"; }
        public string BancoCodigo { get => "341"; }
        public string Pais { get => "BR"; }
        public bool ExibirUriToken { get => true; }
        public string LabelUriToken { get => "URL do Token"; }
        /// <summary>
        /// Test and production addresses are identical for both token and registration, so
        /// switching environment changes no endpoint.
        /// </summary>
        public string UriToken { get => "https://sts.itau.com.br/api/oauth/token"; }
        public string UriTokenTeste { get => "https://sts.itau.com.br/api/oauth/token"; }
        public bool ExibirUriRegistro { get => true; }
        public string LabelUriRegistro { get => "URL de Registro"; }
        public string UriRegistro { get => "https://secure.api.itau/pix_recebimentos_conciliacoes/v2"; }
        public string UriRegistroTeste { get => "https://secure.api.itau/pix_recebimentos_conciliacoes/v2"; }
        public bool ExibirToken { get => true; }
        public string LabelToken { get => "Token"; }
        /// <summary>
        /// Only credential slots 1 and 3 are enabled, matching the client id and secret that
        /// ObterToken reads; slot 2 is never used.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get => true; }
        public bool ChaveAutenticacao1EhSenha { get => true; }
        public string LabelChaveAutenticacao1 { get => "Cliente ID"; }
        public bool HabilitaChaveAutenticacao2 { get => false; }
        public bool ChaveAutenticacao2EhSenha { get => false; }
        public string LabelChaveAutenticacao2 { get => ""; }
        public bool HabilitaChaveAutenticacao3 { get => true; }
        public bool ChaveAutenticacao3EhSenha { get => true; }
        public string LabelChaveAutenticacao3 { get => "Chave Secreta"; }
        public bool ExibirGravarValidadeToken { get => true; }
        public bool HabilitaCertificado { get => true; }
        public string LabelCertificado { get => "Certificado Digital"; }
        public bool HabilitaAtualizarCodigoDeBarras { get => false; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get => ModalidadeDeBoletoEnum.NaoDefinido; }
        public bool HabilitaParametros { get => true; }
        public List<IParametroApi> ParametrosApi { get; }
    }


    /// <summary>
    /// Stateful communicator: its credentials, certificate, base URI and token must be set before
    /// calling either method.
    /// </summary>
    public class RegistroCyroNorItauComunicadorV20Bc : IRegistroOnlineCobrancaComunicador, IProcessoOnlineComunicador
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
        public List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// Returns either an error string or a deserialized TokenItauApi, so callers must test the
        /// runtime type before use.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            var client = new RestClient(this.WsBaseUri);
            client.ClientCertificates = new X509Certificate2Collection();
            var request = new RestRequest(Method.POST);

            // The client certificate is attached to every call; a null Certificado leaves the
            // mutual-TLS handshake without one.
            client.ClientCertificates.Add(this.Certificado);

            var client_id    = this.ChaveAutenticacao1;
            var client_secret = this.ChaveAutenticacao3;

            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // The three AddObject calls contribute grant_type, client_id and client_secret as
            // separate parameters of the form body.
            request.AddObject(new { grant_type = "client_credentials" });
            request.AddObject(new { client_id });
            request.AddObject(new { client_secret });

            request.RequestFormat = WsFormat;

            IRestResponse result = client.Execute(request);

            // Any status other than 200 yields text with the numeric status and the cleaned
            // response body, with double quotes replaced by spaces.
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
                return string.Format("Erro: na tentativa de obtenção do Token [{0} - {1}]", result.StatusCode.To<int>(), result.Content.NoSimbols().Replace("\"", " "));

            var jsonDeserializer = new JsonDeserializer();
            var returnResult = jsonDeserializer.Deserialize<TokenItauApi>(result);

            return returnResult;
        }

        /// <summary>
        /// Sends corpo as JSON to the base URI, optionally extended by complementoUrl, and returns
        /// the raw response without checking its status.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // An empty or null complement targets WsBaseUri itself.
            var uri = string.IsNullOrEmpty(complementoUrl) ? this.WsBaseUri : Path.Combine(this.WsBaseUri, complementoUrl);
            var client = new RestClient(uri);
            client.ClientCertificates = new X509Certificate2Collection();
            client.ClientCertificates.Add(this.Certificado);
            var request = new RestRequest();
            request.Method = method;
            request.RequestFormat = DataFormat.Json;

            // A new id is generated per request, so retries carry different correlation ids.
            var correlationId = ObterCorrelationId();

            // Token is sent verbatim, so any scheme prefix it needs must already be part of the
            // stored value.
            request.AddHeader("Authorization", this.Token);
            request.AddHeader("x-correlationID", correlationId);
            request.AddHeader("Accept", "application/json");
            request.AddHeader("Content-Type", "RAW");
            request.AddJsonBody(corpo);

            var retornoRequest = client.Execute(request);
            
            return retornoRequest;
        }

        /// <summary>
        /// Builds an uppercased id from a new GUID string passed through NoSimbols.
        /// </summary>
        private string ObterCorrelationId()
        {
            return Guid.NewGuid().ToString().NoSimbols().ToUpper();
        }
    }
}
