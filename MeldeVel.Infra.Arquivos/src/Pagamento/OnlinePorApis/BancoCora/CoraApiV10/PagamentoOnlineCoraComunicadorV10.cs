using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography.X509Certificates;

using RestSharp;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10
{
    /// <summary>
    /// Comunicação em pagamentos online através de API web.
    /// </summary>
    public class PagamentoOnlineCoraComunicadorV10 : IPagamentoOnlineComunicador
    {
        /// <summary>
        /// Uri base do WebServer que será consumido
        /// </summary>
        public string WsBaseUri { get; set; }

        /// <summary>
        /// Chave de autenticação do usuário no WebServer
        /// Pode ter sua utilização ou não opcionalmente implementada pelas
        /// APIS de acordo com suas configurações distintas.
        /// </summary>
        public string ChaveAutenticacao1 { get; set; }

        /// <summary>
        /// Chave de autenticação do usuário no WebServer
        /// Pode ter sua utilização ou não opcionalmente implementada pelas
        /// APIS de acordo com suas configurações distintas.
        /// </summary>
        public string ChaveAutenticacao2 { get; set; }

        /// <summary>
        /// Chave de autenticação do usuário no WebServer
        /// Pode ter sua utilização ou não opcionalmente implementada pelas
        /// APIS de acordo com suas configurações distintas.
        /// </summary>
        public string ChaveAutenticacao3 { get; set; }

        /// <summary>
        /// Formato de resposta
        /// </summary>
        public DataFormat WsFormat { get { return RestSharp.DataFormat.Json; } }

        /// <summary>
        /// Token de acesso obtido
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Identificador do solicitante no sistema do WebServer
        /// </summary>
        public string Identificador { get; set; }

        /// <summary>
        /// Certificado digital necessário para comunicação, quando aplicável
        /// </summary>
        public X509Certificate2 Certificado { get; set; }

        /// <summary>
        /// Tipo de ambiente de execução
        /// </summary>
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        
        /// <summary>
        /// Parâmetros
        /// </summary>
        public List<ProcessamentoOnline.IParametroApi> ParametrosApi { get; set; }
            

          
        /// <summary>
        /// Obtém token de autenticação. O token é uma assinatura digital utilizada para controle de acesso ao serviço.
        /// </summary>
        /// <param name="obj">Objeto com mais informações para efetuar a requisição, caso haja necessidade</param>
        /// <returns>Token obtido ou retrono da comunicação</returns>
        public object ObterToken(object obj = null)
        {
            var client = new RestClient(this.WsBaseUri);

            var request = new RestRequest(Method.POST);

            var chave1 = this.ChaveAutenticacao1;
            var chave2 = this.ChaveAutenticacao2;
            var encoding = System.Text.Encoding.UTF8;
            var dadosAutenticacao = chave1 + ":" + chave2;
            // The two keys are joined as "id:secret" and the UTF-8 bytes are Base64 encoded for
            // Basic auth. For example, "a:b" becomes "YTpi". A null key becomes an empty string in
            // the join and does not throw.
            var encodeDadosAutenticacao = Convert.ToBase64String(encoding.GetBytes(dadosAutenticacao));
            
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            request.AddHeader("Authorization", "Basic " + encodeDadosAutenticacao);
            

            // An empty Token means no token has been obtained yet, so ChaveAutenticacao3 is sent
            // as the authorisation code. Once Token is set, the same key is sent as the refresh
            // token instead. The meaning of ChaveAutenticacao3 therefore depends on this state.
            if (string.IsNullOrEmpty(this.Token))
            {                
                request.AddParameter("grant_type", "authorization_code");
             
                request.AddParameter("redirect_uri", "https://redirect.example");                
                request.AddParameter("code", this.ChaveAutenticacao3);                
            }
            else
            {                
                request.AddParameter("grant_type", "refresh_token");
                request.AddParameter("refresh_token", this.ChaveAutenticacao3);
            }

            request.RequestFormat = WsFormat;

            // Execute does not throw on HTTP errors. Transport failures show up as a non-OK
            // StatusCode, which is handled below.
            IRestResponse response = client.Execute(request);

            // A failure does not throw. It returns a string that starts with "Erro:". On success
            // the result is a TokenCoraApi, so callers must check the type of the returned object
            // before using it.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                return string.Format("Erro: na tentativa de obtenção do Token [{0} - {1}]", response.StatusCode.To<int>(), response.Content.NoSimbols().Replace("\"", " "));

            var obj_token = new RestSharp.Deserializers.JsonDeserializer().Deserialize<TokenCoraApi>(response);


            return obj_token;

        }





        /// <summary>
        /// Execução de requisição cujo serviço requisita uma determinada operação padrão e retorna uma resposta simples
        /// </summary>
        /// <param name="method">Método de requisição do serviço. POST, GET, etc.</param>
        /// <param name="corpo">Conteúdo do corpo da requisição, quando houver requerimento</param>
        /// <param name="complementoUrl">Complemento do caminho da URI final utilizada em processamento, quando aplicável</param>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {

            // "initiate" is appended only when there is both a body and a path complement. For
            // example, complementoUrl "x" with a body gives "x/initiate". With a null complement
            // the base URI is used unchanged.
            var complemento = (corpo != null && complementoUrl != null) ? "initiate" : string.Empty;
            var complementrCaminho = System.IO.Path.Combine(complementoUrl ?? string.Empty, complemento);
            // A slash is added only when there is a complement, so a base URI that already ends in
            // "/" would produce a double slash.
            var wsBaseUri = string.IsNullOrEmpty(complementrCaminho) ? WsBaseUri : WsBaseUri + "/" + complementrCaminho;

            var clientApi = new RestClient(wsBaseUri);

            var requestApi = new RestRequest()
            {
                Method = method,
                RequestFormat = WsFormat
            };

            // The token is sent exactly as stored, so it must already carry any scheme prefix the
            // service expects.
            requestApi.AddHeader("Authorization", this.Token);
            requestApi.AddHeader("Content-Type", "application/json");

            // ParametrosApi must not be null here, or Any() throws. Only a GET that has parameters
            // skips the Idempotency-Key header. Every other call gets a new key, including a GET
            // with an empty list.
            if ( ParametrosApi.Any() && method == Method.GET)
            {
                ParametrosApi.ForEach(p =>
                {
                    // Parameters with a null or empty value are left out of the query string
                    // instead of being sent blank.
                    if (!string.IsNullOrEmpty(p.Valor))
                        requestApi.AddQueryParameter(p.Nome, p.Valor);
                });
            }
            else
            {
                // A new key is generated on every call, so retrying by calling this method again
                // is treated as a new request and not as a repeat.
                requestApi.AddHeader("Idempotency-Key", ObterCorrelationId());
            }

            if (corpo != null)
                requestApi.AddJsonBody(corpo);

            requestApi.RequestFormat = WsFormat;

            // The raw IRestResponse is returned without checking the status, so the caller must
            // inspect it.
            return clientApi.Execute(requestApi);
        }

        private string ObterCorrelationId()
        {
            // A lowercase GUID gives a unique value for each request.
            return Guid.NewGuid().ToString().ToLower();
        }
    }


}
