/*
 * Sends JSON requests to the FitBank endpoint using HTTP Basic authentication built from the first
 * two authentication keys. Callers set WsBaseUri and the keys before calling ExecutarRequisicao,
 * which builds a new RestClient for each call and returns the RestSharp response as a plain
 * object. ObterToken returns null, and Token, Certificado, TipoDeAmbiente and ParametrosApi are
 * not read by the code here.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10
{
    public class PagamentoOnlineFitBankComunicadorV1 : IPagamentoOnlineComunicador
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
            return null;
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // With a null complementoUrl the base URI is used unchanged; a null WsBaseUri makes
            // Path.Combine throw.
            var client = new RestClient(Path.Combine(WsBaseUri, complementoUrl ?? ""));

            // Criação da requisição
            var request = new RestRequest()
            {
                Method = method,
                RequestFormat = WsFormat
            };

            var clienteId = ChaveAutenticacao1;
            var chaveSecreta = ChaveAutenticacao2;

            // For example, "abc" and "123" become "abc:123", encoded as "YWJjOjEyMw==". Null keys
            // interpolate as empty text, giving just ":".
            byte[] byt = System.Text.Encoding.UTF8.GetBytes($"{clienteId}:{chaveSecreta}");
            string base64Encoded = Convert.ToBase64String(byt);

            // Adiciona header de autenticação
            request.AddHeader("Authorization", $"Basic {base64Encoded}");
            request.AddHeader("Content-Type", "RAW");
            request.AddHeader("accept", "application/json");

            // Adiciona corpo da requisição
            request.AddJsonBody(corpo);
            request.RequestFormat = WsFormat;
            // The call is synchronous, and the response is returned without any status check, so
            // the caller has to inspect it.
            var resposta = client.Execute(request);

            return resposta;
        }

        private string ObterCorrelationId()
        {
            // Makes a new GUID string, applies the NoSimbols extension to it, and uppercases the
            // result.
            return Guid.NewGuid().ToString().NoSimbols().ToUpper();
        }
    }
}
