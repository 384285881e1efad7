// Stand-in for FastReport.Utils: process-wide settings and the UI locale.
using System.IO;

namespace FastReport.Utils
{
    public static partial class Config
    {
        public static bool WebMode { get; set; }
    }

    public static partial class Res
    {
        public static string LocaleFolder { get; set; }

        /// <summary>Name of the locale file last loaded; null when none was found.</summary>
        public static string LocaleName { get; private set; }

        public static void LoadLocale(string fileName)
        {
            var caminho = fileName.Replace('\\', Path.DirectorySeparatorChar);
            LocaleName = File.Exists(caminho) ? caminho : null;
        }
    }
}
