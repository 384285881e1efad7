namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro
{
	/// <summary>
	/// Event codes as strings. "13" is not defined, and codes 1, 2, 3, 5 and 6 are the same values
	/// as the credit statuses.
	/// </summary>
	public class TipoDeEventoPagSeguro {
		/// <summary>
		/// 1 - Venda ou Pagamento
		/// </summary>
		public const string VendaOuPagamento = "1";
		/// <summary>
		/// 2 - Ajuste a Credito
		/// </summary>
		public const string AjusteACredito = "2";

		/// <summary>
		/// 3 - Ajuste a Debito
		/// </summary>
		public const string AjusteADebito = "3";

		/// <summary>
		/// 4 - Transferência Outros Bancos
		/// </summary>
		public const string TransferenciaOutrosBancos = "4";

		/// <summary>
		/// 5 - Chargeback
		/// </summary>
		public const string Chargeback = "5";

		/// <summary>
		/// 6 - Cancelamento
		/// </summary>
		public const string Cancelamento = "6";

		/// <summary>
		/// 7 - Saldo Inicial
		/// </summary>
		public const string SaldoInicial = "7";

		/// <summary>
		/// 8 - Saldo Final
		/// </summary>
		public const string SaldoFinal = "8";

		/// <summary>
		/// 9 - Abertura Disputa
		/// </summary>
		public const string AberturaDisputa = "9";

		/// <summary>
		/// 10 - Encerramento Disputa
		/// </summary>
		public const string EncerramentoDisputa = "10";

		/// <summary>
		/// 11 - Abertura Pré-Chargeback
		/// </summary>
		public const string AberturaPreChargeback = "11";

		/// <summary>
		/// 12 - Encerramento Pré-Chargeback
		/// </summary>
		public const string EncerramentoPreChargeback = "12";

		/// <summary>
		/// 14 - Agendamento Saque CIP
		/// </summary>
		public const string AgendamentoSaqueCip = "14";

		/// <summary>
		/// 15 - Saque Aprovado CIP
		/// </summary>
		public const string SaqueAprovadoCip = "15";

		/// <summary>
		/// 16 - Remuneração de Conta
		/// </summary>
		public const string RemuneracaodeConta = "16";

		/// <summary>
		/// 17 - Transferência entre Conta Digital PagBank
		/// </summary>
		public const string TransferenciaContaDigitalPagBank = "17";

		/// <summary>
		/// 18 - Saque Cancelado
		/// </summary>
		public const string SaqueCancelado = "18";

		/// <summary>
		/// 19 - Débito Divisão de Pagamento
		/// </summary>
		public const string DebitoDivisaoDePagamento = "19";

		/// <summary>
		/// 20 - Crédito Divisão de Pagamento
		/// </summary>
		public const string CreditoDivisaoDePagamento = "20";

		/// <summary>
		/// 21 - Aquisição do Envio Fácil
		/// </summary>
		public const string AquisicaoDoEnvioFacil = "21";

		/// <summary>
		/// 22 - Aporte para Aquisição do Envio Fácil
		/// </summary>
		public const string AporteParaAquisicaoDoEnvioFacil = "22";

		/// <summary>
		/// 23 - Recuperação de Empréstimo
		/// </summary>
		public const string RecuperacaoDeEmprestimo = "23";

		/// <summary>
		/// 24 - Arrecadação de Empréstimo
		/// </summary>
		public const string ArrecadacaoDeEmprestimo = "24";
	}
}
