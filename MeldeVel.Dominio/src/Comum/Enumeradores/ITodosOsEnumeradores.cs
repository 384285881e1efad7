/*
 * Lists enumerator entries for any T that has a parameterless constructor.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Comum.Enumeradores
{
    public interface ITodosOsEnumeradores
    {
        List<BaseParaEnumerador<T>> ObterTodos<T>() where T : new();
    }
}
