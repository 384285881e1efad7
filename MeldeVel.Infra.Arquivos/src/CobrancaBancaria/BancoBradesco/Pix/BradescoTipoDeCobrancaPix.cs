namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix;

/// <summary>
/// Pix charge type codes: static or dynamic QR code.
/// </summary>
public class BradescoTipoDeCobrancaPix
{
    /// <summary>
    /// Codigo para tipo da cobrança qr code estático
    /// </summary>
    public const string TipoCobrancaQrCodeEstatico = "1";

    /// <summary>
    /// Codigo para tipo da cobrança qr code dinamico
    /// </summary>
    public const string TipoCobrancaQrCodeDinamico = "2";
}
