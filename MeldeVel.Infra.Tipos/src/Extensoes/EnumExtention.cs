using System;
using System.ComponentModel;
using System.Linq;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    public static class EnumExtention
    {
        /// <summary>The member's [Description], or its name when it has none (or the number
        /// when the value is not a declared member).</summary>
        public static string GetDescription(this Enum valor)
        {
            if (valor == null) return null;
            var campo = valor.GetType().GetField(valor.ToString());
            var descricao = campo?.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().FirstOrDefault();
            return descricao?.Description ?? valor.ToString();
        }
    }
}
