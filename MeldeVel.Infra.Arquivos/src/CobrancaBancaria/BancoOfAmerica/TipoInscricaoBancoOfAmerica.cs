/*
 * Names one-character registration-type codes as strings (CPF, CNPJ, PIS/PASEP), with "9" for
 * others and "0" for none given.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica
{
    public class TipoInscricaoBancoOfAmerica
    {
		public const string NaoInformado = "0";
		public const string Cpf = "1";
		public const string Cnpj = "2";
		public const string PisPasep = "3";
		public const string Outros = "9";
	}
}
