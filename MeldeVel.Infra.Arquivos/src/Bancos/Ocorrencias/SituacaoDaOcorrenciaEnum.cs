/*
 * Occurrence statuses are enumerated with explicit, non-contiguous values, from -2 for none up to
 * 10.
 */
namespace MeldeVel.Infra.Arquivos.Bancos.Ocorrencias
{
  public enum SituacaoDaOcorrenciaEnum
  {
    Nenhuma = -2,
    Agendado = 3,
    Rejeitado = 4,
    Liquidado = 5,
    Cancelado = 6,
    Estorno = 8,
    Antecipado = 9,
    PagamentoManutencaoEstorno = 10,
    /// <summary>
    /// The Pagamento names are aliases sharing the values above, so ToString on, say, 5 returns
    /// only one of its names.
    /// </summary>
    PagamentoButxado = Liquidado,
    PagamentoCancelado = Cancelado,
    PagamentoErro = Rejeitado,
    PagamentoEstorno = Estorno
  }
}
