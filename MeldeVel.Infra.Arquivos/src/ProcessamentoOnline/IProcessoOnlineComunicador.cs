using RestSharp;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    /// <summary>
    /// Interface para comunicação da Api com ip
    /// <seealso cref="ProcessoOnlineComunicador"/>
    /// </summary>
    public interface IProcessoOnlineComunicador
    {
        /// <summary>
        /// Url da utilizada para fazer as requisições da api
        /// </summary>
        string WsBaseUri
        {
            get; set;
        }

        /// <summary>
        /// Tem que Ser tratado como string, pois pode ser Documento,
        /// senha ou outro tipo de chave dependendo da api
        /// </summary>
        string ChaveAutenticacao1
        {
            get; set;
        }

        /// <summary>
        /// Tem que Ser tratado como string, pois pode ser senha ou
        /// outro tipo de chave dependendo da api
        /// </summary>
        string ChaveAutenticacao2
        {
            get; set;
        }

        /// <summary>
        /// Tem que Ser tratado como string, pois pode ser senha ou outro
        /// tipo de chave dependendo da api
        /// </summary>
        string ChaveAutenticacao3
        {
            get; set;
        }

        /// <summary>
        /// Tipo do formato do dado
        /// </summary>
        DataFormat WsFormat
        {
            // Get-only: the data format is fixed by each implementation.
            get;
        }

        /// <summary>
        /// Token que fica armazenado após pegar da requisição
        /// </summary>
        string Token
        {
            // Stored after ObterToken so later requests can reuse it.
            get; set;
        }

        /// <summary>
        /// Identificador da comunicação da requisição
        /// </summary>
        string Identificador
        {
            get; set;
        }

        /// <summary>
        /// Certicicado que serão utilizados na requisições da Api
        /// </summary>
        X509Certificate2 Certificado
        {
            // Client certificate attached to requests when the API needs one.
            get; set;
        }

        /// <summary>
        /// Tipo de Ambiente do processo
        /// </summary>
        EnumTipoAmbienteProcessoApi TipoDeAmbiente
        {
            get; set;
        }

        /// <summary>
        /// Função que Obtem o token de acesso
        /// </summary>
        /// <param name="obj">Caso precise deste parametro</param>
        /// <returns>Retorna objeto</returns>
        object ObterToken(object obj = null);

        /// <summary>
        /// Função que Executa a Requisição na API
        /// </summary>
        /// <param name="method"><see cref="Method"/>Método que deseja utilizar</param>
        /// <param name="corpo">Corpo que contém os dados que serão enviados para o método</param>
        /// <param name="complementoUrl">Complemento da URL Caso Precise</param>
        /// <returns>Retornar objeto de acordo com o método esolhido</returns>
        object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null);
    }
}
