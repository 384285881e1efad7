/*
 * Fine kinds are enumerated from 0 to 2, with Valor aliasing ValorFixo (1).
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  public enum TipoMultaEnum
  {
    NaoTemMulta = 0,
    ValorFixo,
    Percentual,
    Valor = ValorFixo
  }
}
