namespace LicenseControlLib.Extension
{
    public static class StringExtension
    {
        /// <summary>
        /// The text from the first occurrence of the mark to the end, mark included; the whole text
        /// when the mark is absent. "DB@host:30015" gives "@host:30015".
        /// </summary>
        public static string SubStringAteFinal(this string text, string mark)
        {
            var index = (text ?? string.Empty).IndexOf(mark);
            return index < 0 ? text ?? string.Empty : text.Substring(index);
        }

        /// <summary>
        /// The text from the start to the first occurrence of the mark, mark included; the whole
        /// text when the mark is absent. "DB@host:30015" gives "DB@".
        /// </summary>
        public static string SubStringInicioAte(this string text, string mark)
        {
            var index = (text ?? string.Empty).IndexOf(mark);
            return index < 0 ? text ?? string.Empty : text.Substring(0, index + mark.Length);
        }
    }
}
