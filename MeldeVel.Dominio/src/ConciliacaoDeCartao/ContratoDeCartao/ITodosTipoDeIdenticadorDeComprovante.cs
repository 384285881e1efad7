/*
 * Lists receipt identifier types as int key and text pairs.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;

public interface ITodosTipoDeIdenticadorDeComprovante
{
    List<KeyValuePair<int, string>> ObterTodos();
}
