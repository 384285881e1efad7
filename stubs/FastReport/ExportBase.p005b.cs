// Stand-in for FastReport's exports: the calls 005's slip and receipt printing makes (export.Export(report, ...),
// the HTML export, the PDF export's options). The prepared report is written by Report.Export (Report.cs).
using System.IO;
using System.Text;

namespace FastReport.Export
{
    public abstract partial class ExportBase
    {
        public void Export(Report report, Stream stream) => report.Export(this, stream);

        public void Export(Report report, string fileName)
        {
            using (var file = File.Create(fileName)) report.Export(this, file);
        }
    }
}

namespace FastReport.Export.Html
{
    public partial class HTMLExport : ExportBase
    {
        public bool EmbedPictures { get; set; }

        internal override void Write(string html, Stream stream)
        {
            var bytes = Encoding.UTF8.GetBytes(html);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace FastReport.Export.Pdf
{
    public partial class PDFExport
    {
        public bool Compressed { get; set; }
        public bool EmbeddingFonts { get; set; }
        public bool Background { get; set; }
        public bool TextInCurves { get; set; }
        public bool PrintOptimized { get; set; }
        public bool JpegCompression { get; set; }
        public bool ImagesOriginalResolution { get; set; }
    }
}
