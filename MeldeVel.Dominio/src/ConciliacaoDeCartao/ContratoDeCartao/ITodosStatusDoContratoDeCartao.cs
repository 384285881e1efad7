/*
 * Lists contract statuses as int key and text pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;

public interface ITodosStatusDoContratoDeCartao
{
    List<KeyValuePair<int, string>> ObterTodos();
}
