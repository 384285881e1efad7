using System.Text;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// Text clean-up for the fields written to bank files.
    /// </summary>
    public static class StringExtentions
    {
        /// <summary>Keeps letters, digits and spaces: "12.345-6" gives "123456", "1.234,50" gives
        /// "123450"; null stays null.</summary>
        public static string NoSimbols(this string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto;
            var sb = new StringBuilder(texto.Length);
            foreach (var c in texto)
                if (char.IsLetterOrDigit(c) || c == ' ') sb.Append(c);
            return sb.ToString();
        }

        public static string RemoverAcentos(this string texto) => texto.NoAccents();

        /// <summary>Same as ConvertExtentions.Fmt, for the callers that name this class.</summary>
        public static string Fmt(string formato, params object[] argumentos) => formato.Fmt(argumentos);
    }
}
