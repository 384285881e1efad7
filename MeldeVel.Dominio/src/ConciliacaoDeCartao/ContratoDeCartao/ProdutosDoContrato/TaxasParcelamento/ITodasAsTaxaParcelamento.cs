/*
 * Store for installment fee rates, keyed by contract code and product code. Rates are read by
 * their own codes, per contract, per product, per contract-product pair or for lists of both, and
 * written in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;

public interface ITodasAsTaxaParcelamento
{
    List<TaxaParcelamento> ObterPor(List<int> codigos);
    List<TaxaParcelamento> ObterPorContrato(int contratoCodigo);
    List<TaxaParcelamento> ObterProduto(string codigoProduto);
    List<TaxaParcelamento> ObterPor(int codigoContrato, string codigoProduto);
    List<TaxaParcelamento> ObterPor(List<int> codigoContratos, List<string> codigoProdutos);
    List<TaxaParcelamento> ObterTodosPorContratos(List<int> contratoCodigos);
    void Incluir(List<TaxaParcelamento> taxasParcelamento);
    void Atualizar(List<TaxaParcelamento> taxasParcelamento);
    void Remover(List<TaxaParcelamento> taxasParcelamento);
    /// <summary>
    /// The three RemoverPor overloads narrow the scope step by step: several contracts, one
    /// contract, or one product within one contract.
    /// </summary>
    void RemoverPor(List<int> contratoCodigos);
    void RemoverPor(int contratoCodigo);
    void RemoverPor(int contratoCodigo, string codigoProduto);
}
