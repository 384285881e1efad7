/*
 * Text codes for Pix charge type: static QR code is "1", dynamic is "2".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix
{
    public class TipoDeCobrancaPix
    {
        public const string TipoCobrancaQrCodeEstatico = "1";
        public const string TipoCobrancaQrCodeDinamico = "2";
    }
}
