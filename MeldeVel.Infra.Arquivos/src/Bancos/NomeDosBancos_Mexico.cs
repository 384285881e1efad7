/*
 * Holds the Mexican Banamex name as a compile-time string constant.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
  public static class NomeDosBancos_Mexico
  {
    public const string CITIBANAMEX = "BANAMEX";
  }
}
