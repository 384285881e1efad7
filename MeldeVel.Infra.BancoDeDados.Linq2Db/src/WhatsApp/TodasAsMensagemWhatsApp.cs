/*
 * Sends text messages with contacts and base64 attachments to a remote messaging API over HTTP.
 * Enviar first makes sure the ParametroMensagem carries a valid bearer token, then builds one JSON
 * body per message and posts each one. The token is stored on ParametroMensagem and shared by all
 * calls until it expires. A 401 reply clears it, fetches a new one and retries once.
 * EhAmbienteProducao chooses between the production and staging service roots, and
 * ObterAnexosAgrupado merges PDFs into one temporary file.
 */
using MeldeVel.Dominio.WhatsApp;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Common;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Deserializers;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using DevExpress.Pdf;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.WhatsApp
{
    public class TodasAsMensagemWhatsApp : MeldeVel.Dominio.WhatsApp.ITodasAsMensagemWhatsApp
    {
        /// <summary>
        /// Both the token request and the message requests time out after 15000 ms.
        /// </summary>
        private const int QuinzeSegundoEmMilisegundos = 15 * 1000;

        public string UriToken { get => @"https://ivy.invent.app.br"; }
        public string UriTokenTeste { get => @"https://ivy-stg.invent.app.br"; }
        
        public string UriBase { get => @"https://ivy.invent.app.br/api"; }
        public string UriBaseTeste { get => @"https://ivy-stg.invent.app.br/api"; }

        /// <summary>
        /// Must be set before sending; it selects which pair of roots UrlBaseApi and
        /// UrlBaseApiToken return.
        /// </summary>
        public bool EhAmbienteProducao { get; set; }

        private string UrlBaseApi { get => EhAmbienteProducao ? UriBase : UriBaseTeste; }
        private string UrlBaseApiToken { get => EhAmbienteProducao ? UriToken : UriTokenTeste; }

        /// <summary>
        /// The token is checked once before the loop; each message is a separate POST, and an
        /// exception on one message stops the rest from being sent.
        /// </summary>
        public void Enviar(ParametroMensagem parametroMensagem)
        {
            ObterEPreencherTokenCasoNecessario(parametroMensagem);
            foreach (Mensagem mensagem in parametroMensagem.Mensagens)
            {
                var objCorpo = ObterCorpoMensagem(mensagem);

                ExecutarRequisicaoApi(Method.POST, parametroMensagem, objCorpo);
            }

        }

        private void ExecutarRequisicaoApi(Method method, ParametroMensagem parametroMensagem, object objCorpo = null)
        {
            const string requestUri = "Webhook/enviarMensagem";
            var uri = Path.Combine(UrlBaseApi, requestUri);

            var client = new RestClient(uri);
            var request = new RestRequest(method);

            request.AddHeader("Authorization", "Bearer " + parametroMensagem.WhatsAppToken.token);
            request.AddHeader("Content-Type", "application/json");
            if (objCorpo != null)
                request.AddJsonBody(objCorpo);

            request.RequestFormat = DataFormat.Json;

            client.Timeout = QuinzeSegundoEmMilisegundos;
            var response = client.Execute(request);

            // 200 and 201 count as success. On 401 the token is cleared to force a new login, the
            // header is replaced and the request is sent once more; a second failure throws. A 400
            // with a JSON body is parsed for status and detail, and every other status throws with
            // the status code and error message.
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                case HttpStatusCode.Created:
                    break;
                case HttpStatusCode.Unauthorized:
                    parametroMensagem.WhatsAppToken = null;
                    ObterEPreencherTokenCasoNecessario(parametroMensagem);
                    request.AddOrUpdateParameter("Authorization", "Bearer " + parametroMensagem.WhatsAppToken.token, ParameterType.HttpHeader);
                    response = client.Execute(request);
                    if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created)
                        break;
                    throw new Exception($"Erro no envio da mensagem para API WhatsApp [{response.StatusCode}] {response.ErrorMessage}".Trim());
                case HttpStatusCode.BadRequest when response.Content.Contains("{"):
                    var whatsAppRetornoApi = new JsonDeserializer().Deserialize<WhatsAppRetornoApi>(response);
                    throw new Exception($"Erro no envio da mensagem para API WhatsApp [{whatsAppRetornoApi.status} - {whatsAppRetornoApi.detail.Replace("\n", " ")}]");
                default:
                    throw new Exception($"Erro no envio da mensagem para API WhatsApp [{response.StatusCode}] {response.ErrorMessage}".Trim());
            }
        }

        /// <summary>
        /// Builds the body with the formatted sender number, text, contacts and attachments.
        /// </summary>
        private object ObterCorpoMensagem(Mensagem mensagem)
        {
            var objCorpo = new JsonObject
            {
                ["numeroDaYvi"] = ObterNumeroTelefoneFormatado(mensagem.TelefoneBase),
                ["mensagem"] = mensagem.TextoMensagem
            };
            PreencherContatos(objCorpo, mensagem.Contatos);
            PreencherAnexos(objCorpo, mensagem.Anexos);

            // The attachments have already been read into the body, so when AnexoAgrupado is set
            // the first attachment file can be deleted from disk.
            if (mensagem.AnexoAgrupado && mensagem.Anexos.Any())
                if (File.Exists(mensagem.Anexos.FirstOrDefault()))
                    File.Delete(mensagem.Anexos.FirstOrDefault());

            return objCorpo;
        }

        /// <summary>
        /// The "anexos" key is added only when at least one attachment file exists, while
        /// "contatos" is always added, even as an empty list.
        /// </summary>
        private void PreencherAnexos(JsonObject objCorpo, List<string> caminhoAnexos)
        {
            var anexos = new List<JsonObject>();
            var anexosObtidos = ObterAnexos(caminhoAnexos);
            if (!anexosObtidos.Any())
                return;

            foreach (var anexo in anexosObtidos)
            {

                var objAnexo = new JsonObject
                {
                    ["nome"] = anexo.Nome,
                    ["base64"] = anexo.Base64
                };

                anexos.Add(objAnexo);
            }

            objCorpo.Add("anexos", anexos);
        }

        /// <summary>
        /// Paths that do not exist are skipped without error. The name is the file name up to its
        /// first dot, e.g. "boleto.v2.pdf" gives "boleto".
        /// </summary>
        private List<Anexo> ObterAnexos(List<string> caminhoAnexos)
        {
            var anexos = new List<Anexo>();

            foreach (string caminho in caminhoAnexos)
            {
                if (!File.Exists(caminho))
                    continue;

                var infoFile = new FileInfo(caminho);
                var anexoEmByte = File.ReadAllBytes(caminho);
                anexos.Add(new Anexo
                {
                    Nome = infoFile.Name.Split('.')[0],
                    Base64 = Convert.ToBase64String(anexoEmByte),
                });
            }

            return anexos;
        }

        private void PreencherContatos(JsonObject objCorpo, List<Contato> contatos)
        {
            var objContados = new List<JsonObject>();

            foreach (var contato in contatos)
            {
                var objContato = new JsonObject
                {
                    ["nome"] = contato.Nome,
                    ["numero"] = ObterNumeroTelefoneFormatado(contato.Telefone)
                };
                objContados.Add(objContato);
            }

            objCorpo.Add("contatos", objContados);
        }

        /// <summary>
        /// Null or empty input gives an empty string. The "55" prefix check is made on the raw
        /// text, before symbols and spaces are stripped.
        /// </summary>
        private string ObterNumeroTelefoneFormatado(string telefone)
        {
            if (string.IsNullOrEmpty(telefone))
                return string.Empty;

            return telefone.StartsWith("55")
                ? telefone.RemovaSimbolos().RemovaEspacos()
                : ("55" + telefone).RemovaSimbolos().RemovaEspacos();
        }

        /// <summary>
        /// A stored token is reused while DataExpiracao has not passed. Otherwise the credentials
        /// are posted with a TenantId header, and the new token is stored on parametroMensagem for
        /// later calls.
        /// </summary>
        public WhatsAppToken ObterEPreencherTokenCasoNecessario(ParametroMensagem parametroMensagem)
        {
            if (parametroMensagem.WhatsAppToken != null && parametroMensagem.WhatsAppToken.DataExpiracao >= DateTime.Now)
                return parametroMensagem.WhatsAppToken;

            const string requestUri = @"/authenticate";
            var uri = (UrlBaseApiToken + requestUri).Trim();
            var client = new RestClient(uri);
            var request = new RestRequest(Method.POST);
            var userName = parametroMensagem.ApiUsuarioNome;
            var passWord = parametroMensagem.ApiChaveSecreta;

            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("TenantId", "WhatsappDB");
            var body = new JsonObject
            {
                ["username"] = userName,
                ["password"] = passWord
            };
            request.AddJsonBody(body);
            request.RequestFormat = DataFormat.Json;
            client.Timeout = QuinzeSegundoEmMilisegundos;
            var response = client.Execute(request);
            // When the response has no content, as on a timeout, the error text comes from the
            // exception message instead.
            string mensagemErroRetornoApi = String.IsNullOrEmpty(response.Content) ? response.ErrorException.Message?.NoSimbols()?.Replace("\"", " ") : response.Content?.NoSimbols()?.Replace("\"", " ");

            // A non-200 status produces an error string instead of a token, so the cast below
            // gives null and the string is thrown as the message.
            object responseObject = response.StatusCode != HttpStatusCode.OK ? $"Erro: na tentativa de obtenção do Token [{response.StatusCode.To<int>()} - {mensagemErroRetornoApi}]" : (object)new JsonDeserializer().Deserialize<WhatsAppToken>(response);
            var whatsAppToken = responseObject as WhatsAppToken;
            if (whatsAppToken == null)
                throw new Exception(responseObject.ToString());

            if (string.IsNullOrEmpty(whatsAppToken.token))
                throw new Exception("Não foi possivel Obter o token da API");

            // Expiry is the local time plus expiresIn seconds, e.g. expiresIn 3600 means the token
            // is reused for one hour.
            whatsAppToken.DataExpiracao = DateTime.Now.AddSeconds(whatsAppToken.expiresIn);
            parametroMensagem.WhatsAppToken = whatsAppToken;

            return whatsAppToken;

        }

        /// <summary>
        /// Appends each PDF path to a new document in list order and saves it under a random name
        /// in the temp folder. The name uses a number from 0 to 99999. The saved path is returned
        /// to the caller.
        /// </summary>
        public string ObterAnexosAgrupado(List<string> anexos)
        {

            var idAleatorio = new Random().Next(0, 100000);
            var nomeArquivo = $"Documento_{idAleatorio}.pdf";
            var caminhoFinal = Path.Combine(Path.GetTempPath(), nomeArquivo);
            

            using (var pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                pdfDocumentProcessor.CreateEmptyDocument();
                anexos.ForEach(anexo => pdfDocumentProcessor.AppendDocument(anexo));

                pdfDocumentProcessor.SaveDocument(caminhoFinal);
                pdfDocumentProcessor.CloseDocument();

                pdfDocumentProcessor.CreateEmptyDocument();
                pdfDocumentProcessor.LoadDocument(caminhoFinal);
                pdfDocumentProcessor.CloseDocument(); //NOT Remove -- Necessário para retirar o bloqueio do arquivo temp.
            }
            return caminhoFinal;
            
        }

    }
}
