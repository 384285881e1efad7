/*
 * Sends this bank's HTTP requests through RestSharp and turns each response into a typed result
 * object. ObterToken posts the credentials as a form to WsBaseUri and returns a token object or an
 * error object. ExecutarRequisicao sends a JSON body with Token in the Authorization header and
 * maps the status code to a success or error object. WsBaseUri, the three keys and Token are plain
 * properties that the caller sets before each call, so the same instance can hit the token address
 * and then the registration address. Both methods return object, so callers tell results apart by
 * testing the type.
 */
using System.Collections.Generic;
using System.Net;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSafra.ApiV20.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSafra.ApiV20
{
    public class RegistroCyroNorBancoSafraComunicadorV2 : IRegistroOnlineCobrancaComunicador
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

        /// <summary>
        /// The credentials travel in the token request's form body with the password grant; the
        /// argument is not used. A non-200 status yields an error object, and 200 yields the token.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            var clientId = ChaveAutenticacao1;
            var username = ChaveAutenticacao2;
            var password = ChaveAutenticacao3;
            // WsBaseUri must already point at the token address here, because the request adds no
            // resource path.
            var restClient = new RestClient(WsBaseUri); //2.0
            var restRequest = new RestRequest(Method.POST);
            restRequest.AddParameter("client_id", clientId);
            restRequest.AddParameter("username", username);
            restRequest.AddParameter("password", password);
            restRequest.AddParameter("refresh_token", string.Empty);
            restRequest.AddParameter("grant_type", "password");
            restRequest.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            restRequest.RequestFormat = WsFormat;
            IRestResponse restResponse = restClient.Execute(restRequest);

            return restResponse.StatusCode != HttpStatusCode.OK
                ? new JsonDeserializer().Deserialize<RetornoErroBancoSafraApiV2>(restResponse)
                : new JsonDeserializer().Deserialize<TokenBancoSafraApiV2>(restResponse);
        }

        /// <summary>
        /// A null complementoUrl becomes an empty resource, so the request goes to WsBaseUri
        /// itself.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var safraCorrelationId = "41fa65a3-1a71-4437-a169-5bd209eb2d3a";
            var restClient = new RestClient(WsBaseUri);
            var restRequest = new RestRequest(complementoUrl ?? string.Empty, method) { RequestFormat = WsFormat };
            restRequest.AddHeader("Safra-Correlation-ID", safraCorrelationId);
            // Token is sent exactly as stored, so any scheme prefix the server expects must
            // already be part of it.
            restRequest.AddHeader("Authorization", Token);
            restRequest.AddHeader("Content-Type", "application/json");
            restRequest.AddBody(corpo);
            IRestResponse restResponse = restClient.Execute(restRequest);

            // 200 and 201 give the success type, and every other status gives the error type with
            // codigo set to the status number. For example, a 404 falls to the default branch with
            // codigo "404". A response with no HTTP status casts to 0 and also lands there.
            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201:
                    return new JsonDeserializer().Deserialize<RetornoSucessoBancoSafraApiV2>(restResponse);
                case 400:
                case 403:
                    var retornoErro = new JsonDeserializer().Deserialize<RetornoErroBancoSafraApiV2>(restResponse);
                    retornoErro.codigo = ((int)restResponse.StatusCode).ToString();
                    return retornoErro;
                case 401:
                    var retornoErroToken = new JsonDeserializer().Deserialize<RetornoErroBancoSafraApiV2>(restResponse);
                    // Only a 401 sets ErroToken, which lets a caller tell a rejected token apart
                    // from other errors.
                    retornoErroToken.ErroToken = true;
                    retornoErroToken.codigo = ((int)restResponse.StatusCode).ToString();
                    return retornoErroToken;
                default:
                    var retornoErroDefault = new JsonDeserializer().Deserialize<RetornoErroBancoSafraApiV2>(restResponse);
                    retornoErroDefault.codigo = ((int)restResponse.StatusCode).ToString();
                    return retornoErroDefault;
            }
        }
    }
}
