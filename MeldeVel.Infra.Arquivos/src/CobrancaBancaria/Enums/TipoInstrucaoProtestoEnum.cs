/*
 * Protest instructions are enumerated as values 1 to 3, with two aliases for the first two.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  public enum TipoInstrucaoProtestoEnum
  {
    ProtestarDiasCorridos = 1,
    ProtestarDiasUteis = 2,
    NaoProtestar = 3,
    ProtestarPorDiasCorridos = ProtestarDiasCorridos,
    ProtestarPorDiasUteis = ProtestarDiasUteis
  }
}
