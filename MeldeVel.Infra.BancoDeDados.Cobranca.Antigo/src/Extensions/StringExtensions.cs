namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions
{
    /// <summary>
    /// Text helpers for the fixed-width lines of bank files, whose positions count from 1 as the
    /// CNAB layouts number them.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Writes the value over positions start to end (from 1, both included):
        /// "2370001".InsertWithRemove(1, 3, "341") gives "3410001".
        /// </summary>
        public static string InsertWithRemove(this string line, int start, int end, string value)
        {
            line = line ?? string.Empty;
            if (line.Length < end)
                line = line.PadRight(end);
            return line.Substring(0, start - 1) + value + line.Substring(end);
        }

        /// <summary>Removes every occurrence of each of the characters: "11.222/0001-81" less "./-".</summary>
        public static string RemoveCharacter(this string text, string characters)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(characters))
                return text;
            foreach (var character in characters)
                text = text.Replace(character.ToString(), string.Empty);
            return text;
        }
    }
}
