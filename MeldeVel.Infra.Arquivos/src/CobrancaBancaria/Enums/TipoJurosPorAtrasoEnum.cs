/*
 * Late-interest kinds are enumerated from 1 to 4, with three aliases reusing 1 and 2.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  public enum TipoJurosPorAtrasoEnum
  {
    ValorPorDia = 1,
    TaxaMensal,
    Isento,
    MoraPadrao,
    AplicarTaxaDiaria = ValorPorDia,
    AplicarTaxaMensal = TaxaMensal,
    Percentual = TaxaMensal
  }
}
