/*
 * Performs the HTTP side of Itaú boleto registration through RestSharp. ObterToken exchanges the
 * client credentials for an OAuth token, and ExecutarRequisicao sends an authenticated JSON
 * request. Both methods read settings the caller must assign first: WsBaseUri, the keys and
 * Certificado, plus Token for requests. Each method builds its client from WsBaseUri, so that
 * property must hold the token URL before ObterToken and the registration URL before
 * ExecutarRequisicao.
 */
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using RestSharp;
using RestSharp.Deserializers;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV20
{
    public class RegistroCyroNorItauComunicadorV20 : IRegistroOnlineCobrancaComunicador, IProcessoOnlineComunicador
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

        public object ObterToken(object obj = null)
        {
            RestClient clientHttp = new RestClient(WsBaseUri);
            RestRequest request = new RestRequest(Method.POST);
            clientHttp.ClientCertificates = new X509Certificate2Collection();
            clientHttp.ClientCertificates.Add(Certificado);

            // Key 1 holds the client ID and key 3 the secret, and key 2 is not read anywhere in
            // this class.
            string clientId = ChaveAutenticacao1;
            string clientSecret = ChaveAutenticacao3;

            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // Each credential is added as its own object, so each becomes a separate form
            // parameter next to the grant type.
            request.AddObject(new { grant_type = "client_credentials" });
            request.AddObject(new { client_id = clientId });
            request.AddObject(new { client_secret = clientSecret });
            
            request.RequestFormat = WsFormat;
            IRestResponse httpResponse = clientHttp.Execute(request);

            object ret;

            // Only HTTP 200 counts as success. The caller gets either an error string or a
            // TokenItauApi and must check the runtime type. For example, a 401 yields "Erro: na
            // tentativa de obtenção do Token [401 - …]", with the body passed through NoSimbols
            // and any double quotes turned into spaces.
            if (httpResponse.StatusCode != HttpStatusCode.OK)
            {
                ret = $"Erro: na tentativa de obtenção do Token [{httpResponse.StatusCode.To<int>()} - {httpResponse.Content.NoSimbols().Replace("\"", " ")}]";
            }                
            else
            {
                JsonDeserializer deserializador = new JsonDeserializer();
                ret = deserializador.Deserialize<TokenItauApi>(httpResponse);
            }            
            return ret;
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            string uri = string.IsNullOrEmpty(complementoUrl)
                ? WsBaseUri
                : WsBaseUri + complementoUrl;

            RestClient clientHttp = new RestClient(uri);
            clientHttp.ClientCertificates = new X509Certificate2Collection();
            clientHttp.ClientCertificates.Add(Certificado);

            RestRequest request = new RestRequest
            {
                Method = method,
                RequestFormat = DataFormat.Json
            };
            string correlationId = ObterCorrelationId();
            // Campos de Autenticação
            request.AddHeader("x-itau-apikey", ChaveAutenticacao1);
            // The Token value is sent verbatim as the Authorization header, and nothing is
            // prepended to it here.
            request.AddHeader("Authorization", Token);
            // A single fresh identifier per request fills both the correlation header and the flow
            // header.
            request.AddHeader("x-correlationID", correlationId);
            request.AddHeader("x-itau-flowID", correlationId);

            request.AddHeader("Content-Type", "RAW");

            // corpo must be a SimpleJson.JsonObject, because any other type makes this cast throw.
            // An object with no fields sends the request without a body.
            if (((SimpleJson.JsonObject)corpo).Count > 0)
                request.AddJsonBody(corpo);

            IRestResponse httpResponse = clientHttp.Execute(request);
            // The raw response is returned without checking its status, so status handling is left
            // to the caller.
            return httpResponse;
        }
#region Métodos Internos
        /// <summary>
        /// Builds a new value on each call by passing a Guid string through NoSimbols and
        /// upper-casing it.
        /// </summary>
        private string ObterCorrelationId()
        {
            return System.Guid.NewGuid().ToString().NoSimbols().ToUpper();
        }        
#endregion
    }
}
