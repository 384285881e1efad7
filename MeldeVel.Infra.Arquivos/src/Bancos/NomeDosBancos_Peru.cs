/*
 * Holds two Peruvian Citibank names, one for soles and one for dollars.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
  public static class NomeDosBancos_Peru
  {
    public const string BANCO_CITIBANK_SOLES = "CITIBANK SOLES";
    public const string BANCO_CITIBANK_DOLARES = "CITIBANK DOLARES";
  }
}
