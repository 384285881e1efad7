using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Comum.Enumeradores
{
    /// <summary>
    /// Lists each distinct value of the enum T once (aliases of one number give one entry), with its
    /// [Description] or name.
    /// </summary>
    public class TodosOsEnumeradores : ITodosOsEnumeradores
    {
        public List<BaseParaEnumerador<T>> ObterTodos<T>() where T : new()
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Distinct()
                .Select(valor => new BaseParaEnumerador<T> { ID = valor, Description = ((Enum)(object)valor).GetDescription() })
                .ToList();
        }
    }
}
