/*
 * Boleto delivery types are kept as one-character string codes.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
	public static class TipoEnvioBoleto
	{
		public const string BancoDistribui = "1";
		public const string ClienteDistribui = "2";
		public const string BancoEnviaEmail = "3";
		public const string BancoEnviaSms = "4";
        /// <summary>
        /// The Pix codes are letters, unlike the digit codes above, so numeric parsing of these
        /// values fails.
        /// </summary>
        public const string BancoRegistraQrCodePix = "P";
        public const string BancoRegistraDistribuiBoletoQrCodePix = "Q";
    }
}
