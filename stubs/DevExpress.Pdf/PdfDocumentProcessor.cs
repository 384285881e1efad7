// Stand-in for DevExpress.Pdf's PdfDocumentProcessor (merging, loading, saving and printing PDF documents),
// handing on to PDFsharp. Only the members that 008's callers use.
using System;
using System.Drawing.Printing;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DevExpress.Pdf
{
    public partial class PdfDocumentProcessor
    {
        public PdfDocument? Document { get; private set; }

        public void CreateEmptyDocument() => Document = new PdfDocument();

        public void LoadDocument(string fileName) => Document = PdfReader.Open(fileName, PdfDocumentOpenMode.Modify);

        public void LoadDocument(Stream stream)
        {
            stream.Position = 0;
            Document = PdfReader.Open(stream, PdfDocumentOpenMode.Modify);
        }

        /// <summary>Appends every page of the given PDF to the current document.</summary>
        public void AppendDocument(string fileName)
        {
            using (var source = PdfReader.Open(fileName, PdfDocumentOpenMode.Import)) Append(source);
        }

        public void AppendDocument(Stream stream)
        {
            stream.Position = 0;
            using (var source = PdfReader.Open(stream, PdfDocumentOpenMode.Import)) Append(source);
        }

        private void Append(PdfDocument source)
        {
            if (Document == null) throw new InvalidOperationException("CreateEmptyDocument or LoadDocument first.");
            foreach (var page in source.Pages) Document.AddPage(page);
        }

        public void SaveDocument(Stream stream)
        {
            if (Document == null) throw new InvalidOperationException("No document.");
            Document.Save(stream, false);
            stream.Position = 0;
        }

        public void SaveDocument(string fileName)
        {
            using (var file = File.Create(fileName)) SaveDocument(file);
        }

        /// <summary>
        /// No printer here: the job that would go to the printer is written as a PDF, once per copy count, into the
        /// folder of the setting PdfPrintFolder (environment), else the temp folder.
        /// </summary>
        public void Print(PdfPrinterSettings settings)
        {
            if (Document == null || Document.PageCount == 0) return;
            var folder = Environment.GetEnvironmentVariable("PdfPrintFolder") ?? Path.GetTempPath();
            var name = string.Join("_", (settings.Settings.PrinterName ?? "printer").Split(Path.GetInvalidFileNameChars()));
            SaveDocument(Path.Combine(folder, $"print-{name}-{DateTime.Now:yyyyMMddHHmmssfff}-x{settings.Settings.Copies}.pdf"));
        }
    }

    public partial class PdfPrinterSettings
    {
        public PdfPrinterSettings() : this(new PrinterSettings()) { }
        public PdfPrinterSettings(PrinterSettings settings) { Settings = settings; }
        public PrinterSettings Settings { get; }
    }
}
