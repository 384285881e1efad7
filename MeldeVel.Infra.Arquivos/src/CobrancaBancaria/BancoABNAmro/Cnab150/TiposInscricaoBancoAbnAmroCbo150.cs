/*
 * Maps the CNPJ and CPF registration types to their one-character codes.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
	public class TiposInscricaoBancoAbnAmroCbo150
	{
		public const string CNPJ = "1";
		public const string CPF = "2";
	}
}
