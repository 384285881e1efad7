/*
 * Sends one RestSharp request per call to the Nexxera VAN. Identificador, parsed as an integer,
 * chooses the kind of request: list files, request or perform a download, request or perform an
 * upload, or make a download available again. Every request sends ChaveAutenticacao1 in the
 * service-token header. The upload request also sends ChaveAutenticacao2 as the receiver, so both
 * keys must be set beforehand. No token exchange takes place.
 */
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.Nexxera.SkylineV10
{
    public class IntegracaoVanOnlineNexxeraComunicadorV1 : IIntegracaoVanOnlineComunicador
    {
        public string WsBaseUri { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        /// <summary>
        /// Fixed to JSON no matter how the instance is configured.
        /// </summary>
        public DataFormat WsFormat => DataFormat.Json;

        public string Token { get; set; }
        
        /// <summary>
        /// Holds the numeric kind of request as text, for example the enum value of ListaArquivos
        /// written as a number.
        /// </summary>
        public string Identificador { get; set; }

        public X509Certificate2 Certificado { get; set; }

        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        /// <summary>
        /// Returns an empty placeholder object, because authentication relies only on the header
        /// key.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            return new object();
        }

        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // Casting an int to an enum does not check the value. A number outside
            // EnumTipoRequisicaoVanNexxera matches no case and falls through to the empty object
            // returned at the end.
            var codigo = (EnumTipoRequisicaoVanNexxera)Identificador.To<int>();
            object resposta = new object();
            RestClient clientRequest;
            RestRequest restRequest;
            string url;
            var jsonObject = new JsonObject();

            //Procurar novos arquivos
            switch (codigo)
            {
                case EnumTipoRequisicaoVanNexxera.ListaArquivos:
                    url = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
                    clientRequest = new RestClient(url);
                    restRequest = new RestRequest(method);
                    restRequest.AddHeader("service-token", ChaveAutenticacao1);
                    restRequest.AddHeader("Content-Type", "application/json");
                    // Returns RestSharp's response object. HTTP error statuses and transport
                    // failures are reported inside that object, not thrown, so the caller must
                    // check the status.
                    return clientRequest.Execute(restRequest);

                //Solicitar Downloads
                case EnumTipoRequisicaoVanNexxera.SolicitarDownloads:
                    url = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
                    clientRequest = new RestClient(url);
                    restRequest = new RestRequest(method);
                    restRequest.AddHeader("service-token", ChaveAutenticacao1);
                    restRequest.AddHeader("Content-Type", "application/json");
                    // Sends the body as {"filename": value}. A null corpo throws
                    // NullReferenceException here.
                    jsonObject = new JsonObject { { "filename", corpo.ToString() } };
                    restRequest.AddJsonBody(jsonObject);
                    return clientRequest.Execute(restRequest);

                //Realizar Downloads
                case EnumTipoRequisicaoVanNexxera.RealizarDownloads:
                    // The perform cases use complementoUrl as the whole address and ignore
                    // WsBaseUri, so the caller must pass an absolute URL.
                    url = complementoUrl;
                    clientRequest = new RestClient(url);
                    restRequest = new RestRequest(method);
                    restRequest.AddHeader("service-token", ChaveAutenticacao1);
                    restRequest.AddHeader("Content-Type", "multipart/form-data");
                    return clientRequest.Execute(restRequest);

                //Solicitar uploads
                case EnumTipoRequisicaoVanNexxera.SolicitarUpload:
                    url = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
                    clientRequest = new RestClient(url);
                    restRequest = new RestRequest(method);
                    restRequest.AddHeader("service-token", ChaveAutenticacao1);
                    restRequest.AddHeader("Content-Type", "application/json");
                    // The only body field is the receiver, taken from ChaveAutenticacao2. No file
                    // data is sent at this step.
                    jsonObject.Add("receiver", ChaveAutenticacao2);
                    restRequest.AddJsonBody(jsonObject);
                    return clientRequest.Execute(restRequest);

                //Realizar Uploads
                case EnumTipoRequisicaoVanNexxera.RealizarUpload:
                    url = complementoUrl;
                    clientRequest = new RestClient(url);
                    restRequest = new RestRequest(method);
                    restRequest.AddHeader("service-token", ChaveAutenticacao1);
                    restRequest.AddHeader("Content-Type", "multipart/form-data");
                    // Treats corpo as a local file path. RestSharp reads that file and sends it
                    // under the form field named files.
                    restRequest.AddFile("files", corpo.ToString());
                    return clientRequest.Execute(restRequest);

                //Redisponibilizar Download
                case EnumTipoRequisicaoVanNexxera.RedisponibilizarDownload:
                    url = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
                    clientRequest = new RestClient(url);
                    restRequest = new RestRequest(method);
                    restRequest.AddHeader("service-token", ChaveAutenticacao1);
                    restRequest.AddHeader("Content-Type", "application/json");
                    // Sends whatever object is passed in corpo, serialized as the JSON body with
                    // no wrapping.
                    restRequest.AddJsonBody(corpo);
                    return clientRequest.Execute(restRequest);
            }

            // Reached only when no case matched. The result is then a bare object, not a RestSharp
            // response.
            return resposta;
        }
    }
}
