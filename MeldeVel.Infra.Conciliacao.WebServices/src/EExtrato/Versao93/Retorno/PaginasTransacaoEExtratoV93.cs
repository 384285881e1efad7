/*
 * DelimitedRecord(",") lets FileHelpers read the paging info as comma-separated text. The error
 * class keeps status, message, path and timestamp as strings.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93.Retorno {
  [DelimitedRecord(",")]
  public class PaginasTransacaoEExtratoV93 {
    public string paginaAtual { get; set; }
    public string totalPaginas { get; set; }
  }

  public class RetornoErroEExtratoV93 {
    public string status { get; set; }
    public string error { get; set; }
    public string path { get; set; }
    public string timestamp { get; set; }
  }

}
