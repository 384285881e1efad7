/*
 * Service for contract products and their installment fee tables. Rates are read per product or
 * per contract and product code, generated for a span of installment numbers at one rate, and
 * saved for a list of products.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;

public interface IServicoProdutoDoContrato
{
    void SalvarTaxaParcelamento(List<ProdutoDoContrato> produtoDoContratos);
    List<TaxaParcelamento> ObterTaxaParcelamentoPor(ProdutoDoContrato produtoDoContrato);
    List<TaxaParcelamento> GerarTaxaParcelamento(int numeroParcelaDe, int numeroParcelaAte, decimal taxaParcelamento);
    List<TaxaParcelamento> ObterTaxaParcelamentoPor(int codigoContrato, string codigoProduto);
    /// <summary>
    /// comTaxaParcelamento defaults to true, so rates are requested unless the caller opts out.
    /// </summary>
    ProdutoDoContrato ObterProdutoDoContratoPor(int produtoId, bool comTaxaParcelamento = true);
}
