using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// Small conversion and emptiness helpers shared across the infrastructure types.
    /// </summary>
    public static class ConvertExtentions
    {
        public static T To<T>(this object value)
        {
            // Uses the current culture; throws when value is null for value types or cannot
            // convert.
            return (T)Convert.ChangeType(value, typeof(T), null);
        }

        public static bool IsEmpty<T>(this IEnumerable<T> list)
        {
            return !list.Any();
        }
    }
}
