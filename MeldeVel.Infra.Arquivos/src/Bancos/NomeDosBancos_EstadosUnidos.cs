/*
 * Holds United States bank names for JPMorgan and Citibank as string constants.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
  public static class NomeDosBancos_EstadosUnidos
  {
    public const string BANCO_JPMORGAN = "J.P.MORGAN AG";
    public const string CITIBANK = "CITIBANK US";
  }
}
