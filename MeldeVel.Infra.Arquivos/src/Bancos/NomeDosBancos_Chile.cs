/*
 * Holds the Chilean Citibank name as a compile-time string constant.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
  public static class NomeDosBancos_Chile
  {
    public const string CITIBANK = "CITIBANK N.A";
  }
}
