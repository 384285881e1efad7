/*
 * Store for contract products. A product is found by id or by contract code plus product code,
 * products are listed per contracts or in full, and writes are done singly or in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;

public interface ITodosOsProdutosDoContrato
{
    ProdutoDoContrato ObterPor(int id);
    ProdutoDoContrato ObterPor(int codigoDoContrato, string codigo);
    List<ProdutoDoContrato> ObterTodosPorContrato(List<int> contratoCodigos);
    List<ProdutoDoContrato> ObterTodos();
    void Incluir(ProdutoDoContrato produtoDoContrato);
    void Incluir(List<ProdutoDoContrato> produtosDoContrato);
    void Atualizar(List<ProdutoDoContrato> produtosDoContrato);
    void Remover(List<ProdutoDoContrato> produtosDoContrato);
    /// <summary>
    /// Takes only a contract code, so removal targets products by contract rather than by entity.
    /// </summary>
    void Remover(int contratoCodigo);
}
