/*
 * Talks to a bank HTTPS API using a client certificate. ObterToken posts client credentials to
 * WsBaseUri and returns either the parsed token or an error message. ExecutarRequisicao sends a
 * JSON request with whatever Token holds and a new correlation id, and returns the raw response.
 * ObterToken does not set Token itself, so the caller must store the token there before calling
 * ExecutarRequisicao.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json.Converters;
using RestSharp;
using RestSharp.Deserializers;



namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.PixV20
{
    public class RegistroOnlinePixItauComunicadorV20 : IRegistroOnlineCobrancaComunicador
    {
        public string WsBaseUri { get; set; }

        public string ChaveAutenticacao1 { get; set; }

        public string ChaveAutenticacao2 { get; set; }

        public string ChaveAutenticacao3 { get; set; }

        /// <summary>
        /// Fixed to JSON; ObterToken uses it as its request format.
        /// </summary>
        public DataFormat WsFormat
        {
            get
            {
                return DataFormat.Json;
            }
        }

        public string Token { get; set; }

        public string Identificador { get; set; }

        public X509Certificate2 Certificado { get; set; }

        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        public List<IParametroApi> ParametrosApi { get; set; }


        /// <summary>
        /// The result is either a TokenItauApi or, for any status other than 200, a string such as
        /// "Erro: ... [401 - body]" with quotes replaced by spaces, so callers must check its type.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            var client = new RestClient(WsBaseUri)
            {
                ClientCertificates = new X509Certificate2Collection()
            };


            var restRequest = new RestRequest(Method.POST);
            client.ClientCertificates.Add(Certificado);

            string string1 = ChaveAutenticacao1;
            string string3 = ChaveAutenticacao3;

            // Keys 1 and 3 are joined with a colon, encoded as UTF-8, then Base64-encoded; for
            // example "a:b" becomes "YTpi".
            string key = string1 + ":" + string3;
            var encodstring = System.Text.Encoding.UTF8;
            string credentials = Convert.ToBase64String(encodstring.GetBytes(key));

            restRequest.AddHeader("Authorization", credentials);
            restRequest.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            // Each call adds one anonymous object's property as a request parameter, giving the
            // grant_type, client_id and client_secret fields.
            restRequest.AddObject(new { grant_type = "client_credentials" });
            restRequest.AddObject(new { client_id = string1 });
            restRequest.AddObject(new { client_secret = string3 });

            restRequest.RequestFormat = this.WsFormat;

            var result = client.Execute(restRequest);

            if (result.StatusCode != System.Net.HttpStatusCode.OK)
                return string.Format("Erro: na tentativa de obtenção do Token [{0} - {1}]", result.StatusCode.To<int>(), result.Content.NoSimbols().Replace("\"", " "));

            var tokenStructure = new JsonDeserializer().Deserialize<TokenItauApi>(result);

            return tokenStructure;
        }

        /// <summary>
        /// The response is returned without checking its status, so the caller must interpret
        /// success or failure.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl)
        {
            // A null or empty complement targets the base URI alone.
            string fullUrlBase = string.IsNullOrEmpty(complementoUrl) ? this.WsBaseUri : System.IO.Path.Combine(this.WsBaseUri, complementoUrl);

            var client = new RestClient(fullUrlBase)
            {
                ClientCertificates = new X509Certificate2Collection()
            };
            client.ClientCertificates.Add(this.Certificado);

            var request = new RestRequest()
            {
                Method = method,
                RequestFormat = DataFormat.Json
            };

            // Each call gets its own correlation id.
            string correlationTransacao = ObterCorrelationId();

            request.AddHeader("Authorization", this.Token);
            request.AddHeader("x-correlationID", correlationTransacao);
            request.AddHeader("Content-Type", "RAW");
            request.AddJsonBody(corpo);

            var response = client.Execute(request);


            return response;
        }

        /// <summary>
        /// A fresh GUID string, passed through NoSimbols and upper-cased.
        /// </summary>
        private string ObterCorrelationId()
        {
            return Guid.NewGuid().ToString().NoSimbols().ToUpper();
        }
    }
}
