// Stand-in for FastReport.Utils: the process-wide web-mode setting that 005 sets.
namespace FastReport.Utils
{
    public static partial class Config
    {
        public static bool WebMode { get; set; }
    }
}
