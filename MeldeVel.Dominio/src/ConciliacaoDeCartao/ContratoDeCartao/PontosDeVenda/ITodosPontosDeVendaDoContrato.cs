/*
 * Store for a contract's points of sale. A point of sale is read by id or by contract plus its
 * number, points are listed for one or many contracts, and writes are done in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;

public interface ITodosPontosDeVendaDoContrato
{
    PontosDeVendaDoContrato ObterPor(int id);
    PontosDeVendaDoContrato ObterPorCodigo(int codigoDoContrato, string numeroDoPv);
    List<PontosDeVendaDoContrato> ObterTodosPorContrato(int codigoDoContrato);
    List<PontosDeVendaDoContrato> ObterTodos();
    void Remover(List<PontosDeVendaDoContrato> pontosDeVenda);
    void Incluir(List<PontosDeVendaDoContrato> pontosDeVenda);
    void Atualizar(List<PontosDeVendaDoContrato> pontosDeVenda);
    /// <summary>
    /// This overload takes only a contract code, so removal addresses points of sale by contract
    /// instead of by entity.
    /// </summary>
    void Remover(int codigoDoContrato);
    List<PontosDeVendaDoContrato> ObterTodosPorContrato(List<int> codigosDosContratos);
}
