using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis
{
	/// <summary>
	/// Abstract base for concrete online credit handlers. The factory and the API listing register
	/// only types whose BaseType is exactly this class, so a handler must derive from it directly.
	/// </summary>
	public abstract class BaseAdminCreditoOnline : BaseServicoAdminCreditoOnline
	{
		internal List<TransacaoAnaliseCredito> TransacoesAnaliseCredito { get; set;}

        public EnumTipoProcessoWebService ProcessoWebService { get; set; }

		/// <summary>
		/// Returns whatever the communication response holds. Callers call ToString on the result,
		/// so it must not be null.
		/// </summary>
		public object TestarComunicacaoComWebService()
		{ 
			var objetoTestarComunicacaoComWebService = ObterComunicacaoWebService(); 
			return objetoTestarComunicacaoComWebService;
		} 

		/// <summary>
		/// A comunicação do web service devolve um POCO do web service
		/// Este poco é encapsulado em uma das classes de resposta
		/// </summary>
		protected abstract IIntegracaoAdminCreditoOnline ConverterRespostaRegistro(object respostaDoWebService);
		
        private object ObterProcessarNoWebService()
        {
            return RespostaDoWebService;
        } 

		/// <summary>
		/// Obtém a resposta da comunicação com o web service.
		/// <returns>Resultado da comunicação com o web service</returns> 
		/// </summary> 
		
		private object ObterComunicacaoWebService()
		{
			return RespostaDaComunicacaoDoWebService;
		}
	}
}
