namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro
{
	/// <summary>
	/// Payment method codes as provider strings, compared as text. The numbering has gaps (no 5, 6
	/// or 10), so a code is not an index and a new one cannot be inferred from its neighbours.
	/// </summary>
	public class MeioDePagamentoPagSeguro {
		/// <summary>
		/// Operação Conta PagSeguro
		/// </summary>
		public const string OperacaoContaPagSeguro = "0";

		/// <summary>
		/// Débito Online
		/// </summary>
		public const string DebitoOnline = "1";

		/// <summary>
		/// Boleto
		/// </summary>
		public const string Boleto = "2";

		/// <summary>
		/// Cartão de Crédito
		/// </summary>
		public const string CartaoDeCredito = "3";

		/// <summary>
		/// Saldo
		/// </summary>
		public const string Saldo = "4";

		/// <summary>
		/// Depósito em conta
		/// </summary>
		public const string DepositoEmConta = "7";

		/// <summary>
		/// Cartão de débito
		/// </summary>
		public const string CartaodeDebito = "8";

		/// <summary>
		/// Débito automático em conta
		/// </summary>
		public const string DebitoAutomaticoEmConta = "9";

		/// <summary>
		/// Pix
		/// </summary>
		public const string Pix = "11";
	}
}
