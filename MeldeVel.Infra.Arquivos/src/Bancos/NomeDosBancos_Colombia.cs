/*
 * Holds the Colombian Citibank name as a compile-time string constant.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
  public static class NomeDosBancos_Colombia
  {
    public const string CITIBANK = "CITIBANK";
  }
}
