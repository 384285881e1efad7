/*
 * Store for card terminals keyed by string code. It offers lookup, listing in full or per
 * consolidator, and insert, update and removal of one entity at a time.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;

public interface ITodosOsEquipementoDeCartao
{
    EquipamentoDeCartao ObterPor(string codigo);
    List<EquipamentoDeCartao> ObterTodosPor(string consolidadorCodigo);
    List<EquipamentoDeCartao> ObterTodos();
    void Incluir(EquipamentoDeCartao equipamento);
    void Atualizar(EquipamentoDeCartao equipamento);
    void Remover(EquipamentoDeCartao equipamento);
}
