/*
 * Abstract base for DDA web service handlers: its direct subclasses are found and built by
 * reflection, then each one is given the transactions and the process kind before the inherited
 * processing runs.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis
{
    public abstract class BaseDdaOnline : BaseServicoDdaOnline
    {

        protected abstract IDdaOnline ConverterRespostaRegistro(object respostaDoWebService);

        private object ObterProcessarNoWebService()
        {
            return RespostaDoWebService;
        }

        private object ObterComunicacaoWebService()
        {
            return RespostaDaComunicacaoDoWebService;
        }
        internal List<DdaTransacao> DdaTransacaos { get; set; }
        public ProcessamentoOnline.EnumTipoProcessoWebService ProcessoWebService { get; set; }

        /// <summary>
        /// Returns whatever communication response the base already holds; nothing in this method
        /// sends a request.
        /// </summary>
        public object TestarComunicacaoComWebService()
        {
            
            return ObterComunicacaoWebService();
        }
    }
}
