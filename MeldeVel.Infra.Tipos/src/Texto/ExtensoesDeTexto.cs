using System;
using System.Globalization;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Tipos.Texto
{
    /// <summary>
    /// Pieces of the unique code built for card movements (receipt, NSU, amount without marks).
    /// </summary>
    public static class ExtensoesDeTexto
    {
        /// <summary>Keeps letters and digits only ("12.345-6/A" gives "123456A").</summary>
        public static string TirarCaracteresEspeciais(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            return new string(texto.Where(char.IsLetterOrDigit).ToArray());
        }

        public static string PreencherIncompletoComZerosEsquerda(this string texto, int tamanho) => (texto ?? string.Empty).PadLeft(tamanho, '0');

        /// <summary>The first <paramref name="tamanho"/> characters (all of a shorter text).</summary>
        public static string Left(this string texto, int tamanho)
        {
            if (texto == null || texto.Length <= tamanho) return texto;
            return texto.Substring(0, tamanho);
        }

        /// <summary>The last <paramref name="tamanho"/> characters (all of a shorter text).</summary>
        public static string Right(this string texto, int tamanho)
        {
            if (texto == null || texto.Length <= tamanho) return texto;
            return texto.Substring(texto.Length - tamanho);
        }

        /// <summary>The amount with <paramref name="casasDecimais"/> decimals in the current
        /// culture ("N2"), e.g. 1234.5 gives "1.234,50" in pt-BR.</summary>
        public static string ToString(this decimal valor, int casasDecimais) => valor.ToString("N" + casasDecimais);

        /// <summary>A text of digits as a number ("123450" gives 123450); blank gives 0. Kept as
        /// decimal so a later division keeps its fraction.</summary>
        public static decimal ComoInteiro(this string texto)
        {
            var numeros = texto.SomenteNumeros();
            return string.IsNullOrEmpty(numeros) ? 0m : decimal.Parse(numeros, CultureInfo.InvariantCulture);
        }

        /// <summary>The whole part of the amount (123.45 gives 123).</summary>
        public static long ComoInteiro(this decimal valor) => (long)decimal.Truncate(valor);

        public static int ComoInteiro(this int valor) => valor;
    }
}
