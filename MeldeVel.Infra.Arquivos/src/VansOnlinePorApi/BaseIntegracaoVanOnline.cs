/*
 * Serves as the abstract base for each concrete VAN API handler. Before the handler runs, the
 * caller fills the file list and the process type. Subclasses turn the raw web-service answer into
 * an IIntegracaoVanOnline. The communication test only returns the response already stored in the
 * inherited state; it sends no request of its own.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi
{
    public abstract class BaseIntegracaoVanOnline : BaseServicoIntegracaoVanOnline
    {
        /// <summary>
        /// Converta a resposta do web service na integração com VAN Online
        /// </summary>
        /// <param name="respostaDoWebService">Resposta retornada com a Consulta</param>
        protected abstract IIntegracaoVanOnline ConverterRespostaRegistro(object respostaDoWebService);

        private object ObterProcessarNoWebService()
        {
            return RespostaDoWebService;
        }

        private object ObterComunicacaoWebService()
        {
            return RespostaDaComunicacaoDoWebService;
        }

        /// <summary>
        /// Filled by IntegracaoVanOnline.ProcessarNoWebService, together with ProcessoWebService,
        /// just before the handler's ProcessarNoWebService is called.
        /// </summary>
        internal List<ArquivoVan> ArquivosVan { get; set; }

        public EnumTipoProcessoWebService ProcessoWebService { get; set; }

        public object TestarComunicacaoComWebService()
        {
            var resposta = ObterComunicacaoWebService();
            return resposta;
        }
    }
}
