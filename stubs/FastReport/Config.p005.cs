// FastReport stand-in: the process-wide settings part 005 sets before printing (web mode and the
// locale file), kept as plain values.
namespace FastReport.Utils
{
    public static partial class Config
    {
        public static bool WebMode { get; set; }
    }

    public static partial class Res
    {
        public static string LocaleFolder { get; set; }

        public static string LocaleFile { get; private set; }

        public static void LoadLocale(string fileName)
        {
            LocaleFile = fileName;
        }
    }
}
