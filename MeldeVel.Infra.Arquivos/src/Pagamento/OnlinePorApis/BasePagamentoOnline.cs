using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    /// <summary>
    /// Base class for each bank's API handler. The factory finds direct subclasses of this class by
    /// reflection and registers them under their CodigoApi.
    /// </summary>
    public abstract class BasePagamentoOnline : BaseServicoPagamentoOnline
    {
    	/// <summary>
        /// Tipo de processamento, TESTE com dados na memoria ou PRODUÇÃO com comunicação com serviço web do banco
        /// </summary>
        public EnumTipoProcessoWebService ProcessoWebService{ get; set; }

        /// <summary>
        /// Each bank turns its own raw web-service response into the shared IPagamentoOnline shape.
        /// </summary>
        protected abstract IPagamentoOnline ConverterRespostaRegistro(Object respostaDoWebService);

        /// <summary>
        /// Lista dos documentos que serão processados online
        /// </summary>
        internal List<DocumentoPagamento> DocumentosPagamento { get; set; }

        private Object ObterProcessarNoWebService()
        {
            return RespostaDoWebService;
        }

        private Object ObterComunicacaoWebService()
        {
            return RespostaDaComunicacaoDoWebService;
        }

        /// <summary>
        /// Verifica a comunicação com o serviço web do banco para validar se as credenciais,
        ///	o caminho dos certificados, status do site do banco estão ok
        /// </summary>
        public Object TestarComunicacaoComWebService()
        {
            // This returns the stored response to the connection test and makes no call here.
            var respostaDoWebService = ObterComunicacaoWebService();
            return respostaDoWebService;
        }
    }
}
