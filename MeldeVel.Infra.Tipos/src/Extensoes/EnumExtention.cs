using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    public static class EnumExtention
    {
        /// <summary>The member's [Description], or its name when it has none (or the number
        /// when the value is not a declared member).</summary>
        public static string GetDescription(this Enum valor)
        {
            if (valor == null) return null;
            var campo = PrimeiroCampo(valor);
            var descricao = campo?.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().FirstOrDefault();
            return descricao?.Description ?? campo?.Name ?? valor.ToString();
        }

        /// <summary>The name of the first member declared with the value (or the number when none is).</summary>
        public static string GetName(this Enum valor) => PrimeiroCampo(valor)?.Name ?? valor.ToString();

        /// <summary>
        /// The first member declared with the value: a later alias (another name for the same value) never stands
        /// for it, though Enum.ToString may return the alias's name.
        /// </summary>
        private static FieldInfo PrimeiroCampo(Enum valor)
            => valor.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(campo => Equals(campo.GetValue(null), valor));
    }
}
