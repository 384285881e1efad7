/*
 * Lists card reconciliation types as int key and text pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;

public interface ITodoTipoDeConciliacaoDeCartao
{
    List<KeyValuePair<int, string>> ObterTodos();
}
