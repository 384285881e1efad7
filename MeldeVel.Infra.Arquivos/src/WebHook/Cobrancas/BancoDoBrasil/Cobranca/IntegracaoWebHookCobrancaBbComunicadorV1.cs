using System.IO;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.BancoDoBrasil.Cobranca
{
    /// <summary>
    /// Communicator for the payment-slip webhook; it reads notices with a GET and marks them as
    /// read with a PUT, both against the base URI plus an optional path.
    /// </summary>
    public class IntegracaoWebHookCobrancaBbComunicadorV1 : IIntegracaoWebHookComunicador
    {
        /// <summary>
        /// URl de endpoint do serviço
        /// </summary>
        public string WsBaseUri { get; set; }

		/// <summary>
		/// Valor da Chave de Autenticação do BB
		/// </summary>
		public string ChaveAutenticacao1 { get; set; }

		/// <summary>
		/// Valor da Chave de Autenticação do BB
		/// </summary>
		public string ChaveAutenticacao2 { get; set; }

		/// <summary>
		/// Valor da Chave de Autenticação do BB
		/// </summary>
		public string ChaveAutenticacao3 { get; set; }

        /// <summary>
        /// Informa o Tipo de dado a ser utilizada na comunicação com o webService.
        /// </summary>
        public DataFormat WsFormat { get; }

        /// <summary>
        /// Token do Certificado digital do ambiente
        /// </summary>
        public string Token { get; set; }
        
        public string Identificador { get; set; }

        /// <summary>
        /// Certificado do Cliente
        /// </summary>
        public X509Certificate2 Certificado { get; set; }

        /// <summary>
        /// Ambiente de transação
        /// </summary>
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

        /// <summary>
        /// List de Campos customizados
        /// </summary>
        public System.Collections.Generic.List<IParametroApi> ParametrosApi { get; set; }

        /// <summary>
        /// Obtem um novo Token de transacao
        /// </summary>
        /// <param name="obj">objeto de recebimento</param>
        /// <returns>Objeto que conitem o Token de autenticacao</returns>
        public object ObterToken(object obj = null)
		{
            return new object();
        }

        /// <summary>
        /// Metodo que executa a requisicao na api do BB
        /// </summary>
        /// <param name="method">POST,GET,..</param>
        /// <param name="corpo">Conteudo da requisição</param>
        /// <param name="complementoUrl">caminho adicional da URI dependendo da api</param>
        /// <returns>Objeto que consta a resposta da requisição</returns>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            // TLS 1.2 is set process-wide on ServicePointManager, so it affects every other
            // connection made by the process, not only this request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // The base URI and complement are joined with Path.Combine, so a null complement
            // becomes an empty string and the base URI is used alone.
            var clientRequest = new RestClient(Path.Combine(WsBaseUri, complementoUrl ?? string.Empty));
            var restRequest = new RestRequest
            {
                Method = Method.GET,
                RequestFormat = DataFormat.Json,
            };

            var response = clientRequest.Execute(restRequest);
            return response;
        }

        /// <summary>
        /// Metodo de marca o webhook que houve leitura com sucesso
        /// </summary>
        public void MarcarComoLida(string complementoUrl = null)
        {
            // Same process-wide TLS 1.2 setting as the request method, applied again so this call
            // does not depend on the order of calls.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var clientRequest = new RestClient(Path.Combine(WsBaseUri, complementoUrl ?? string.Empty));
            var restRequest = new RestRequest
            {
                Method = Method.PUT,
                RequestFormat = DataFormat.Json,
            };

            // The response of the PUT is not returned, so the caller gets no status back from
            // marking a notice as read.
            clientRequest.Execute(restRequest);
        }
    }
}
