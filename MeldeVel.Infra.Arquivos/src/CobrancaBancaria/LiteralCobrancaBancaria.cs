/*
 * String constants for file and charge kinds, with the literal "COBRANCA" kept in both unaccented
 * and accented spellings.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class LiteralCobrancaBancaria
  {
    public const string LiteralRemessa = "REMESSA";
    public const string LiteralRetorno = "RETORNO";
    public const string LiteralCobranca = "COBRANCA";
    public const string LiteralCobrança = "COBRANÇA";
    public const string LiteralPix = "PIX";
    public const string LiteralCarnet = "CARNET";
  }
}
