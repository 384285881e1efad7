/*
 * Two one-character text codes, as consts compiled into each caller.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240 {
	public class TipoDocumentoBancoSantander {
		public const string Tradicional = "1";
		public const string Escritural = "2";
	}
}
