/*
 * Base for web service handlers: subclasses supply how to fetch a response and a token, and the
 * properties here call those on demand when nothing has been stored.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao
{
	public abstract class BaseServicoWebService
	{
		private object? _respostaDoWebService;
		private object? _token;
		/// <summary>
		/// Each read while the field is null calls ObterDoWebService again without storing the
		/// result; assigning null stores a freshly fetched response instead.
		/// </summary>
		public object RespostaDoWebService { get => _respostaDoWebService == null ? ObterDoWebService() : _respostaDoWebService; set => _respostaDoWebService = value == null ? ObterDoWebService() : value; }
		public object Token { get => _token == null ? ObterToken() : _token; set => _token = value == null ? ObterToken() : value; }

		protected abstract object ObterDoWebService();
		protected abstract object ObterToken();
		public IComunicadorWebService? ComunicadorWebService { get; set; }
		public IConciliacaoCartao? ConciliacaoDeCartao { get; set; }
		public ILayoutDeConciliacaoDeCartao? LayoutDeConciliacaoDeCartao { get; set; }
	}
}
