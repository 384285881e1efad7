/*
 * String codes for the Pix key type, from "0" for not informed to "5" for a random key.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander
{
	public class TipoChavePixSantander
	{
		public const string NaoInformado = "0";
		public const string Cpf = "1";
		public const string Cnpj = "2";
		public const string Celular = "3";
		public const string Email = "4";
		public const string ChaveAleatoria = "5";
	}
}
