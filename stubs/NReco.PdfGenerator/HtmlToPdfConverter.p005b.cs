// Stand-in for NReco.PdfGenerator: the file-to-PDF calls 005's slip and receipt printing makes, through the
// converter's own writer (GeneratePdfFromFiles, HtmlToPdfConverter.cs).
using System.IO;

namespace NReco.PdfGenerator
{
    public partial class HtmlToPdfConverter
    {
        public void GeneratePdfFromFile(string htmlFilePath, string? coverHtml, Stream output) =>
            GeneratePdfFromFiles(new[] { htmlFilePath }, coverHtml, output);

        public void GeneratePdfFromFile(string htmlFilePath, string? coverHtml, string outputPdfFilePath)
        {
            using (var file = File.Create(outputPdfFilePath)) GeneratePdfFromFile(htmlFilePath, coverHtml, file);
        }
    }
}
