// Stand-in for FastReport's HTMLExport: writes the prepared report's HTML (Report.Export, Report.cs) as UTF-8. The
// stand-in's HTML has no page margins to turn on, so EnableMargins is only held.
using System.IO;
using System.Text;

namespace FastReport.Export.Html
{
    public class HTMLExport : ExportBase
    {
        public bool EnableMargins { get; set; }
        public bool EmbedPictures { get; set; }

        internal override void Write(string html, Stream stream)
        {
            var bytes = Encoding.UTF8.GetBytes(html);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
