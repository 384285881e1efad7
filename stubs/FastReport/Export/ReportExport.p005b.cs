// Stand-in for FastReport's HTML and PDF exports, the members 005 calls: both hand the prepared report on to
// Report.Export (Report.cs), which writes each enabled data source's rows; the HTML export writes the page as is.
using System.IO;
using System.Text;

namespace FastReport.Export.Html
{
    public partial class HTMLExport : ExportBase
    {
        public bool EmbedPictures { get; set; }

        public void Export(Report report, Stream stream) => report.Export(this, stream);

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

        public void Export(Report report, string fileName)
        {
            using (var file = File.Create(fileName)) Export(report, file);
        }

        public void Export(Report report, Stream stream) => report.Export(this, stream);
    }
}
