using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Dominio.Comum.Enumeradores
{
    /// <summary>
    /// Lists each distinct value of the enum T once, in value order; an alias of a value gives no
    /// entry of its own, so the description is the first declared member's [Description] or name.
    /// </summary>
    public class TodosOsEnumeradores : ITodosOsEnumeradores
    {
        public List<BaseParaEnumerador<T>> ObterTodos<T>() where T : new()
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .GroupBy(campo => (T)campo.GetValue(null)).OrderBy(grupo => grupo.Key)
                .Select(grupo => new BaseParaEnumerador<T> { ID = grupo.Key, Description = grupo.First().GetCustomAttribute<DescriptionAttribute>()?.Description ?? grupo.First().Name })
                .ToList();
        }
    }
}
