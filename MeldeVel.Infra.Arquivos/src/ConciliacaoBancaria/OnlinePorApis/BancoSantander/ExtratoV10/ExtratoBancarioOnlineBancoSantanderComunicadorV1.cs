/*
 * Performs the HTTP side of the statement API with RestSharp: ObterToken runs an OAuth
 * client-credentials grant, and ExecutarRequisicao sends authenticated calls. Both build a fresh
 * RestClient on WsBaseUri and attach Certificado as a client certificate. WsBaseUri must therefore
 * point at the token endpoint before ObterToken and at the data base address before
 * ExecutarRequisicao, and Token must be filled from the token result in between.
 */
using System;
using System.Collections.Generic;
using System.Net;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp.Deserializers;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10.Retorno;
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10
{
    public class ExtratoBancarioOnlineBancoSantanderComunicadorV1 : IExtratoBancarioOnlineComunicador
    {
        public string WsBaseUri { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }

        public DataFormat WsFormat { get { return DataFormat.Json; } }

        public string Token { get; set; }

        public string Identificador { get; set; }

        public X509Certificate2 Certificado { get; set; }

        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        public List<IParametroApi> ParametrosApi { get; set; }
        public List<ContasApi> ContasApi { get; set; }

        /// <summary>
        /// The return type is object: an error model when the status isn't 200 OK, otherwise the
        /// token model, so callers must check the runtime type before reading it.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            var clientid = ChaveAutenticacao1;
            var clientSecret = ChaveAutenticacao2;
            var restClient = new RestClient(WsBaseUri)
            {
                ClientCertificates = new X509Certificate2Collection()
            };
            restClient.ClientCertificates.Add(Certificado);

            // The client id, secret and grant type go as form fields, matching the form-urlencoded
            // header, and no Authorization header is sent on this call.
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddObject(new GrantClientId<string>(clientid));
            request.AddObject(new GrantSecret<string>(clientSecret));
            request.AddObject(new GrantType<string>("client_credentials"));
            request.RequestFormat = WsFormat;

            var restResponse = restClient.Execute(request);
            if (restResponse.StatusCode != HttpStatusCode.OK)
                return new JsonDeserializer().Deserialize<ErroResponseBancoSantanderExtratoApiV1>(restResponse);
            return new JsonDeserializer().Deserialize<TokenBancoSantanderExtratoV1>(restResponse);
        }

        /// <summary>
        /// complementoUrl is appended verbatim with no separator, so base/v1 plus "/accounts" gives
        /// base/v1/accounts while "accounts" would give base/v1accounts. A null or empty complement
        /// uses the base alone.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var resourceUrl = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;

            var clientid = ChaveAutenticacao1;

            var restClient = new RestClient(resourceUrl)
            {
                ClientCertificates = new X509Certificate2Collection()
            };
            restClient.ClientCertificates.Add(Certificado);
            var request = new RestRequest(method);
           
            // The client id doubles as the application key header. Token is sent as a bearer token
            // exactly as stored, so an expired or empty token only shows up in the response.
            request.AddHeader("X-Application-Key", clientid);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Bearer " + Token);
            if (corpo != null)
                request.AddJsonBody(corpo);

            // The raw response is returned without checking its status, and interpreting success
            // or errors is left to the caller.
            var restResponse = restClient.Execute(request);

            return restResponse;
        }
    }
}
