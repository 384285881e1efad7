/*
 * Gives a web service reader one read path: fetch the raw response through the base class's lazy
 * property, then pass it to the subclass's converter, which builds the reconciliation result.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao
{
	public abstract class BaseLeitorDeWebService : BaseServicoWebService
	{
		private object ObterRespostaDoWebService()
		{
			return RespostaDoWebService;
		}

		protected abstract IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService);

		public IConciliacaoCartao LeiaRetornoDoWebService()
		{
			var respostaDoWebService = ObterRespostaDoWebService();

			var conciliacaoCartao = ConverterRespostaEmTransacao(respostaDoWebService);

			return conciliacaoCartao;
		}

		public object ObterTokenWs()
		{
			return Token;
		}
	}
}
