/*
 * Holds the United Kingdom Citibank name as a compile-time string constant.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
  public static class NomeDosBancos_ReinoUnido
  {
    public const string CITIBANK = "CITIBANK UK";
  }
}
