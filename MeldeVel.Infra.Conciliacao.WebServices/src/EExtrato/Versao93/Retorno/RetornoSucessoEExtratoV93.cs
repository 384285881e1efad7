/*
 * A successful response: payment, installment-sale, adjustment and receivable sections, with
 * paging and rejection values kept as unconverted strings.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93.Retorno {
  public class RetornoSucessoEExtratoV93 {

    public DetalhesDePagamentoV93 pagamentos { get; set; }
    public DetalhesDeVendasParcelaEExtratoV93 vendas { get; set; }
    public DetalhesDeAjusteETarifaV93 ajustes { get; set; }
    public DetalhesDeUnidadesRecebiveisV93 recebiveis { get; set; }

    public string paginaAtual { get; set; }
    public string totalPaginas { get; set; }
    public string rejeitado { get; set; }

  }

}
