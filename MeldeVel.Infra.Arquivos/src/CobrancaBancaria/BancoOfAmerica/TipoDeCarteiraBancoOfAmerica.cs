/*
 * Names six one-character portfolio codes, "1" to "6", as string constants rather than numbers,
 * for fixed-width text fields.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica
{
    public class TipoDeCarteiraBancoOfAmerica
    {
		public const string CobrancaSimples = "1";
		public const string CobrancaVinculada = "2";
		public const string CobrancaCaucionada = "3";
		public const string CobrancaDescontada = "4";
		public const string CobrancaVendor = "5";
		public const string CobrancaCessao = "6";
	}
}
