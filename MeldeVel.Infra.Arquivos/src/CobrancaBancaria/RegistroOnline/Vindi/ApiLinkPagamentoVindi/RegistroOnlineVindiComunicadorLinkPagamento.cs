/*
 * Sends requests to the payment-link API through RestSharp, using HTTP Basic authentication built
 * from ChaveAutenticacao1 alone. Callers must set WsBaseUri, ChaveAutenticacao1 and ParametrosApi
 * before calling ExecutarRequisicao. That method joins the base URI with a path suffix, sends the
 * body as JSON, and returns the raw response as an object. If a parameter flagged EhCredenciar is
 * present, the call goes through CredenciarEConsultarEstabelecimento, which builds an equivalent
 * request. ObterToken always throws.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Vindi.ApiLinkPagamentoVindi
{
    public class RegistroOnlineVindiComunicadorLinkPagamento : IRegistroOnlineCobrancaComunicador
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
            throw new Exception("Método não implementado para esse banco");
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl)
        {
            // The key is UTF-8 encoded and then Base64 encoded with no "user:" prefix. For
            // example, the key "abc" gives the header "Basic YWJj". A null key makes GetBytes
            // throw.
            var asciiBytes = System.Text.Encoding.UTF8;
            var key = ChaveAutenticacao1;
            var base64 = Convert.ToBase64String(asciiBytes.GetBytes(key));

            // Takes the first parameter whose EhCredenciar is true; if none is found, the null
            // result falls back to false. A null ParametrosApi throws here.
            var isCredenciar = this.ParametrosApi
                .FirstOrDefault(x => x.EhCredenciar)?.EhCredenciar ?? false;

            // The non-short-circuit & evaluates both sides, but isCredenciar can only be true when
            // the list is non-empty.
            if (this.ParametrosApi.Any() & isCredenciar)
            {
                object responseSucesso = CredenciarEConsultarEstabelecimento(method, corpo, complementoUrl, base64);
                return responseSucesso;
            }

            // A null suffix leaves the base URI unchanged. Path.Combine inserts the platform's
            // directory separator, and a suffix that starts with a separator replaces the base
            // entirely.
            var client = new RestClient(Path.Combine(this.WsBaseUri, complementoUrl ?? ""));

            var request = new RestRequest()
            {
                Method = method,
                RequestFormat = WsFormat,
            };
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Basic " + base64);
            request.AddJsonBody(corpo);

            // The call is synchronous and the response is returned without being checked, so
            // callers must inspect its status and content.
            var response = client.Execute(request);

            return response;
        }

        private object CredenciarEConsultarEstabelecimento(Method method, object corpo, string complementoUrl, string headerValue)
        {
            var client = new RestClient(Path.Combine(this.WsBaseUri, complementoUrl ?? ""));

            var request = new RestRequest()
            {
                Method = method,
                RequestFormat = WsFormat,
            };


            // The headers are added in the opposite order from ExecutarRequisicao, which makes no
            // difference to the request sent.
            request.AddHeader("Authorization", "Basic " + headerValue);
            request.AddHeader("Content-Type", "application/json");
            request.AddJsonBody(corpo);

            var credenciaResponse = client.Execute(request);

            return credenciaResponse;
        }
    }
}
