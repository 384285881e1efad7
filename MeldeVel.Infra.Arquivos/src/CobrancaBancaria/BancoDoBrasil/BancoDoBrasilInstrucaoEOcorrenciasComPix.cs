/*
 * Banco do Brasil Pix remittance action and occurrence codes are kept as two-digit strings.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil
{
  public static class BancoDoBrasilInstrucaoEOcorrenciasComPix
  {
    public const string AcaoRemessaInclusaoComQrCode = "61";
    /// <summary>
    /// This shares "61" with AcaoRemessaInclusaoComQrCode, so a code of "61" alone cannot tell the
    /// two constants apart.
    /// </summary>
    public const string OcorrenciaComPixQrCode = "61";
    public const string OcorrenciaComPixQrCodeComJuros = "62";
    public const string OcorrenciaComPixSemProtesto = "63";
    public const string OcorrenciaComPixComDesconto = "64";
  }
}
