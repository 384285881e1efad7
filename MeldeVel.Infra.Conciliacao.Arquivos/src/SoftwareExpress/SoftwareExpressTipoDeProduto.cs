/*
 * Holds the one-letter product codes for credit, debit and voucher as string constants.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress
{
	public class SoftwareExpressTipoDeProduto
	{
		public const string ProdutoCredito = "C";
		public const string ProdutoDebito = "D";
		public const string ProdutoVoucher = "V";
	}
}
