/*
 * Account-type codes as two-character strings: checking "01", savings "02".
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024
{
	public class TipoContaCitiBankPeru
	{
		public const string ContaCorrente = "01";
		public const string ContaPoupanca = "02";
	}
}
