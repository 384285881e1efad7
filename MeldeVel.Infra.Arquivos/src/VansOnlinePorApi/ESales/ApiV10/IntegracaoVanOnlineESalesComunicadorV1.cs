/*
 * Sends HTTP requests to a REST API through RestSharp, either to obtain a token or to run one of
 * four file operations. ObterToken posts the first two credential properties as JSON and returns
 * either an error string or a deserialized TokenVanESales. ExecutarRequisicao picks the operation
 * from the numeric value in Identificador and sends the Token property as a bearer token. Neither
 * method sets Token, so the caller assigns it between the two calls. Each call builds a new client
 * and request, so no connection state is kept between calls.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using System.IO;
using System.Net;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.ESales.ApiV10
{

    public class IntegracaoVanOnlineESalesComunicadorV1 : IIntegracaoVanOnlineComunicador
    {
        public string WsBaseUri
        { get; set; }
        public string ChaveAutenticacao1
        { get; set; }
        public string ChaveAutenticacao2
        { get; set; }
        public string ChaveAutenticacao3
        { get; set; }
        public DataFormat WsFormat => DataFormat.Json;
        public string Token
        { get; set; }
        public string Identificador
        { get; set; }
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado
        { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente 
        { get; set; }

        /// <summary>
        /// The obj argument is ignored, and the post goes to WsBaseUri with no path added. Callers
        /// must check the runtime type of the result, because a failure returns a string and a
        /// success returns a TokenVanESales.
        /// </summary>
        public dynamic ObterToken(dynamic obj = null)
        {
            var conteudo = new JsonObject()
            {
                { "clientId", ChaveAutenticacao1 }
                , { "clientSecret", ChaveAutenticacao2 }
            };

            var client = new RestClient(WsBaseUri);
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddJsonBody(conteudo);
            request.RequestFormat = WsFormat;

            var retorno = client.Execute(request);

            // The condition reduces to "status not OK and body not empty". A 401 with a body uses
            // the cleaned body. A failed connection with an empty body falls back to ErrorMessage.
            // When the status is OK the value is computed but never used.
            var mensagem = !(retorno.StatusCode == HttpStatusCode.OK || string.IsNullOrEmpty(retorno.Content.NoSimbols())) ? retorno.Content.NoSimbols() : retorno.ErrorMessage.NoSimbols();

            // On failure the message carries the numeric status, for example "[401 - ...]".
            object resposta = retorno.StatusCode != HttpStatusCode.OK ? (object)string.Format("Erro: na tentativa de obtenção do Token [{0} - {1}]", retorno.StatusCode.To<int>(), mensagem) : new JsonDeserializer().Deserialize<TokenVanESales>(retorno);

            return resposta;
        }

        public dynamic ExecutarRequisicao(Method method, dynamic corpo, string complementoUrl = null)
        {
            // Identificador must hold an integer string. A value that matches no case below skips
            // the switch and returns the empty placeholder.
            var tipoDeRequisicao = (EnumTipoRequisicaoVanESales)Identificador.To<int>();

            dynamic resultado = new object();

            switch (tipoDeRequisicao)
            {
                case EnumTipoRequisicaoVanESales.UploadDeArquivos:
                    var wsUrl = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;

                    var clientUpload = new RestClient(wsUrl);
                    var requestUpload = new RestRequest(method);


                    // Here corpo is a local file path, and the whole file is read into memory
                    // before sending.
                    var fileBytes = File.ReadAllBytes(corpo.ToString());
                    var fileLength = fileBytes.Length.ToString();

                    requestUpload.AddHeader("Authorization", "Bearer " + Token);
                    requestUpload.AddHeader("Accept", "application/json");
                    requestUpload.AddHeader("Content-Length", fileLength);
                    // ChaveAutenticacao3 is sent as the file name of the multipart part named
                    // "file".
                    requestUpload.AddFileBytes("file", fileBytes, ChaveAutenticacao3, "multipart/form-data");
                    requestUpload.AlwaysMultipartFormData = true;

                    // The raw response is returned without checking its status, so the caller
                    // interprets success.
                    return clientUpload.Execute(requestUpload);

                case EnumTipoRequisicaoVanESales.ListaArquivos:
                    
                    wsUrl = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
                    
                    var clientLista = new RestClient(wsUrl);
                    var requestLista = new RestRequest(method);
                    
                    requestLista.AddHeader("Authorization", "Bearer " + Token);
                    requestLista.AddHeader("Content-Type", "application/json");
                    
                    return clientLista.Execute(requestLista);
                
                case EnumTipoRequisicaoVanESales.DownloadDeArquivos:
                    wsUrl = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
                    
                    var clientDownload= new RestClient(wsUrl);
                    var requestDownload = new RestRequest(method);
                    
                    requestDownload.AddHeader("Authorization", "Bearer " + Token);
                    requestDownload.AddHeader("Content-Type", "application/json");
                    // Asking for octet-stream means the body is the file content rather than JSON.
                    requestDownload.AddHeader("Accept", "application/octet-stream"); 
                    
                    return clientDownload.Execute(requestDownload);
                
                
                case EnumTipoRequisicaoVanESales.MoverParaBackup:
                    wsUrl = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
                    
                    var clientMover= new RestClient(wsUrl);
                    var requestMover = new RestRequest(method);
                    
                    requestMover.AddHeader("Authorization", "Bearer " + Token);
                    requestMover.AddHeader("Content-Type", "application/json");
                    
                    
                    return clientMover.Execute(requestMover);
                
                
            }

            // This line is reached only when the type matches no case, because every case returns
            // early.
            return resultado;
        }
    }
}
