/*
 * Store for a contract's statement types. A type is read by id or by contract code plus type code,
 * types are listed per contract, and writes are done in batches.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;

public interface ITodosOsTiposDeExtratoDoContrato
{
    TipoDeExtratoDoContrato ObterPor(int id);
    TipoDeExtratoDoContrato ObterPor(int codigoDoContrato, string codigo);
    List<TipoDeExtratoDoContrato> ObterPorContrato(int codigoDoContrato);
    /// <summary>
    /// Returns one contract's types as string pairs rather than entities.
    /// </summary>
    List<KeyValuePair<string, string>> ObterTodasChavesDeValores(int codigoDoContrato);
    List<TipoDeExtratoDoContrato> ObterTodos();
    void Incluir(List<TipoDeExtratoDoContrato> tiposDeExtrato);
    void Atualizar(List<TipoDeExtratoDoContrato> tiposDeExtrato);
    void Remover(List<TipoDeExtratoDoContrato> tiposDeExtrato);
    /// <summary>
    /// Takes only the contract code, so removal is by contract rather than by entity list.
    /// </summary>
    void Remover(int codigoDoContrato);
    List<TipoDeExtratoDoContrato> ObterTodosPorContrato(List<int> codigosDosContratos);
}
