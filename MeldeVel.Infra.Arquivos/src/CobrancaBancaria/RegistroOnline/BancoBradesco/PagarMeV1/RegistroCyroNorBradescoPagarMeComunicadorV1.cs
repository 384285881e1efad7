/*
 * Sends HTTP requests for the layout with RestSharp, always as JSON, building a new client on each
 * call from WsBaseUri plus an optional suffix. Callers must set WsBaseUri before calling
 * ExecutarRequisicao. The keys, token, certificate, environment and parameters are stored here but
 * not read by either method.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.PagarMeV1
{
    public class RegistroCyroNorBradescoPagarMeComunicadorV1: IRegistroOnlineCobrancaComunicador
    {
        #region Propriedades Obrigatórias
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
        #endregion Propriedades Obrigatórias

        public object ObterToken(object obj = null)
        {
            throw new NotImplementedException("Metodo Não implementado para esse Layout");
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // The suffix is appended with no separator, so a base ending in "transactions" plus
            // "/42" gives "transactions/42"; a null or empty suffix keeps the base alone.
            var uri = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri :
                WsBaseUri + complementoUrl;
            RestClient cliente = new RestClient(uri);
            
            var requisicao = new RestRequest
            {
                Method = method,
                RequestFormat = WsFormat
            };

            // GET requests carry no body, so corpo is ignored for them.
            if (method != Method.GET)
                requisicao.AddBody(corpo);

            // The raw RestSharp response is returned as object, so callers must cast it and check
            // its status themselves.
            var response = cliente.Execute(requisicao);
            return response;
        }

    }
}
