// Stand-in for NReco.PdfGenerator, the members 005's slip and receipt printing adds: one HTML file to a PDF file or
// stream, handed on to GeneratePdfFromFiles (HtmlToPdfConverter.cs, over PDFsharp).
using System.IO;

namespace NReco.PdfGenerator
{
    public partial class HtmlToPdfConverter
    {
        public void GeneratePdfFromFile(string htmlFilePath, string coverHtml, string outputPdfFilePath)
        {
            using (var file = File.Create(outputPdfFilePath)) GeneratePdfFromFile(htmlFilePath, coverHtml, file);
        }

        public void GeneratePdfFromFile(string htmlFilePath, string coverHtml, Stream outputStream) =>
            GeneratePdfFromFiles(new[] { htmlFilePath }, coverHtml, outputStream);
    }
}
