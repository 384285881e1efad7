using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    /// <summary>
    /// Interface de processo online
    /// </summary>
    public interface IProcessoOnline
    {
        /// <summary>
        /// Código da api que foi implementado na classe <see cref="ProcessoOnline"/>
        /// </summary>
        string CodigoApi
        {
            // Identifies which API implementation this process uses.
            get; set;
        }

        /// <summary>
        /// Código do Banco.
        /// </summary>
        string BancoCodigo
        {
            get; set;
        }

        /// <summary>
        /// Uri do Token
        /// </summary>
        string WsUriToken
        {
            get; set;
        }

        /// <summary>
        /// Uri do registro
        /// </summary>
        string WsUriRegistro
        {
            get; set;
        }

        /// <summary>
        /// Access token, used together with ValidadeToken to decide whether it can be reused.
        /// </summary>
        string Token
        {
            get; set;
        }

        /// <summary>
        /// Expiry moment of Token; a default DateTime means no validity has been recorded.
        /// </summary>
        DateTime ValidadeToken
        {
            get; set;
        }

        /// <summary>
        /// Tem que Ser tratado como string, pois pode ser documento,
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
        /// Tem que Ser tratado como string, pois pode ser senha ou
        /// outro tipo de chave dependendo da api
        /// </summary>
        string ChaveAutenticacao3
        {
            get; set;
        }

        /// <summary>
        /// Chooses between test and production; NaoInformado is the default.
        /// </summary>
        EnumTipoAmbienteProcessoApi TipoDeAmbiente
        {
            get; set;
        }

        /// <summary>
        /// Se a api usar o certificado, guardar esse valor aqui.
        /// </summary>
        object Certificado
        {
            // Typed as object so each API can store its own certificate form;
            // IProcessoOnlineComunicador uses X509Certificate2.
            get; set;
        }

        /// <summary>
        /// Codigo do layout para a comunicação com a api
        /// </summary>
        string LayoutCodigo
        {
            get; set;
        }

        /// <summary>
        /// Função que envia os documentos para a web service,
        /// ela é returno para que utilize nas classes derivadas
        /// </summary>
        /// <param name="documentos">Lista de Documentos</param>
        /// <param name="operacao">tipo de operação a ser realizar</param>
        void ProcessarNoWebService(List<IDocumento> documentos, EnumTipoProcessoWebService operacao);

        /// <summary>
        /// Função que testa a comunicação com o web service da api
        /// </summary>
        /// <returns></returns>
        string TestarComunicacaoComWebService();
    }
}
