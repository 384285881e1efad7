/*
 * Performs the HTTP calls for the Tornevio API with RestSharp, attaching the client certificate to
 * each one. ObterToken posts a client-credentials form and returns either a token object or an
 * error object, so callers must check the returned type. ExecutarRequisicao sends a JSON request
 * with the stored Token as bearer and returns the raw response without deserializing it. Both
 * methods use WsBaseUri, so it must point to the token address for ObterToken and to the API
 * address for ExecutarRequisicao. Token must be filled from the token reply in between.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoTornevio.ApiV20
{
    /// <summary>
    /// Sends requests to the Tornevio API over a client certificate; Certificado must be set before
    /// either call.
    /// </summary>
    public class RegistroCyroNorTornevioComunicadorV20 : IRegistroOnlineCobrancaComunicador
    {
        /// <summary>
        /// Sent as the scope field. OAuth scopes are separated by single spaces, so each entry must
        /// itself contain no space.
        /// </summary>
        private const string Escopo = "cobranca_boletos_consultar cobranca_boletos_incluir cobranca_boletos_prorrogacoes_data_vencimento cobranca_boletos_pagador cobranca_boletos_segunda_via cobranca_boletos_baixa cobranca_boletos_pix";

        public string WsBaseUri { get; set; }
        /// <summary>
        /// Sent as client_id in the token form and as the x-tornevio-clientid header on every other
        /// request.
        /// </summary>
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
        /// Returns RetornoErroTornevioApiV20 for any status other than 200 OK. That includes a
        /// failed connection, whose status is 0. Otherwise it returns TokenTornevioApiV20.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            // Configurando o Client do Request
            var client = new RestClient(this.WsBaseUri)
            {
                ClientCertificates = new X509Certificate2Collection(this.Certificado)
            };

            // Configurando a requisição
            var wsRequest = new RestRequest(Method.POST);
            wsRequest.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // With POST and no body set, RestSharp sends these parameters as the form-encoded
            // body.
            wsRequest.AddParameter("grant_type", "client_credentials");
            wsRequest.AddParameter("client_id", this.ChaveAutenticacao1);
            wsRequest.AddParameter("scope", Escopo);
            wsRequest.RequestFormat = this.WsFormat;


            // Executando o request e tratando a resposta
            var response = client.Execute(wsRequest);
            if (response.StatusCode != HttpStatusCode.OK)
                return new JsonDeserializer().Deserialize<RetornoErroTornevioApiV20>(response);

            return new JsonDeserializer().Deserialize<TokenTornevioApiV20>(response);
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // A null or empty complement keeps the base address. Otherwise the complement is
            // appended as is with no separator added, so ".../v2" plus "/x" gives ".../v2/x",
            // while "x" would give ".../v2x".
            var url = string.IsNullOrEmpty(complementoUrl)
                ? this.WsBaseUri
                : this.WsBaseUri + complementoUrl;

            var client = new RestClient(url)
            {
                ClientCertificates = new X509Certificate2Collection(this.Certificado)
            };
            var wsRequest = new RestRequest(method) { RequestFormat = this.WsFormat };
            wsRequest.AddHeader("Content-Type", "application/json");
            wsRequest.AddHeader("x-tornevio-clientid", ChaveAutenticacao1);
            // If Token is null, the header reads "Bearer " with nothing after it, so the token
            // must be fetched and stored first.
            wsRequest.AddHeader("Authorization", "Bearer " + this.Token);
            wsRequest.AddHeader("Accept", "application/json");

            // A null body sends no payload, for example on a GET.
            if (corpo != null)
                wsRequest.AddJsonBody(corpo);

            // There is no status check here: a failure status comes back as an ordinary response
            // for the caller to examine.
            var response = client.Execute(wsRequest);
            return response;
        }


    }
}
